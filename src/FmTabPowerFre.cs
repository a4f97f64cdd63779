/*
 * Lets the user read and set an RFID reader's output power and frequency plan through
 * PublicFunction calls, keeping the shared state in DemoPublic and reporting results on the main
 * form held in DemoPublic.PublicDM. Power is picked from a 10–30 dBm list. The frequency plan is
 * either one of four presets or a user-defined plan. In user-defined mode, every slider, spacing,
 * base or channel-count change runs CheckFreValue. That method recomputes the start and end
 * frequencies and stores them in the pf* fields, which BtSetFre_Click later sends to the reader.
 * The EnableCheck flag gates CheckFreValue so that programmatic control updates during loading and
 * preset switching do not trigger validation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RFID.Public;

namespace RFID
{
    public partial class FmTabPowerFre : System.Windows.Forms.Form
    {
        /// <summary>
        /// User-defined plan parameters passed to SetFrequency by the default branch of
        /// BtSetFre_Click. Only CheckFreValue writes them, plus pfFreHop from the hopping list.
        /// Until CheckFreValue runs they keep their default of zero. pfFreSpc is the 1-based
        /// spacing multiplier and pfFreChannel the channel count.
        /// </summary>
        private byte pfFreMode;
        private byte pfFreBase;
        private byte pfFreChannel;
        private byte pfFreSpc;
        private byte pfFreHop;
        /// <summary>
        /// The start frequency split into whole MHz (pfFreI) and a kHz remainder from 0 to 999
        /// (pfFreD); for example, 920.625 MHz is stored as 920 and 625.
        /// </summary>
        private int pfFreI;
        private int pfFreD;


        /// <summary>
        /// Fills the tab from the frequency and power values already held in DemoPublic, then
        /// enables the user-defined controls only for modes above 3.
        /// </summary>
        private void FmTabPowerFre_Load(object sender, System.EventArgs e)
        {
            // Registers this instance so other code can reach the tab through
            // DemoPublic.PublicPowerFre.
            DemoPublic.PublicPowerFre = this;
            int over;
            // Setting SelectedIndex below raises the SelectedIndexChanged handlers when the index
            // changes. Clearing the flag first keeps CheckFreValue from validating half-filled
            // controls.
            EnableCheck = false;
            // This can run ChangeFreMode(false), which writes preset values into the text boxes.
            // The assignments further down overwrite them with the DemoPublic values.
            CbFreMode.SelectedIndex = DemoPublic.FreMode;
            TbFreRang.Text = DemoPublic.sFreI.ToString() + "." + DemoPublic.sFreD.ToString() + "-" +
                DemoPublic.eFreI.ToString() + "." + DemoPublic.eFreD.ToString();
            CbFreBase.SelectedIndex = DemoPublic.FreBase;
            // Base 0 uses 50 kHz slider steps: 2400 steps × 50 kHz = 120 MHz, so the slider covers
            // 840–960 MHz. Base 1 uses 125 kHz steps, and 960 × 125 kHz covers the same band.
            if (DemoPublic.FreBase == 0)
            {
                TrbBaseFre.SetRange(0, 2400);
                TbFreBase.Text = "50";
                // Converts the start frequency to slider steps above 840 MHz; for example, 865.100
                // MHz gives (25 × 1000 + 100) / 50 = 502.
                over = ((DemoPublic.sFreI - 840) * 1000 + DemoPublic.sFreD) / 50;
                CbChannSpc.Items.Clear();
                CbChannSpc.Items.Add("1");
                CbChannSpc.Items.Add("2");
                CbChannSpc.Items.Add("3");
                CbChannSpc.Items.Add("4");
                CbChannSpc.Items.Add("5");
                CbChannSpc.Items.Add("6");
                CbChannSpc.Items.Add("7");
                CbChannSpc.Items.Add("8");
                CbChannSpc.Items.Add("9");
                CbChannSpc.Items.Add("10");
                CbChannSpc.Items.Add("11");
                CbChannSpc.Items.Add("12");
                CbChannSpc.Items.Add("13");
                CbChannSpc.Items.Add("14");
                CbChannSpc.Items.Add("15");
                CbChannSpc.Items.Add("16");

                // The spacing in kHz is the multiplier times the step; for example, FreSpc 4 at
                // base 0 shows 200.
                TbChannSpc.Text = System.Convert.ToString(DemoPublic.FreSpc * 50);
            }
            else
            {
                // Only 6 spacing multipliers are offered at 125 kHz, so the maximum spacing is 750
                // kHz.
                TrbBaseFre.SetRange(0, 960);
                TbFreBase.Text = "125";
                over = ((DemoPublic.sFreI - 840) * 1000 + DemoPublic.sFreD) / 125;
                CbChannSpc.Items.Clear();
                CbChannSpc.Items.Add("1");
                CbChannSpc.Items.Add("2");
                CbChannSpc.Items.Add("3");
                CbChannSpc.Items.Add("4");
                CbChannSpc.Items.Add("5");
                CbChannSpc.Items.Add("6");

                TbChannSpc.Text = System.Convert.ToString(DemoPublic.FreSpc * 125);
            }
            TbBaseFre.Text = DemoPublic.sFreI.ToString() + "." + DemoPublic.sFreD.ToString();
            // TrackBar.Value throws if the value is outside the range set above, so the stored
            // start frequency must lie between 840 and 960 MHz.
            TrbBaseFre.Value = over;
            TbEndFre.Text = DemoPublic.eFreI.ToString() + "." + DemoPublic.eFreD.ToString();
            TbChannNum.Text = DemoPublic.FreChannel.ToString();
            // FreSpc is 1-based while the list is 0-based, so multiplier 2 selects the entry "2"
            // at index 1.
            CbChannSpc.SelectedIndex = DemoPublic.FreSpc - 1;
            CbFreHop.SelectedIndex = DemoPublic.FreHop;

            // Modes 0–3 are fixed presets, so their base, slider, spacing and count controls stay
            // locked.
            if (DemoPublic.FreMode > 3)
            {
                CbChannSpc.Enabled = true;
                CbFreBase.Enabled = true;
                TrbBaseFre.Enabled = true;
                TbChannNum.Enabled = true;
            }
            else
            {
                CbChannSpc.Enabled = false;
                CbFreBase.Enabled = false;
                TrbBaseFre.Enabled = false;
                TbChannNum.Enabled = false;
            }
        }

        public FmTabPowerFre()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Asks the reader for its power. On success, GetPower's result in DemoPublic.Power is
        /// shown on the main form and selected in CbPower.
        /// </summary>
        private void BtReadPower_Click(object sender, System.EventArgs e)
        {
            if (!DemoPublic.Enabel_flg)
            {
                MessageBox.Show("You need to make the connection");
                return;
            }
            if (PublicFunction.GetPower())
            {
                DemoPublic.PublicDM.sLbPower.Text = DemoPublic.Power.ToString() + "dBm";
                CbPower.Text = DemoPublic.Power.ToString();
                DemoPublic.ShowInfo(DemoPublic.PublicDM, "Read Power Success");
            }
            else
            {
                DemoPublic.ShowInfo(DemoPublic.PublicDM, "Read Power Failure");
            }
        }

        private void BtSetPower_Click(object sender, System.EventArgs e)
        {
            byte Power;

            if (!DemoPublic.Enabel_flg)
            {
                MessageBox.Show("You need to make the connection");
                return;
            }
            // The list holds 10 to 30 in order, so the index plus 10 is the dBm value; for
            // example, index 17 gives 27 dBm. With nothing selected, the index is -1 and the value
            // becomes 9.
            Power = (byte)(CbPower.SelectedIndex + 10);
            if (PublicFunction.SetPower(Power))
            {
                DemoPublic.ShowInfo(DemoPublic.PublicDM, "Set Power Success");
                // The shared power is updated only after the reader accepts it. BtSetFre_Click and
                // ChangeFreMode read it to choose which preset channel plan to use.
                DemoPublic.Power = Power;
                DemoPublic.PublicDM.sLbPower.Text = DemoPublic.Power.ToString() + "dBm";
            }
            else
            {
                DemoPublic.ShowInfo(DemoPublic.PublicDM, "Set Power Failure");
            }
        }

        /// <summary>
        /// After a successful read, the main form label shows the start and end frequencies with
        /// the kHz part padded to three digits. The tab is then rebuilt from the values that were
        /// read.
        /// </summary>
        private void BtReadFre_Click(object sender, System.EventArgs e)
        {
            if (!DemoPublic.Enabel_flg)
            {
                MessageBox.Show("You need to make the connection");
                return;
            }
            if (PublicFunction.GetFrequency())
            {
                DemoPublic.PublicDM.sLbFre.Text = DemoPublic.sFreI.ToString() + "." + DemoPublic.sFreD.ToString("000") + "-" +
                    DemoPublic.eFreI.ToString() + "." + DemoPublic.eFreD.ToString("000") + "MHz";
                ChangeFreMode(true);
                DemoPublic.ShowInfo(DemoPublic.PublicDM, "Read Frequency Success");
            }
            else
            {
                DemoPublic.ShowInfo(DemoPublic.PublicDM, "Read Frequency Failure");
            }
        }

        /// <summary>
        /// Sends the selected plan to the reader. For modes 0–3, readers reporting version "CJRM-1"
        /// get an explicit user-defined plan chosen by DemoPublic.Power; other readers get the
        /// matching preset call. Mode 4 sends the pf* values computed by CheckFreValue.
        /// </summary>
        private void BtSetFre_Click(object sender, System.EventArgs e)
        {
            if (!DemoPublic.Enabel_flg)
            {
                MessageBox.Show("You need to make the connection");
                return;
            }
            bool f_flag = false;

            switch (CbFreMode.SelectedIndex)
            {
                case 0://中国标准第一模式
                    if (DemoPublic.Rlm_version == "CJRM-1")
                    {
                        if (DemoPublic.Power > 20)
                        {
                            // Arguments are mode 4, base 1 (125 kHz), start 920.625 MHz, 16
                            // channels, spacing 2 × 125 = 250 kHz, and hop 0. The end is 920.625 +
                            // 15 × 0.25 = 924.375 MHz, matching the preview in ChangeFreMode.
                            f_flag = PublicFunction.SetFrequency(4, 1, 920, 625, 16, 2, 0);
                        }
                        else
                        {
                            f_flag = PublicFunction.SetFrequency(4, 1, 920, 125, 20, 2, 0);
                        }
                    }
                    else
                    {
                        f_flag = PublicFunction.SetFrequencyChineseStandard920();
                    }
                    break;
                case 1://中国标准第二模式
                    if (DemoPublic.Rlm_version == "CJRM-1")
                    {
                        if (DemoPublic.Power > 20)
                        {
                            f_flag = PublicFunction.SetFrequency(4, 1, 840, 625, 16, 2, 0);
                        }
                        else
                        {
                            f_flag = PublicFunction.SetFrequency(4, 1, 840, 125, 20, 2, 0);
                        }
                    }
                    else
                    {
                        f_flag = PublicFunction.SetFrequencyChineseStandard840();
                    }
                    break;
                case 2://ETSI标准
                    if (DemoPublic.Rlm_version == "CJRM-1")
                    {
                        if (DemoPublic.Power <= 20)
                        {
                            // Base 0 (50 kHz) with start 865.100 MHz, 14 channels and spacing 4 ×
                            // 50 = 200 kHz ends at 865.1 + 13 × 0.2 = 867.7 MHz. The next two
                            // calls end at 867.9 and 867.5 MHz.
                            f_flag = PublicFunction.SetFrequency(4, 0, 865, 100, 14, 4, 0);
                        }
                        else if (DemoPublic.Power <= 27)
                        {
                            f_flag = PublicFunction.SetFrequency(4, 0, 865, 700, 12, 4, 0);
                        }
                        else
                        {
                            f_flag = PublicFunction.SetFrequency(4, 0, 865, 700, 4, 12, 0);
                        }
                    }
                    else
                    {
                        f_flag = PublicFunction.SetFrequencyETSI();
                    }
                    break;
                case 3://固定频率模式
                    if (DemoPublic.Rlm_version == "CJRM-1")
                    {
                        // A single channel at 915.000 MHz. The spacing multiplier 2 gives 100 kHz,
                        // as shown in the preview.
                        f_flag = PublicFunction.SetFrequency(4, 0, 915, 0, 1, 2, 0);
                    }
                    else
                    {
                        f_flag = PublicFunction.SetFixedFrequency915();
                    }
                    break;
                default://用户定义频率
                    // These values are whatever CheckFreValue last stored, so they match the shown
                    // preview only if it has run since the last edit.
                    f_flag = PublicFunction.SetFrequency(pfFreMode, pfFreBase, pfFreI, pfFreD, pfFreChannel, pfFreSpc, pfFreHop);
                    break;
            }
            if (f_flag)
            {
                DemoPublic.ShowInfo(DemoPublic.PublicDM, "Set Frequency Success");
                // The label is built from the preview text boxes, not read back from the reader.
                DemoPublic.PublicDM.sLbFre.Text = TbBaseFre.Text + "-" + TbEndFre.Text + "MHz";
            }
            else
            {
                DemoPublic.ShowInfo(DemoPublic.PublicDM, "Set Frequency Failure");
            }
        }
        /// <summary>
        /// Rebuilds the frequency controls in one of two ways. With true, it copies the plan held
        /// in DemoPublic, as after a read. With false, it shows the preset preview for the selected
        /// mode, or a default user-defined plan for mode 4.
        /// </summary>
        public void ChangeFreMode(bool ReadOrChange)
        {
            // Each call starts locked with validation off. Only the mode-4 paths below turn
            // editing and validation back on.
            EnableCheck = false;
            CbChannSpc.Enabled = false;
            CbFreBase.Enabled = false;
            TrbBaseFre.Enabled = false;
            TbChannNum.Enabled = false;
            if (ReadOrChange)
            {
                // These assignments can raise the mode, base and spacing handlers, which also
                // write these controls. The assignments after them decide what is finally shown.
                CbFreMode.SelectedIndex = DemoPublic.FreMode;
                CbFreBase.SelectedIndex = DemoPublic.FreBase;
                if (DemoPublic.FreBase == 0)
                {
                    TrbBaseFre.SetRange(0, 2400);
                    TbFreBase.Text = "50";
                    CbChannSpc.Items.Clear();
                    CbChannSpc.Items.Add("1");
                    CbChannSpc.Items.Add("2");
                    CbChannSpc.Items.Add("3");
                    CbChannSpc.Items.Add("4");
                    CbChannSpc.Items.Add("5");
                    CbChannSpc.Items.Add("6");
                    CbChannSpc.Items.Add("7");
                    CbChannSpc.Items.Add("8");
                    CbChannSpc.Items.Add("9");
                    CbChannSpc.Items.Add("10");
                    CbChannSpc.Items.Add("11");
                    CbChannSpc.Items.Add("12");
                    CbChannSpc.Items.Add("13");
                    CbChannSpc.Items.Add("14");
                    CbChannSpc.Items.Add("15");
                    CbChannSpc.Items.Add("16");
                    // Uses the same steps-above-840 MHz formula as the Load handler; for example,
                    // 920.625 MHz at base 1 gives 80625 / 125 = 645.
                    TrbBaseFre.Value = ((DemoPublic.sFreI - 840) * 1000 + DemoPublic.sFreD) / 50;
                    TbChannSpc.Text = System.Convert.ToString(DemoPublic.FreSpc * 50);
                }
                else
                {
                    TrbBaseFre.SetRange(0, 960);
                    TbFreBase.Text = "125";
                    CbChannSpc.Items.Clear();
                    CbChannSpc.Items.Add("1");
                    CbChannSpc.Items.Add("2");
                    CbChannSpc.Items.Add("3");
                    CbChannSpc.Items.Add("4");
                    CbChannSpc.Items.Add("5");
                    CbChannSpc.Items.Add("6");
                    TrbBaseFre.Value = ((DemoPublic.sFreI - 840) * 1000 + DemoPublic.sFreD) / 125;

                    TbChannSpc.Text = System.Convert.ToString(DemoPublic.FreSpc * 125);
                }
                TbBaseFre.Text = DemoPublic.sFreI.ToString() + "." + DemoPublic.sFreD.ToString("000");
                TbEndFre.Text = DemoPublic.eFreI.ToString() + "." + DemoPublic.eFreD.ToString("000");
                TbChannNum.Text = DemoPublic.FreChannel.ToString();
                CbChannSpc.SelectedIndex = DemoPublic.FreSpc - 1;
                TbFreRang.Text = TbBaseFre.Text + "-" + TbEndFre.Text;
                CbFreHop.SelectedIndex = DemoPublic.FreHop;

                // Unlike the Load handler, which also unlocks for modes above 4, this path unlocks
                // the controls only for exactly mode 4.
                if (DemoPublic.FreMode == 4)
                {
                    CbChannSpc.Enabled = true;
                    CbFreBase.Enabled = true;
                    TrbBaseFre.Enabled = true;
                    TbChannNum.Enabled = true;
                    EnableCheck = true;
                }
            }
            else
            {
                // Preset previews hard-code the slider position, end frequency, count and spacing
                // that BtSetFre_Click sends to "CJRM-1" readers for the same mode and power.
                if (CbFreMode.SelectedIndex == 0)
                {
                    CbFreBase.SelectedIndex = 1;
                    TbFreBase.Text = "125";
                    CbChannSpc.Items.Clear();
                    CbChannSpc.Items.Add("1");
                    CbChannSpc.Items.Add("2");
                    CbChannSpc.Items.Add("3");
                    CbChannSpc.Items.Add("4");
                    CbChannSpc.Items.Add("5");
                    CbChannSpc.Items.Add("6");
                    TrbBaseFre.SetRange(0, 960);
                    if (DemoPublic.Power > 20)
                    {
                        TbBaseFre.Text = "920.625";
                        // 920.625 MHz is (80 × 1000 + 625) / 125 = 645 steps of 125 kHz above 840
                        // MHz.
                        TrbBaseFre.Value = 645;
                        TbEndFre.Text = "924.375";
                        TbChannNum.Text = "16";
                        // Index 1 is multiplier 2, and 2 × 125 gives the 250 kHz shown next.
                        CbChannSpc.SelectedIndex = 1;
                        TbChannSpc.Text = "250";
                    }
                    else
                    {
                        TbBaseFre.Text = "920.125";
                        TrbBaseFre.Value = 641;
                        TbEndFre.Text = "924.875";
                        TbChannNum.Text = "20";
                        CbChannSpc.SelectedIndex = 1;
                        TbChannSpc.Text = "250";
                    }
                    TbFreRang.Text = TbBaseFre.Text + "-" + TbEndFre.Text;
                    CbFreHop.SelectedIndex = DemoPublic.FreHop;
                }
                else if (CbFreMode.SelectedIndex == 1)
                {
                    CbFreBase.SelectedIndex = 1;
                    TbFreBase.Text = "125";
                    CbChannSpc.Items.Clear();
                    CbChannSpc.Items.Add("1");
                    CbChannSpc.Items.Add("2");
                    CbChannSpc.Items.Add("3");
                    CbChannSpc.Items.Add("4");
                    CbChannSpc.Items.Add("5");
                    CbChannSpc.Items.Add("6");
                    TrbBaseFre.SetRange(0, 960);
                    if (DemoPublic.Power > 20)
                    {
                        TbBaseFre.Text = "840.625";
                        // 840.625 MHz is 625 / 125 = 5 steps; the 840.125 MHz variant below is 1
                        // step.
                        TrbBaseFre.Value = 5;
                        TbEndFre.Text = "844.375";
                        TbChannNum.Text = "16";
                        CbChannSpc.SelectedIndex = 1;
                        TbChannSpc.Text = "250";
                    }
                    else
                    {
                        TbBaseFre.Text = "840.125";
                        TrbBaseFre.Value = 1;
                        TbEndFre.Text = "844.875";
                        TbChannNum.Text = "20";
                        CbChannSpc.SelectedIndex = 1;
                        TbChannSpc.Text = "250";
                    }
                    TbFreRang.Text = TbBaseFre.Text + "-" + TbEndFre.Text;
                    CbFreHop.SelectedIndex = DemoPublic.FreHop;
                }
                else if (CbFreMode.SelectedIndex == 2)
                {
                    CbFreBase.SelectedIndex = 0;
                    TbFreBase.Text = "50";
                    CbChannSpc.Items.Clear();
                    CbChannSpc.Items.Add("1");
                    CbChannSpc.Items.Add("2");
                    CbChannSpc.Items.Add("3");
                    CbChannSpc.Items.Add("4");
                    CbChannSpc.Items.Add("5");
                    CbChannSpc.Items.Add("6");
                    CbChannSpc.Items.Add("7");
                    CbChannSpc.Items.Add("8");
                    CbChannSpc.Items.Add("9");
                    CbChannSpc.Items.Add("10");
                    CbChannSpc.Items.Add("11");
                    CbChannSpc.Items.Add("12");
                    CbChannSpc.Items.Add("13");
                    CbChannSpc.Items.Add("14");
                    CbChannSpc.Items.Add("15");
                    CbChannSpc.Items.Add("16");
                    TrbBaseFre.SetRange(0, 2400);
                    if (DemoPublic.Power <= 20)
                    {
                        TbBaseFre.Text = "865.100";
                        // 865.100 MHz is 25100 / 50 = 502 steps of 50 kHz; 865.700 MHz below is
                        // 514.
                        TrbBaseFre.Value = 502;
                        TbEndFre.Text = "867.700";
                        TbChannNum.Text = "14";
                        CbChannSpc.SelectedIndex = 3;
                        TbChannSpc.Text = "200";
                    }
                    else if (DemoPublic.Power <= 27)
                    {
                        TbBaseFre.Text = "865.700";
                        TrbBaseFre.Value = 514;
                        TbEndFre.Text = "867.900";
                        TbChannNum.Text = "12";
                        CbChannSpc.SelectedIndex = 3;
                        TbChannSpc.Text = "200";
                    }
                    else
                    {
                        TbBaseFre.Text = "865.700";
                        TrbBaseFre.Value = 514;
                        TbEndFre.Text = "867.500";
                        TbChannNum.Text = "4";
                        // Index 11 is multiplier 12, and 12 × 50 gives 600 kHz.
                        CbChannSpc.SelectedIndex = 11;
                        TbChannSpc.Text = "600";
                    }
                    TbFreRang.Text = TbBaseFre.Text + "-" + TbEndFre.Text;
                    CbFreHop.SelectedIndex = DemoPublic.FreHop;
                }
                else if (CbFreMode.SelectedIndex == 3)
                {
                    CbFreBase.SelectedIndex = 0;
                    TbFreBase.Text = "50";
                    CbChannSpc.Items.Clear();
                    CbChannSpc.Items.Add("1");
                    CbChannSpc.Items.Add("2");
                    CbChannSpc.Items.Add("3");
                    CbChannSpc.Items.Add("4");
                    CbChannSpc.Items.Add("5");
                    CbChannSpc.Items.Add("6");
                    CbChannSpc.Items.Add("7");
                    CbChannSpc.Items.Add("8");
                    CbChannSpc.Items.Add("9");
                    CbChannSpc.Items.Add("10");
                    CbChannSpc.Items.Add("11");
                    CbChannSpc.Items.Add("12");
                    CbChannSpc.Items.Add("13");
                    CbChannSpc.Items.Add("14");
                    CbChannSpc.Items.Add("15");
                    CbChannSpc.Items.Add("16");
                    TrbBaseFre.SetRange(0, 2400);
                    TbBaseFre.Text = "915";
                    // 915 MHz is 75000 / 50 = 1500 steps above 840 MHz.
                    TrbBaseFre.Value = 1500;
                    TbEndFre.Text = "915";
                    TbChannNum.Text = "1";
                    CbChannSpc.SelectedIndex = 1;
                    TbChannSpc.Text = "100";
                    TbFreRang.Text = TbBaseFre.Text + "-" + TbEndFre.Text;
                    CbFreHop.SelectedIndex = DemoPublic.FreHop;
                }
                else
                {
                    if (EnableCheck)
                    {
                        return;
                    }
                    // Mode 4 starts from a default plan: base 0, start and end 840 MHz, 1 channel,
                    // and spacing multiplier 2 (100 kHz). The validation flag is still off here,
                    // so CbFreBase_SelectedIndexChanged returns from CheckFreValue without effect.
                    CbFreBase.SelectedIndex = 0;
                    TbFreBase.Text = "50";
                    CbChannSpc.Items.Clear();
                    CbChannSpc.Items.Add("1");
                    CbChannSpc.Items.Add("2");
                    CbChannSpc.Items.Add("3");
                    CbChannSpc.Items.Add("4");
                    CbChannSpc.Items.Add("5");
                    CbChannSpc.Items.Add("6");
                    CbChannSpc.Items.Add("7");
                    CbChannSpc.Items.Add("8");
                    CbChannSpc.Items.Add("9");
                    CbChannSpc.Items.Add("10");
                    CbChannSpc.Items.Add("11");
                    CbChannSpc.Items.Add("12");
                    CbChannSpc.Items.Add("13");
                    CbChannSpc.Items.Add("14");
                    CbChannSpc.Items.Add("15");
                    CbChannSpc.Items.Add("16");
                    TrbBaseFre.SetRange(0, 2400);
                    TbEndFre.Text = "840";
                    TbChannNum.Text = "1";
                    CbChannSpc.SelectedIndex = 1;
                    TbChannSpc.Text = "100";
                    TbBaseFre.Text = "840";
                    TrbBaseFre.Value = 0;
                    TbFreRang.Text = TbBaseFre.Text + "-" + TbEndFre.Text;
                    CbFreHop.SelectedIndex = DemoPublic.FreHop;
                    CbChannSpc.Enabled = true;
                    CbFreBase.Enabled = true;
                    TrbBaseFre.Enabled = true;
                    TbChannNum.Enabled = true;
                    // Turning validation on before calling CheckFreValue lets it fill the pf*
                    // fields from this default plan, so Set works without further edits.
                    EnableCheck = true;
                    CheckFreValue();
                }
            }
        }

        /// <summary>
        /// Validates and recomputes the user-defined plan when validation is on and mode 4 is
        /// selected. It computes the start, then the span (count − 1) × spacing, and caps the span
        /// and end. It repeats the computation with any corrected values, then writes the previews
        /// and the pf* fields.
        /// </summary>
        private void CheckFreValue()
        {
            int over;
            int i, d;

            // Cleared while controls are filled programmatically, so the many handlers that call
            // here do nothing until mode-4 editing is live.
            if (!EnableCheck)
            {
                return;
            }
            if (CbFreMode.SelectedIndex == 4)
            {
                over = 0;
                // An empty, non-decimal or zero channel count is replaced by 1 after a message, so
                // the conversions below get a positive number.
                if (TbChannNum.Text == "")
                {
                    MessageBox.Show("Count of channel is empty, the system will set count of channels with 1");
                    TbChannNum.Text = "1";
                }
                if (!DemoPublic.CheckDecimal(TbChannNum.Text))
                {
                    MessageBox.Show("Count of channel must be a decimal number,the system will set count of channels with 1");
                    TbChannNum.Text = "1";
                }
                if (System.Convert.ToUInt16(TbChannNum.Text, 10) == 0)
                {
                    MessageBox.Show("Count of channel can not be 0,the system will set count of channels with 1");
                    TbChannNum.Text = "1";
                }

                if (CbFreBase.SelectedIndex == 0)
                {
                    TbChannSpc.Text = System.Convert.ToString((CbChannSpc.SelectedIndex + 1) * 50);
                    // Splits the slider position into whole MHz and a kHz remainder; for example,
                    // at base 1 a value of 645 gives 80625 kHz, so over is 80, i is 920 and d is
                    // 625.
                    over = TrbBaseFre.Value * 50 / 1000;
                    i = 840 + over;
                    d = TrbBaseFre.Value * 50 - over * 1000;

                }
                else
                {
                    TbChannSpc.Text = System.Convert.ToString((CbChannSpc.SelectedIndex + 1) * 125);
                    over = TrbBaseFre.Value * 125 / 1000;
                    i = 840 + over;
                    d = TrbBaseFre.Value * 125 - over * 1000;
                }
                if (TbChannNum.Text == "1")
                {
                    over = 0;
                }
                else
                {
                    // Here over is reused as the span in kHz from the first to the last channel;
                    // 16 channels at 250 kHz gives 3750.
                    over = (System.Convert.ToUInt16(TbChannNum.Text, 10) - 1) * System.Convert.ToUInt16(TbChannSpc.Text, 10);
                }
                if (CbFreBase.SelectedIndex == 0)
                {
                    // The limit is measured as span plus the kHz part of the start, with 12000 for
                    // base 0 and 32000 for base 1. Exceeding it falls back to multiplier 4, which
                    // is 200 or 500 kHz. Changing the index raises
                    // CbChannSpc_SelectedIndexChanged, which runs this method again before this
                    // call continues.
                    if (over + d > 12000)
                    {
                        MessageBox.Show("Channel bandwidth greater than 12MHz, the system will set Cardinal number of channel bandwidth with 4.");
                        CbChannSpc.SelectedIndex = 3;
                    }
                }
                else
                {
                    if (over + d > 32000)
                    {
                        MessageBox.Show("Channel bandwidth greater than 32MHz, the system will set Cardinal number of channel bandwidth with 4.");
                        CbChannSpc.SelectedIndex = 3;
                    }
                }
                // If the end would pass 960 MHz, the count drops to 1, making the end equal the
                // start. This test uses the span from before any spacing fallback above.
                if (i * 1000 + over + d > 960000)
                {
                    MessageBox.Show("End frequency is greater than 960MHz, the system will set count of channels with 1.");
                    TbChannNum.Text = "1";
                }
                // The start and span are recomputed because the checks above may have changed the
                // spacing or the count.
                if (CbFreBase.SelectedIndex == 0)
                {
                    TbChannSpc.Text = System.Convert.ToString((CbChannSpc.SelectedIndex + 1) * 50);
                    over = TrbBaseFre.Value * 50 / 1000;
                    i = 840 + over;
                    d = TrbBaseFre.Value * 50 - over * 1000;

                }
                else
                {
                    TbChannSpc.Text = System.Convert.ToString((CbChannSpc.SelectedIndex + 1) * 125);
                    over = TrbBaseFre.Value * 125 / 1000;
                    i = 840 + over;
                    d = TrbBaseFre.Value * 125 - over * 1000;
                }
                if (TbChannNum.Text == "1")
                {
                    over = 0;
                }
                else
                {
                    over = (System.Convert.ToUInt16(TbChannNum.Text, 10) - 1) * System.Convert.ToUInt16(TbChannSpc.Text, 10);
                }
                // Carries whole MHz out of the span; for example, start 920.625 with span 3750
                // gives 4375, so t is 924 and s is 375, and the end reads 924.375.
                int t = i + (over + d) / 1000;
                int s = over + d - (over + d) / 1000 * 1000;
                TbBaseFre.Text = i.ToString() + "." + d.ToString("000");
                TbEndFre.Text = t.ToString() + "." + s.ToString("000");
                TbFreRang.Text = TbBaseFre.Text + "-" + TbEndFre.Text;
                // Stores the plan that BtSetFre_Click sends in mode 4, with the spacing made
                // 1-based to match the list entries.
                pfFreMode = (byte)CbFreMode.SelectedIndex;
                pfFreBase = (byte)CbFreBase.SelectedIndex;
                pfFreI = i;
                pfFreD = d;
                pfFreChannel = (byte)System.Convert.ToUInt16(TbChannNum.Text, 10);
                pfFreSpc = (byte)(CbChannSpc.SelectedIndex + 1);
                pfFreHop = (byte)CbFreHop.SelectedIndex;
            }
        }
        /// <summary>
        /// Moving the slider changes the start frequency, so the end and pf* values are recomputed.
        /// </summary>
        private void TrbBaseFre_Scroll(object sender, System.EventArgs e)
        {
            CheckFreValue();
        }
        /// <summary>
        /// True only while the user-defined controls are unlocked. ChangeFreMode sets it for mode
        /// 4, and both the Load handler and ChangeFreMode clear it first.
        /// </summary>
        private bool EnableCheck;
        /// <summary>
        /// Each mode change rebuilds the preview from presets; the true path is used only after a
        /// read.
        /// </summary>
        private void CbFreMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ChangeFreMode(false);
        }

        /// <summary>
        /// Switches between the 50 kHz and 125 kHz step grids, refilling the spacing list and
        /// slider range. The spacing is reset to multiplier 2 and the start to 840 MHz, since old
        /// positions have no meaning on the new grid.
        /// </summary>
        private void CbFreBase_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (CbFreBase.SelectedIndex == 1)
            {
                TrbBaseFre.SetRange(0, 960);
                TbFreBase.Text = "125";
                CbChannSpc.Items.Clear();
                CbChannSpc.Items.Add("1");
                CbChannSpc.Items.Add("2");
                CbChannSpc.Items.Add("3");
                CbChannSpc.Items.Add("4");
                CbChannSpc.Items.Add("5");
                CbChannSpc.Items.Add("6");
                CbChannSpc.SelectedIndex = 1;
            }
            else
            {
                TrbBaseFre.SetRange(0, 2400);
                TbFreBase.Text = "50";
                CbChannSpc.Items.Clear();
                CbChannSpc.Items.Add("1");
                CbChannSpc.Items.Add("2");
                CbChannSpc.Items.Add("3");
                CbChannSpc.Items.Add("4");
                CbChannSpc.Items.Add("5");
                CbChannSpc.Items.Add("6");
                CbChannSpc.Items.Add("7");
                CbChannSpc.Items.Add("8");
                CbChannSpc.Items.Add("9");
                CbChannSpc.Items.Add("10");
                CbChannSpc.Items.Add("11");
                CbChannSpc.Items.Add("12");
                CbChannSpc.Items.Add("13");
                CbChannSpc.Items.Add("14");
                CbChannSpc.Items.Add("15");
                CbChannSpc.Items.Add("16");
                CbChannSpc.SelectedIndex = 1;

            }
            // Setting the slider to 0 puts the start at 840.000 MHz on either grid before
            // recomputing.
            TrbBaseFre.Value = 0;
            CheckFreValue();
        }

        private void CbChannSpc_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CheckFreValue();
        }

        /// <summary>
        /// The count is validated when focus leaves the box rather than on each keystroke, so
        /// partial input is not rejected.
        /// </summary>
        private void TbChannNum_Leave(object sender, System.EventArgs e)
        {
            CheckFreValue();
        }

        /// <summary>
        /// The hop order is stored only in mode 4. Preset plans send a fixed hop value from
        /// BtSetFre_Click or use the preset calls.
        /// </summary>
        private void CbFreHop_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (CbFreMode.SelectedIndex == 4)
            {
                pfFreHop = (byte)CbFreHop.SelectedIndex;
            }
        }
    }
}
