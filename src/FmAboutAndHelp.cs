/*
 * Fixed-size About dialog: a label holds the program name and product version, filled in the
 * constructor, above a read-only multiline box with fixed help lines for each page.
 */
using System;
using System.Windows.Forms;

namespace RFID
{
    /// <summary>
    /// Program name, version and a few lines on the pages.
    /// </summary>
    public class FmAboutAndHelp : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LbName;
        private System.Windows.Forms.TextBox TbHelp;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.LbName = new System.Windows.Forms.Label();
            this.TbHelp = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // LbName
            // 
            this.LbName.AutoSize = true;
            this.LbName.Location = new System.Drawing.Point(12, 12);
            this.LbName.Name = "LbName";
            this.LbName.Size = new System.Drawing.Size(0, 12);
            this.LbName.TabIndex = 0;
            // 
            // TbHelp
            // 
            this.TbHelp.Location = new System.Drawing.Point(12, 36);
            this.TbHelp.Multiline = true;
            this.TbHelp.Name = "TbHelp";
            this.TbHelp.ReadOnly = true;
            this.TbHelp.Size = new System.Drawing.Size(360, 150);
            this.TbHelp.TabIndex = 1;
            this.TbHelp.Text = "CommunicationSetting: device type, COM port and baud rate, then Connect.\r\n" +
                "DeviceSetting: read and set the output power and the frequency plan.\r\n" +
                "EPCOperation: inventory, read, write, erase, lock, kill and Write EPC.\r\n" +
                "SelectOperation: only tags that match a mask answer.\r\n" +
                "OtherOperation: the reader's registers.\r\n" +
                "Save writes the list to a file beside the program; Clear empties it.";
            // 
            // FmAboutAndHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 198);
            this.Controls.Add(this.TbHelp);
            this.Controls.Add(this.LbName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmAboutAndHelp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public FmAboutAndHelp()
        {
            InitializeComponent();
            // Application.ProductVersion is read from the running assembly, so the label follows
            // the build without edits here.
            LbName.Text = "RFID Reader Demo  V" + Application.ProductVersion;
        }
    }
}
