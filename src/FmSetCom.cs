/*
 * Dialog whose three drop-downs write straight into shared DemoPublic settings: device type,
 * serial port name and baud rate. On load it lists the ports found on this machine, then selects
 * the stored values. There is no OK button; each selection change stores its value at once.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using RFID.Public;

namespace RFID
{
    /// <summary>
    /// Communication setting: device type, port and baud rate. A choice takes effect at once.
    /// </summary>
    public class FmSetCom : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox ComboxVersion;
        public System.Windows.Forms.ComboBox CbPort;
        public System.Windows.Forms.ComboBox CbBaud;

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
            this.ComboxVersion = new System.Windows.Forms.ComboBox();
            this.CbPort = new System.Windows.Forms.ComboBox();
            this.CbBaud = new System.Windows.Forms.ComboBox();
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
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "COM：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "Baud：";
            // 
            // ComboxVersion
            // 
            this.ComboxVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboxVersion.FormattingEnabled = true;
            this.ComboxVersion.Items.AddRange(new object[] {
            "RLM060",
            "RLM100",
            "RLM200",
            "RLM300",
            "CJRM-1",
            "CJRM-2",
            "CJRM-3"});
            this.ComboxVersion.Location = new System.Drawing.Point(95, 12);
            this.ComboxVersion.Name = "ComboxVersion";
            this.ComboxVersion.Size = new System.Drawing.Size(121, 20);
            this.ComboxVersion.TabIndex = 1;
            this.ComboxVersion.SelectedIndexChanged += new System.EventHandler(this.ComboxVersion_SelectedIndexChanged);
            // 
            // CbPort
            // 
            this.CbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbPort.FormattingEnabled = true;
            this.CbPort.Location = new System.Drawing.Point(95, 42);
            this.CbPort.Name = "CbPort";
            this.CbPort.Size = new System.Drawing.Size(121, 20);
            this.CbPort.TabIndex = 3;
            this.CbPort.SelectedIndexChanged += new System.EventHandler(this.CbPort_SelectedIndexChanged);
            // 
            // CbBaud
            // 
            this.CbBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbBaud.FormattingEnabled = true;
            this.CbBaud.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.CbBaud.Location = new System.Drawing.Point(95, 72);
            this.CbBaud.Name = "CbBaud";
            this.CbBaud.Size = new System.Drawing.Size(121, 20);
            this.CbBaud.TabIndex = 5;
            this.CbBaud.SelectedIndexChanged += new System.EventHandler(this.CbBaud_SelectedIndexChanged);
            // 
            // FmSetCom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(234, 108);
            this.Controls.Add(this.CbBaud);
            this.Controls.Add(this.CbPort);
            this.Controls.Add(this.ComboxVersion);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmSetCom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Communication Setting";
            this.Load += new System.EventHandler(this.FmSetCom_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public FmSetCom()
        {
            InitializeComponent();
        }

        private void FmSetCom_Load(object sender, EventArgs e)
        {
            // Ports are listed only when the form loads, so a port added later appears only after
            // the dialog is opened again.
            CbPort.Items.AddRange(SerialPort.GetPortNames());
            // A window opened again shows the choices already made.
            ComboxVersion.SelectedItem = DemoPublic.Rlm_version;
            // Each assignment that changes the selection raises SelectedIndexChanged, which writes
            // the same value back. A stored value that is not in the list leaves that box with
            // nothing selected.
            CbPort.SelectedItem = DemoPublic.sPort;
            CbBaud.SelectedItem = DemoPublic.Baud.ToString();
        }

        private void ComboxVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            DemoPublic.Rlm_version = ComboxVersion.SelectedItem.ToString();
        }

        private void CbPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            DemoPublic.sPort = CbPort.SelectedItem.ToString();
        }

        private void CbBaud_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Baud is kept as an int, which is why Load matches it by ToString against the string
            // items.
            DemoPublic.Baud = Convert.ToInt32(CbBaud.SelectedItem);
        }
    }
}
