/*
 * Borderless page form showing DemoPublic.Register as a hex dump. On load it draws whatever the
 * shared buffer already holds. Read asks PublicFunction.ReadReg for the whole buffer length from
 * address 0 and redraws only on success, so a failed read leaves the old text in place.
 */
using System;
using System.Text;
using System.Windows.Forms;
using RFID.Public;

namespace RFID
{
    /// <summary>
    /// Register Operation page: the reader's register block as hex rows with their addresses.
    /// </summary>
    public class FmTabRegister : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.TextBox TbRegister;
        public System.Windows.Forms.Button BtReadReg;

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
            this.TbRegister = new System.Windows.Forms.TextBox();
            this.BtReadReg = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TbRegister
            // 
            this.TbRegister.Font = new System.Drawing.Font("Courier New", 8F);
            this.TbRegister.Location = new System.Drawing.Point(3, 3);
            this.TbRegister.Multiline = true;
            this.TbRegister.Name = "TbRegister";
            this.TbRegister.ReadOnly = true;
            this.TbRegister.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TbRegister.Size = new System.Drawing.Size(319, 407);
            this.TbRegister.TabIndex = 0;
            // 
            // BtReadReg
            // 
            this.BtReadReg.Location = new System.Drawing.Point(247, 417);
            this.BtReadReg.Name = "BtReadReg";
            this.BtReadReg.Size = new System.Drawing.Size(75, 23);
            this.BtReadReg.TabIndex = 1;
            this.BtReadReg.Text = "Read";
            this.BtReadReg.UseVisualStyleBackColor = true;
            this.BtReadReg.Click += new System.EventHandler(this.BtReadReg_Click);
            // 
            // FmTabRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(325, 461);
            this.ControlBox = false;
            this.Controls.Add(this.BtReadReg);
            this.Controls.Add(this.TbRegister);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmTabRegister";
            this.Text = "Register Operation";
            this.Load += new System.EventHandler(this.FmTabRegister_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public FmTabRegister()
        {
            InitializeComponent();
        }

        private void FmTabRegister_Load(object sender, EventArgs e)
        {
            ShowRegister();
        }

        private void BtReadReg_Click(object sender, EventArgs e)
        {
            if (DemoPublic.Enabel_flg == false)
            {
                MessageBox.Show("You need to make the connection");
                return;
            }
            // The read length is taken from the buffer length, so the request and the dump always
            // cover the same bytes.
            if (PublicFunction.ReadReg(0, DemoPublic.Register.Length))
            {
                ShowRegister();
                DemoPublic.ShowInfo(DemoPublic.PublicDM, "Read Register Success");
            }
            else
            {
                DemoPublic.ShowInfo(DemoPublic.PublicDM, "Read Register Failure");
            }
        }

        /// <summary>
        /// 16 bytes a row, each row led by its address.
        /// </summary>
        private void ShowRegister()
        {
            StringBuilder sb = new StringBuilder();
            // Example: a 40-byte buffer gives rows 0000 and 0010 with 16 bytes each, then row 0020
            // with the last 8, where the inner bound on Length ends the short row. An empty buffer
            // yields empty text.
            for (int i = 0; i < DemoPublic.Register.Length; i += 16)
            {
                // X4 prints the row's byte offset as four hex digits, and the fixed-width font set
                // on the box keeps the columns aligned.
                sb.Append(i.ToString("X4")).Append(':');
                for (int j = i; j < i + 16 && j < DemoPublic.Register.Length; j++)
                {
                    sb.Append(' ').Append(DemoPublic.HexSingleByeToString(DemoPublic.Register[j]));
                }
                sb.Append("\r\n");
            }
            TbRegister.Text = sb.ToString();
        }
    }
}
