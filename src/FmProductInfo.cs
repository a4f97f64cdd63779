/*
 * Fixed dialog that shows the device type, firmware version and UID held in shared DemoPublic
 * fields; it sends nothing to the reader. The labels are refilled whenever visibility changes, so
 * each showing reflects the values stored at that moment.
 */
using System;
using System.Windows.Forms;
using RFID.Public;

namespace RFID
{
    /// <summary>
    /// Product information: device type, firmware version and UID as last read from the reader.
    /// </summary>
    public class FmProductInfo : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label LbType;
        public System.Windows.Forms.Label LbVersion;
        public System.Windows.Forms.Label LbUID;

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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LbType = new System.Windows.Forms.Label();
            this.LbVersion = new System.Windows.Forms.Label();
            this.LbUID = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Device Type：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "Version：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "UID：";
            // 
            // LbType
            // 
            this.LbType.AutoSize = true;
            this.LbType.Location = new System.Drawing.Point(95, 15);
            this.LbType.Name = "LbType";
            this.LbType.Size = new System.Drawing.Size(0, 12);
            this.LbType.TabIndex = 1;
            // 
            // LbVersion
            // 
            this.LbVersion.AutoSize = true;
            this.LbVersion.Location = new System.Drawing.Point(95, 40);
            this.LbVersion.Name = "LbVersion";
            this.LbVersion.Size = new System.Drawing.Size(0, 12);
            this.LbVersion.TabIndex = 3;
            // 
            // LbUID
            // 
            this.LbUID.AutoSize = true;
            this.LbUID.Location = new System.Drawing.Point(95, 65);
            this.LbUID.Name = "LbUID";
            this.LbUID.Size = new System.Drawing.Size(0, 12);
            this.LbUID.TabIndex = 5;
            // 
            // FmProductInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 95);
            this.Controls.Add(this.LbUID);
            this.Controls.Add(this.LbVersion);
            this.Controls.Add(this.LbType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmProductInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Product Information";
            this.VisibleChanged += new System.EventHandler(this.FmProductInfo_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public FmProductInfo()
        {
            InitializeComponent();
        }

        private void FmProductInfo_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged fires on hiding as well as on showing, so this runs both times. It
            // only copies stored fields.
            LbType.Text = DemoPublic.Rlm_version;
            LbVersion.Text = "V" + DemoPublic.Version[0] + "." + DemoPublic.Version[1];
            // RLM060 and RLM100 have no UID.
            if ((DemoPublic.Rlm_version != "RLM100") && (DemoPublic.Rlm_version != "RLM060"))
            {
                LbUID.Text = PublicFunction.CharToCString(DemoPublic.UID, DemoPublic.UID.Length);
            }
            else
            {
                // Cleared outright, so a UID shown for an earlier device type does not linger when
                // this instance is shown again.
                LbUID.Text = "";
            }
        }
    }
}
