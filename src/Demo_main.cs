/*
 * Main window of a UHF RFID reader demo. It shows connection status, a tag list and a message box,
 * and swaps one child form at a time into Tab1 when a menu item is clicked. Connecting,
 * disconnecting and device queries go through the static PublicFunction and DemoPublic classes,
 * and state is shared with the child forms through DemoPublic fields. Form1_Load has to run first:
 * it seeds those fields with defaults and stores this form in DemoPublic.PublicDM, so code outside
 * this form can reach it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using RFID.Public;

namespace RFID
{
    public partial class Demo_main : Form
    {
        /// <summary>
        /// Each child form is created once here and reused. The handlers below rebuild one only if
        /// it was closed and disposed, so settings typed into a child survive switching between
        /// menus.
        /// </summary>
        FmSetCom chlidfm_setcom = new FmSetCom();
        FmProductInfo chlidfm_productinfo = new FmProductInfo();
        /// <summary>
        /// This instance is hosted inside Tab1 rather than opened as its own window.
        /// BtConnect_Click also writes into its CbPower box and calls ChangeFreMode on it.
        /// </summary>
        FmTabPowerFre clidfm_powerfre = new FmTabPowerFre();
        /// <summary>
        /// The connect and disconnect paths drive this form's loop checkboxes and button captions,
        /// and the tag list copies the selected UII into its TbTag box.
        /// </summary>
        FmTabEPC clidfm_epc = new FmTabEPC();
        FmSelect clidfm_select = new FmSelect();
        FmTabRegister clidfm_register = new FmTabRegister();
        FmAboutAndHelp clidfm_AboutAndHelp = new FmAboutAndHelp();

        public Demo_main()
        {
            // Double buffering with all painting in WM_PAINT reduces flicker when the owner-drawn
            // tabs and the docked child forms repaint. ResizeRedraw repaints the whole client area
            // on every resize.
            SetStyle(ControlStyles.AllPaintingInWmPaint
                 | ControlStyles.OptimizedDoubleBuffer
                 | ControlStyles.ResizeRedraw, true);

            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Column order is relied on elsewhere: LvControl_SelectedIndexChanged_1 reads
            // SubItems[1] as the UII. Saved records are also written in this column order.
            LvControl.Columns.Add("Type", 40, HorizontalAlignment.Center);  //设置表格的标题
            LvControl.Columns.Add("UII", 120, HorizontalAlignment.Left);
            LvControl.Columns.Add("Cnt", 65, HorizontalAlignment.Center);
            LvControl.Columns.Add("Bank", 55, HorizontalAlignment.Center);
            LvControl.Columns.Add("Addr", 40, HorizontalAlignment.Center);
            LvControl.Columns.Add("Len", 40, HorizontalAlignment.Center);
            LvControl.Columns.Add("Data", 80, HorizontalAlignment.Center);
            LvControl.Columns.Add("Error", 65, HorizontalAlignment.Center);

            LvControl.Visible = true;
            // These defaults are written into the shared DemoPublic state before any child form or
            // connect path reads them. The port stays null and the baud rate stays 0 until the
            // communication settings form fills them in.
            DemoPublic.Star_Path = Application.StartupPath;
            DemoPublic.sPort = null;
            DemoPublic.Baud = 0;
            // The flag starts at 0x04. CkCRC_CheckedChanged only sets or clears bit 0 of it, so
            // bit 2 stays set.
            DemoPublic.flag = 0x04;
            DemoPublic.Version[0] = 0x01;
            DemoPublic.Enabel_flg = false;

            // The default frequency range is 920.375 to 924.625 MHz, stored as separate integer
            // and fraction parts. BtConnect_Click formats these same fields for the status label.
            DemoPublic.FreMode = 0x00;
            DemoPublic.FreBase = 1;
            DemoPublic.FreChannel = 16;
            DemoPublic.FreHop = 0x00;
            DemoPublic.FreSpc = 2;
            DemoPublic.sFreI = 920;
            DemoPublic.sFreD = 375;
            DemoPublic.eFreD = 625;
            DemoPublic.eFreI = 924;

            // Gives other forms a reference to this window, for example so they can call ShowInfo
            // on it or use the text properties below.
            DemoPublic.PublicDM = this;

            sLbCom.Text = "";
            sLbBaud.Text = "";
            sLbFre.Text = "";
            sLbPower.Text = "";
            sLbStatus.Text = "Disconn";

            // The start page is built the same way TSM2_Click builds it, so the power and
            // frequency form is visible before any menu item is clicked.
            Tab1.TabPages.Clear();
            Menu_tx.Text = " Power/Frequency Setting";
            TabPage myTabPage = new TabPage();
            myTabPage.BackColor = Color.Black;
            myTabPage.BorderStyle = BorderStyle.None;
            if (clidfm_powerfre == null || clidfm_powerfre.IsDisposed)
            {
                clidfm_powerfre = new FmTabPowerFre();
            }
            // A Form has to stop being top level before it can be added as a child control;
            // WinForms throws if a top-level form is added to another control. Dock Fill makes it
            // fill the tab page.
            clidfm_powerfre.TopLevel = false;
            clidfm_powerfre.Dock = DockStyle.Fill;
            myTabPage.Controls.Add(clidfm_powerfre);
            Tab1.TabPages.Add(myTabPage);
            this.ResumeLayout(false);
            this.PerformLayout();

            // The main window is shown first and the communication settings window is opened on
            // top of it. TopMost keeps that window above the main form so the port is chosen
            // before connecting.
            Show();
            clidfm_powerfre.Show();
            BtConnect.Focus();

            chlidfm_setcom.Show();
            chlidfm_setcom.TopMost = true;
        }

        /// <summary>
        /// Write-only access to the information box, for code outside this form. GetInfoText below
        /// is the matching read-only side, so other code can append to the current text.
        /// </summary>
        public string SetInfoText
        {
            set { Tb_Main_Info.Text = value; }
        }
        public string GetInfoText
        {
            get { return Tb_Main_Info.Text; }
        }
        public string SetTagNumText
        {
            set { TbTagNum.Text = value; }
        }

        #region 鼠标进入和离开控件
        /// <summary>
        /// Each menu item turns red while hovered and back to black when the pointer leaves. These
        /// handlers only change the text colour, never the selected background.
        /// </summary>
        private void TSM1_MouseHover(object sender, EventArgs e)
        {
            TSM1.ForeColor = Color.Red ;            
        }

        private void TSM1_MouseLeave(object sender, EventArgs e)
        {
            TSM1.ForeColor = Color.Black;           
        }

        private void TSM2_MouseHover(object sender, EventArgs e)
        {
            TSM2.ForeColor = Color.Red; 
        }

        private void TSM2_MouseLeave(object sender, EventArgs e)
        {
            TSM2.ForeColor = Color.Black;
        }

        private void TSM3_MouseHover(object sender, EventArgs e)
        {
            TSM3.ForeColor = Color.Red; 
        }

        private void TSM3_MouseLeave(object sender, EventArgs e)
        {
            TSM3.ForeColor = Color.Black; 
        }

        private void TSM4_MouseHover(object sender, EventArgs e)
        {
            TSM4.ForeColor = Color.Red; 
        }

        private void TSM4_MouseLeave(object sender, EventArgs e)
        {
            TSM4.ForeColor = Color.Black;
        }

        private void TSM5_MouseHover(object sender, EventArgs e)
        {
            TSM5.ForeColor = Color.Red; 
        }

        private void TSM5_MouseLeave(object sender, EventArgs e)
        {
            TSM5.ForeColor = Color.Black;
        }

        private void TSM6_MouseHover(object sender, EventArgs e)
        {
            TSM6.ForeColor = Color.Red;
        }

        private void TSM6_MouseLeave(object sender, EventArgs e)
        {
            TSM6.ForeColor = Color.Black;
        }
        #endregion

        #region Tab1控件自画图标
        /// <summary>
        /// Draws a tab caption in blue, centred over a strip that starts 5 pixels left of and above
        /// the tab rectangles. It then fills a square in the bottom-right corner of Tab1 with
        /// black.
        /// </summary>
        private void Tab1_DrawItem(object sender, DrawItemEventArgs e) 
        {
            Graphics g = e.Graphics;
            Rectangle r = Tab1.GetTabRect(Tab1.TabPages.Count - 1);
            Rectangle r1 = Tab1.GetTabRect(0);
            Rectangle rect = new Rectangle(new Point(r1.X - 5, r.Y - 5), new Size(Tab1.Width +5, r.Height + 5));
            Rectangle rect2 = Rectangle.Empty;
            // Alignment is forced to Top right before the switch, so only the Top branch runs.
            // With the default Tab1 size of 335 by 461 that black square starts at (320, 446).
            Tab1.Alignment = TabAlignment.Top;
            switch (Tab1.Alignment)
            {
                case TabAlignment.Top:
                    rect2 = new Rectangle(new Point(Tab1.Width - 15, Tab1.Height - 15), 
                                   new Size(Tab1.Width + 15, Tab1.Height + 15));
                    break;
                case TabAlignment.Bottom:
                    rect2 = new Rectangle(new Point(Tab1.GetTabRect(0).X-5, r.Y-5), 
                                   new Size(Tab1.Width + 5, r.Height + 5));
                    break;
                case TabAlignment.Left:
                    rect2 = new Rectangle(new Point(r.X, r.Y + r.Height), 
                                   new Size(r.Width, this.Height - r.Y - r.Height));
                    break;
                case TabAlignment.Right:
                    rect2 = new Rectangle(new Point(r.X, r.Y + r.Height), 
                                   new Size(r.Width, this.Height - r.Y - r.Height));
                    break;
            }
            //背景色
            Brush backb = new SolidBrush(Color.Transparent);

            Font f = new Font("Tahoma", 9);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            Color txtcor;
            txtcor = Color.Blue;//合理改变TABPAGE[0] Text的字体颜色
            Tab1.TabPages[0].BorderStyle = BorderStyle.None;//[0]没有边框
            Brush brush = new SolidBrush(txtcor);
            //去掉图表背景
            g.FillRectangle(backb,rect);
            g.DrawString(Tab1.TabPages[e.Index].Text, f, brush, rect, sf);
            backb.Dispose();
            f.Dispose();
            sf.Dispose();
            brush.Dispose();

            //黑色
            if (rect2 != Rectangle.Empty)
            {
                Brush b = new System.Drawing.Drawing2D.LinearGradientBrush(rect2,
                    Color.Black, Color.Black, 45);
                g.FillRectangle(b, rect2);
                b.Dispose();
            }

        }

        #endregion

        #region 菜单切换模块
        /// <summary>
        /// The BurlyWood background marks the active menu item; every other item is reset to
        /// transparent. This item opens the port settings as a separate window and does not replace
        /// the page in Tab1.
        /// </summary>
        private void TSM1_Click(object sender, EventArgs e)
        {
            TSM1.BackColor = Color.BurlyWood;
            TSM2.BackColor = Color.Transparent;
            TSM3.BackColor = Color.Transparent;
            TSM4.BackColor = Color.Transparent;
            TSM5.BackColor = Color.Transparent;
            TSM5.BackColor = Color.Transparent;
            TSM6.BackColor = Color.Transparent;

            if (chlidfm_setcom == null || chlidfm_setcom.IsDisposed)
            {
                chlidfm_setcom = new FmSetCom();
            }
            chlidfm_setcom.Show();
            chlidfm_setcom.Focus();
        }

        private void TSM2_Click(object sender, EventArgs e)
        {
            TSM1.BackColor = Color.Transparent;
            TSM2.BackColor = Color.BurlyWood;
            TSM3.BackColor = Color.Transparent;
            TSM4.BackColor = Color.Transparent;
            TSM5.BackColor = Color.Transparent;
            TSM5.BackColor = Color.Transparent;
            TSM6.BackColor = Color.Transparent;

            // Removing the current page detaches whatever child form it hosted. That form is not
            // disposed, so the cached instance can be hosted again on a later click.
            Tab1.TabPages.Clear();

            Menu_tx.Text = " Power/Frequency Setting";
            TabPage myTabPage = new TabPage();
            myTabPage.BackColor = Color.Black;
            myTabPage.BorderStyle = BorderStyle.None;
            if (clidfm_powerfre == null || clidfm_powerfre.IsDisposed)
            {
                clidfm_powerfre = new FmTabPowerFre();
            }
            clidfm_powerfre.TopLevel = false;
            clidfm_powerfre.Dock = DockStyle.Fill;
            myTabPage.Controls.Add(clidfm_powerfre);
            Tab1.TabPages.Add(myTabPage);
            clidfm_powerfre.Show();
        }

        private void TSM3_Click(object sender, EventArgs e)
        {
            TSM1.BackColor = Color.Transparent;
            TSM2.BackColor = Color.Transparent;
            TSM3.BackColor = Color.BurlyWood;
            TSM4.BackColor = Color.Transparent;
            TSM5.BackColor = Color.Transparent;
            TSM5.BackColor = Color.Transparent;
            TSM6.BackColor = Color.Transparent;

            Tab1.TabPages.Clear();

            // The caption shown above the hosted form is set in the same step that swaps the page.
            Menu_tx.Text = " EPC Operation";

            TabPage myTabPage = new TabPage();
            myTabPage.BackColor = Color.Black;
            myTabPage.BorderStyle = BorderStyle.None;
            if (clidfm_epc == null || clidfm_epc.IsDisposed)
            {
                clidfm_epc = new FmTabEPC();
            }
            clidfm_epc.TopLevel = false;
            clidfm_epc.Dock = DockStyle.Fill;
            myTabPage.Controls.Add(clidfm_epc);
            Tab1.TabPages.Add(myTabPage);
            clidfm_epc.Show();
        }

        private void TSM4_Click(object sender, EventArgs e)
        {
            TSM1.BackColor = Color.Transparent;
            TSM2.BackColor = Color.Transparent;
            TSM3.BackColor = Color.Transparent;
            TSM4.BackColor = Color.BurlyWood;
            TSM5.BackColor = Color.Transparent;
            TSM5.BackColor = Color.Transparent;
            TSM6.BackColor = Color.Transparent;
            
            Tab1.TabPages.Clear();

            Menu_tx.Text = " Select Operation";

            TabPage myTabPage = new TabPage();
            myTabPage.BackColor = Color.Black;
            myTabPage.BorderStyle = BorderStyle.None;
            if (clidfm_select == null || clidfm_select.IsDisposed)
            {
                clidfm_select = new FmSelect();
            }
            clidfm_select.TopLevel = false;
            clidfm_select.Dock = DockStyle.Fill;
            myTabPage.Controls.Add(clidfm_select);
            Tab1.TabPages.Add(myTabPage);
            clidfm_select.Show();
        }

        private void TSM5_Click(object sender, EventArgs e)
        {
            TSM1.BackColor = Color.Transparent;
            TSM2.BackColor = Color.Transparent;
            TSM3.BackColor = Color.Transparent;
            TSM4.BackColor = Color.Transparent;
            TSM5.BackColor = Color.BurlyWood;
            TSM6.BackColor = Color.Transparent;

            Tab1.TabPages.Clear();

            // Although the menu text reads OtherOperation, this page hosts the register form.
            Menu_tx.Text = " Register Operation";

            TabPage myTabPage = new TabPage();
            myTabPage.BackColor = Color.Black;
            myTabPage.BorderStyle = BorderStyle.None;
            if (clidfm_register == null || clidfm_register.IsDisposed)
            {
                clidfm_register = new FmTabRegister();
            }
            clidfm_register.TopLevel = false;
            clidfm_register.Dock = DockStyle.Fill;
            myTabPage.Controls.Add(clidfm_register);
            Tab1.TabPages.Add(myTabPage);
            clidfm_register.Show();

        }

        /// <summary>
        /// The about window opens on its own and Tab1 keeps its current page.
        /// </summary>
        private void TSM6_Click(object sender, EventArgs e)
        {
            TSM1.BackColor = Color.Transparent;
            TSM2.BackColor = Color.Transparent;
            TSM3.BackColor = Color.Transparent;
            TSM4.BackColor = Color.Transparent;
            TSM5.BackColor = Color.Transparent;
            TSM6.BackColor = Color.BurlyWood;

            if (clidfm_AboutAndHelp == null || clidfm_AboutAndHelp.IsDisposed)
            {
                clidfm_AboutAndHelp = new FmAboutAndHelp();
            }
            clidfm_AboutAndHelp.Show();
            clidfm_AboutAndHelp.Focus();
        }
        #endregion

        /// <summary>
        /// Bit 0 of DemoPublic.flag follows the CRC box. From the default 0x04, checking it gives
        /// 0x05 and unchecking gives 0x04 again. The AND with 0xfe clears only bit 0 and leaves the
        /// other seven bits as they were.
        /// </summary>
        private void CkCRC_CheckedChanged(object sender, EventArgs e)
        {
            if (CkCRC.Checked)
            {
                DemoPublic.flag |= 0x01;
            }
            else
            {
                DemoPublic.flag &= 0xfe;
            }
        }

        #region 连接与断开操作
        private void BtConnect_Click(object sender, EventArgs e)
        {           
            // Each Check method returning true ends the click with nothing changed. The device
            // type is checked first, then the port, then the baud rate.
            if (DemoPublic.CheckVersion())
            {
                return;
            }
            // SelectedItem is read without a null check here and again further down. The settings
            // window has to have a device type selected by this point.
            sLbVersion.Text = chlidfm_setcom.ComboxVersion.SelectedItem.ToString();

            if (DemoPublic.CheckCOM())    //端口有效判断
            {
                return;
            }
            if (DemoPublic.CheckBaud())
            {
                return;
            }

            // The button caption doubles as the connection state: "Connect" means disconnected.
            // Renaming the caption anywhere would change which branch runs.
            if (BtConnect.Text == "Connect")
            {
                // A handle left open is released before connecting; its result is ignored.
                DemoPublic.UhfReaderDisconnect(ref DemoPublic.hCom, 0);
                sLbCom.Text = DemoPublic.sPort;
                sLbBaud.Text = DemoPublic.Baud.ToString();

                // Once the port opens, the loop boxes on the EPC form are checked and the UI
                // switches to the connected state. The reads that follow are then tried in turn,
                // with a 100 ms pause between them. A failed read is only reported and does not
                // undo the connection.
                if (PublicFunction.OpenPort())
                {
                    clidfm_epc.CkLoopRead.Checked = true;
                    clidfm_epc.CkLoopWrite.Checked = true;
                    sLbStatus.Text = "Conn";
                    BtConnect.Text = "Disconnect";
                    DemoPublic.ShowInfo(this, "Connect Success");
                    System.Threading.Thread.Sleep(100);

                    //获得功率
                    if (PublicFunction.GetPower())
                    {
                        // Only the low 7 bits of the power byte are shown. For example 0x9E masks
                        // to 0x1E, which shows as "30dBm". The same number is copied into the
                        // power form's box.
                        sLbPower.Text = (DemoPublic.Power & 0x7f) + "dBm";
                        clidfm_powerfre.CbPower.Text = (DemoPublic.Power & 0x7f).ToString();
                        DemoPublic.ShowInfo(this, "Get Power Success");
                    }
                    else
                    {
                        DemoPublic.ShowInfo(this, "Get Power Failure");
                    }
                    System.Threading.Thread.Sleep(100);

                    if (PublicFunction.GetFrequency())
                    {
                        // The range is built from integer and fraction parts. With the defaults
                        // from Form1_Load it reads "920.375-924.625MHz". The fraction is printed
                        // with three digits, so a value of 5 shows as ".005".
                        sLbFre.Text = DemoPublic.sFreI + "." + DemoPublic.sFreD.ToString("000") + "-" + DemoPublic.eFreI + "." + DemoPublic.eFreD.ToString("000") + "MHz";
                        DemoPublic.ShowInfo(this, "Get Frequency Success");
                        clidfm_powerfre.ChangeFreMode(true);
                        // A successful frequency read resets DemoPublic.selected to false after
                        // the power form has been told to update its frequency mode.
                        DemoPublic.selected = false;
                    }
                    else
                    {
                        DemoPublic.ShowInfo(this, "Get Frequency Failure");
                    }
                    System.Threading.Thread.Sleep(100);

                    // The device info, UID and register reads run only for these two device types.
                    // Other types connect after power and frequency alone.
                    if (chlidfm_setcom.ComboxVersion.SelectedItem.ToString() == "RLM200"
                        || chlidfm_setcom.ComboxVersion.SelectedItem.ToString() == "RLM300")
                    {
                        if (PublicFunction.GetVersion())
                        {
                            DemoPublic.ShowInfo(this, "Read Device Info Success");
                        }
                        else
                        {
                            DemoPublic.ShowInfo(this, "Read Device Info Failure");
                        }
                        System.Threading.Thread.Sleep(100);

                        if (PublicFunction.ReadUID())
                        {
                            DemoPublic.ShowInfo(this, "Read UID Success");
                        }
                        else
                        {
                            DemoPublic.ShowInfo(this, "Read UID Failure");
                        }
                        System.Threading.Thread.Sleep(100);

                        //寄存器
                        if (PublicFunction.ReadReg(0, 0x00000200))
                        {
                            DemoPublic.ShowInfo(this, "Read Register Success");
                        }
                        else
                        {
                            DemoPublic.ShowInfo(this, "Read Register Failure");
                        }
                    }


                    // Other handlers, such as BtReadRLM_Click, check this flag before talking to
                    // the reader. It is set only when the port opened, however many of the reads
                    // after it failed.
                    DemoPublic.Enabel_flg = true;
                }
                else
                {
                    DemoPublic.ShowInfo(this, "Connect Failure");
                }
            }
            else
            {
                // Disconnecting winds down activity before the handle is closed. It stops
                // inventory, then clears loop read and loop write through the EPC form's
                // checkboxes, then aborts the worker thread. The short sleeps space out these
                // steps.
                if (DemoPublic.LoopEnable)
                {
                    DemoPublic.LoopEnable = false;
                    System.Threading.Thread.Sleep(10);
                    PublicFunction.Stop();

                    System.Threading.Thread.Sleep(100);
                    clidfm_epc.BtInventory.Text = "Inventory";
                }

                if (DemoPublic.LoopRead)
                {
                    clidfm_epc.CkLoopRead.Checked = false;
                    System.Threading.Thread.Sleep(100);
                    clidfm_epc.BtRead.Text = "Read";
                }

                if (DemoPublic.LoopWrite)
                {
                    clidfm_epc.CkLoopWrite.Checked = false;
                    System.Threading.Thread.Sleep(100);
                    clidfm_epc.BtWrite.Text = "Write";
                }

                if (DemoPublic.EPCThread != null)
                {
                    DemoPublic.EPCThread.Abort();
                }
                // The connected state is cleared only if the disconnect call succeeds. If it
                // fails, the button still reads "Disconnect", so the user can try again.
                if (DemoPublic.UhfReaderDisconnect(ref DemoPublic.hCom, 0))
                {
                    DemoPublic.Enabel_flg = false;
                    BtConnect.Text = "Connect";
                    sLbStatus.Text = "Disconn";
                    DemoPublic.ShowInfo(this, "Disconnect Success");
                }
                else
                {
                    DemoPublic.ShowInfo(this, "Disconnect Failure");
                }
            }
        }
        #endregion

        #region 设备信息
        private void BtReadRLM_Click(object sender, EventArgs e)
        {
            if (!DemoPublic.Enabel_flg)
            {
                MessageBox.Show("You need to make the connection");
                return;
            }
            if (PublicFunction.GetVersion())
            {
                System.Threading.Thread.Sleep(100);
                // After a successful version read, the UID is read as well unless the reported
                // version is RLM100 or RLM060. The result of ReadUID is not checked, and the
                // product info window opens either way.
                if ((DemoPublic.Rlm_version != "RLM100") && (DemoPublic.Rlm_version != "RLM060"))
                {
                    PublicFunction.ReadUID();
                }
                if (chlidfm_productinfo == null || chlidfm_productinfo.IsDisposed)
                {
                    chlidfm_productinfo = new FmProductInfo();
                }
                chlidfm_productinfo.Show();
                chlidfm_productinfo.Focus();
                DemoPublic.ShowInfo(this, "Read Device Info Success");
            }
            else
            {
                DemoPublic.ShowInfo(this, "Read Device Info Failure");
            }
        }

        #endregion        

        private void BtSaveRecord_Click(object sender, EventArgs e)
        {
            // The file name embeds the current time down to the second, so each save normally
            // creates a new file in the program's start folder.
            String L_filepath = Application.StartupPath.Trim()
                + "\\Record-" + DateTime.Now.ToString("yyyy-MM-dd-hh-mm-ss") + ".txt";
            StreamWriter file;
            string strrecord = "";

            // Both branches produce a writer that starts an empty file. The StreamWriter
            // constructor overwrites an existing file and CreateText makes a new one.
            if (System.IO.File.Exists(L_filepath))
            {
                file = new System.IO.StreamWriter(L_filepath);
            }
            else
            {
                file = System.IO.File.CreateText(L_filepath);
            }

            for (int i = 0; i < LvControl.Items.Count; i++)
            {
                for (int j = 0; j < LvControl.Items[i].SubItems.Count; j++)
                {
                    string s = LvControl.Items[i].SubItems[j].Text;
                    // Each cell is followed by a NUL character, and each list row becomes one
                    // line. Two cells "A" and "B" give the line "A\0B\0".
                    strrecord += s + "\0";
                }
                file.WriteLine(strrecord);
                strrecord = "";
            }
            file.Flush();
            file.Close();

            // Opens the saved file in Notepad once the writer is closed.
            System.Diagnostics.Process.Start("notepad.exe", L_filepath);
        }

        private void BtClearRecord_Click(object sender, EventArgs e)
        {
            // Clears the displayed count, the tag list, the message box and the shared counter
            // DemoPublic.TagNum together, so the next tag seen starts counting from zero again.
            TbTagNum.Text = "0";
            LvControl.Items.Clear();
            Tb_Main_Info.Text = "";
            DemoPublic.TagNum = 0;
        }

        private void BtExit_Click(object sender, EventArgs e)
        {
            DemoPublic.LoopEnable = false;
            System.Threading.Thread.Sleep(10);
            PublicFunction.Stop();
            Application.Exit();
        }

        private void LvControl_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Nothing happens when the selection is cleared. Otherwise the UII column of the first
            // selected row is stored in DemoPublic.sTag and copied into the EPC form's tag box.
            if (LvControl.SelectedIndices != null && LvControl.SelectedIndices.Count > 0)
            {
                DemoPublic.sTag = LvControl.Items[LvControl.SelectedIndices[0]].SubItems[1].Text;
                clidfm_epc.TbTag.Text = DemoPublic.sTag;
            }
        }

        /// <summary>
        /// When a tick finds fewer serial ports than DemoPublic.comNum holds, the reader is treated
        /// as unplugged. The handle is closed and the form returns to its disconnected button
        /// state. The designer sets the tick interval to 5000 ms.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            int newNum = PublicFunction.GetComNum();

            if (newNum < DemoPublic.comNum)
            {
                DemoPublic.UhfReaderDisconnect(ref DemoPublic.hCom, 0);
                BtConnect.Text = "Connect";
                DemoPublic.Enabel_flg = false;
            }
        }

        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing LoopEnable and waiting 10 ms lets any loop that reads the flag stop before
            // Stop is sent to the reader. Application.Exit then closes every form, including the
            // hosted children. BtExit_Click runs the same sequence.
            DemoPublic.LoopEnable = false;
            System.Threading.Thread.Sleep(10);
            PublicFunction.Stop();
            Application.Exit();
        }
    }
}
