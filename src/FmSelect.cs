/*
 * Borderless page form with a bank list, a decimal bit pointer and a hex mask. Set checks the
 * connection flag, then the pointer, then the mask, and passes all three to PublicFunction.Select.
 * Clear sends bank 1, pointer 0 and an empty mask. Each outcome goes to DemoPublic.ShowInfo on
 * PublicDM. A failed check shows a message box and sends nothing.
 */
using System;
using System.Windows.Forms;
using RFID.Public;

namespace RFID
{
    /// <summary>
    /// Select Operation page: a Gen2 Select on bank, bit pointer and mask, so that inventory and the
    /// Without UII operations see only the matching tags.
    /// </summary>
    public class FmSelect : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox CbBank;
        public System.Windows.Forms.TextBox TbPointer;
        public System.Windows.Forms.TextBox TbMask;
        public System.Windows.Forms.Button BtSet;
        public System.Windows.Forms.Button BtClear;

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
            this.CbBank = new System.Windows.Forms.ComboBox();
            this.TbPointer = new System.Windows.Forms.TextBox();
            this.TbMask = new System.Windows.Forms.TextBox();
            this.BtSet = new System.Windows.Forms.Button();
            this.BtClear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bank：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "Pointer(Bit)：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "Mask(Hex)：";
            // 
            // CbBank
            // 
            this.CbBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbBank.FormattingEnabled = true;
            this.CbBank.Items.AddRange(new object[] {
            "01:UII",
            "10:TID",
            "11:User"});
            this.CbBank.Location = new System.Drawing.Point(98, 12);
            this.CbBank.Name = "CbBank";
            this.CbBank.Size = new System.Drawing.Size(93, 20);
            this.CbBank.TabIndex = 1;
            // 
            // TbPointer
            // 
            this.TbPointer.Location = new System.Drawing.Point(98, 42);
            this.TbPointer.Name = "TbPointer";
            this.TbPointer.Size = new System.Drawing.Size(93, 21);
            this.TbPointer.TabIndex = 3;
            this.TbPointer.Text = "32";
            // 
            // TbMask
            // 
            this.TbMask.Location = new System.Drawing.Point(98, 72);
            this.TbMask.Name = "TbMask";
            this.TbMask.Size = new System.Drawing.Size(208, 21);
            this.TbMask.TabIndex = 5;
            // 
            // BtSet
            // 
            this.BtSet.Location = new System.Drawing.Point(150, 105);
            this.BtSet.Name = "BtSet";
            this.BtSet.Size = new System.Drawing.Size(75, 23);
            this.BtSet.TabIndex = 6;
            this.BtSet.Text = "Set";
            this.BtSet.UseVisualStyleBackColor = true;
            this.BtSet.Click += new System.EventHandler(this.BtSet_Click);
            // 
            // BtClear
            // 
            this.BtClear.Location = new System.Drawing.Point(231, 105);
            this.BtClear.Name = "BtClear";
            this.BtClear.Size = new System.Drawing.Size(75, 23);
            this.BtClear.TabIndex = 7;
            this.BtClear.Text = "Clear";
            this.BtClear.UseVisualStyleBackColor = true;
            this.BtClear.Click += new System.EventHandler(this.BtClear_Click);
            // 
            // FmSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(325, 461);
            this.ControlBox = false;
            this.Controls.Add(this.BtClear);
            this.Controls.Add(this.BtSet);
            this.Controls.Add(this.TbMask);
            this.Controls.Add(this.TbPointer);
            this.Controls.Add(this.CbBank);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmSelect";
            this.Text = "Select Operation";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public FmSelect()
        {
            InitializeComponent();
            // Starting on the first item keeps SelectedIndex at 0 to 2 in the drop-down list, so
            // Set always sends a bank code of 1 to 3.
            this.CbBank.SelectedIndex = 0;
        }

        private void BtSet_Click(object sender, EventArgs e)
        {
            if (DemoPublic.Enabel_flg == false)
            {
                MessageBox.Show("You need to make the connection");
                return;
            }
            // Checked before the Convert.ToInt32 below, so text that is not a decimal number gets
            // a message rather than reaching the conversion.
            if (!DemoPublic.CheckDecimal(TbPointer.Text))
            {
                MessageBox.Show("Pointer must be a decimal number");
                return;
            }
            if (!DemoPublic.CheckDigit(TbMask.Text))
            {
                MessageBox.Show("Mask must be hexadecimal data");
                return;
            }
            // The items are the banks UII, TID and User, codes 1 to 3.
            if (PublicFunction.Select((byte)(CbBank.SelectedIndex + 1), Convert.ToInt32(TbPointer.Text), TbMask.Text))
            {
                DemoPublic.ShowInfo(DemoPublic.PublicDM, "Select Success");
            }
            else
            {
                DemoPublic.ShowInfo(DemoPublic.PublicDM, "Select Failure");
            }
        }

        private void BtClear_Click(object sender, EventArgs e)
        {
            if (DemoPublic.Enabel_flg == false)
            {
                MessageBox.Show("You need to make the connection");
                return;
            }
            // An empty mask at pointer 0 on the UII bank is what this page sends to undo an
            // earlier Set.
            if (PublicFunction.Select(1, 0, ""))
            {
                DemoPublic.ShowInfo(DemoPublic.PublicDM, "Clear Select Success");
            }
            else
            {
                DemoPublic.ShowInfo(DemoPublic.PublicDM, "Clear Select Failure");
            }
        }
    }
}
