/*
 * Modal dialog that turns five drop-down choices, one per lock area, into a three-byte Gen2 lock
 * payload. The constructor fills each box with the same items and selects No change. OK packs the
 * choices into DemoPublic.LockCode and closes with DialogResult OK. Cancel closes without touching
 * it.
 */
using System;
using System.Windows.Forms;
using RFID.Public;

namespace RFID
{
    /// <summary>
    /// Lock code generator: one choice for each Gen2 lock area, packed into the 20-bit lock payload.
    /// </summary>
    public class FmLockGen : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox CbKill;
        public System.Windows.Forms.ComboBox CbAccess;
        public System.Windows.Forms.ComboBox CbUii;
        public System.Windows.Forms.ComboBox CbTid;
        public System.Windows.Forms.ComboBox CbUser;
        public System.Windows.Forms.Button BtOK;
        private System.Windows.Forms.Button BtCancel;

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
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.CbKill = new System.Windows.Forms.ComboBox();
            this.CbAccess = new System.Windows.Forms.ComboBox();
            this.CbUii = new System.Windows.Forms.ComboBox();
            this.CbTid = new System.Windows.Forms.ComboBox();
            this.CbUser = new System.Windows.Forms.ComboBox();
            this.BtOK = new System.Windows.Forms.Button();
            this.BtCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Kill Pwd：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Text = "Access Pwd：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Text = "UII：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Text = "TID：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 123);
            this.label5.Name = "label5";
            this.label5.Text = "User：";
            // 
            // CbKill
            // 
            this.CbKill.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbKill.Location = new System.Drawing.Point(100, 12);
            this.CbKill.Name = "CbKill";
            this.CbKill.Size = new System.Drawing.Size(121, 20);
            this.CbKill.TabIndex = 0;
            // 
            // CbAccess
            // 
            this.CbAccess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbAccess.Location = new System.Drawing.Point(100, 39);
            this.CbAccess.Name = "CbAccess";
            this.CbAccess.Size = new System.Drawing.Size(121, 20);
            this.CbAccess.TabIndex = 1;
            // 
            // CbUii
            // 
            this.CbUii.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbUii.Location = new System.Drawing.Point(100, 66);
            this.CbUii.Name = "CbUii";
            this.CbUii.Size = new System.Drawing.Size(121, 20);
            this.CbUii.TabIndex = 2;
            // 
            // CbTid
            // 
            this.CbTid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbTid.Location = new System.Drawing.Point(100, 93);
            this.CbTid.Name = "CbTid";
            this.CbTid.Size = new System.Drawing.Size(121, 20);
            this.CbTid.TabIndex = 3;
            // 
            // CbUser
            // 
            this.CbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbUser.Location = new System.Drawing.Point(100, 120);
            this.CbUser.Name = "CbUser";
            this.CbUser.Size = new System.Drawing.Size(121, 20);
            this.CbUser.TabIndex = 4;
            // 
            // BtOK
            // 
            this.BtOK.Location = new System.Drawing.Point(40, 155);
            this.BtOK.Name = "BtOK";
            this.BtOK.Size = new System.Drawing.Size(75, 23);
            this.BtOK.TabIndex = 5;
            this.BtOK.Text = "OK";
            this.BtOK.UseVisualStyleBackColor = true;
            this.BtOK.Click += new System.EventHandler(this.BtOK_Click);
            // 
            // BtCancel
            // 
            this.BtCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtCancel.Location = new System.Drawing.Point(130, 155);
            this.BtCancel.Name = "BtCancel";
            this.BtCancel.Size = new System.Drawing.Size(75, 23);
            this.BtCancel.TabIndex = 6;
            this.BtCancel.Text = "Cancel";
            this.BtCancel.UseVisualStyleBackColor = true;
            // 
            // FmLockGen
            // 
            this.AcceptButton = this.BtOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtCancel;
            this.ClientSize = new System.Drawing.Size(240, 190);
            this.Controls.Add(this.BtCancel);
            this.Controls.Add(this.BtOK);
            this.Controls.Add(this.CbUser);
            this.Controls.Add(this.CbTid);
            this.Controls.Add(this.CbUii);
            this.Controls.Add(this.CbAccess);
            this.Controls.Add(this.CbKill);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmLockGen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lock Code";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public FmLockGen()
        {
            InitializeComponent();
            // Index order: no change, then the Gen2 actions 00 unlock, 10 lock, 01 perma-unlock,
            // 11 perma-lock.
            foreach (ComboBox cb in new ComboBox[] { CbKill, CbAccess, CbUii, CbTid, CbUser })
            {
                cb.Items.AddRange(new object[] { "No change", "Unlock", "Lock", "Perma-unlock", "Perma-lock" });
                cb.SelectedIndex = 0;
            }
        }

        private void BtOK_Click(object sender, EventArgs e)
        {
            // Maps the combo index to the two action bits. Slot 0 is never read, because No change
            // sets no bits.
            int[] action = { 0, 0, 2, 1, 3 };
            int payload = 0;
            ComboBox[] areas = { CbKill, CbAccess, CbUii, CbTid, CbUser };
            // Area i has its mask bits at 19 - 2i and 18 - 2i, its action bits at 9 - 2i and 8 - 2i.
            for (int i = 0; i < areas.Length; i++)
            {
                if (areas[i].SelectedIndex > 0)
                {
                    // Both mask bits tell the tag to apply this area's action. An area left at No
                    // change keeps mask and action at zero, so the tag leaves it as it is.
                    payload |= 3 << (18 - i * 2);
                    payload |= action[areas[i].SelectedIndex] << (8 - i * 2);
                }
            }
            // Example: Kill set to Lock gives 3<<18 | 2<<8 = 0xC0200, stored as 0C 02 00. All five
            // at No change give 00 00 00. The payload stays within 20 bits, so the top four bits
            // of byte 0 are zero.
            DemoPublic.LockCode[0] = (byte)(payload >> 16);
            DemoPublic.LockCode[1] = (byte)(payload >> 8);
            DemoPublic.LockCode[2] = (byte)payload;
            this.DialogResult = DialogResult.OK;
        }
    }
}
