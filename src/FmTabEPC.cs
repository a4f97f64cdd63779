/*
 * Runs a reader's tag operations from one borderless page: inventory, and read, write, erase,
 * lock, kill and EPC write against a tag named by its UII, or against whichever tag answers when
 * "Without UII" is checked. The checkbox and combo handlers copy the user's choices into static
 * DemoPublic fields. Those fields, not the controls, are what the button handlers and the
 * background threads consult. Button handlers check the connection flag, validate the text boxes,
 * then either call PublicFunction directly (single inventory, erase, lock, kill, EPC write) or
 * start a background thread kept in DemoPublic.EPCThread (loop inventory, read, write). That one
 * shared thread slot makes every starter return silently while it is alive, and a button whose
 * text reads "Stop" marks a running loop that the next click ends.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RFID.Public;
using System.Threading;


namespace RFID
{
    /// <summary>
    /// The EPC Operation page.
    /// </summary>
    public class FmTabEPC : System.Windows.Forms.Form
    {
        /// <summary>
        /// Container for designer components; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the Q values 0 to 15 as text; anti-collision inventory and Anti Read turn the
        /// selected text into a byte with Convert.ToByte.
        /// </summary>
        private System.Windows.Forms.ComboBox CbQ;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox CkInventoryQ;
        private System.Windows.Forms.CheckBox CkInventorySingel;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Public so that code outside this form can reach the Inventory button; its Text doubles
        /// as the running/stopped state of an inventory.
        /// </summary>
        public System.Windows.Forms.Button BtInventory;
        private System.Windows.Forms.Button BtEars;
        private System.Windows.Forms.TextBox TbLen;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button BtKill;
        private System.Windows.Forms.TextBox TbKillPwd;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button BtLock;
        private System.Windows.Forms.Button BtLockMem;
        /// <summary>
        /// Read-only; only the CreateCode dialog fills it, and Lock refuses to run while it is
        /// empty.
        /// </summary>
        private System.Windows.Forms.TextBox TbLockData;
        private System.Windows.Forms.TextBox TbAccessPwd;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.Button BtWrite;
        public System.Windows.Forms.CheckBox CkLoopWrite;
        private System.Windows.Forms.TextBox TbData;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.Button BtRead;
        public System.Windows.Forms.CheckBox CkLoopRead;
        private System.Windows.Forms.TextBox TbAddress;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox CkAccess;
        /// <summary>
        /// The selected index (0 to 3) equals the two-bit prefix shown in each item, so "10:TID" is
        /// index 2; that index is what reaches DemoPublic.bBank.
        /// </summary>
        private System.Windows.Forms.ComboBox CbBank;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox CkNoUii;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox TbTag;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.CheckBox CkInventoryLoop;
        private System.Windows.Forms.CheckBox CKReadQ;
        private System.Windows.Forms.CheckBox CKMutilWrite;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TbEPCLen;
        private System.Windows.Forms.TextBox TbEPCData;
        private System.Windows.Forms.Button BtWriteEPC;

        /// <summary>
        /// Inventory mode chosen by the three mutually exclusive checkboxes: 0 is single, 1 is
        /// loop, 2 is loop with anti-collision and the Q from CbQ.
        /// </summary>
        private int InventoryFlg;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose; base.Dispose runs in
            // both cases so the form's own handle is freed.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtInventory = new System.Windows.Forms.Button();
            this.CbQ = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.CkInventoryQ = new System.Windows.Forms.CheckBox();
            this.CkInventoryLoop = new System.Windows.Forms.CheckBox();
            this.CkInventorySingel = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.BtEars = new System.Windows.Forms.Button();
            this.TbLen = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.BtKill = new System.Windows.Forms.Button();
            this.TbKillPwd = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.BtLock = new System.Windows.Forms.Button();
            this.BtLockMem = new System.Windows.Forms.Button();
            this.TbLockData = new System.Windows.Forms.TextBox();
            this.TbAccessPwd = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.BtWrite = new System.Windows.Forms.Button();
            this.CkLoopWrite = new System.Windows.Forms.CheckBox();
            this.TbData = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.BtRead = new System.Windows.Forms.Button();
            this.CkLoopRead = new System.Windows.Forms.CheckBox();
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.CkAccess = new System.Windows.Forms.CheckBox();
            this.CbBank = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.CkNoUii = new System.Windows.Forms.CheckBox();
            this.TbTag = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CKReadQ = new System.Windows.Forms.CheckBox();
            this.CKMutilWrite = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TbEPCLen = new System.Windows.Forms.TextBox();
            this.TbEPCData = new System.Windows.Forms.TextBox();
            this.BtWriteEPC = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BtInventory
            // 
            this.BtInventory.BackColor = System.Drawing.SystemColors.Control;
            this.BtInventory.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BtInventory.Location = new System.Drawing.Point(228, 59);
            this.BtInventory.Name = "BtInventory";
            this.BtInventory.Size = new System.Drawing.Size(75, 23);
            this.BtInventory.TabIndex = 28;
            this.BtInventory.Text = "Inventory";
            this.BtInventory.UseVisualStyleBackColor = true;
            this.BtInventory.Click += new System.EventHandler(this.BtInventory_Click);
            // 
            // CbQ
            // 
            this.CbQ.BackColor = System.Drawing.SystemColors.Window;
            this.CbQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbQ.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CbQ.FormattingEnabled = true;
            this.CbQ.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.CbQ.Location = new System.Drawing.Point(28, 57);
            this.CbQ.Name = "CbQ";
            this.CbQ.Size = new System.Drawing.Size(40, 20);
            this.CbQ.TabIndex = 23;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label8.Location = new System.Drawing.Point(3, 60);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 26;
            this.label8.Text = "Q:";
            // 
            // CkInventoryQ
            // 
            this.CkInventoryQ.AutoSize = true;
            this.CkInventoryQ.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CkInventoryQ.Location = new System.Drawing.Point(105, 63);
            this.CkInventoryQ.Name = "CkInventoryQ";
            this.CkInventoryQ.Size = new System.Drawing.Size(108, 16);
            this.CkInventoryQ.TabIndex = 22;
            this.CkInventoryQ.Text = "Anti_Collision";
            this.CkInventoryQ.UseVisualStyleBackColor = true;
            this.CkInventoryQ.Click += new System.EventHandler(this.CkInventoryQ_Click);
            this.CkInventoryQ.CheckedChanged += new System.EventHandler(this.CkInventoryQ_CheckedChanged);
            // 
            // CkInventoryLoop
            // 
            this.CkInventoryLoop.AutoSize = true;
            this.CkInventoryLoop.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CkInventoryLoop.Location = new System.Drawing.Point(105, 35);
            this.CkInventoryLoop.Name = "CkInventoryLoop";
            this.CkInventoryLoop.Size = new System.Drawing.Size(48, 16);
            this.CkInventoryLoop.TabIndex = 20;
            this.CkInventoryLoop.Text = "Loop";
            this.CkInventoryLoop.UseVisualStyleBackColor = true;
            this.CkInventoryLoop.Click += new System.EventHandler(this.CkInventoryLoop_Click);
            this.CkInventoryLoop.CheckedChanged += new System.EventHandler(this.CkInventoryLoop_CheckedChanged);
            // 
            // CkInventorySingel
            // 
            this.CkInventorySingel.AutoSize = true;
            this.CkInventorySingel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CkInventorySingel.Location = new System.Drawing.Point(6, 35);
            this.CkInventorySingel.Name = "CkInventorySingel";
            this.CkInventorySingel.Size = new System.Drawing.Size(60, 16);
            this.CkInventorySingel.TabIndex = 19;
            this.CkInventorySingel.Text = "Single";
            this.CkInventorySingel.UseVisualStyleBackColor = true;
            this.CkInventorySingel.Click += new System.EventHandler(this.CkInventorySingle_Click);
            this.CkInventorySingel.CheckedChanged += new System.EventHandler(this.CkInventorySingle_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.Location = new System.Drawing.Point(3, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(119, 12);
            this.label6.TabIndex = 24;
            this.label6.Text = "Inventory Operation";
            // 
            // BtEars
            // 
            this.BtEars.BackColor = System.Drawing.SystemColors.Control;
            this.BtEars.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BtEars.Location = new System.Drawing.Point(229, 306);
            this.BtEars.Name = "BtEars";
            this.BtEars.Size = new System.Drawing.Size(75, 23);
            this.BtEars.TabIndex = 60;
            this.BtEars.Text = "Erase";
            this.BtEars.UseVisualStyleBackColor = true;
            this.BtEars.Click += new System.EventHandler(this.BtEars_Click);
            // 
            // TbLen
            // 
            this.TbLen.BackColor = System.Drawing.SystemColors.Window;
            this.TbLen.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TbLen.Location = new System.Drawing.Point(289, 138);
            this.TbLen.Name = "TbLen";
            this.TbLen.Size = new System.Drawing.Size(32, 21);
            this.TbLen.TabIndex = 59;
            this.TbLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label30.Location = new System.Drawing.Point(218, 143);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(71, 12);
            this.label30.TabIndex = 70;
            this.label30.Text = "Len(Word)：";
            // 
            // BtKill
            // 
            this.BtKill.BackColor = System.Drawing.SystemColors.Control;
            this.BtKill.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BtKill.Location = new System.Drawing.Point(193, 417);
            this.BtKill.Name = "BtKill";
            this.BtKill.Size = new System.Drawing.Size(75, 23);
            this.BtKill.TabIndex = 67;
            this.BtKill.Text = "Kill";
            this.BtKill.UseVisualStyleBackColor = true;
            this.BtKill.Click += new System.EventHandler(this.BtKill_Click);
            // 
            // TbKillPwd
            // 
            this.TbKillPwd.BackColor = System.Drawing.SystemColors.Window;
            this.TbKillPwd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TbKillPwd.Location = new System.Drawing.Point(98, 419);
            this.TbKillPwd.Name = "TbKillPwd";
            this.TbKillPwd.Size = new System.Drawing.Size(93, 21);
            this.TbKillPwd.TabIndex = 66;
            this.TbKillPwd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label16.Location = new System.Drawing.Point(3, 424);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(95, 12);
            this.label16.TabIndex = 69;
            this.label16.Text = "Kill Pwd(Hex)：";
            // 
            // BtLock
            // 
            this.BtLock.BackColor = System.Drawing.SystemColors.Control;
            this.BtLock.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BtLock.Location = new System.Drawing.Point(274, 383);
            this.BtLock.Name = "BtLock";
            this.BtLock.Size = new System.Drawing.Size(50, 23);
            this.BtLock.TabIndex = 64;
            this.BtLock.Text = "Lock";
            this.BtLock.UseVisualStyleBackColor = true;
            this.BtLock.Click += new System.EventHandler(this.BtLock_Click);
            // 
            // BtLockMem
            // 
            this.BtLockMem.BackColor = System.Drawing.SystemColors.Control;
            this.BtLockMem.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BtLockMem.Location = new System.Drawing.Point(193, 383);
            this.BtLockMem.Name = "BtLockMem";
            this.BtLockMem.Size = new System.Drawing.Size(75, 23);
            this.BtLockMem.TabIndex = 63;
            this.BtLockMem.Text = "CreateCode";
            this.BtLockMem.UseVisualStyleBackColor = true;
            this.BtLockMem.Click += new System.EventHandler(this.BtLockMem_Click);
            // 
            // TbLockData
            // 
            this.TbLockData.BackColor = System.Drawing.SystemColors.Window;
            this.TbLockData.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TbLockData.Location = new System.Drawing.Point(98, 385);
            this.TbLockData.Name = "TbLockData";
            this.TbLockData.ReadOnly = true;
            this.TbLockData.Size = new System.Drawing.Size(93, 21);
            this.TbLockData.TabIndex = 68;
            this.TbLockData.TabStop = false;
            this.TbLockData.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TbAccessPwd
            // 
            this.TbAccessPwd.BackColor = System.Drawing.SystemColors.Window;
            this.TbAccessPwd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TbAccessPwd.Location = new System.Drawing.Point(113, 188);
            this.TbAccessPwd.Name = "TbAccessPwd";
            this.TbAccessPwd.Size = new System.Drawing.Size(93, 21);
            this.TbAccessPwd.TabIndex = 61;
            this.TbAccessPwd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label15.Location = new System.Drawing.Point(5, 194);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(101, 12);
            this.label15.TabIndex = 65;
            this.label15.Text = "AccessPwd(Hex)：";
            // 
            // BtWrite
            // 
            this.BtWrite.BackColor = System.Drawing.SystemColors.Control;
            this.BtWrite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BtWrite.Location = new System.Drawing.Point(126, 306);
            this.BtWrite.Name = "BtWrite";
            this.BtWrite.Size = new System.Drawing.Size(75, 23);
            this.BtWrite.TabIndex = 58;
            this.BtWrite.Text = "Write";
            this.BtWrite.UseVisualStyleBackColor = true;
            this.BtWrite.Click += new System.EventHandler(this.BtWrite_Click);
            // 
            // CkLoopWrite
            // 
            this.CkLoopWrite.AutoSize = true;
            this.CkLoopWrite.Checked = true;
            this.CkLoopWrite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CkLoopWrite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CkLoopWrite.Location = new System.Drawing.Point(113, 262);
            this.CkLoopWrite.Name = "CkLoopWrite";
            this.CkLoopWrite.Size = new System.Drawing.Size(84, 16);
            this.CkLoopWrite.TabIndex = 56;
            this.CkLoopWrite.Text = "Loop Write";
            this.CkLoopWrite.UseVisualStyleBackColor = false;
            this.CkLoopWrite.CheckedChanged += new System.EventHandler(this.CkLoopWrite_CheckedChanged);
            // 
            // TbData
            // 
            this.TbData.BackColor = System.Drawing.SystemColors.Window;
            this.TbData.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TbData.Location = new System.Drawing.Point(113, 218);
            this.TbData.Multiline = true;
            this.TbData.Name = "TbData";
            this.TbData.Size = new System.Drawing.Size(93, 21);
            this.TbData.TabIndex = 54;
            this.TbData.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label14.Location = new System.Drawing.Point(5, 221);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(71, 12);
            this.label14.TabIndex = 62;
            this.label14.Text = "Data(Hex)：";
            // 
            // BtRead
            // 
            this.BtRead.BackColor = System.Drawing.SystemColors.Control;
            this.BtRead.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BtRead.Location = new System.Drawing.Point(24, 306);
            this.BtRead.Name = "BtRead";
            this.BtRead.Size = new System.Drawing.Size(75, 23);
            this.BtRead.TabIndex = 52;
            this.BtRead.Text = "Read";
            this.BtRead.UseVisualStyleBackColor = true;
            this.BtRead.Click += new System.EventHandler(this.BtRead_Click);
            // 
            // CkLoopRead
            // 
            this.CkLoopRead.AutoSize = true;
            this.CkLoopRead.Checked = true;
            this.CkLoopRead.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CkLoopRead.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CkLoopRead.Location = new System.Drawing.Point(6, 262);
            this.CkLoopRead.Name = "CkLoopRead";
            this.CkLoopRead.Size = new System.Drawing.Size(78, 16);
            this.CkLoopRead.TabIndex = 51;
            this.CkLoopRead.Text = "Loop Read";
            this.CkLoopRead.UseVisualStyleBackColor = false;
            this.CkLoopRead.CheckedChanged += new System.EventHandler(this.CkLoopRead_CheckedChanged);
            // 
            // TbAddress
            // 
            this.TbAddress.BackColor = System.Drawing.SystemColors.Window;
            this.TbAddress.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TbAddress.Location = new System.Drawing.Point(183, 139);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(32, 21);
            this.TbAddress.TabIndex = 50;
            this.TbAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label13.Location = new System.Drawing.Point(146, 143);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 57;
            this.label13.Text = "Addr：";
            // 
            // CkAccess
            // 
            this.CkAccess.AutoSize = true;
            this.CkAccess.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CkAccess.Location = new System.Drawing.Point(220, 190);
            this.CkAccess.Name = "CkAccess";
            this.CkAccess.Size = new System.Drawing.Size(72, 16);
            this.CkAccess.TabIndex = 49;
            this.CkAccess.Text = "Security";
            this.CkAccess.UseVisualStyleBackColor = true;
            this.CkAccess.CheckedChanged += new System.EventHandler(this.CkAccess_CheckedChanged);
            // 
            // CbBank
            // 
            this.CbBank.BackColor = System.Drawing.SystemColors.Window;
            this.CbBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbBank.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CbBank.FormattingEnabled = true;
            this.CbBank.Items.AddRange(new object[] {
            "00:Reserved",
            "01:UII",
            "10:TID",
            "11:User"});
            this.CbBank.Location = new System.Drawing.Point(52, 139);
            this.CbBank.Name = "CbBank";
            this.CbBank.Size = new System.Drawing.Size(93, 20);
            this.CbBank.TabIndex = 48;
            this.CbBank.SelectedIndexChanged += new System.EventHandler(this.CbBank_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label12.Location = new System.Drawing.Point(4, 148);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 55;
            this.label12.Text = "Bank：";
            // 
            // CkNoUii
            // 
            this.CkNoUii.AutoSize = true;
            this.CkNoUii.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.CkNoUii.Location = new System.Drawing.Point(148, 117);
            this.CkNoUii.Name = "CkNoUii";
            this.CkNoUii.Size = new System.Drawing.Size(90, 16);
            this.CkNoUii.TabIndex = 47;
            this.CkNoUii.Text = "Without UII";
            this.CkNoUii.UseVisualStyleBackColor = true;
            this.CkNoUii.CheckedChanged += new System.EventHandler(this.CkNoUii_CheckedChanged);
            // 
            // TbTag
            // 
            this.TbTag.BackColor = System.Drawing.SystemColors.Window;
            this.TbTag.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TbTag.Location = new System.Drawing.Point(53, 112);
            this.TbTag.Name = "TbTag";
            this.TbTag.Size = new System.Drawing.Size(93, 21);
            this.TbTag.TabIndex = 46;
            this.TbTag.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label11.Location = new System.Drawing.Point(5, 115);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 12);
            this.label11.TabIndex = 45;
            this.label11.Text = "UII：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label10.Location = new System.Drawing.Point(4, 89);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(101, 12);
            this.label10.TabIndex = 53;
            this.label10.Text = "ACCESS Operation";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(3, 390);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 12);
            this.label1.TabIndex = 71;
            this.label1.Text = "LockCode(Hex)：";
            // 
            // CKReadQ
            // 
            this.CKReadQ.AutoSize = true;
            this.CKReadQ.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CKReadQ.Location = new System.Drawing.Point(6, 284);
            this.CKReadQ.Name = "CKReadQ";
            this.CKReadQ.Size = new System.Drawing.Size(78, 16);
            this.CKReadQ.TabIndex = 76;
            this.CKReadQ.Text = "Anti Read";
            this.CKReadQ.UseVisualStyleBackColor = true;
            this.CKReadQ.CheckedChanged += new System.EventHandler(this.CKReadQ_CheckedChanged);
            // 
            // CKMutilWrite
            // 
            this.CKMutilWrite.AutoSize = true;
            this.CKMutilWrite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CKMutilWrite.Location = new System.Drawing.Point(113, 284);
            this.CKMutilWrite.Name = "CKMutilWrite";
            this.CKMutilWrite.Size = new System.Drawing.Size(90, 16);
            this.CKMutilWrite.TabIndex = 78;
            this.CKMutilWrite.Text = "Multi Write";
            this.CKMutilWrite.UseVisualStyleBackColor = true;
            this.CKMutilWrite.CheckedChanged += new System.EventHandler(this.CKMutilWrite_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 349);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 80;
            this.label2.Text = "len：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(84, 349);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 81;
            this.label3.Text = "Data：";
            // 
            // TbEPCLen
            // 
            this.TbEPCLen.Location = new System.Drawing.Point(39, 344);
            this.TbEPCLen.Name = "TbEPCLen";
            this.TbEPCLen.Size = new System.Drawing.Size(41, 21);
            this.TbEPCLen.TabIndex = 82;
            this.TbEPCLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TbEPCData
            // 
            this.TbEPCData.Location = new System.Drawing.Point(124, 344);
            this.TbEPCData.Name = "TbEPCData";
            this.TbEPCData.Size = new System.Drawing.Size(122, 21);
            this.TbEPCData.TabIndex = 83;
            this.TbEPCData.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BtWriteEPC
            // 
            this.BtWriteEPC.Location = new System.Drawing.Point(252, 344);
            this.BtWriteEPC.Name = "BtWriteEPC";
            this.BtWriteEPC.Size = new System.Drawing.Size(72, 23);
            this.BtWriteEPC.TabIndex = 84;
            this.BtWriteEPC.Text = "Write EPC";
            this.BtWriteEPC.UseVisualStyleBackColor = true;
            this.BtWriteEPC.Click += new System.EventHandler(this.BtWriteEPC_Click);
            // 
            // FmTabEPC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(325, 461);
            this.ControlBox = false;
            this.Controls.Add(this.BtWriteEPC);
            this.Controls.Add(this.TbEPCData);
            this.Controls.Add(this.TbEPCLen);
            this.Controls.Add(this.CKMutilWrite);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CKReadQ);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TbLen);
            this.Controls.Add(this.BtEars);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.BtKill);
            this.Controls.Add(this.TbKillPwd);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.BtLock);
            this.Controls.Add(this.BtLockMem);
            this.Controls.Add(this.TbLockData);
            this.Controls.Add(this.TbAccessPwd);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.BtWrite);
            this.Controls.Add(this.CkLoopWrite);
            this.Controls.Add(this.TbData);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.BtRead);
            this.Controls.Add(this.CkLoopRead);
            this.Controls.Add(this.TbAddress);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.CkAccess);
            this.Controls.Add(this.CbBank);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.CkNoUii);
            this.Controls.Add(this.TbTag);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.BtInventory);
            this.Controls.Add(this.CbQ);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.CkInventoryQ);
            this.Controls.Add(this.CkInventoryLoop);
            this.Controls.Add(this.CkInventorySingel);
            this.Controls.Add(this.label6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmTabEPC";
            this.Text = "EPC操作";
            this.Load += new System.EventHandler(this.FmTabEPC_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        ///Constructor needed for EPC Operation UI   
        /// </summary>
        public FmTabEPC()
        {
            // Builds the controls and wires every event handler; the shared DemoPublic defaults
            // are set later, in the Load handler.
            InitializeComponent();
        }

        /// <summary>
        /// initializes the interface and the public variables.
        /// </summary>
        private void FmTabEPC_Load(object sender, System.EventArgs e)
        {

            // The Anti Read and Multi Write options are hidden only when the module version string
            // is exactly "CJRM-1"; any other value, including an unset one, shows them.
            if (DemoPublic.Rlm_version == "CJRM-1")
            {
                CKReadQ.Visible = false;
                CKMutilWrite.Visible = false;
            }
            else
            {
                CKReadQ.Visible = true;
                CKMutilWrite.Visible = true;
            }
            // The 0 here is overwritten at once: checking CkInventoryLoop on the next line raises
            // CheckedChanged, which sets InventoryFlg to 1 and unchecks the other two modes, so
            // the page starts in loop mode.
            InventoryFlg = 0;
            CkInventoryLoop.Checked = true;
            DemoPublic.NoUiiFlag = false;
            // The loop checkboxes are already checked by the designer, so setting Checked again
            // raises no CheckedChanged; the shared flags must therefore be set directly to match.
            DemoPublic.LoopRead = true;
            DemoPublic.LoopWrite = true;
            CkLoopRead.Checked = true;
            CkLoopWrite.Checked = true;
            // Selecting index 0 raises SelectedIndexChanged, which copies 0 into DemoPublic.bBank,
            // so the bank starts as Reserved.
            this.CbBank.SelectedIndex = 0;
        }

        /// <summary>
        /// Only the checked transition does anything; unchecking this box from another mode's
        /// handler leaves InventoryFlg to that handler.
        /// </summary>
        private void CkInventorySingle_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CkInventorySingel.Checked)
            {
                InventoryFlg = 0;
                CkInventoryLoop.Checked = false;
                CkInventoryQ.Checked = false;
                CbQ.Enabled = false;
            }
        }

        /// <summary>
        /// Checking loop mode sets the flag to 1 and clears the other boxes; their own handlers
        /// then run on the unchecked branch, which for CkInventoryQ disables CbQ.
        /// </summary>
        private void CkInventoryLoop_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CkInventoryLoop.Checked)
            {
                InventoryFlg = 1;
                CkInventorySingel.Checked = false;
                CkInventoryQ.Checked = false;
                CbQ.Enabled = false;
            }
        }

        /// <summary>
        /// Checking anti-collision always resets Q to index 3, the text "3", so the Q the user
        /// picked earlier is lost each time this mode is re-entered.
        /// </summary>
        private void CkInventoryQ_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CkInventoryQ.Checked)
            {
                InventoryFlg = 2;
                CbQ.SelectedIndex = 3;
                CkInventorySingel.Checked = false;
                CkInventoryLoop.Checked = false;
                CbQ.Enabled = true;
            }
            else
            {
                // Reached when another mode's handler unchecks this box, so the Q selector is
                // usable only in anti-collision mode.
                CbQ.Enabled = false;
            }
        }

        /// <summary>
        /// The shared flag decides, in every operation handler, whether the UII box is validated
        /// and whether the single-tag variant of the call is used.
        /// </summary>
        private void CkNoUii_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CkNoUii.Checked)
            {
                DemoPublic.NoUiiFlag = true;
            }
            else
            {
                DemoPublic.NoUiiFlag = false;
            }
        }

        /// <summary>
        /// DemoPublic.LoopRead is what keeps a read running; clearing it also restores the button
        /// caption so the next click starts a new read.
        /// </summary>
        private void CkLoopRead_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CkLoopRead.Checked)
            {
                DemoPublic.LoopRead = true;
            }
            else
            {
                DemoPublic.LoopRead = false;
                BtRead.Text = "Read";
            }
        }

        /// <summary>
        /// Clearing DemoPublic.LoopWrite also puts the button back to "Write", so an unchecked box
        /// never leaves the caption at "Stop".
        /// </summary>
        private void CkLoopWrite_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CkLoopWrite.Checked)
            {
                DemoPublic.LoopWrite = true;
            }
            else
            {
                DemoPublic.LoopWrite = false;
                BtWrite.Text = "Write";
            }
        }

        /// <summary>
        /// When set, Read, Write, Erase and Write EPC require an 8-digit hex AccessPwd and pass it
        /// on; when clear, they skip the password check.
        /// </summary>
        private void CkAccess_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CkAccess.Checked)
            {
                DemoPublic.AccessFlg = true;
            }
            else
            {
                DemoPublic.AccessFlg = false;
            }
        }

        private void CbBank_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // CbBank is a drop-down list with four items, so the index cast to byte is always 0 to
            // 3 once something is selected.
            DemoPublic.bBank = (byte)this.CbBank.SelectedIndex;
        }

        //Select a inventory type, begin to Inventory.
        private void BtInventory_Click(object sender, System.EventArgs e)
        {
            // Every operation starts by checking DemoPublic.Enabel_flg, the shared connection
            // state, and stops with a message box when it is false.
            if (DemoPublic.Enabel_flg == false)
            {
                MessageBox.Show("You need to make the connection");
                return;
            }

            //If the inventory has been started,now stop the inventory.
            if (BtInventory.Text == "Inventory")
            {
                // Any live EPCThread, whether inventory, read or write, blocks a new inventory
                // without a message.
                if (DemoPublic.EPCThread != null)
                {
                    if (DemoPublic.EPCThread.IsAlive == true)
                    {
                        return;
                    }
                }

                // Loop modes always clear the list and tag count. Single mode clears them only
                // when the previous run was not a single one: after loop then single the list is
                // cleared, and after single then single the new row is added to the old ones.
                if (InventoryFlg != 0)
                {
                    DemoPublic.TagNum = 0;
                    DemoPublic.OldInventoryFlg = false;
                    DemoPublic.PublicDM.LvControl.Items.Clear();
                }
                else
                {
                    if (DemoPublic.OldInventoryFlg == false)
                    {
                        DemoPublic.TagNum = 0;
                        DemoPublic.PublicDM.LvControl.Items.Clear();
                    }
                }

                // The caption is switched before the mode is started, so a failed loop start below
                // leaves it at "Stop" and the next click runs the stop branch.
                BtInventory.Text = "Stop";
                if (InventoryFlg == 0)//Single inventory
                {
                    DemoPublic.OldInventoryFlg = true;
                    // The call fills btLen[0] with the UII length in bytes and btUiiBuffer with
                    // the UII; the 255-byte buffer covers any length a single byte can report.
                    byte[] btLen = new byte[1];
                    byte[] btUiiBuffer = new byte[255];
                    string strTag;
                    strTag = "";
                    // Single inventory runs synchronously on the UI thread and starts no thread,
                    // so the caption is put back to "Inventory" as soon as it returns.
                    if (PublicFunction.InventorySingle(btLen, btUiiBuffer))
                    {
                        // Only the first btLen[0] bytes of the buffer are turned into the
                        // displayed tag string.
                        strTag = PublicFunction.CharToCString(btUiiBuffer, btLen[0]);
                        DemoPublic.ShowLv(0, "Inventory", strTag,
                           "1", "0x01", "0x01", btLen[0].ToString(), "", "");
                    }
                    else
                    {
                        DemoPublic.ShowInfo(DemoPublic.PublicDM, "Single inventory failure");
                    }
                    BtInventory.Text = "Inventory";
                }
                else if (InventoryFlg == 1)//Loop inventory
                {
                    // Mode 0 with option 0 starts a plain loop. Only when the reader accepts it is
                    // the polling thread started, with LoopEnable set first so the thread finds it
                    // true when it begins.
                    if (PublicFunction.Inventory(0, 0))
                    {
                        DemoPublic.LoopEnable = true;
                        DemoPublic.EPCThread = new Thread(new ThreadStart(PublicFunction.GetUiiThread));
                        // A background thread does not keep the process alive after the main form
                        // closes.
                        DemoPublic.EPCThread.IsBackground = true;
                        DemoPublic.EPCThread.Start();
                        DemoPublic.ShowInfo(DemoPublic.PublicDM, "Start loop inventory success");
                    }
                    else
                    {
                        DemoPublic.ShowInfo(DemoPublic.PublicDM, "Start loop inventory failure");
                    }
                }
                else//Loop inventory with Anti collision algorithm
                {
                    byte bOption;
                    // CbQ always has a selection here, because entering anti-collision mode sets
                    // its index to 3; its text "0" to "15" converts to a byte of the same value.
                    bOption = Convert.ToByte(CbQ.Text);
                    if (PublicFunction.Inventory(1, bOption))
                    {
                        DemoPublic.LoopEnable = true;
                        DemoPublic.EPCThread = new Thread(new ThreadStart(PublicFunction.GetUiiThread));
                        DemoPublic.EPCThread.IsBackground = true;
                        DemoPublic.EPCThread.Start();
                        DemoPublic.ShowInfo(DemoPublic.PublicDM, "Start anti collision inventory success");
                    }
                    else
                    {
                        DemoPublic.ShowInfo(DemoPublic.PublicDM, "Start anti collision inventory failure");
                    }
                }
            }
            else
            {
                // Stopping clears LoopEnable, tells the reader to stop, then aborts the polling
                // thread; the caption is reset first, so a second click starts a new inventory.
                DemoPublic.LoopEnable = false;
                BtInventory.Text = "Inventory";
                PublicFunction.Stop();
                if (DemoPublic.EPCThread != null)
                {
                    DemoPublic.EPCThread.Abort();
                }
            }
        }

        //Begin to ACCESS Read operation
        private void BtRead_Click(object sender, System.EventArgs e)
        {
            // Read takes its UII, address, length, bank and password from the text boxes,
            // validates them, copies them into DemoPublic, then hands the work to
            // ReadDataThreadFunction.
            if (DemoPublic.Enabel_flg == false)
            {
                MessageBox.Show("You need to make the connection");
                return;
            }

            // "Read" means idle; the "Stop" caption is set only for loop or Anti Read reads, and a
            // click on it runs the stop branch.
            if (BtRead.Text == "Read")
            {
                //A inventory or ACCESS operation is working.
                if (DemoPublic.EPCThread != null)
                {
                    if (DemoPublic.EPCThread.IsAlive == true)
                    {
                        return;
                    }
                }

                //Check the relevant parameter settings
                if (!DemoPublic.NoUiiFlag && !DemoPublic.ReadQFlg)
                {
                    // The UII is checked only when a specific tag is addressed: "Without UII" or
                    // Anti Read both skip it. It must be non-empty, pass CheckDigit and have an
                    // even length, so "3000" passes and "300" fails.
                    if (this.TbTag.Text.Length == 0)
                    {
                        MessageBox.Show("UII can not be empty");
                        return;
                    }
                    else
                    {
                        if (!DemoPublic.CheckDigit(TbTag.Text))
                        {
                            MessageBox.Show("UII must be hexadecimal data");
                            return;
                        }
                        if (TbTag.Text.Length % 2 != 0)
                        {
                            MessageBox.Show("Length of uii must be a multiple of 2");
                            return;
                        }
                    }
                }
                // Address and length accept only characters that char.IsNumber allows; they are
                // later parsed as decimal.
                if (this.TbAddress.Text.Length == 0)
                {
                    MessageBox.Show("Address can not be empty");
                    return;
                }
                else
                {
                    for (int i = 0; i < TbAddress.Text.Length; i++)
                    {
                        if (!char.IsNumber(TbAddress.Text, i))
                        {
                            MessageBox.Show("Address must be a decimal number");
                            return;
                        }
                    }
                }
                // Read places no upper bound on the word count here; it is passed on as text in
                // DemoPublic.sCnt.
                if (this.TbLen.Text == "")
                {
                    MessageBox.Show("Length can not be empty");
                    return;
                }
                else
                {
                    for (int i = 0; i < TbLen.Text.Length; i++)
                    {
                        if (!char.IsNumber(this.TbLen.Text, i))
                        {
                            MessageBox.Show("Length must be a decimal number");
                            return;
                        }

                    }
                }
                // With Security checked the password must be exactly 8 hex digits, which is 4
                // bytes; a 6-digit entry is rejected before the length test can be bypassed.
                if (DemoPublic.AccessFlg)
                {
                    if (TbAccessPwd.Text.Length != 8)
                    {
                        MessageBox.Show("AccessPwd must be a 4-byte hexadecimal data");
                        return;
                    }
                    else
                    {
                        if (!DemoPublic.CheckDigit(TbAccessPwd.Text))
                        {
                            MessageBox.Show("AccessPwd must be a 4-byte hexadecimal data");
                            return;
                        }
                    }
                    DemoPublic.sPwd = TbAccessPwd.Text;
                }
                else
                {
                    // Without Security a fixed eight-zero string is stored, so DemoPublic.sPwd
                    // never keeps a password from an earlier operation.
                    DemoPublic.sPwd = "00000000";
                }

                // ThreadStart passes no arguments, so these shared fields, written just before the
                // thread starts, are what this handler hands to the read thread.
                DemoPublic.TagNum = 0;
                DemoPublic.sTag = TbTag.Text;
                DemoPublic.sAddress = TbAddress.Text;
                DemoPublic.sCnt = TbLen.Text;
                DemoPublic.bBank = (byte)this.CbBank.SelectedIndex;

                byte bLen;
                byte[] btAdrTemp = new byte[2];
                bLen = (byte)(DemoPublic.sTag.Length / 2);
                if (Convert.ToUInt16(DemoPublic.sAddress, 10) > 127)
                {
                    btAdrTemp[0] = (byte)((Convert.ToUInt16(DemoPublic.sAddress, 10) >> 7) | 0x80);
                    btAdrTemp[1] = (byte)((Convert.ToUInt16(DemoPublic.sAddress, 10) >> 7) & 0x7F);
                    bLen++;
                }
                else
                {
                    btAdrTemp[0] = (byte)(Convert.ToUInt16(DemoPublic.sAddress, 10) >> 7);
                }

                // Anti Read forces looping and takes its Q from CbQ, which the Anti Read checkbox
                // set to index 3 when it was checked.
                if (DemoPublic.ReadQFlg)
                {
                    DemoPublic.OptionQ = Convert.ToByte(this.CbQ.Text);
                    DemoPublic.LoopRead = true;
                }
                // A single, non-looping read keeps the "Read" caption while its thread runs.
                if (DemoPublic.LoopRead
                    || DemoPublic.ReadQFlg)
                {
                    BtRead.Text = "Stop";
                }

                // The thread is stored in the shared slot so that every other operation sees it as
                // busy until it ends.
                DemoPublic.EPCThread = new Thread(new ThreadStart(PublicFunction.ReadDataThreadFunction));
                DemoPublic.EPCThread.IsBackground = true;
                DemoPublic.EPCThread.Start();
            }
            else
            {
                // Stopping a read only clears the loop flag and unchecks the box, which raises
                // CkLoopRead_CheckedChanged; unlike Write, this branch does not abort the thread.
                BtRead.Text = "Read";
                DemoPublic.LoopRead = false;
                CkLoopRead.Checked = false;
            }
        }

        //Begin to ACCESS Write operation
        private void BtWrite_Click(object sender, System.EventArgs e)
        {
            if (DemoPublic.Enabel_flg == false)
            {
                MessageBox.Show("You need to make the connection");
                return;
            }

            // Write validates its inputs, copies them into DemoPublic and starts
            // WriteDataThreadFunction; "Stop" appears only when looping.
            if (BtWrite.Text == "Write")
            {
                //A inventory or ACCESS operation is working.
                if (DemoPublic.EPCThread != null)
                {
                    if (DemoPublic.EPCThread.IsAlive == true)
                    {
                        return;
                    }
                }

                //Check the relevant parameter settings
                if (!DemoPublic.NoUiiFlag)
                {
                    // Unlike Read, Anti Read does not relax this check; only "Without UII" skips
                    // it.
                    if (this.TbTag.Text.Length == 0)
                    {
                        MessageBox.Show("UII can not be empty");
                        return;
                    }
                    else
                    {
                        if (!DemoPublic.CheckDigit(TbTag.Text))
                        {
                            MessageBox.Show("UII must be hexadecimal data");
                            return;
                        }
                        if (TbTag.Text.Length % 2 != 0)
                        {
                            MessageBox.Show("Length of uii must be a multiple of 2");
                            return;
                        }
                    }
                }
                if (this.TbAddress.Text.Length == 0)
                {
                    MessageBox.Show("Address can not be empty");
                    return;
                }
                else
                {
                    for (int i = 0; i < TbAddress.Text.Length; i++)
                    {
                        if (!char.IsNumber(TbAddress.Text, i))
                        {
                            MessageBox.Show("Address must be a decimal number");
                            return;
                        }
                    }
                }
                if (this.TbLen.Text == "")
                {
                    MessageBox.Show("Length can not be empty");
                    return;
                }
                else
                {
                    for (int i = 0; i < TbLen.Text.Length; i++)
                    {
                        if (!char.IsNumber(this.TbLen.Text, i))
                        {
                            MessageBox.Show("Length must be a decimal number");
                            return;
                        }

                    }
                }
                // Without Multi Write the length must parse to exactly 1 word. A length too large
                // for UInt16 makes Convert.ToUInt16 throw before this comparison.
                if (Convert.ToUInt16(TbLen.Text, 10) != 1 && DemoPublic.MutilWriteFlg == false)
                {
                    MessageBox.Show("Non-multiple-word write operation, the length must be one word, set the length with 1");
                    return;
                }
                // Data is hex text at four digits per word, and it must be non-empty and of even
                // length before the per-mode length rule applies.
                if (this.TbData.Text.Length == 0)
                {
                    MessageBox.Show("The data to be Write can not be empty");
                    return;
                }
                else
                {
                    if (TbData.Text.Length % 2 != 0)
                    {
                        MessageBox.Show("Length of data to be write must be a multiple of 2");
                        return;
                    }
                    if (DemoPublic.MutilWriteFlg == true)
                    {
                        // In Multi Write the digit count must equal the word count times 4: a
                        // length of 3 needs exactly 12 hex digits.
                        if (Convert.ToUInt16(TbLen.Text, 10) * 4 != TbData.Text.Length)
                        {
                            MessageBox.Show("Length of data to be write does not match len parameter, please re-fill");
                            return;
                        }
                    }
                    else
                    {
                        // A single-word write always takes exactly 4 hex digits, one 16-bit word.
                        if (TbData.Text.Length != 4)
                        {
                            MessageBox.Show("Length of data to be write must be 4");
                            return;
                        }
                    }
                    // The hex check comes after the length checks, so a wrong length is reported
                    // even when the text is also not hex.
                    if (!DemoPublic.CheckDigit(TbData.Text))
                    {
                        MessageBox.Show("Data to be Write must be hexadecimal data");
                        return;
                    }
                }
                if (DemoPublic.AccessFlg)
                {
                    if (TbAccessPwd.Text.Length != 8)
                    {
                        MessageBox.Show("AccessPwd must be a 4-byte hexadecimal data");
                        return;
                    }
                    else
                    {
                        if (!DemoPublic.CheckDigit(TbAccessPwd.Text))
                        {
                            MessageBox.Show("AccessPwd must be a 4-byte hexadecimal data");
                            return;
                        }
                    }
                    DemoPublic.sPwd = TbAccessPwd.Text;
                }
                else
                {
                    DemoPublic.sPwd = "00000000";
                }
                // With "Without UII" an empty string replaces the UII, so text left in the box is
                // not passed on.
                if (DemoPublic.NoUiiFlag)
                {
                    DemoPublic.sTag = "";
                }
                else
                {
                    DemoPublic.sTag = TbTag.Text;
                }
                DemoPublic.sAddress = TbAddress.Text;
                DemoPublic.sCnt = TbLen.Text;
                DemoPublic.sData = TbData.Text;
                DemoPublic.bBank = (byte)this.CbBank.SelectedIndex;

                byte bLen;
                byte[] btAdrTemp = new byte[2];
                bLen = (byte)(DemoPublic.sTag.Length / 2);
                if (Convert.ToUInt16(DemoPublic.sAddress, 10) > 127)
                {
                    btAdrTemp[0] = (byte)((Convert.ToUInt16(DemoPublic.sAddress, 10) >> 7) | 0x80);
                    btAdrTemp[1] = (byte)((Convert.ToUInt16(DemoPublic.sAddress, 10) >> 7) & 0x7F);
                    bLen++;
                }
                else
                {
                    btAdrTemp[0] = (byte)(Convert.ToUInt16(DemoPublic.sAddress, 10) >> 7);
                }
                bLen = (byte)(bLen + DemoPublic.sData.Length / 2 + 9);
                // Only a looping write shows "Stop"; a one-shot write thread keeps the "Write"
                // caption while it runs.
                if (DemoPublic.LoopWrite)
                {
                    BtWrite.Text = "Stop";
                }

                // The write thread reads the DemoPublic fields set above, since it is started with
                // no arguments.
                DemoPublic.EPCThread = new Thread(new ThreadStart(PublicFunction.WriteDataThreadFunction));
                DemoPublic.EPCThread.IsBackground = true;
                DemoPublic.EPCThread.Start();
            }
            else
            {
                // Stopping clears the loop flag and unchecks the box, which raises its handler,
                // then aborts the write thread if one exists.
                BtWrite.Text = "Write";
                DemoPublic.LoopWrite = false;
                CkLoopWrite.Checked = false;
                if (DemoPublic.EPCThread != null)
                {
                    DemoPublic.EPCThread.Abort();
                }
            }
        }

        //Begin to ACCESS Erase operation
        private void BtEars_Click(object sender, System.EventArgs e)
        {
            // Erase runs synchronously on the UI thread: it validates, builds byte buffers and
            // calls EraseData or EraseDataSingle directly.
            if (DemoPublic.Enabel_flg == false)
            {
                MessageBox.Show("You need to make the connection");
                return;
            }

            //A inventory or ACCESS operation is working.
            if (DemoPublic.EPCThread != null)
            {
                if (DemoPublic.EPCThread.IsAlive == true)
                {
                    return;
                }
            }

            // For "CJRM-2" and "CJRM-3" a missing UII is allowed with "Without UII"; for any other
            // version string the else branch demands a UII.
            if (DemoPublic.Rlm_version == "CJRM-2" || DemoPublic.Rlm_version=="CJRM-3")
            {
                if (!DemoPublic.NoUiiFlag)
                {
                    if (this.TbTag.Text.Length == 0)
                    {
                        MessageBox.Show("UII can not be empty");
                        return;
                    }
                    else
                    {
                        if (!DemoPublic.CheckDigit(TbTag.Text))
                        {
                            MessageBox.Show("UII must be hexadecimal data");
                            return;
                        }
                        if (TbTag.Text.Length % 2 != 0)
                        {
                            MessageBox.Show("Length of uii must be a multiple of 2");
                            return;
                        }
                    }
                }
            }
            else
            {
                //Check the relevant parameter settings
                if (!DemoPublic.NoUiiFlag)
                {
                    if (this.TbTag.Text.Length == 0)
                    {
                        MessageBox.Show("UII can not be empty");
                        return;
                    }
                    else
                    {
                        if (!DemoPublic.CheckDigit(TbTag.Text))
                        {
                            MessageBox.Show("UII must be hexadecimal data");
                            return;
                        }
                        if (TbTag.Text.Length % 2 != 0)
                        {
                            MessageBox.Show("Length of uii must be a multiple of 2");
                            return;
                        }
                    }
                }
                else
                {
                    // On other module versions Erase cannot run without a UII, so the user is told
                    // to clear that checkbox.
                    MessageBox.Show("You must specify UII, and do not check without uii check box");
                    return;
                }
            }



            // Address and length must be decimal digits; a length over 255 passes here but makes
            // Convert.ToByte throw further down.
            if (this.TbAddress.Text.Length == 0)
            {
                MessageBox.Show("Address can not be empty");
                return;
            }
            else
            {
                for (int i = 0; i < TbAddress.Text.Length; i++)
                {
                    if (!char.IsNumber(TbAddress.Text, i))
                    {
                        MessageBox.Show("Address must be a decimal number");
                        return;
                    }
                }
            }
            if (this.TbLen.Text == "")
            {
                MessageBox.Show("Length can not be empty");
                return;
            }
            else
            {
                for (int i = 0; i < TbLen.Text.Length; i++)
                {
                    if (!char.IsNumber(this.TbLen.Text, i))
                    {
                        MessageBox.Show("Length must be a decimal number");
                        return;
                    }

                }
            }
            if (DemoPublic.AccessFlg)
            {
                if (TbAccessPwd.Text.Length != 8)
                {
                    MessageBox.Show("AccessPwd must be a 4-byte hexadecimal data");
                    return;
                }
                else
                {
                    if (!DemoPublic.CheckDigit(TbAccessPwd.Text))
                    {
                        MessageBox.Show("AccessPwd must be a 4-byte hexadecimal data");
                        return;
                    }
                }
                DemoPublic.sPwd = TbAccessPwd.Text;
            }
            else
            {
                DemoPublic.sPwd = "00000000";
            }

            // The UII buffer is 255 bytes so it can take the longest UII; the 4-byte password
            // buffer is filled only when Security is on.
            byte[] btPwdBuffer = new byte[4];
            byte[] btMembank = new byte[1];
            byte[] btAdrTemp = new byte[2];
            byte bLen;
            byte[] btUiiBuffer = new byte[255];
            byte[] btErrorCode = new byte[1];


            int iAdr;
            DemoPublic.sTag = TbTag.Text;
            DemoPublic.sAddress = TbAddress.Text;
            DemoPublic.sCnt = TbLen.Text;
            DemoPublic.bBank = (byte)this.CbBank.SelectedIndex;

            // The UII text is converted even with "Without UII" checked; in that case
            // EraseDataSingle is called later with the same buffer.
            PublicFunction.CStringToChar(TbTag.Text, btUiiBuffer);
            if (DemoPublic.AccessFlg)
            {
                PublicFunction.CStringToChar(TbAccessPwd.Text, btPwdBuffer);
            }

            // Convert.ToUInt16 throws for addresses above 65535, so the valid range here is 0 to
            // 65535.
            iAdr = Convert.ToUInt16(this.TbAddress.Text);

            //二字节压缩地址
            if (iAdr > 127)
            {
                // Addresses above 127 take two bytes (EBV). The first holds bit 7 and up, with 0x80
                // set as a marker, and the second holds the low seven bits. For 200 that gives 0x81
                // and then 0x48.
                btAdrTemp[0] = (byte)((iAdr >> 7) | 0x80);
                btAdrTemp[1] = (byte)(iAdr & 0x7F);
            }
            else
            {
                // Addresses 0 to 127 fit in one byte with the top bit clear, so btAdrTemp[1] stays
                // 0.
                btAdrTemp[0] = (byte)iAdr;
            }
            // The length stays a word count; the list view later shows it doubled as bytes, so 4
            // words display as "8".
            bLen = Convert.ToByte(this.TbLen.Text);

            string str_bank;
            string str_adr_comp;
            // The bank and address strings exist only for display, and both start with "0x".
            str_bank = "0x";
            str_adr_comp = "0x";
            btMembank[0] = (byte)this.CbBank.SelectedIndex;
            str_bank += PublicFunction.CharToCString(btMembank, 1);

            // The address is rebuilt from the marker byte and shown as four lowercase hex digits.
            // For 200 the bytes are 0x81 and 0x48, giving 1*0x80 + 0x48 = 200 and the text
            // "0x00c8".
            if ((btAdrTemp[0] & 0x80) == 0x80)
            {
                int iAdrComp = (btAdrTemp[0] & 0x7F) * 0x80 + btAdrTemp[1];
                str_adr_comp += Convert.ToString(iAdrComp >> 12, 16);
                str_adr_comp += Convert.ToString((iAdrComp >> 8) & 0x0F, 16);
                str_adr_comp += Convert.ToString((iAdrComp >> 4) & 0x0F, 16);
                str_adr_comp += Convert.ToString(iAdrComp & 0x0F, 16);
            }
            else
            {
                // A one-byte address is shown as two hex digits, so 5 becomes "0x05" and 127
                // becomes "0x7f".
                str_adr_comp += Convert.ToString((btAdrTemp[0] >> 4), 16);
                str_adr_comp += Convert.ToString((btAdrTemp[0] & 0x0F), 16);
            }

            // With a UII, EraseData targets that tag; with "Without UII", EraseDataSingle is used.
            // The chosen call alone decides the outcome.
            if (!DemoPublic.NoUiiFlag)
            {
                if (PublicFunction.EraseData(btPwdBuffer, btMembank[0], btAdrTemp, bLen, btUiiBuffer, btErrorCode))
                {
                    // A successful erase adds a row with the UII text, bank, address string and
                    // length in bytes, and no error text.
                    DemoPublic.ShowLv(0, "Erase", TbTag.Text, "1", str_bank, str_adr_comp, Convert.ToString((bLen) * 2, 10), "", "");
                }
                else
                {
                    // A failure adds a row holding DemoPublic.sError only when the returned error
                    // code is not 0xFF; with 0xFF nothing is shown.
                    if (btErrorCode[0] != 0xFF)
                    {
                        DemoPublic.ShowLv(0, "Erase", TbTag.Text, "1", str_bank, str_adr_comp, Convert.ToString((bLen) * 2, 10), "", DemoPublic.sError);
                    }
                }
            }
            else
            {
                // The success row shows DemoPublic.sTag, which this handler set from TbTag before
                // the call; the failure row leaves the tag empty.
                if (PublicFunction.EraseDataSingle(btPwdBuffer, btMembank[0], btAdrTemp, bLen, btUiiBuffer, btErrorCode))
                {
                    DemoPublic.ShowLv(0, "Erase", DemoPublic.sTag, "1", str_bank, str_adr_comp, Convert.ToString((bLen) * 2, 10), "", "");
                }
                else if (btErrorCode[0] != 0xFF)
                {
                    DemoPublic.ShowLv(0, "Erase", "", "1", str_bank, str_adr_comp, Convert.ToString((bLen) * 2, 10), "", DemoPublic.sError);
                }
            }
        }

        //Generate password protection lock code
        private void BtLockMem_Click(object sender, System.EventArgs e)
        {
            // The generator dialog is modal. On OK, DemoPublic.LockCode holds the code, and its
            // first 3 bytes are shown as text in the read-only box.
            FmLockGen gen = new FmLockGen();
            gen.ShowDialog();
            if (gen.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                TbLockData.Text = PublicFunction.CharToCString(DemoPublic.LockCode, 3);
            }
            // The dialog is disposed whatever its result, since ShowDialog does not dispose a form
            // when it closes.
            gen.Dispose();
        }

        //Begin to ACCESS Lock operation
        private void BtLock_Click(object sender, System.EventArgs e)
        {
            if (DemoPublic.Enabel_flg == false)
            {
                MessageBox.Show("You need to make the connection");
                return;
            }

            //A inventory or ACCESS operation is working.
            if (DemoPublic.EPCThread != null)
            {
                if (DemoPublic.EPCThread.IsAlive == true)
                {
                    return;
                }
            }

            // The UII rules match Erase: "CJRM-2" and "CJRM-3" allow "Without UII", while other
            // versions refuse it.
            if (DemoPublic.Rlm_version == "CJRM-2" || DemoPublic.Rlm_version == "CJRM-3")
            {
                if (!DemoPublic.NoUiiFlag)
                {
                    if (this.TbTag.Text.Length == 0)
                    {
                        MessageBox.Show("UII can not be empty");
                        return;
                    }
                    else
                    {
                        if (!DemoPublic.CheckDigit(TbTag.Text))
                        {
                            MessageBox.Show("UII must be hexadecimal data");
                            return;
                        }
                        if (TbTag.Text.Length % 2 != 0)
                        {
                            MessageBox.Show("Length of uii must be a multiple of 2");
                            return;
                        }
                    }
                }
            }
            else
            {
                //Check the relevant parameter settings
                if (!DemoPublic.NoUiiFlag)
                {
                    if (this.TbTag.Text.Length == 0)
                    {
                        MessageBox.Show("UII can not be empty");
                        return;
                    }
                    else
                    {
                        if (!DemoPublic.CheckDigit(TbTag.Text))
                        {
                            MessageBox.Show("UII must be hexadecimal data");
                            return;
                        }
                        if (TbTag.Text.Length % 2 != 0)
                        {
                            MessageBox.Show("Length of uii must be a multiple of 2");
                            return;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("You must specify UII, and do not check without uii check box");
                    return;
                }
            }

            // Lock needs a code from CreateCode and a password. The password is always required
            // here, whatever the Security checkbox says.
            if (this.TbLockData.Text.Length == 0)
            {
                MessageBox.Show("Please generate lock code firstly");
                return;
            }

            if (this.TbAccessPwd.Text.Length == 0)
            {
                MessageBox.Show("Please Input AccessPwd");
                return;
            }
            if (TbAccessPwd.Text.Length != 8)
            {
                MessageBox.Show("AccessPwd must be a 4-byte hexadecimal data");
                return;
            }
            else
            {
                if (!DemoPublic.CheckDigit(TbAccessPwd.Text))
                {
                    MessageBox.Show("AccessPwd must be a 4-byte hexadecimal data");
                    return;
                }
            }
            // Checking Security raises CkAccess_CheckedChanged, which sets DemoPublic.AccessFlg to
            // true for the duration of the lock; the box is unchecked at the end, so it ends
            // cleared even if it was checked before.
            this.CkAccess.Checked = true;
            byte[] btPwdBuffer = new byte[4];
            byte[] btUiiBuffer = new byte[255];
            byte[] btErrorCode = new byte[1];


            // The lock code passed below comes straight from DemoPublic.LockCode, not from the
            // text in TbLockData.
            PublicFunction.CStringToChar(TbTag.Text, btUiiBuffer);
            PublicFunction.CStringToChar(TbAccessPwd.Text, btPwdBuffer);




            // LockMem locks the named UII; LockMemSingle is used when "Without UII" is checked.
            // Each adds a list row and a status message.
            if (!DemoPublic.NoUiiFlag)
            {
                if (PublicFunction.LockMem(btPwdBuffer, DemoPublic.LockCode, btUiiBuffer, btErrorCode))
                {
                    DemoPublic.ShowLv(0, "Lock", this.TbTag.Text, "1", "", "", "", "", "");
                    DemoPublic.ShowInfo(DemoPublic.PublicDM, "Lock Success");
                }
                else
                {
                    // As with Erase, an error code of 0xFF suppresses the list row; the "Lock
                    // Failure" status message is shown either way.
                    if (btErrorCode[0] != 0xFF)
                    {
                        DemoPublic.ShowLv(0, "Lock", this.TbTag.Text, "1", "", "", "", "", DemoPublic.sError);
                    }
                    DemoPublic.ShowInfo(DemoPublic.PublicDM, "Lock Failure");
                }
            }
            else
            {
                if (PublicFunction.LockMemSingle(btPwdBuffer, DemoPublic.LockCode, btUiiBuffer, btErrorCode))
                {
                    // The tag shown is whatever DemoPublic.sTag last held, since this handler
                    // never writes that field.
                    DemoPublic.ShowLv(0, "Lock", DemoPublic.sTag, "1", "", "", "", "", "");
                    DemoPublic.ShowInfo(DemoPublic.PublicDM, "Lock Success");
                }
                else
                {
                    if (btErrorCode[0] != 0xFF)
                    {
                        DemoPublic.ShowLv(0, "Lock", "", "1", "", "", "", "", DemoPublic.sError);
                    }
                    DemoPublic.ShowInfo(DemoPublic.PublicDM, "Lock Failure");
                }
            }

            // Runs on every path that reached the call, returning AccessFlg to false through the
            // checkbox handler.
            this.CkAccess.Checked = false;
        }

        //Begin to ACCESS Kill operation.
        private void BtKill_Click(object sender, System.EventArgs e)
        {
            if (DemoPublic.Enabel_flg == false)
            {
                MessageBox.Show("You need to make the connection");
                return;
            }

            //A inventory or ACCESS operation is working.
            if (DemoPublic.EPCThread != null)
            {
                if (DemoPublic.EPCThread.IsAlive == true)
                {
                    return;
                }
            }

            // Kill follows the same UII rules as Erase and Lock, and the version string decides
            // whether "Without UII" is allowed.
            if (DemoPublic.Rlm_version == "CJRM-2" || DemoPublic.Rlm_version == "CJRM-3")
            {
                if (!DemoPublic.NoUiiFlag)
                {
                    if (this.TbTag.Text.Length == 0)
                    {
                        MessageBox.Show("UII can not be empty");
                        return;
                    }
                    else
                    {
                        if (!DemoPublic.CheckDigit(TbTag.Text))
                        {
                            MessageBox.Show("UII must be hexadecimal data");
                            return;
                        }
                        if (TbTag.Text.Length % 2 != 0)
                        {
                            MessageBox.Show("Length of uii must be a multiple of 2");
                            return;
                        }
                    }
                }
            }
            else
            {
                //Check the relevant parameter settings
                if (!DemoPublic.NoUiiFlag)
                {
                    if (this.TbTag.Text.Length == 0)
                    {
                        MessageBox.Show("UII can not be empty");
                        return;
                    }
                    else
                    {
                        if (!DemoPublic.CheckDigit(TbTag.Text))
                        {
                            MessageBox.Show("UII must be hexadecimal data");
                            return;
                        }
                        if (TbTag.Text.Length % 2 != 0)
                        {
                            MessageBox.Show("Length of uii must be a multiple of 2");
                            return;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("You must specify UII, and do not check without uii check box");
                    return;
                }
            }

            // The kill password is separate from AccessPwd and must be exactly 8 hex digits.
            if (this.TbKillPwd.Text.Length == 0)
            {
                MessageBox.Show("Please Input Kill Pwd");
                return;
            }
            if (TbKillPwd.Text.Length != 8)
            {
                MessageBox.Show("Kill Pwd must be a 4-byte hexadecimal data");
                return;
            }
            else
            {
                if (!DemoPublic.CheckDigit(TbKillPwd.Text))
                {
                    MessageBox.Show("Kill Pwd must be a 4-byte hexadecimal data");
                    return;
                }
            }
            // Security is forced on for the call and off afterwards, which drives
            // DemoPublic.AccessFlg through its handler, as in Lock.
            this.CkAccess.Checked = true;
            byte[] btPwdBuffer = new byte[4];
            byte[] btUiiBuffer = new byte[255];
            byte[] btErrorCode = new byte[1];


            PublicFunction.CStringToChar(TbTag.Text, btUiiBuffer);
            // The kill password, not the access password, fills the 4-byte password buffer.
            PublicFunction.CStringToChar(TbKillPwd.Text, btPwdBuffer);

            // KillTag addresses the UII, while KillTagSingle is used when "Without UII" is
            // checked; a 0xFF error code suppresses the failure row.
            if (!DemoPublic.NoUiiFlag)
            {
                if (PublicFunction.KillTag(btPwdBuffer, btUiiBuffer, btErrorCode))
                {
                    DemoPublic.ShowLv(0, "Kill", this.TbTag.Text, "1", "", "", "", "", "");
                    DemoPublic.ShowInfo(DemoPublic.PublicDM, "Kill Success");
                }
                else
                {
                    if (btErrorCode[0] != 0xFF)
                    {
                        DemoPublic.ShowLv(0, "Kill", this.TbTag.Text, "1", "", "", "", "", DemoPublic.sError);
                    }
                    DemoPublic.ShowInfo(DemoPublic.PublicDM, "Kill Failure");
                }
            }
            else
            {
                if (PublicFunction.KillTagSingle(btPwdBuffer, btUiiBuffer, btErrorCode))
                {
                    // DemoPublic.sTag is shown as left by an earlier operation, since this handler
                    // does not set it.
                    DemoPublic.ShowLv(0, "Kill", DemoPublic.sTag, "1", "", "", "", "", "");
                    DemoPublic.ShowInfo(DemoPublic.PublicDM, "Kill Success");
                }
                else
                {
                    if (btErrorCode[0] != 0xFF)
                    {
                        DemoPublic.ShowLv(0, "Kill", "", "1", "", "", "", "", DemoPublic.sError);
                    }
                    DemoPublic.ShowInfo(DemoPublic.PublicDM, "Kill Failure");
                }
            }

            // Reached after either call, so the Security box always ends unchecked.
            this.CkAccess.Checked = false;
        }

        //Set for the Anti Read operation.
        private void CKReadQ_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking Anti Read sets Q to index 3, sets the shared flag and opens the fmReadQ
            // dialog modally; the checkbox stays checked whatever that dialog returns.
            if (CKReadQ.Checked)
            {
                this.CbQ.SelectedIndex = 3;
                DemoPublic.ReadQFlg = true;
                fmReadQ DMReadQ = new fmReadQ();
                DMReadQ.ShowDialog();
                DMReadQ.Dispose();
            }
            else
            {
                // Unchecking clears both ReadQFlg and OptionFlg.
                DemoPublic.ReadQFlg = false;
                DemoPublic.OptionFlg = false;
            }
        }

        //Set for Mutil-write operation
        private void CKMutilWrite_CheckedChanged(object sender, System.EventArgs e)
        {
            // Multi Write widens the data box from 93 to 208 pixels so that several 4-digit words
            // fit on screen.
            if (this.CKMutilWrite.Checked)
            {
                DemoPublic.MutilWriteFlg = true;
                this.TbData.Width = 208;
            }
            else
            {
                DemoPublic.MutilWriteFlg = false;
                this.TbData.Width = 93;
            }
        }

        /// <summary>
        /// CheckBox toggles itself before raising Click, so an unchecked box here means the user
        /// clicked the active mode off; re-checking it runs CheckedChanged again, keeping one mode
        /// always selected.
        /// </summary>
        private void CkInventorySingle_Click(object sender, System.EventArgs e)
        {
            if (CkInventorySingel.Checked == false)
            {
                MessageBox.Show("You must select a inventory mode");
                CkInventorySingel.Checked = true;
            }
        }

        /// <summary>
        /// Same guard as for Single: clicking the active Loop mode off re-checks it, which sets
        /// InventoryFlg back to 1.
        /// </summary>
        private void CkInventoryLoop_Click(object sender, System.EventArgs e)
        {
            if (CkInventoryLoop.Checked == false)
            {
                MessageBox.Show("You must select a inventory mode");
                CkInventoryLoop.Checked = true;
            }
        }

        /// <summary>
        /// Re-checking anti-collision goes through CkInventoryQ_CheckedChanged, so Q is reset to
        /// "3" as a side effect.
        /// </summary>
        private void CkInventoryQ_Click(object sender, System.EventArgs e)
        {
            if (CkInventoryQ.Checked == false)
            {
                MessageBox.Show("You must select a inventory mode");
                CkInventoryQ.Checked = true;
            }
        }

        //Update the EPC number correlation.
        private void BtWriteEPC_Click(object sender, System.EventArgs e)
        {
            // The UII buffers are 64 bytes here rather than 255; the one-byte arrays are
            // out-parameters the write calls fill.
            byte[] btPwdBuffer = new byte[4];
            byte[] btEPCData = new byte[255];
            byte[] btUiiBuffer = new byte[64];
            byte[] btEPCLen = new byte[1];
            byte[] btErrorCode = new byte[1];
            byte[] btData = new byte[1];
            byte[] btWordSum = new byte[1];
            byte[] btFlag = new byte[1];
            byte[] btUiiOut = new byte[64];

            //A inventory or ACCESS operation is working.
            if (DemoPublic.Enabel_flg == false)
            {
                // The connection and busy checks run after the buffers are allocated but before
                // any input is read.
                MessageBox.Show("You need to make the connection");
                return;
            }
            if (DemoPublic.EPCThread != null)
            {
                if (DemoPublic.EPCThread.IsAlive == true)
                {
                    return;
                }
            }

            //Check the relevant parameter settings
            if (!DemoPublic.NoUiiFlag)
            {
                // The UII is validated only when a tag is named; with "Without UII" it stays empty
                // and unused.
                if (this.TbTag.Text.Length == 0)
                {
                    MessageBox.Show("UII can not be empty");
                    return;
                }
                else
                {
                    if (!DemoPublic.CheckDigit(TbTag.Text))
                    {
                        MessageBox.Show("UII must be hexadecimal data");
                        return;
                    }
                    if (TbTag.Text.Length % 2 != 0)
                    {
                        MessageBox.Show("Length of uii must be a multiple of 2");
                        return;
                    }
                }
            }
            // The EPC length is a word count in decimal, matched against the data below.
            if (this.TbEPCLen.Text == "")
            {
                MessageBox.Show("Length can not be empty");
                return;
            }
            else
            {
                for (int i = 0; i < TbEPCLen.Text.Length; i++)
                {
                    if (!char.IsNumber(this.TbEPCLen.Text, i))
                    {
                        MessageBox.Show("Length must be a decimal number");
                        return;
                    }

                }
            }
            if (this.TbEPCData.Text.Length == 0)
            {
                MessageBox.Show("Data to be write can not be empty");
                return;
            }
            else
            {
                // The data must be whole 4-digit words and exactly len*4 digits long: a length of
                // 6 needs 24 hex digits, so 6 with 20 digits fails on the second check.
                if (TbEPCData.Text.Length % 4 != 0)
                {
                    MessageBox.Show("Length of data to be write must be a multiple of 4");
                    return;
                }
                // A length over 65535 makes Convert.ToUInt16 throw here, before the mismatch
                // message.
                if (Convert.ToUInt16(TbEPCLen.Text, 10) * 4 != TbEPCData.Text.Length)
                {
                    MessageBox.Show("Length of data to be write does not match len parameter, please re-fill");
                    return;
                }
                else
                {
                    if (!DemoPublic.CheckDigit(TbEPCData.Text))
                    {
                        MessageBox.Show("Data to be write must be hexadecimal data");
                        return;
                    }
                }
            }

            // Unlike the other handlers, Write EPC does not write DemoPublic.sPwd when Security is
            // off, and the password buffer stays as allocated.
            if (DemoPublic.AccessFlg)
            {
                if (TbAccessPwd.Text.Length != 8)
                {
                    MessageBox.Show("AccessPwd must be a 4-byte hexadecimal data");
                    return;
                }
                else
                {
                    if (!DemoPublic.CheckDigit(TbAccessPwd.Text))
                    {
                        MessageBox.Show("AccessPwd must be a 4-byte hexadecimal data");
                        return;
                    }
                }
                DemoPublic.sPwd = TbAccessPwd.Text;
                PublicFunction.CStringToChar(DemoPublic.sPwd, btPwdBuffer);
            }

            // DemoPublic.sTag is updated only when a UII is named, so the success row of the UII
            // path shows this tag.
            if (!DemoPublic.NoUiiFlag)
            {
                DemoPublic.sTag = TbTag.Text;
                PublicFunction.CStringToChar(DemoPublic.sTag, btUiiBuffer);
            }

            // Convert.ToByte limits the word count to 0 to 255 and throws above that.
            btEPCLen[0] = Convert.ToByte(this.TbEPCLen.Text);

            // The hex data is turned into bytes in the 255-byte EPC buffer, two digits per byte.
            PublicFunction.CStringToChar(TbEPCData.Text, btEPCData);
            if (DemoPublic.NoUiiFlag)
            {
                // WriteEPCSingle reports back through btData, btUiiBuffer and btEPCData, and the
                // success row is built from those buffers.
                if (PublicFunction.WriteEPCSingle(btPwdBuffer, btEPCLen[0], btUiiBuffer, btData, btWordSum, btEPCData, btErrorCode, btFlag))
                {
                    string strUii;
                    string strData;
                    // btData[0] gives the number of UII bytes the call put in btUiiBuffer, so only
                    // that many are shown.
                    strUii = PublicFunction.CharToCString(btUiiBuffer, btData[0]);
                    // Words times 2 gives the byte count shown: 6 words show 12 bytes, that is 24
                    // hex digits.
                    strData = PublicFunction.CharToCString(btEPCData, (byte)(btEPCLen[0] * 2));

                    // Bank and address are shown as the fixed strings "0x01" and "0x10" rather
                    // than values taken from the controls.
                    DemoPublic.ShowLv(0, "Write", strUii, "1", "0x01", "0x10", Convert.ToString(btEPCLen[0] * 2), strData, "");
                }
                else
                {
                    DemoPublic.ShowInfo(DemoPublic.PublicDM, "Write EPC Failure Without UII");
                }
            }
            else
            {
                // With a UII the tag named in btUiiBuffer is targeted; btUiiOut receives output
                // from the call but is not shown.
                if (PublicFunction.WriteEPC(btPwdBuffer, btEPCLen[0], btUiiBuffer, btWordSum, btEPCData, btErrorCode, btFlag, btUiiOut))
                {
                    string strData;
                    strData = PublicFunction.CharToCString(btEPCData, (byte)(btEPCLen[0] * 2));
                    // The row shows the UII the user entered, not btUiiOut, along with the data
                    // read back from btEPCData.
                    DemoPublic.ShowLv(0, "Write", DemoPublic.sTag, "1", "0x01", "0x10", Convert.ToString(btEPCLen[0] * 2), strData, "");
                }
                else
                {
                    DemoPublic.ShowInfo(DemoPublic.PublicDM, "Write EPC Failure With UII");
                }
            }
        }
    }
}
