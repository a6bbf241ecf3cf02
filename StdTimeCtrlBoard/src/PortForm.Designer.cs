namespace StdTimeCtrlBoard
{
    partial class PortForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.btnOK = new System.Windows.Forms.Button();
            this.gbParity = new System.Windows.Forms.GroupBox();
            this.rbOdd = new System.Windows.Forms.RadioButton();
            this.rbSpace = new System.Windows.Forms.RadioButton();
            this.rbMark = new System.Windows.Forms.RadioButton();
            this.rbEven = new System.Windows.Forms.RadioButton();
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.gbBaudRate = new System.Windows.Forms.GroupBox();
            this.rb300 = new System.Windows.Forms.RadioButton();
            this.rb115200 = new System.Windows.Forms.RadioButton();
            this.rb57600 = new System.Windows.Forms.RadioButton();
            this.rb38400 = new System.Windows.Forms.RadioButton();
            this.rb19200 = new System.Windows.Forms.RadioButton();
            this.rb9600 = new System.Windows.Forms.RadioButton();
            this.rb4800 = new System.Windows.Forms.RadioButton();
            this.rb1200 = new System.Windows.Forms.RadioButton();
            this.rb2400 = new System.Windows.Forms.RadioButton();
            this.rb110 = new System.Windows.Forms.RadioButton();
            this.gbDataLength = new System.Windows.Forms.GroupBox();
            this.rb8 = new System.Windows.Forms.RadioButton();
            this.rb7 = new System.Windows.Forms.RadioButton();
            this.rb6 = new System.Windows.Forms.RadioButton();
            this.rb5 = new System.Windows.Forms.RadioButton();
            this.gbStopBits = new System.Windows.Forms.GroupBox();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb1_5 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.cbPortName = new System.Windows.Forms.ComboBox();
            this.lblPortName = new System.Windows.Forms.Label();
            this.chkSetModule = new System.Windows.Forms.CheckBox();
            this.chkAST = new System.Windows.Forms.CheckBox();
            this.chkAOC = new System.Windows.Forms.CheckBox();
            this.chkCLO = new System.Windows.Forms.CheckBox();
            this.chkDIS = new System.Windows.Forms.CheckBox();
            this.chkMTP = new System.Windows.Forms.CheckBox();
            this.ckbntc = new System.Windows.Forms.CheckBox();
            this.checkft = new System.Windows.Forms.CheckBox();
            this.gbParity.SuspendLayout();
            this.gbBaudRate.SuspendLayout();
            this.gbDataLength.SuspendLayout();
            this.gbStopBits.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(397, 292);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 29);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Close";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gbParity
            // 
            this.gbParity.Controls.Add(this.rbOdd);
            this.gbParity.Controls.Add(this.rbSpace);
            this.gbParity.Controls.Add(this.rbMark);
            this.gbParity.Controls.Add(this.rbEven);
            this.gbParity.Controls.Add(this.rbNone);
            this.gbParity.Location = new System.Drawing.Point(14, 56);
            this.gbParity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbParity.Name = "gbParity";
            this.gbParity.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbParity.Size = new System.Drawing.Size(141, 185);
            this.gbParity.TabIndex = 2;
            this.gbParity.TabStop = false;
            this.gbParity.Text = "Parity";
            // 
            // rbOdd
            // 
            this.rbOdd.AutoSize = true;
            this.rbOdd.Enabled = false;
            this.rbOdd.Location = new System.Drawing.Point(8, 51);
            this.rbOdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbOdd.Name = "rbOdd";
            this.rbOdd.Size = new System.Drawing.Size(48, 19);
            this.rbOdd.TabIndex = 4;
            this.rbOdd.Text = "Odd";
            this.rbOdd.UseVisualStyleBackColor = true;
            // 
            // rbSpace
            // 
            this.rbSpace.AutoSize = true;
            this.rbSpace.Enabled = false;
            this.rbSpace.Location = new System.Drawing.Point(8, 145);
            this.rbSpace.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbSpace.Name = "rbSpace";
            this.rbSpace.Size = new System.Drawing.Size(60, 19);
            this.rbSpace.TabIndex = 3;
            this.rbSpace.Text = "Space";
            this.rbSpace.UseVisualStyleBackColor = true;
            // 
            // rbMark
            // 
            this.rbMark.AutoSize = true;
            this.rbMark.Enabled = false;
            this.rbMark.Location = new System.Drawing.Point(8, 114);
            this.rbMark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbMark.Name = "rbMark";
            this.rbMark.Size = new System.Drawing.Size(51, 19);
            this.rbMark.TabIndex = 2;
            this.rbMark.Text = "Mark";
            this.rbMark.UseVisualStyleBackColor = true;
            // 
            // rbEven
            // 
            this.rbEven.AutoSize = true;
            this.rbEven.Enabled = false;
            this.rbEven.Location = new System.Drawing.Point(8, 82);
            this.rbEven.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbEven.Name = "rbEven";
            this.rbEven.Size = new System.Drawing.Size(52, 19);
            this.rbEven.TabIndex = 1;
            this.rbEven.Text = "Even";
            this.rbEven.UseVisualStyleBackColor = true;
            // 
            // rbNone
            // 
            this.rbNone.AutoSize = true;
            this.rbNone.Checked = true;
            this.rbNone.Location = new System.Drawing.Point(8, 20);
            this.rbNone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbNone.Name = "rbNone";
            this.rbNone.Size = new System.Drawing.Size(55, 19);
            this.rbNone.TabIndex = 0;
            this.rbNone.TabStop = true;
            this.rbNone.Text = "None";
            this.rbNone.UseVisualStyleBackColor = true;
            // 
            // gbBaudRate
            // 
            this.gbBaudRate.Controls.Add(this.rb300);
            this.gbBaudRate.Controls.Add(this.rb115200);
            this.gbBaudRate.Controls.Add(this.rb57600);
            this.gbBaudRate.Controls.Add(this.rb38400);
            this.gbBaudRate.Controls.Add(this.rb19200);
            this.gbBaudRate.Controls.Add(this.rb9600);
            this.gbBaudRate.Controls.Add(this.rb4800);
            this.gbBaudRate.Controls.Add(this.rb1200);
            this.gbBaudRate.Controls.Add(this.rb2400);
            this.gbBaudRate.Controls.Add(this.rb110);
            this.gbBaudRate.Location = new System.Drawing.Point(181, 5);
            this.gbBaudRate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbBaudRate.Name = "gbBaudRate";
            this.gbBaudRate.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbBaudRate.Size = new System.Drawing.Size(141, 236);
            this.gbBaudRate.TabIndex = 2;
            this.gbBaudRate.TabStop = false;
            this.gbBaudRate.Text = "BaudRate";
            // 
            // rb300
            // 
            this.rb300.AutoSize = true;
            this.rb300.Enabled = false;
            this.rb300.Location = new System.Drawing.Point(15, 39);
            this.rb300.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb300.Name = "rb300";
            this.rb300.Size = new System.Drawing.Size(46, 19);
            this.rb300.TabIndex = 14;
            this.rb300.Text = "300";
            this.rb300.UseVisualStyleBackColor = true;
            // 
            // rb115200
            // 
            this.rb115200.AutoSize = true;
            this.rb115200.Enabled = false;
            this.rb115200.Location = new System.Drawing.Point(15, 209);
            this.rb115200.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb115200.Name = "rb115200";
            this.rb115200.Size = new System.Drawing.Size(66, 19);
            this.rb115200.TabIndex = 13;
            this.rb115200.Text = "115200";
            this.rb115200.UseVisualStyleBackColor = true;
            // 
            // rb57600
            // 
            this.rb57600.AutoSize = true;
            this.rb57600.Enabled = false;
            this.rb57600.Location = new System.Drawing.Point(15, 188);
            this.rb57600.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb57600.Name = "rb57600";
            this.rb57600.Size = new System.Drawing.Size(60, 19);
            this.rb57600.TabIndex = 12;
            this.rb57600.Text = "57600";
            this.rb57600.UseVisualStyleBackColor = true;
            // 
            // rb38400
            // 
            this.rb38400.AutoSize = true;
            this.rb38400.Enabled = false;
            this.rb38400.Location = new System.Drawing.Point(15, 166);
            this.rb38400.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb38400.Name = "rb38400";
            this.rb38400.Size = new System.Drawing.Size(60, 19);
            this.rb38400.TabIndex = 11;
            this.rb38400.Text = "38400";
            this.rb38400.UseVisualStyleBackColor = true;
            // 
            // rb19200
            // 
            this.rb19200.AutoSize = true;
            this.rb19200.Checked = true;
            this.rb19200.Location = new System.Drawing.Point(15, 145);
            this.rb19200.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb19200.Name = "rb19200";
            this.rb19200.Size = new System.Drawing.Size(60, 19);
            this.rb19200.TabIndex = 10;
            this.rb19200.TabStop = true;
            this.rb19200.Text = "19200";
            this.rb19200.UseVisualStyleBackColor = true;
            // 
            // rb9600
            // 
            this.rb9600.AutoSize = true;
            this.rb9600.Location = new System.Drawing.Point(15, 124);
            this.rb9600.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb9600.Name = "rb9600";
            this.rb9600.Size = new System.Drawing.Size(53, 19);
            this.rb9600.TabIndex = 9;
            this.rb9600.Text = "9600";
            this.rb9600.UseVisualStyleBackColor = true;
            // 
            // rb4800
            // 
            this.rb4800.AutoSize = true;
            this.rb4800.Location = new System.Drawing.Point(15, 102);
            this.rb4800.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb4800.Name = "rb4800";
            this.rb4800.Size = new System.Drawing.Size(53, 19);
            this.rb4800.TabIndex = 8;
            this.rb4800.Text = "4800";
            this.rb4800.UseVisualStyleBackColor = true;
            // 
            // rb1200
            // 
            this.rb1200.AutoSize = true;
            this.rb1200.Location = new System.Drawing.Point(15, 60);
            this.rb1200.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb1200.Name = "rb1200";
            this.rb1200.Size = new System.Drawing.Size(53, 19);
            this.rb1200.TabIndex = 7;
            this.rb1200.Text = "1200";
            this.rb1200.UseVisualStyleBackColor = true;
            // 
            // rb2400
            // 
            this.rb2400.AutoSize = true;
            this.rb2400.Location = new System.Drawing.Point(15, 81);
            this.rb2400.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb2400.Name = "rb2400";
            this.rb2400.Size = new System.Drawing.Size(53, 19);
            this.rb2400.TabIndex = 6;
            this.rb2400.Text = "2400";
            this.rb2400.UseVisualStyleBackColor = true;
            // 
            // rb110
            // 
            this.rb110.AutoSize = true;
            this.rb110.Enabled = false;
            this.rb110.Location = new System.Drawing.Point(15, 18);
            this.rb110.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb110.Name = "rb110";
            this.rb110.Size = new System.Drawing.Size(45, 19);
            this.rb110.TabIndex = 5;
            this.rb110.Text = "110";
            this.rb110.UseVisualStyleBackColor = true;
            // 
            // gbDataLength
            // 
            this.gbDataLength.Controls.Add(this.rb8);
            this.gbDataLength.Controls.Add(this.rb7);
            this.gbDataLength.Controls.Add(this.rb6);
            this.gbDataLength.Controls.Add(this.rb5);
            this.gbDataLength.Location = new System.Drawing.Point(343, 5);
            this.gbDataLength.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbDataLength.Name = "gbDataLength";
            this.gbDataLength.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbDataLength.Size = new System.Drawing.Size(141, 110);
            this.gbDataLength.TabIndex = 2;
            this.gbDataLength.TabStop = false;
            this.gbDataLength.Text = "Data Length";
            // 
            // rb8
            // 
            this.rb8.AutoSize = true;
            this.rb8.Checked = true;
            this.rb8.Location = new System.Drawing.Point(16, 81);
            this.rb8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb8.Name = "rb8";
            this.rb8.Size = new System.Drawing.Size(32, 19);
            this.rb8.TabIndex = 6;
            this.rb8.TabStop = true;
            this.rb8.Text = "8";
            this.rb8.UseVisualStyleBackColor = true;
            // 
            // rb7
            // 
            this.rb7.AutoSize = true;
            this.rb7.Enabled = false;
            this.rb7.Location = new System.Drawing.Point(16, 60);
            this.rb7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb7.Name = "rb7";
            this.rb7.Size = new System.Drawing.Size(32, 19);
            this.rb7.TabIndex = 2;
            this.rb7.Text = "7";
            this.rb7.UseVisualStyleBackColor = true;
            // 
            // rb6
            // 
            this.rb6.AutoSize = true;
            this.rb6.Enabled = false;
            this.rb6.Location = new System.Drawing.Point(16, 39);
            this.rb6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb6.Name = "rb6";
            this.rb6.Size = new System.Drawing.Size(32, 19);
            this.rb6.TabIndex = 1;
            this.rb6.Text = "6";
            this.rb6.UseVisualStyleBackColor = true;
            // 
            // rb5
            // 
            this.rb5.AutoSize = true;
            this.rb5.Enabled = false;
            this.rb5.Location = new System.Drawing.Point(16, 18);
            this.rb5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb5.Name = "rb5";
            this.rb5.Size = new System.Drawing.Size(32, 19);
            this.rb5.TabIndex = 0;
            this.rb5.Text = "5";
            this.rb5.UseVisualStyleBackColor = true;
            // 
            // gbStopBits
            // 
            this.gbStopBits.Controls.Add(this.rb2);
            this.gbStopBits.Controls.Add(this.rb1_5);
            this.gbStopBits.Controls.Add(this.rb1);
            this.gbStopBits.Location = new System.Drawing.Point(343, 129);
            this.gbStopBits.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbStopBits.Name = "gbStopBits";
            this.gbStopBits.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbStopBits.Size = new System.Drawing.Size(141, 112);
            this.gbStopBits.TabIndex = 3;
            this.gbStopBits.TabStop = false;
            this.gbStopBits.Text = "Stop bits";
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Enabled = false;
            this.rb2.Location = new System.Drawing.Point(16, 72);
            this.rb2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(32, 19);
            this.rb2.TabIndex = 5;
            this.rb2.Text = "2";
            this.rb2.UseVisualStyleBackColor = true;
            // 
            // rb1_5
            // 
            this.rb1_5.AutoSize = true;
            this.rb1_5.Enabled = false;
            this.rb1_5.Location = new System.Drawing.Point(16, 49);
            this.rb1_5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb1_5.Name = "rb1_5";
            this.rb1_5.Size = new System.Drawing.Size(42, 19);
            this.rb1_5.TabIndex = 4;
            this.rb1_5.Text = "1.5";
            this.rb1_5.UseVisualStyleBackColor = true;
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Checked = true;
            this.rb1.Location = new System.Drawing.Point(16, 25);
            this.rb1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(32, 19);
            this.rb1.TabIndex = 3;
            this.rb1.TabStop = true;
            this.rb1.Text = "1";
            this.rb1.UseVisualStyleBackColor = true;
            // 
            // cbPortName
            // 
            this.cbPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPortName.FormattingEnabled = true;
            this.cbPortName.Location = new System.Drawing.Point(14, 24);
            this.cbPortName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbPortName.Name = "cbPortName";
            this.cbPortName.Size = new System.Drawing.Size(140, 23);
            this.cbPortName.TabIndex = 4;
            this.cbPortName.SelectionChangeCommitted += new System.EventHandler(this.cbPortName_SelectionChangeCommitted);
            // 
            // lblPortName
            // 
            this.lblPortName.AutoSize = true;
            this.lblPortName.Location = new System.Drawing.Point(14, 5);
            this.lblPortName.Name = "lblPortName";
            this.lblPortName.Size = new System.Drawing.Size(66, 15);
            this.lblPortName.TabIndex = 0;
            this.lblPortName.Text = "Port Name";
            // 
            // chkSetModule
            // 
            this.chkSetModule.AutoSize = true;
            this.chkSetModule.Checked = true;
            this.chkSetModule.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSetModule.Location = new System.Drawing.Point(320, 298);
            this.chkSetModule.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSetModule.Name = "chkSetModule";
            this.chkSetModule.Size = new System.Drawing.Size(54, 19);
            this.chkSetModule.TabIndex = 7;
            this.chkSetModule.Text = "SMW";
            this.chkSetModule.UseVisualStyleBackColor = true;
            this.chkSetModule.Visible = false;
            this.chkSetModule.CheckedChanged += new System.EventHandler(this.chkAOC_CheckedChanged);
            // 
            // chkAST
            // 
            this.chkAST.AutoSize = true;
            this.chkAST.Checked = true;
            this.chkAST.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAST.Location = new System.Drawing.Point(85, 265);
            this.chkAST.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkAST.Name = "chkAST";
            this.chkAST.Size = new System.Drawing.Size(48, 19);
            this.chkAST.TabIndex = 6;
            this.chkAST.Text = "AST";
            this.chkAST.UseVisualStyleBackColor = true;
            this.chkAST.CheckedChanged += new System.EventHandler(this.chkAOC_CheckedChanged);
            // 
            // chkAOC
            // 
            this.chkAOC.AutoSize = true;
            this.chkAOC.Checked = true;
            this.chkAOC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAOC.Location = new System.Drawing.Point(15, 265);
            this.chkAOC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkAOC.Name = "chkAOC";
            this.chkAOC.Size = new System.Drawing.Size(51, 19);
            this.chkAOC.TabIndex = 5;
            this.chkAOC.Tag = "5";
            this.chkAOC.Text = "AOC";
            this.chkAOC.UseVisualStyleBackColor = true;
            this.chkAOC.CheckedChanged += new System.EventHandler(this.chkAOC_CheckedChanged);
            // 
            // chkCLO
            // 
            this.chkCLO.AutoSize = true;
            this.chkCLO.Checked = true;
            this.chkCLO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCLO.Location = new System.Drawing.Point(247, 265);
            this.chkCLO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCLO.Name = "chkCLO";
            this.chkCLO.Size = new System.Drawing.Size(51, 19);
            this.chkCLO.TabIndex = 10;
            this.chkCLO.Text = "CLO";
            this.chkCLO.UseVisualStyleBackColor = true;
            this.chkCLO.CheckedChanged += new System.EventHandler(this.chkAOC_CheckedChanged);
            // 
            // chkDIS
            // 
            this.chkDIS.AutoSize = true;
            this.chkDIS.Checked = true;
            this.chkDIS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDIS.Location = new System.Drawing.Point(170, 265);
            this.chkDIS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkDIS.Name = "chkDIS";
            this.chkDIS.Size = new System.Drawing.Size(46, 19);
            this.chkDIS.TabIndex = 9;
            this.chkDIS.Text = "DIS";
            this.chkDIS.UseVisualStyleBackColor = true;
            this.chkDIS.CheckedChanged += new System.EventHandler(this.chkAOC_CheckedChanged);
            // 
            // chkMTP
            // 
            this.chkMTP.AutoSize = true;
            this.chkMTP.Checked = true;
            this.chkMTP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMTP.Location = new System.Drawing.Point(257, 298);
            this.chkMTP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkMTP.Name = "chkMTP";
            this.chkMTP.Size = new System.Drawing.Size(50, 19);
            this.chkMTP.TabIndex = 8;
            this.chkMTP.Tag = "10";
            this.chkMTP.Text = "MTP";
            this.chkMTP.UseVisualStyleBackColor = true;
            this.chkMTP.Visible = false;
            this.chkMTP.CheckedChanged += new System.EventHandler(this.chkAOC_CheckedChanged);
            // 
            // ckbntc
            // 
            this.ckbntc.AutoSize = true;
            this.ckbntc.Checked = true;
            this.ckbntc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbntc.Location = new System.Drawing.Point(412, 265);
            this.ckbntc.Name = "ckbntc";
            this.ckbntc.Size = new System.Drawing.Size(51, 19);
            this.ckbntc.TabIndex = 11;
            this.ckbntc.Text = "NTC";
            this.ckbntc.UseVisualStyleBackColor = true;
            this.ckbntc.CheckedChanged += new System.EventHandler(this.chkAOC_CheckedChanged);
            // 
            // checkft
            // 
            this.checkft.AutoSize = true;
            this.checkft.Checked = true;
            this.checkft.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkft.Location = new System.Drawing.Point(334, 265);
            this.checkft.Name = "checkft";
            this.checkft.Size = new System.Drawing.Size(40, 19);
            this.checkft.TabIndex = 12;
            this.checkft.Text = "FT";
            this.checkft.UseVisualStyleBackColor = true;
            this.checkft.CheckedChanged += new System.EventHandler(this.chkAOC_CheckedChanged);
            // 
            // PortForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(499, 329);
            this.Controls.Add(this.checkft);
            this.Controls.Add(this.ckbntc);
            this.Controls.Add(this.chkCLO);
            this.Controls.Add(this.chkDIS);
            this.Controls.Add(this.chkMTP);
            this.Controls.Add(this.chkSetModule);
            this.Controls.Add(this.chkAST);
            this.Controls.Add(this.chkAOC);
            this.Controls.Add(this.lblPortName);
            this.Controls.Add(this.cbPortName);
            this.Controls.Add(this.gbStopBits);
            this.Controls.Add(this.gbDataLength);
            this.Controls.Add(this.gbBaudRate);
            this.Controls.Add(this.gbParity);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PortForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PortForm";
            this.gbParity.ResumeLayout(false);
            this.gbParity.PerformLayout();
            this.gbBaudRate.ResumeLayout(false);
            this.gbBaudRate.PerformLayout();
            this.gbDataLength.ResumeLayout(false);
            this.gbDataLength.PerformLayout();
            this.gbStopBits.ResumeLayout(false);
            this.gbStopBits.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox gbParity;
        private System.Windows.Forms.GroupBox gbBaudRate;
        private System.Windows.Forms.GroupBox gbDataLength;
        private System.Windows.Forms.GroupBox gbStopBits;
        private System.Windows.Forms.ComboBox cbPortName;
        private System.Windows.Forms.Label lblPortName;
        #region radio buttons
        private System.Windows.Forms.RadioButton rbOdd;
        private System.Windows.Forms.RadioButton rbSpace;
        private System.Windows.Forms.RadioButton rbMark;
        private System.Windows.Forms.RadioButton rbEven;
        private System.Windows.Forms.RadioButton rbNone;
        private System.Windows.Forms.RadioButton rb300;
        private System.Windows.Forms.RadioButton rb115200;
        private System.Windows.Forms.RadioButton rb57600;
        private System.Windows.Forms.RadioButton rb38400;
        private System.Windows.Forms.RadioButton rb19200;
        private System.Windows.Forms.RadioButton rb9600;
        private System.Windows.Forms.RadioButton rb4800;
        private System.Windows.Forms.RadioButton rb1200;
        private System.Windows.Forms.RadioButton rb2400;
        private System.Windows.Forms.RadioButton rb110;
        private System.Windows.Forms.RadioButton rb8;
        private System.Windows.Forms.RadioButton rb7;
        private System.Windows.Forms.RadioButton rb6;
        private System.Windows.Forms.RadioButton rb5;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.RadioButton rb1_5;
        private System.Windows.Forms.RadioButton rb1;
        #endregion
        #region Check box
        private System.Windows.Forms.CheckBox chkSetModule;
        private System.Windows.Forms.CheckBox chkAST;
        private System.Windows.Forms.CheckBox chkAOC;
        private System.Windows.Forms.CheckBox chkCLO;
        private System.Windows.Forms.CheckBox chkDIS;
        private System.Windows.Forms.CheckBox chkMTP;
        private System.Windows.Forms.CheckBox ckbntc;
        private System.Windows.Forms.CheckBox checkft;
        #endregion
    }
}
