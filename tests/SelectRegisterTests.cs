/*
 * Drives the Select and Register Operation page handlers through Ui, then checks the status text,
 * the inventory rows and the register text box. Each test connects before touching a page. The
 * select test opens its page with TSM4_Click, and LoopInventory re-reads which tags answer after
 * each change.
 */
using System.Linq;
using System.Windows.Forms;
using RFID;
using RFID.Public;
using Xunit;

namespace RFID.Tests
{
    /// <summary>
    /// The Select and Register Operation pages, through their handlers on the reader stand-in.
    /// </summary>
    public class SelectRegisterTests
    {
        const string Epc1 = "E20000172211010118905449";
        const string Epc2 = "300833B2DDD9014000000000";

        /// <summary>
        /// Clicks the inventory button twice around a Ui.Pump and waits for the worker. It then
        /// returns column 1 of each row, sorted, so the expectations do not depend on read order.
        /// </summary>
        static string[] LoopInventory(Ui ui)
        {
            Ui.Click(ui.Dm, "TSM3_Click");
            Ui.Click(ui.Epc, "BtInventory_Click");
            Ui.Pump(null, 500);
            Ui.Click(ui.Epc, "BtInventory_Click");
            Ui.WaitWorker();
            return ui.Rows().Select(r => r[1]).OrderBy(u => u).ToArray();
        }

        [Fact]
        public void SelectOnAnEpcLetsOnlyThatTagAnswerUntilCleared()
        {
            using (Ui ui = new Ui(Epc1, Epc2))
            {
                ui.Connect();
                Ui.Click(ui.Dm, "TSM4_Click");
                FmSelect page = Ui.Field<FmSelect>(ui.Dm, "clidfm_select");
                Assert.True(page.Visible);
                page.CbBank.SelectedIndex = 0;
                page.TbPointer.Text = "32";
                page.TbMask.Text = Epc2;
                Ui.Click(page, "BtSet_Click");
                Assert.StartsWith("Select Success", ui.Info);
                // Only the tag matching the mask answers.
                Assert.Equal(new[] { "3000" + Epc2 }, LoopInventory(ui));

                Ui.Click(page, "BtClear_Click");
                // After clearing, both tags answer again; "3000300833…" sorts before "3000E200…"
                // because '3' comes before 'E'.
                Assert.Equal(new[] { "3000" + Epc2, "3000" + Epc1 }, LoopInventory(ui));
            }
        }

        [Fact]
        public void SelectRefusesAMaskThatIsNotHexAndAPointerThatIsNotDecimal()
        {
            using (Ui ui = new Ui(Epc1))
            {
                ui.Connect();
                FmSelect page = Ui.Field<FmSelect>(ui.Dm, "clidfm_select");
                page.TbMask.Text = "E2G0";
                Assert.Equal(new[] { "Mask must be hexadecimal data" }, Ui.Modal(() => Ui.Click(page, "BtSet_Click")));
                // The mask is made valid first, so only the pointer check can fail.
                page.TbMask.Text = "E200";
                page.TbPointer.Text = "3x";
                Assert.Equal(new[] { "Pointer must be a decimal number" }, Ui.Modal(() => Ui.Click(page, "BtSet_Click")));
            }
        }

        [Fact]
        public void RegisterPageShowsTheBlockAsHexRowsWithAddresses()
        {
            using (Ui ui = new Ui())
            {
                ui.Connect("RLM100");
                Ui.Click(ui.Dm, "TSM5_Click");
                FmTabRegister page = Ui.Field<FmTabRegister>(ui.Dm, "clidfm_register");
                // Byte 0 is zeroed, so the later check proves the read wrote 0x80 | Power into it.
                DemoPublic.Register[0] = 0;
                Ui.Click(page, "BtReadReg_Click");
                Assert.StartsWith("Read Register Success", ui.Info);
                // Blank lines are dropped before counting. 0x200 bytes at 16 per row gives 32
                // rows, and the last one starts at address 31 * 16 = 0x1F0.
                string[] rows = page.TbRegister.Lines.Where(l => l != "").ToArray();
                Assert.Equal(0x200 / 16, rows.Length);
                Assert.Equal("0000: " + string.Join(" ", DemoPublic.Register.Take(16).Select(b => b.ToString("X2"))), rows[0]);
                Assert.Equal(0x80 | DemoPublic.Power, DemoPublic.Register[0]);
                Assert.StartsWith("01F0: ", rows[31]);
            }
        }
    }
}
