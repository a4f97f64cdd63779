/*
 * Tests the Power/Frequency page: setting the power and reading it back, choosing a preset region
 * or a user-defined plan, and how the range text, channel count and status bar follow. Each test
 * connects first, sends a value, then moves the controls away from it before reading, so the read
 * handler must restore them from the reader. Ranges appear as start-end in MHz, with three digits
 * after the point.
 */
using System.Windows.Forms;
using RFID;
using RFID.Public;
using Xunit;

namespace RFID.Tests
{
    /// <summary>
    /// The Power/Frequency page's jobs, through FmTabPowerFre's handlers on the reader stand-in.
    /// </summary>
    public class PowerFrequencyTests
    {
        static string Range(FmTabPowerFre page)
        {
            // The range text box the page fills from the chosen plan.
            return Ui.Field<TextBox>(page, "TbFreRang").Text;
        }

        [Fact]
        public void SetPowerThenReadItBack()
        {
            using (Ui ui = new Ui())
            {
                ui.Connect();
                FmTabPowerFre page = ui.PowerFre;
                page.CbPower.SelectedItem = "15";
                Ui.Click(page, "BtSetPower_Click");
                Assert.StartsWith("Set Power Success", ui.Info);
                // Both the combo box and DemoPublic.Power are moved off 15, so only the read can
                // bring 15 back.
                page.CbPower.SelectedItem = "28";
                DemoPublic.Power = 0;
                Ui.Click(page, "BtReadPower_Click");
                Assert.StartsWith("Read Power Success", ui.Info);
                Assert.Equal(15, DemoPublic.Power);
                Assert.Equal("15", page.CbPower.Text);
                Assert.Equal("15dBm", ui.Dm.sLbPower.Text);
            }
        }

        [Fact]
        public void PresetFollowsThePowerAndReadsBackAsSent()
        {
            using (Ui ui = new Ui())
            {
                ui.Connect();
                FmTabPowerFre page = ui.PowerFre;
                page.CbPower.SelectedItem = "25";
                Ui.Click(page, "BtSetPower_Click");
                // Preset index 2 fills the range at once, before anything is sent.
                page.CbFreMode.SelectedIndex = 2;
                Assert.Equal("865.700-867.900", Range(page));
                Ui.Click(page, "BtSetFre_Click");
                Assert.StartsWith("Set Frequency Success", ui.Info);

                // Index 0 is chosen before reading, so the read must restore index 2, its range
                // and its 12 channels.
                page.CbFreMode.SelectedIndex = 0;
                Ui.Click(page, "BtReadFre_Click");
                Assert.StartsWith("Read Frequency Success", ui.Info);
                Assert.Equal(2, page.CbFreMode.SelectedIndex);
                Assert.Equal("865.700-867.900", Range(page));
                Assert.Equal("12", page.TbChannNum.Text);
                Assert.Equal("865.700-867.900MHz", ui.Dm.sLbFre.Text);
            }
        }

        [Fact]
        public void Cjrm1SendsThePresetAsAUserDefinedPlan()
        {
            using (Ui ui = new Ui())
            {
                ui.Connect("CJRM-1");
                FmTabPowerFre page = ui.PowerFre;
                page.CbPower.SelectedItem = "30";
                Ui.Click(page, "BtSetPower_Click");
                // Moving to 1 and then to 0 makes the change event fire for preset 0 even if it
                // was already selected.
                page.CbFreMode.SelectedIndex = 1;
                page.CbFreMode.SelectedIndex = 0;
                Ui.Click(page, "BtSetFre_Click");
                Ui.Click(page, "BtReadFre_Click");
                // For CJRM-1, preset 0 comes back as user-defined mode (index 4) with that
                // preset's range.
                Assert.Equal(4, page.CbFreMode.SelectedIndex);
                Assert.Equal("920.625-924.375", Range(page));
            }
        }

        [Fact]
        public void UserDefinedPlanIsCorrectedSentAndReadBack()
        {
            using (Ui ui = new Ui())
            {
                ui.Connect();
                FmTabPowerFre page = ui.PowerFre;
                page.CbFreMode.SelectedIndex = 4;
                page.CbFreBase.SelectedIndex = 1;
                // Setting Value in code does not raise a TrackBar's Scroll event, so the handler
                // is called directly. With base option 1, 641 gives 840 + 641 × 0.125 = 920.125
                // MHz.
                page.TrbBaseFre.Value = 641;
                Ui.Click(page, "TrbBaseFre_Scroll");
                page.TbChannNum.Text = "0";
                // A count of 0 is replaced with 1, and a message box appears when the box loses
                // focus.
                Assert.Equal(new[] { "Count of channel can not be 0,the system will set count of channels with 1" },
                    Ui.Modal(() => Ui.Click(page, "TbChannNum_Leave")));
                Assert.Equal("1", page.TbChannNum.Text);
                page.TbChannNum.Text = "20";
                Ui.Click(page, "TbChannNum_Leave");
                // 20 channels from 920.125 to 924.875 span 4.750 MHz, which is 19 steps of 250
                // kHz.
                Assert.Equal("920.125-924.875", Range(page));
                Ui.Click(page, "BtSetFre_Click");
                Assert.StartsWith("Set Frequency Success", ui.Info);

                // Index 3 is chosen before reading, so the read must restore user-defined mode,
                // the base option, the range and the count.
                page.CbFreMode.SelectedIndex = 3;
                Ui.Click(page, "BtReadFre_Click");
                Assert.Equal(4, page.CbFreMode.SelectedIndex);
                Assert.Equal(1, page.CbFreBase.SelectedIndex);
                Assert.Equal("920.125-924.875", Range(page));
                Assert.Equal("20", page.TbChannNum.Text);

                // A kHz remainder below 100 keeps its three digits.
                page.CbFreBase.SelectedIndex = 0;
                // With base option 0, value 1 is 840 MHz plus 50 kHz; with one channel, the start
                // and end are the same.
                page.TrbBaseFre.Value = 1;
                page.TbChannNum.Text = "1";
                Ui.Click(page, "TrbBaseFre_Scroll");
                Assert.Equal("840.050-840.050", Range(page));
                Ui.Click(page, "BtSetFre_Click");
                // The plan survives the round trip to the reader, and the status bar shows the
                // same range.
                Ui.Click(page, "BtReadFre_Click");
                Assert.Equal("840.050-840.050", Range(page));
                Assert.Equal("840.050-840.050MHz", ui.Dm.sLbFre.Text);
            }
        }
    }
}
