/*
 * Builds a fresh main window for each test and drives it from outside. The constructor writes the
 * test's tags to a temporary file, points UHF_TAGS at it, resets the shared DemoPublic values and
 * shows Demo_main. Tests then reach private controls with Field, fire private handlers with Click
 * or Set, and let queued window messages run with Pump. Modal catches the message boxes and
 * dialogs an action opens. Dispose stops the loops, waits for the worker thread, disconnects,
 * disposes every open form and deletes the tag file, so each Ui should be disposed before the next
 * is made.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RFID;
using RFID.Public;

namespace RFID.Tests
{
    /// <summary>
    /// The main window as the program starts it, driven through its own handlers on the reader
    /// stand-in, with the tags in the field given by each test.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        public readonly Demo_main Dm;
        /// <summary>
        /// Path of this instance's tag file, kept so Dispose can delete it.
        /// </summary>
        readonly string tags;

        public Ui(params string[] epcs)
        {
            // A new GUID in the name gives each instance its own file.
            tags = Path.Combine(Path.GetTempPath(), "rfid-tags-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(tags, epcs);
            // An environment variable holds for the whole process, so the most recently
            // constructed Ui decides which file it names.
            Environment.SetEnvironmentVariable("UHF_TAGS", tags);
            // What a new process starts with.
            DemoPublic.Rlm_version = "";
            DemoPublic.TagNum = 0;
            DemoPublic.ReadQFlg = DemoPublic.OptionFlg = DemoPublic.MutilWriteFlg = DemoPublic.NoUiiFlag = false;
            DemoPublic.AccessFlg = DemoPublic.OldInventoryFlg = false;
            // The statics are reset before the window is built, so it starts from these values and
            // not from those an earlier test left behind.
            Dm = new Demo_main();
            Dm.Show();
            // With no condition, Pump runs messages for 50 ms, which lets the window finish
            // showing before the test touches it.
            Pump();
        }

        /// <summary>
        /// Looks up child pages by their field names in Demo_main. A misspelled name makes GetField
        /// return null, and the GetValue call then throws.
        /// </summary>
        public FmSetCom SetCom { get { return Field<FmSetCom>(Dm, "chlidfm_setcom"); } }
        public FmTabPowerFre PowerFre { get { return Field<FmTabPowerFre>(Dm, "clidfm_powerfre"); } }
        public FmTabEPC Epc { get { return Field<FmTabEPC>(Dm, "clidfm_epc"); } }

        public static T Field<T>(object o, string name)
        {
            // Searches the instance fields, public or not, of the object's runtime type.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static void Click(object form, string handler)
        {
            // The form is passed as the sender, with empty event args; only non-public instance
            // methods are found.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        public void Connect(string type = "RLM200")
        {
            // Makes the three choices the connect handler checks for, then requires the button to
            // read Disconnect.
            SetCom.ComboxVersion.SelectedItem = type;
            SetCom.CbPort.SelectedIndex = 0;
            SetCom.CbBaud.SelectedItem = "115200";
            Click(Dm, "BtConnect_Click");
            Assert(Dm.BtConnect.Text == "Disconnect", "connect failed");
        }

        /// <summary>Sets a named control of a form: a TextBox's text, a CheckBox, a ComboBox's item.</summary>
        public static void Set(object form, string name, object value)
        {
            object c = Field<object>(form, name);
            // The value must match the control: a bool for a CheckBox, an int index for a
            // ComboBox, and a string otherwise; any mismatch throws InvalidCastException.
            if (c is CheckBox) ((CheckBox)c).Checked = (bool)value;
            else if (c is ComboBox) ((ComboBox)c).SelectedIndex = (int)value;
            else ((Control)c).Text = (string)value;
        }

        public List<string[]> Rows()
        {
            // Pumps first so rows from queued updates are included; each row becomes its sub-item
            // texts in column order.
            Pump();
            return Dm.LvControl.Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToList();
        }

        public string Info { get { return Dm.Tb_Main_Info.Text; } }

        /// <summary>Pumps the window's messages until the condition holds or 5 s pass.</summary>
        public static bool Pump(Func<bool> until = null, int ms = 5000)
        {
            // With a condition, it returns true as soon as the condition holds, or false after ms
            // milliseconds; with none, it waits 50 ms and returns true.
            DateTime end = DateTime.Now.AddMilliseconds(until == null ? 50 : ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (until != null && until()) return true;
                Thread.Sleep(5);
            }
            return until == null;
        }

        /// <summary>Pumps until the worker thread has ended.</summary>
        public static void WaitWorker()
        {
            // A thread that was never created counts as ended.
            Assert(Pump(() => DemoPublic.EPCThread == null || !DemoPublic.EPCThread.IsAlive), "worker did not end");
        }

        /// <summary>
        /// Runs the action; each modal window it opens (a message box or a dialog) is handed to
        /// onModal, then closed if still open. Returns the message box texts.
        /// </summary>
        public static List<string> Modal(Action act, Action<Form> onModal = null)
        {
            List<string> texts = new List<string>();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // A WinForms timer ticks on the UI thread even while act sits in a modal message loop,
            // so the tick can inspect and close the modal window.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Skips forms that were already open, non-modal forms and hidden forms; adding
                    // a form to before means each modal window is handled only once.
                    if (before.Contains(f) || !f.Modal || !f.Visible) continue;
                    before.Add(f);
                    // A form with a private msgbox_text field is treated as a message box, and
                    // only its text is recorded; any other modal form goes to onModal.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null) texts.Add((string)text.GetValue(f));
                    else if (onModal != null) onModal(f);
                    if (f.Visible) f.Close();
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Dispose(); }
            return texts;
        }

        public static void Assert(bool ok, string what)
        {
            if (!ok) throw new Xunit.Sdk.XunitException(what);
        }

        public void Dispose()
        {
            // Clearing the loop flags lets a running worker leave its loop, and WaitWorker then
            // waits for it before the handle is released.
            DemoPublic.LoopEnable = false;
            DemoPublic.LoopRead = false;
            DemoPublic.LoopWrite = false;
            WaitWorker();
            DemoPublic.UhfReaderDisconnect(ref DemoPublic.hCom, 0);
            DemoPublic.Enabel_flg = false;
            // The collection is copied with ToList first, because disposing a form removes it from
            // OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            Dm.Dispose();
            Pump();
            File.Delete(tags);
        }
    }
}
