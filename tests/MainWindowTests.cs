/*
 * Tests the main window from start-up through connecting, disconnecting, saving and clearing
 * records, selecting rows, watching the port count, communication settings and the About box. Most
 * tests build a Ui with one tag in the field and connect through the Communication Setting
 * choices. They then call private handlers by name and check the status-bar labels, the info box
 * and the shared DemoPublic values. Message box texts are collected with Ui.Modal. The first test
 * instead runs the program's own entry point and inspects the windows from a timer tick, which
 * then closes the main window.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RFID;
using RFID.Public;
using Xunit;

namespace RFID.Tests
{
    public class MainWindowTests
    {
        const string Epc1 = "E20000172211010118905449";
        /// <summary>
        /// The value the EPC page should show once this tag's row is selected: Epc1 with 3000 in
        /// front.
        /// </summary>
        const string Uii1 = "3000" + Epc1;

        [Fact]
        public void StartShowsPowerFrequencyPageWithCommunicationSettingOnTop()
        {
            bool shown = false;
            // The timer is started before the entry point is invoked, so its tick runs on this
            // thread while the program is pumping messages.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += delegate
            {
                // Stopped at once so the checks run only one time.
                timer.Stop();
                Demo_main dm = Application.OpenForms.OfType<Demo_main>().Single();
                TabControl tab = Ui.Field<TabControl>(dm, "Tab1");
                FmSetCom setCom = Application.OpenForms.OfType<FmSetCom>().Single();
                // The main tab control must hold exactly one page, whose first control is the
                // visible power/frequency page, and the Communication Setting form must be visible
                // and top-most.
                shown = tab.TabPages.Count == 1 && tab.TabPages[0].Controls[0] is FmTabPowerFre
                    && tab.TabPages[0].Controls[0].Visible && setCom.Visible && setCom.TopMost
                    // The track bar stands at the stored start, 920.375 MHz: 643 steps of 125 kHz above 840.
                    && ((FmTabPowerFre)tab.TabPages[0].Controls[0]).TrbBaseFre.Value == 643;
                dm.Close();
            };
            timer.Start();
            typeof(Demo_main).Assembly.EntryPoint.Invoke(null, null);
            timer.Dispose();
            // shown stays false if the tick never ran or any check failed.
            Assert.True(shown);
        }
    
        [Fact]
        public void ConnectRlm200FillsStatusBarAndReadsDeviceInfoUidAndRegisters()
        {
            using (Ui ui = new Ui(Epc1))
            {
                ui.Connect("RLM200");
                // The expected labels are derived from the register bytes read while connecting,
                // so the test does not depend on their particular values.
                byte[] reg = DemoPublic.Register;
                Assert.Equal(SerialPortName(), ui.Dm.sLbCom.Text);
                Assert.Equal("115200", ui.Dm.sLbBaud.Text);
                // The power label uses the low seven bits of reg[0]; for example, 0x9E & 0x7f = 30
                // gives 30dBm.
                Assert.Equal((reg[0] & 0x7f) + "dBm", ui.Dm.sLbPower.Text);
                // The frequency label starts with two big-endian 16-bit values joined by a dot;
                // for example, bytes 0x03 0x98 and 0x01 0x77 give 920.375-.
                Assert.StartsWith(((reg[3] << 8) | reg[4]) + "." + ((reg[5] << 8) | reg[6]) + "-", ui.Dm.sLbFre.Text);
                Assert.Equal("Conn", ui.Dm.sLbStatus.Text);
                // Each connect step must have written its own success line to the info box.
                foreach (string line in new[] { "Connect Success", "Get Power Success", "Get Frequency Success",
                    "Read Device Info Success", "Read UID Success", "Read Register Success" })
                {
                    Assert.Contains(line, ui.Info);
                }
            }
        }

        static string SerialPortName()
        {
            // The test expects the form's first port to be the first one GetPortNames reports.
            return System.IO.Ports.SerialPort.GetPortNames()[0];
        }

        [Fact]
        public void ConnectIsRefusedUntilDeviceTypePortAndBaudAreChosen()
        {
            using (Ui ui = new Ui(Epc1))
            {
                // Each refusal names the first missing choice, in the order type, port, baud; one
                // more choice is then made before the next click.
                Assert.Equal(new[] { "Please select the device type" }, Ui.Modal(() => Ui.Click(ui.Dm, "BtConnect_Click")));
                ui.SetCom.ComboxVersion.SelectedItem = "RLM100";
                Assert.Equal(new[] { "Please select the COM port" }, Ui.Modal(() => Ui.Click(ui.Dm, "BtConnect_Click")));
                ui.SetCom.CbPort.SelectedIndex = 0;
                Assert.Equal(new[] { "Please select the baud rate" }, Ui.Modal(() => Ui.Click(ui.Dm, "BtConnect_Click")));
                // After three refusals, the button still reads Connect and the connected flag
                // stays off.
                Assert.Equal("Connect", ui.Dm.BtConnect.Text);
                Assert.False(DemoPublic.Enabel_flg);
            }
        }

        [Fact]
        public void ReadDevInfoNeedsTheConnectionThenShowsVersionAndUid()
        {
            using (Ui ui = new Ui(Epc1))
            {
                // Before connecting, the handler only shows the message; after an RLM300
                // connection it opens the product info page.
                Assert.Equal(new[] { "You need to make the connection" }, Ui.Modal(() => Ui.Click(ui.Dm, "BtReadRLM_Click")));
                ui.Connect("RLM300");
                Ui.Click(ui.Dm, "BtReadRLM_Click");
                FmProductInfo info = Ui.Field<FmProductInfo>(ui.Dm, "chlidfm_productinfo");
                byte[] reg = DemoPublic.Register;
                Assert.True(info.Visible);
                Assert.Equal("RLM300", info.LbType.Text);
                // The version shows register bytes 0x10 and 0x11 joined by a dot, so 1 and 2 give
                // V1.2; the UID comes from CharToCString over 8 bytes starting at 0x20.
                Assert.Equal("V" + reg[0x10] + "." + reg[0x11], info.LbVersion.Text);
                Assert.Equal(PublicFunction.CharToCString(reg.Skip(0x20).ToArray(), 8), info.LbUID.Text);
            }
        }

        [Fact]
        public void DisconnectReleasesTheReader()
        {
            using (Ui ui = new Ui(Epc1))
            {
                ui.Connect();
                // Clicking the same button while connected disconnects.
                Ui.Click(ui.Dm, "BtConnect_Click");
                Assert.Equal("Connect", ui.Dm.BtConnect.Text);
                Assert.Equal("Disconn", ui.Dm.sLbStatus.Text);
                Assert.StartsWith("Disconnect Success", ui.Info);
                // Once the handle is back to zero, the EPC page refuses an inventory as
                // unconnected.
                Assert.Equal(IntPtr.Zero, DemoPublic.hCom);
                Assert.Equal(new[] { "You need to make the connection" }, Ui.Modal(() => Ui.Click(ui.Epc, "BtInventory_Click")));
            }
        }

        [Fact]
        public void CrcBoxSetsAndClearsBit0OfFlag()
        {
            using (Ui ui = new Ui(Epc1))
            {
                Ui.Set(ui.Dm, "CkCRC", true);
                // Checking the box gives 0x05; unchecking it gives 0x04, so only bit 0 changes and
                // bit 2 stays set.
                Assert.Equal(0x05, DemoPublic.flag);
                Ui.Set(ui.Dm, "CkCRC", false);
                Assert.Equal(0x04, DemoPublic.flag);
            }
        }

        [Fact]
        public void SaveWritesTheListBesideTheProgramAndClearEmptiesIt()
        {
            using (Ui ui = new Ui(Epc1))
            {
                ui.Connect();
                // A single inventory with one tag in the field gives exactly one row.
                Ui.Set(ui.Epc, "CkInventorySingel", true);
                Ui.Click(ui.Epc, "BtInventory_Click");
                string[] row = ui.Rows().Single();
                // One second of slack lets the new file be matched by its write time; Single fails
                // if more than one Record file is that recent.
                DateTime before = DateTime.Now.AddSeconds(-1);
                Ui.Click(ui.Dm, "BtSaveRecord_Click");
                string file = Directory.GetFiles(Application.StartupPath, "Record-*.txt")
                    .Single(f => File.GetLastWriteTime(f) >= before);
                // Each cell is written followed by a NUL character, then a newline ends the line,
                // so cells a and b give a\0b\0 and a newline.
                Assert.Equal(string.Join("\0", row) + "\0" + Environment.NewLine, File.ReadAllText(file));
                File.Delete(file);

                Ui.Click(ui.Dm, "BtClearRecord_Click");
                Assert.Empty(ui.Rows());
                // Clearing also sets the tag count label and TagNum back to zero.
                Assert.Equal("0", Ui.Field<Label>(ui.Dm, "TbTagNum").Text);
                Assert.Equal(0, DemoPublic.TagNum);
            }
        }

        [Fact]
        public void ClickOnARowPutsItsUiiIntoTheEpcPage()
        {
            using (Ui ui = new Ui(Epc1))
            {
                ui.Connect();
                Ui.Set(ui.Epc, "CkInventorySingel", true);
                Ui.Click(ui.Epc, "BtInventory_Click");
                // Pumping lets the list's selection event copy the row's UII into the tag box.
                ui.Dm.LvControl.Items[0].Selected = true;
                Ui.Pump();
                Assert.Equal(Uii1, ui.Epc.TbTag.Text);
            }
        }

        [Fact]
        public void PortWatchDisconnectsWhenThePortCountDrops()
        {
            using (Ui ui = new Ui(Epc1))
            {
                ui.Connect();
                // Connecting starts timer1 and stores the current port count in comNum.
                Assert.True(ui.Dm.timer1.Enabled);
                Assert.Equal(PublicFunction.GetComNum(), DemoPublic.comNum);
                // A tick with an unchanged count keeps the connection up. Raising comNum by one
                // makes the next tick see fewer ports than stored, and it disconnects and releases
                // the handle.
                Ui.Click(ui.Dm, "timer1_Tick");
                Assert.Equal("Disconnect", ui.Dm.BtConnect.Text);
                DemoPublic.comNum++;
                Ui.Click(ui.Dm, "timer1_Tick");
                Assert.Equal("Connect", ui.Dm.BtConnect.Text);
                Assert.False(DemoPublic.Enabel_flg);
                Assert.Equal(IntPtr.Zero, DemoPublic.hCom);
            }
        }
    
        [Fact]
        public void CommunicationSettingTakesChoicesAtOnceAndShowsThemWhenOpenedAgain()
        {
            using (Ui ui = new Ui(Epc1))
            {
                // Each choice is copied to DemoPublic as soon as it changes, with no confirming
                // button.
                ui.SetCom.ComboxVersion.SelectedItem = "CJRM-2";
                ui.SetCom.CbPort.SelectedIndex = 0;
                ui.SetCom.CbBaud.SelectedItem = "57600";
                Assert.Equal("CJRM-2", DemoPublic.Rlm_version);
                Assert.Equal(SerialPortName(), DemoPublic.sPort);
                Assert.Equal(57600, DemoPublic.Baud);
                // After closing, TSM1 shows the form again, read back through the field, and it
                // displays the stored choices.
                ui.SetCom.Close();
                Ui.Click(ui.Dm, "TSM1_Click");
                FmSetCom again = ui.SetCom;
                Assert.True(again.Visible);
                Assert.Equal(new object[] { "CJRM-2", SerialPortName(), "57600" },
                    new[] { again.ComboxVersion.SelectedItem, again.CbPort.SelectedItem, again.CbBaud.SelectedItem });
            }
        }

        [Fact]
        public void AboutShowsTheProgramNameAndVersion()
        {
            // No tags or connection are needed for the About box.
            using (Ui ui = new Ui())
            {
                Ui.Click(ui.Dm, "TSM6_Click");
                FmAboutAndHelp about = Ui.Field<FmAboutAndHelp>(ui.Dm, "clidfm_AboutAndHelp");
                Assert.True(about.Visible);
                Assert.Equal("RFID Reader Demo  V1.0.0", Ui.Field<Label>(about, "LbName").Text);
            }
        }
    }
}
