/*
 * Drives the EPC page's click handlers by name against tags with known UIIs. It checks the list
 * rows, button and info texts and DemoPublic state those handlers leave behind. Rows are compared
 * column by column in ShowLv's order: Type, UII, Cnt, Bank, Addr, Len, Data, Error. Most tests
 * start from Page and set field values before each click. The last test calls the DemoPublic
 * checks directly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RFID;
using RFID.Public;
using Xunit;

namespace RFID.Tests
{
    /// <summary>
    /// The EPC page's jobs, through FmTabEPC's handlers on the reader stand-in.
    /// </summary>
    public class EpcTests
    {
        /// <summary>
        /// A UII is the PC word followed by the EPC. PC 3000 has 0x30 &gt;&gt; 3 = 6, so by
        /// UiiLength it is 7 words, the PC plus 24 hex digits of EPC. That makes 14 bytes, the Len
        /// the Inventory rows expect.
        /// </summary>
        const string Epc1 = "E20000172211010118905449";
        const string Epc2 = "300833B2DDD9014000000000";
        const string Uii1 = "3000" + Epc1;
        const string Uii2 = "3000" + Epc2;

        /// <summary>Connected, on the EPC page, with one-shot read and write.</summary>
        static Ui Page(params string[] epcs)
        {
            Ui ui = new Ui(epcs);
            Ui.Click(ui.Dm, "TSM3_Click");
            ui.Connect();
            // Both loops are off, so each Read or Write click yields one result with Cnt "1".
            Ui.Set(ui.Epc, "CkLoopRead", false);
            Ui.Set(ui.Epc, "CkLoopWrite", false);
            return ui;
        }

        static void Access(Ui ui, string handler, string uii, int bank, string addr, string len, string data = null)
        {
            Ui.Set(ui.Epc, "TbTag", uii);
            Ui.Set(ui.Epc, "CbBank", bank);
            Ui.Set(ui.Epc, "TbAddress", addr);
            Ui.Set(ui.Epc, "TbLen", len);
            if (data != null) Ui.Set(ui.Epc, "TbData", data);
            Ui.Click(ui.Epc, handler);
            Ui.WaitWorker();
        }

        /// <summary>The one row of this type (the list sorts by type), then a cleared list.</summary>
        static string[] Row(Ui ui, string type)
        {
            // Single fails the test when no row, or more than one, has this type.
            string[] row = ui.Rows().Single(r => r[0] == type);
            Ui.Click(ui.Dm, "BtClearRecord_Click");
            return row;
        }

        static void Inventory(Ui ui, string mode)
        {
            Ui.Set(ui.Epc, mode, true);
            Ui.Click(ui.Epc, "BtInventory_Click");
        }

        /// <summary>
        /// Three single inventories over two tags give two rows. The repeated UII matches its row
        /// in every column but Cnt, so ShowLv raises that Cnt to 2 and TagNum stays 2.
        /// </summary>
        [Fact]
        public void SingleInventoriesAccumulateAndARepeatedResultAddsToCnt()
        {
            using (Ui ui = Page(Epc1, Epc2))
            {
                Inventory(ui, "CkInventorySingel");
                Inventory(ui, "CkInventorySingel");
                Inventory(ui, "CkInventorySingel");
                var rows = ui.Rows();
                Assert.Equal(new[] { "Inventory", Uii1, "2", "0x01", "0x01", "14", "", "" }, rows[0]);
                Assert.Equal(new[] { "Inventory", Uii2, "1", "0x01", "0x01", "14", "", "" }, rows[1]);
                Assert.Equal(2, DemoPublic.TagNum);
                Assert.Equal("2", Ui.Field<Label>(ui.Dm, "TbTagNum").Text);
                Assert.Equal("Inventory", ui.Epc.BtInventory.Text);
            }
        }

        /// <summary>
        /// Each repeated UII from GetUiiThread adds 1 to its row, so a Cnt of 3 or more per row
        /// shows the loop kept polling both tags.
        /// </summary>
        [Fact]
        public void LoopInventoryListsEveryTagUntilStopped()
        {
            using (Ui ui = Page(Epc1, Epc2))
            {
                Inventory(ui, "CkInventorySingel");
                Inventory(ui, "CkInventoryLoop");
                Assert.Equal("Stop", ui.Epc.BtInventory.Text);
                Assert.True(Ui.Pump(() => ui.Dm.LvControl.Items.Count == 2
                    && ui.Dm.LvControl.Items.Cast<ListViewItem>().All(i => int.Parse(i.SubItems[2].Text) >= 3)));
                Ui.Click(ui.Epc, "BtInventory_Click");
                Ui.WaitWorker();
                Assert.Equal("Inventory", ui.Epc.BtInventory.Text);
                // OrderBy on u == Uii2 sorts false first, so Uii1 leads whatever order the rows
                // have.
                Assert.Equal(new[] { Uii1, Uii2 }, ui.Rows().Select(r => r[1]).OrderBy(u => u == Uii2));
                // ShowInfo puts the newest line first, so StartsWith checks the most recent
                // message.
                Assert.StartsWith("Start loop inventory success", ui.Info);
            }
        }

        /// <summary>
        /// The Q box starts at 3, and the loop lists both tags until stopped.
        /// </summary>
        [Fact]
        public void AntiCollisionInventoryStartsWithQ3AndListsEveryTag()
        {
            using (Ui ui = Page(Epc1, Epc2))
            {
                Inventory(ui, "CkInventoryQ");
                Assert.Equal("3", Ui.Field<ComboBox>(ui.Epc, "CbQ").Text);
                Assert.True(Ui.Pump(() => ui.Dm.LvControl.Items.Count == 2));
                Ui.Click(ui.Epc, "BtInventory_Click");
                Ui.WaitWorker();
                Assert.StartsWith("Start anti collision inventory success", ui.Info);
            }
        }

        /// <summary>
        /// Bank 2 from word 0 for 4 words. AccessWords shows 4 * 2 = 8 bytes as 16 hex digits, the
        /// bank as "0x02", and the address and length strings as typed.
        /// </summary>
        [Fact]
        public void ReadOneShotReadsTheTagsTid()
        {
            using (Ui ui = Page(Epc1, Epc2))
            {
                Access(ui, "BtRead_Click", Uii2, 2, "0", "4");
                Assert.Equal(new[] { "Read", Uii2, "1", "0x02", "0", "4", "E200341200000002", "" }, ui.Rows().Single());
                Assert.Equal("Read", ui.Epc.BtRead.Text);
            }
        }

        /// <summary>
        /// In the Gen2 EPC bank, word 0 is the CRC and word 1 the PC, so words 2 to 7 are the six
        /// EPC words and the data equals Epc1.
        /// </summary>
        [Fact]
        public void LoopReadRepeatsUntilStopped()
        {
            using (Ui ui = Page(Epc1))
            {
                Ui.Set(ui.Epc, "CkLoopRead", true);
                Ui.Set(ui.Epc, "TbTag", Uii1);
                Ui.Set(ui.Epc, "CbBank", 1);
                Ui.Set(ui.Epc, "TbAddress", "2");
                Ui.Set(ui.Epc, "TbLen", "6");
                Ui.Click(ui.Epc, "BtRead_Click");
                Assert.Equal("Stop", ui.Epc.BtRead.Text);
                Assert.True(Ui.Pump(() => ui.Dm.LvControl.Items.Count == 1 && int.Parse(ui.Dm.LvControl.Items[0].SubItems[2].Text) >= 3));
                Ui.Click(ui.Epc, "BtRead_Click");
                Ui.WaitWorker();
                Assert.Equal("Read", ui.Epc.BtRead.Text);
                Assert.Equal(Epc1, ui.Rows().Single()[6]);
            }
        }

        [Fact]
        public void WriteOneWordThenReadItBack()
        {
            using (Ui ui = Page(Epc1))
            {
                // Without multi-word write, a length of 2 is refused with this message.
                Assert.Equal(new[] { "Non-multiple-word write operation, the length must be one word, set the length with 1" },
                    Ui.Modal(() => Access(ui, "BtWrite_Click", Uii1, 3, "5", "2", "ABCD1234")));
                Access(ui, "BtWrite_Click", Uii1, 3, "5", "1", "ABCD");
                Assert.Equal(new[] { "Write", Uii1, "1", "0x03", "5", "1", "ABCD", "" }, Row(ui, "Write"));
                Access(ui, "BtRead_Click", Uii1, 3, "4", "3");
                // Words 4, 5 and 6 read back as 0000, ABCD, 0000, with the word written at 5 in
                // the middle.
                Assert.Equal("0000ABCD0000", Row(ui, "Read")[6]);
            }
        }

        /// <summary>
        /// With CKMutilWrite checked, three words go in one write with an empty Error column and
        /// read back unchanged.
        /// </summary>
        [Fact]
        public void MultiWriteWritesEveryWord()
        {
            using (Ui ui = Page(Epc1))
            {
                Ui.Set(ui.Epc, "CKMutilWrite", true);
                Access(ui, "BtWrite_Click", Uii1, 3, "0", "3", "111122223333");
                Assert.Equal("", Row(ui, "Write")[7]);
                Access(ui, "BtRead_Click", Uii1, 3, "0", "3");
                Assert.Equal("111122223333", Row(ui, "Read")[6]);
            }
        }

        /// <summary>
        /// Erasing one word at 10 after DEADBEEF filled words 10 and 11 leaves 0000 then BEEF. The
        /// Erase row expects the address in hex as 0x0a and a Len of 2.
        /// </summary>
        [Fact]
        public void EraseZeroesTheWords()
        {
            using (Ui ui = Page(Epc1))
            {
                Ui.Set(ui.Epc, "CKMutilWrite", true);
                Access(ui, "BtWrite_Click", Uii1, 3, "10", "2", "DEADBEEF");
                Access(ui, "BtEars_Click", Uii1, 3, "10", "1");
                Assert.Equal(new[] { "Erase", Uii1, "1", "0x03", "0x0a", "2", "", "" }, Row(ui, "Erase"));
                Access(ui, "BtRead_Click", Uii1, 3, "10", "2");
                Assert.Equal("0000BEEF", Row(ui, "Read")[6]);
            }
        }

        /// <summary>
        /// AddressToEbv sends 200 as 81 48. The row expects the address as 0x00c8 and "Memory
        /// overrun", SetError's text for code 0x03.
        /// </summary>
        [Fact]
        public void AnAddressAbove127IsSentAndShownAsItsValue()
        {
            using (Ui ui = Page(Epc1))
            {
                Access(ui, "BtEars_Click", Uii1, 3, "200", "1");
                Assert.Equal(new[] { "Erase", Uii1, "1", "0x03", "0x00c8", "2", "", "Memory overrun" }, Row(ui, "Erase"));
            }
        }

        /// <summary>
        /// The generator's choices set the three LockCode bytes, which the page also shows as hex.
        /// </summary>
        [Fact]
        public void LockCodeFromTheGeneratorLocksTheUiiAgainstWritesWithoutThePassword()
        {
            using (Ui ui = Page(Epc1))
            {
                Ui.Modal(() => Ui.Click(ui.Epc, "BtLockMem_Click"), f =>
                {
                    FmLockGen gen = (FmLockGen)f;
                    gen.CbUii.SelectedIndex = 2;
                    gen.CbUser.SelectedIndex = 4;
                    gen.BtOK.PerformClick();
                });
                Assert.Equal(new byte[] { 0x00, 0xCC, 0x23 }, DemoPublic.LockCode);
                Assert.Equal("00CC23", Ui.Field<TextBox>(ui.Epc, "TbLockData").Text);

                // An access password first, so that the locked UII needs it.
                Ui.Set(ui.Epc, "CKMutilWrite", true);
                // In the Gen2 reserved bank, words 2 and 3 hold the access password.
                Access(ui, "BtWrite_Click", Uii1, 0, "2", "2", "11112222");
                // A longer UII used before does not carry over into the Lock.
                Access(ui, "BtRead_Click", Uii2 + "0000", 3, "0", "1");
                Ui.Set(ui.Epc, "TbTag", Uii1);
                Ui.Set(ui.Epc, "TbAccessPwd", "11112222");
                Ui.Click(ui.Epc, "BtLock_Click");
                Assert.StartsWith("Lock Success", ui.Info);
                Assert.Equal(new[] { "Lock", Uii1, "1", "", "", "", "", "" }, Row(ui, "Lock"));

                // Word 7 of the EPC bank is the last EPC word. Without CkAccess the write is
                // refused as "Memory locked"; with it the write succeeds.
                Access(ui, "BtWrite_Click", Uii1, 1, "7", "1", "0001");
                Assert.Equal("Memory locked", Row(ui, "Write")[7]);
                Ui.Set(ui.Epc, "CkAccess", true);
                Access(ui, "BtWrite_Click", Uii1, 1, "7", "1", "0001");
                Assert.Equal("", Row(ui, "Write")[7]);
                // Perma-locked User memory is never written, not even with the password.
                Access(ui, "BtWrite_Click", Uii1.Substring(0, 24) + "0001", 3, "0", "1", "0001");
                Assert.Equal("Memory locked", Row(ui, "Write")[7]);
            }
        }

        /// <summary>
        /// Words 0 and 1 of the Gen2 reserved bank are the kill password. A wrong one gives a Kill
        /// row with "Memory locked", and the right one an empty Error. Afterwards two single
        /// inventories find only the other tag.
        /// </summary>
        [Fact]
        public void KillWithTheRightPasswordTakesTheTagOutOfTheField()
        {
            using (Ui ui = Page(Epc1, Epc2))
            {
                Ui.Set(ui.Epc, "CKMutilWrite", true);
                Access(ui, "BtWrite_Click", Uii1, 0, "0", "2", "87654321");
                Ui.Set(ui.Epc, "TbKillPwd", "00000001");
                Ui.Click(ui.Epc, "BtKill_Click");
                Assert.Equal(new[] { "Kill", Uii1, "1", "", "", "", "", "Memory locked" }, Row(ui, "Kill"));
                Ui.Set(ui.Epc, "TbKillPwd", "87654321");
                Ui.Click(ui.Epc, "BtKill_Click");
                Assert.Equal(new[] { "Kill", Uii1, "1", "", "", "", "", "" }, Row(ui, "Kill"));

                Ui.Click(ui.Dm, "BtClearRecord_Click");
                Inventory(ui, "CkInventorySingel");
                Inventory(ui, "CkInventorySingel");
                Assert.Equal(new[] { Uii2 }, ui.Rows().Select(r => r[1]));
            }
        }

        /// <summary>
        /// With no tag answering, the 0xFF check in AccessWords leaves the list empty around a Kill
        /// that fails and is reported only in the info box.
        /// </summary>
        [Fact]
        public void ATagThatDoesNotAnswerAddsNoRow()
        {
            using (Ui ui = Page(Epc1))
            {
                Access(ui, "BtRead_Click", Uii2 + "0000", 3, "0", "1");
                Ui.Set(ui.Epc, "TbTag", Uii2);
                Ui.Set(ui.Epc, "TbKillPwd", "87654321");
                Ui.Click(ui.Epc, "BtKill_Click");
                Access(ui, "BtRead_Click", Uii2, 3, "0", "1");
                Assert.Empty(ui.Rows());
                Assert.StartsWith("Kill Failure", ui.Info);
            }
        }

        /// <summary>
        /// A 4-word EPC: the new UII starts with PC 2000, and 0x20 &gt;&gt; 3 = 4 gives (4 + 1) * 2
        /// = 10 bytes, the PC plus 8 EPC bytes. The Write row expects a Len of 8.
        /// </summary>
        [Fact]
        public void WriteEpcWithUiiChangesWhatInventoryReports()
        {
            using (Ui ui = Page(Epc1))
            {
                Ui.Set(ui.Epc, "TbTag", Uii1);
                Ui.Set(ui.Epc, "TbEPCLen", "4");
                Ui.Set(ui.Epc, "TbEPCData", "0123456789ABCDEF");
                Ui.Click(ui.Epc, "BtWriteEPC_Click");
                Assert.Equal(new[] { "Write", Uii1, "1", "0x01", "0x10", "8", "0123456789ABCDEF", "" }, Row(ui, "Write"));
                Inventory(ui, "CkInventorySingel");
                Assert.Equal("20000123456789ABCDEF", Row(ui, "Inventory")[1]);
            }
        }

        /// <summary>
        /// With no UII, the tag that answered is shown. The 1-word EPC gives PC 0800, and 0x08
        /// &gt;&gt; 3 = 1 gives 4 bytes.
        /// </summary>
        [Fact]
        public void WriteEpcWithoutUiiWritesTheTagThatAnswersAndShowsItsUii()
        {
            using (Ui ui = Page(Epc2))
            {
                Ui.Set(ui.Epc, "CkNoUii", true);
                Ui.Set(ui.Epc, "TbEPCLen", "1");
                Ui.Set(ui.Epc, "TbEPCData", "BEEF");
                Ui.Click(ui.Epc, "BtWriteEPC_Click");
                Assert.Equal(new[] { "Write", Uii2, "1", "0x01", "0x10", "2", "BEEF", "" }, Row(ui, "Write"));
                Inventory(ui, "CkInventorySingel");
                Assert.Equal("0800BEEF", Row(ui, "Inventory")[1]);
            }
        }

        /// <summary>
        /// TbTag is empty, yet the Write and Erase rows carry Uii2, the UII the library reported
        /// for the tag that answered.
        /// </summary>
        [Fact]
        public void WithoutUiiOperationsReportTheTagThatAnswered()
        {
            using (Ui ui = Page(Epc2))
            {
                Ui.Set(ui.Epc, "CkNoUii", true);
                // Erase, Lock and Kill take Without UII only on CJRM-2 and CJRM-3.
                Ui.Set(ui.Epc, "TbLockData", "00CC23");
                Ui.Set(ui.Epc, "TbAccessPwd", "00000000");
                Ui.Set(ui.Epc, "TbKillPwd", "00000000");
                foreach (string refused in new[] { "BtLock_Click", "BtKill_Click", "BtEars_Click" })
                {
                    Assert.Equal(new[] { "You must specify UII, and do not check without uii check box" },
                        Ui.Modal(() => Access(ui, refused, "", 3, "1", "1")));
                }
                Assert.Empty(ui.Rows());
                ui.SetCom.ComboxVersion.SelectedItem = "CJRM-2";
                Ui.Set(ui.Epc, "CkLoopWrite", false);
                Access(ui, "BtWrite_Click", "", 3, "1", "1", "4321");
                Assert.Equal(new[] { "Write", Uii2, "1", "0x03", "1", "1", "4321", "" }, Row(ui, "Write"));
                Access(ui, "BtEars_Click", "", 3, "1", "1");
                Assert.Equal(new[] { "Erase", Uii2, "1", "0x03", "0x01", "2", "", "" }, Row(ui, "Erase"));
            }
        }

        /// <summary>
        /// Confirming the dialog sets OptionFlg. Reading bank 2, words 0 to 3, then yields one row
        /// per tag, each with that tag's own data.
        /// </summary>
        [Fact]
        public void AntiReadConfirmedReadsEveryTagInTheField()
        {
            using (Ui ui = Page(Epc1, Epc2))
            {
                Ui.Modal(() => Ui.Set(ui.Epc, "CKReadQ", true), f => ((fmReadQ)f).BtOK.PerformClick());
                Assert.True(DemoPublic.OptionFlg);
                Ui.Set(ui.Epc, "CbBank", 2);
                Ui.Set(ui.Epc, "TbAddress", "0");
                Ui.Set(ui.Epc, "TbLen", "4");
                Ui.Click(ui.Epc, "BtRead_Click");
                Assert.Equal("Stop", ui.Epc.BtRead.Text);
                Assert.True(Ui.Pump(() => ui.Dm.LvControl.Items.Count == 2));
                Ui.Click(ui.Epc, "BtRead_Click");
                Ui.WaitWorker();
                // Sorting by data pairs each row with its tag, whatever order the list holds them
                // in.
                var rows = ui.Rows().OrderBy(r => r[6]).ToList();
                Assert.Equal(new[] { Uii1, "E200341200000001" }, new[] { rows[0][1], rows[0][6] });
                Assert.Equal(new[] { Uii2, "E200341200000002" }, new[] { rows[1][1], rows[1][6] });
            }
        }

        /// <summary>
        /// Uri.IsHexDigit accepts both letter cases, the empty string is rejected by both checks,
        /// and 'G' and 'a' fall outside the respective character sets.
        /// </summary>
        [Fact]
        public void CheckDigitAndCheckDecimalAcceptOnlyNonEmptyHexAndDigits()
        {
            Assert.True(DemoPublic.CheckDigit("09afAF"));
            Assert.False(DemoPublic.CheckDigit(""));
            Assert.False(DemoPublic.CheckDigit("12G4"));
            Assert.True(DemoPublic.CheckDecimal("0129"));
            Assert.False(DemoPublic.CheckDecimal(""));
            Assert.False(DemoPublic.CheckDecimal("12a"));
        }
    }
}
