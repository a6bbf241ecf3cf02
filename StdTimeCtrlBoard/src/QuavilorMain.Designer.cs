using System.Xml.Serialization;

using System.IO.Ports;
using System.Timers;

using System.Reflection;

using System.Drawing;
using System;
using System.Windows.Forms;
using StdTimeCtrlBoard.Graph;
namespace StdTimeCtrlBoard
{
    public partial class QuavilorMain : BaseForm
    {
        #region Vars

        // Form controls
        private Panel panelMain;
        private Panel panelBGHead;
        private GroupBox gbDriverType;
        private ToolStrip toolStrip;
        private ToolStripButton tsBtnConnection;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsBtnLoad;
        private ToolStripButton tsBtnSave;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsBtnRead;
        private ToolStripButton tsBtnProgram;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsBtnFirmwareUpgrade;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsBtnVersion;
        private TabPage tpConfigure;
        private Panel panelLeft;
        private RadioButton rbCP;
        private RadioButton rbCLKS;
        private RadioButton rbCLK;
        private RoundPanel roundPanel2;
        private Label lblChannelHead;
        private RadioButton rbChannel1;
        private RadioButton rbChannel2;
        private TabControl tabControl;
        private TabPage tpCLO;
        private PictureBox pbLogo;
        private Panel panel8;
        private Label lblVersion;
        private Button btnEnd;
        private Button btnStart;
        private Label lblMessage;
        private Label lblPortSet;
        private ToolStripButton tsBtnPortSet;
        private GroupBox gbAOC;
        private Panel panelAOCEnable;
        private TextBox txtAOC;
        private RoundPanel panelAOC;
        private Label lblAOCHead;
        private GroupBox gbMTP;
        private RoundPanel panelMTP;
        private Label lblMTPHead;
        private Panel panelMTPEnable;
        private TextBox txtMTPMax;
        private Label lblMTPMax;
        private ComboBox cbMTP;
        private RadioButton rbMTPDisable;
        private Label lblMTPWarm;
        private TextBox txtMTPWarm;
        private TextBox txtMTPMin;
        private Label lblMTPMin;
        private RadioButton rbMTPEnable;
        private GroupBox groupBox2;
        private CheckBox chkFT;
        private CheckBox chkPWML;
        private RoundPanel roundPanel1;
        private CheckBox chkAll;
        private CheckBox chkCLO;
        private CheckBox chkDIS;
        private CheckBox chkSetModule;
        private CheckBox chkAST;
        private CheckBox chkMTP;
        private CheckBox chkAOC;
        private Label lblAOCMaxUnit;
        private TextBox txtAOCMax;
        private Label lblAOCMaxCurrent;
        private Label lblAOC;
        private ComboBox cbAST;
        private ComboBox cbFT;
        private TextBox txtDTN;
        private Label lblDTN;
        private Label lblBurnVersion;
        private TextBox txtSerialNumber;
        private Label lblSerial;
        private Label lblHeadAOCAndMTP;
        private Label lblNoteAOCAndMTP;
        private Panel panelAOCHead;
        private GroupBox gbAST;
        private RoundPanel panelAST;
        private Label lblASTHead;
        private Panel panelASTEnable;
        private Label lblAST;
        private GroupBox gbFT;
        private RoundPanel panelFT;
        private Label lblFTHead;
        private Panel panelFTEnable;
        private Label lblFT;
        private GroupBox gbDIS;
        private RoundPanel panelDIS;
        private Label lblDISHead;
        private RadioButton rbDIS1_10v;
        private RadioButton rbDISNoDim;
        private RadioButton rbDISID;
        private RadioButton rbDISPWM;
        private Panel panelDISEnable;
        private RadioButton rbDISIDTB;
        private Label lblDv;
        private GroupBox gbCLO;
        private GroupBox gbSetModule;
        private RoundPanel panelSetModule;
        private Label lblSMWHead;
        private Panel panelSetModuleEnable;
        private TextBox txtSetModule;
        private Label lblSetModule;
        private RoundPanel paneCLO;
        private Label lblCLOHead;
        private Panel panelCLOEnable;
        private RadioButton rbCLODisable;
        private RadioButton rbCLOEnable;
        private TextBox txtCLOHour16;
        private TextBox txtCLOHour15;
        private TextBox txtCLOHour14;
        private TextBox txtCLOHour13;
        private TextBox txtCLOHour12;
        private TextBox txtCLOHour11;
        private TextBox txtCLOHour10;
        private TextBox txtCLOHour9;
        private TextBox txtCLOHour8;
        private TextBox txtCLOHour7;
        private TextBox txtCLOHour6;
        private TextBox txtCLOHour5;
        private TextBox txtCLOHour4;
        private TextBox txtCLOHour3;
        private TextBox txtCLOHour2;
        private TextBox txtCLOHour1;
        private TextBox txtCLOLev16;
        private TextBox txtCLOLev15;
        private TextBox txtCLOLev14;
        private TextBox txtCLOLev13;
        private TextBox txtCLOLev12;
        private TextBox txtCLOLev11;
        private TextBox txtCLOLev10;
        private TextBox txtCLOLev9;
        private TextBox txtCLOLev8;
        private TextBox txtCLOLev7;
        private TextBox txtCLOLev6;
        private TextBox txtCLOLev5;
        private TextBox txtCLOLev4;
        private TextBox txtCLOLev3;
        private TextBox txtCLOLev2;
        private TextBox txtCLOLev1;
        private Label lblCLOHourUnit;
        private Label lblCLOPercentUnit;
        private Panel panel1;
        private CheckBox chkPWM;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private OpenFileDialog openFirmwareFileDialog;
        private ToolStripButton tsBtnDriverType;
        private StdTimeCtrlBoard.Graph.CLOLine pbCLO;
        private Graph.ConstantPower cpAOC;
        private Label lblMTPWarmUnit2;
        private TextBox txtMTPWarmMin;
        private Label lblMTPWarmMin;
        private Label lblAOCUnit;
        private Label lblMTPWarmUnit;
        private Label lblSetModuleUnit;
        private Label lblMTPMinUnit;
        private Label lblASTUnit;
        private Label lblAOCPowerUnit;
        private TextBox txtAOCPower;
        private Label lblAOCPower;
        private Label lblMTPMaxUnit;
        private Label lblMTPMaxUnit2;
        private Label label2;
        private Panel panelDISGraph;
        private GroupBox groupBox1;
        private ToolStripSeparator toolStripSeparator5;
        #endregion
        #region Initialization
        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();

            this.panelMain = new System.Windows.Forms.Panel();
            this.gbDriverType = new System.Windows.Forms.GroupBox();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.rbCP = new System.Windows.Forms.RadioButton();
            this.rbCLKS = new System.Windows.Forms.RadioButton();
            this.rbCLK = new System.Windows.Forms.RadioButton();
            this.roundPanel2 = new StdTimeCtrlBoard.RoundPanel(this.components);
            this.lblChannelHead = new System.Windows.Forms.Label();
            this.rbChannel1 = new System.Windows.Forms.RadioButton();
            this.rbChannel2 = new System.Windows.Forms.RadioButton();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpConfigure = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbFT = new System.Windows.Forms.GroupBox();
            this.panelFT = new StdTimeCtrlBoard.RoundPanel(this.components);
            this.lblFTHead = new System.Windows.Forms.Label();
            this.panelFTEnable = new System.Windows.Forms.Panel();
            this.cbFT = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblFT = new System.Windows.Forms.Label();
            this.gbAST = new System.Windows.Forms.GroupBox();
            this.panelAST = new StdTimeCtrlBoard.RoundPanel(this.components);
            this.lblASTHead = new System.Windows.Forms.Label();
            this.panelASTEnable = new System.Windows.Forms.Panel();
            this.cbAST = new System.Windows.Forms.ComboBox();
            this.lblASTUnit = new System.Windows.Forms.Label();
            this.lblAST = new System.Windows.Forms.Label();
            this.gbDIS = new System.Windows.Forms.GroupBox();
            this.panelDIS = new StdTimeCtrlBoard.RoundPanel(this.components);
            this.lblDISHead = new System.Windows.Forms.Label();
            this.panelDISEnable = new System.Windows.Forms.Panel();
            this.panelDISGraph = new System.Windows.Forms.Panel();
            this.rbDISPWM = new System.Windows.Forms.RadioButton();
            this.rbDISID = new System.Windows.Forms.RadioButton();
            this.rbDISIDTB = new System.Windows.Forms.RadioButton();
            this.rbDISNoDim = new System.Windows.Forms.RadioButton();
            this.rbDIS1_10v = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cpAOC = new StdTimeCtrlBoard.Graph.ConstantPower();
            this.panelAOCEnable = new System.Windows.Forms.Panel();
            this.lblAOCPowerUnit = new System.Windows.Forms.Label();
            this.txtAOCPower = new System.Windows.Forms.TextBox();
            this.lblAOCPower = new System.Windows.Forms.Label();
            this.lblAOCMaxUnit = new System.Windows.Forms.Label();
            this.txtAOCMax = new System.Windows.Forms.TextBox();
            this.lblAOCMaxCurrent = new System.Windows.Forms.Label();
            this.lblAOC = new System.Windows.Forms.Label();
            this.txtAOC = new System.Windows.Forms.TextBox();
            this.lblAOCUnit = new System.Windows.Forms.Label();
            this.panelAOC = new StdTimeCtrlBoard.RoundPanel(this.components);
            this.lblAOCHead = new System.Windows.Forms.Label();
            this.gbMTP = new System.Windows.Forms.GroupBox();
            this.panelMTP = new StdTimeCtrlBoard.RoundPanel(this.components);
            this.lblMTPHead = new System.Windows.Forms.Label();
            this.panelMTPEnable = new System.Windows.Forms.Panel();
            this.txtMTPMax = new System.Windows.Forms.TextBox();
            this.lblMTPMax = new System.Windows.Forms.Label();
            this.cbMTP = new System.Windows.Forms.ComboBox();
            this.rbMTPDisable = new System.Windows.Forms.RadioButton();
            this.lblMTPWarm = new System.Windows.Forms.Label();
            this.txtMTPWarm = new System.Windows.Forms.TextBox();
            this.txtMTPMin = new System.Windows.Forms.TextBox();
            this.lblMTPMin = new System.Windows.Forms.Label();
            this.rbMTPEnable = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkFT = new System.Windows.Forms.CheckBox();
            this.chkPWML = new System.Windows.Forms.CheckBox();
            this.roundPanel1 = new StdTimeCtrlBoard.RoundPanel(this.components);
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.chkCLO = new System.Windows.Forms.CheckBox();
            this.chkDIS = new System.Windows.Forms.CheckBox();
            this.chkSetModule = new System.Windows.Forms.CheckBox();
            this.chkAST = new System.Windows.Forms.CheckBox();
            this.chkMTP = new System.Windows.Forms.CheckBox();
            this.chkAOC = new System.Windows.Forms.CheckBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblDv = new System.Windows.Forms.Label();
            this.txtDTN = new System.Windows.Forms.TextBox();
            this.lblDTN = new System.Windows.Forms.Label();
            this.lblBurnVersion = new System.Windows.Forms.Label();
            this.txtSerialNumber = new System.Windows.Forms.TextBox();
            this.lblSerial = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnEnd = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblPortSet = new System.Windows.Forms.Label();
            this.tpCLO = new System.Windows.Forms.TabPage();
            this.gbSetModule = new System.Windows.Forms.GroupBox();
            this.panelSetModule = new StdTimeCtrlBoard.RoundPanel(this.components);
            this.lblSMWHead = new System.Windows.Forms.Label();
            this.panelSetModuleEnable = new System.Windows.Forms.Panel();
            this.lblSetModuleUnit = new System.Windows.Forms.Label();
            this.txtSetModule = new System.Windows.Forms.TextBox();
            this.lblSetModule = new System.Windows.Forms.Label();
            this.pbCLO = new StdTimeCtrlBoard.Graph.CLOLine(this.components);
            this.gbCLO = new System.Windows.Forms.GroupBox();
            this.paneCLO = new StdTimeCtrlBoard.RoundPanel(this.components);
            this.lblCLOHead = new System.Windows.Forms.Label();
            this.panelCLOEnable = new System.Windows.Forms.Panel();
            this.lblCLOHourUnit = new System.Windows.Forms.Label();
            this.lblCLOPercentUnit = new System.Windows.Forms.Label();
            this.txtCLOHour16 = new System.Windows.Forms.TextBox();
            this.txtCLOLev16 = new System.Windows.Forms.TextBox();
            this.rbCLODisable = new System.Windows.Forms.RadioButton();
            this.txtCLOHour15 = new System.Windows.Forms.TextBox();
            this.rbCLOEnable = new System.Windows.Forms.RadioButton();
            this.txtCLOLev15 = new System.Windows.Forms.TextBox();
            this.txtCLOLev4 = new System.Windows.Forms.TextBox();
            this.txtCLOHour14 = new System.Windows.Forms.TextBox();
            this.txtCLOHour6 = new System.Windows.Forms.TextBox();
            this.txtCLOLev14 = new System.Windows.Forms.TextBox();
            this.txtCLOLev8 = new System.Windows.Forms.TextBox();
            this.txtCLOHour13 = new System.Windows.Forms.TextBox();
            this.txtCLOHour8 = new System.Windows.Forms.TextBox();
            this.txtCLOLev13 = new System.Windows.Forms.TextBox();
            this.txtCLOLev1 = new System.Windows.Forms.TextBox();
            this.txtCLOHour12 = new System.Windows.Forms.TextBox();
            this.txtCLOHour7 = new System.Windows.Forms.TextBox();
            this.txtCLOLev12 = new System.Windows.Forms.TextBox();
            this.txtCLOLev9 = new System.Windows.Forms.TextBox();
            this.txtCLOHour11 = new System.Windows.Forms.TextBox();
            this.txtCLOHour1 = new System.Windows.Forms.TextBox();
            this.txtCLOLev11 = new System.Windows.Forms.TextBox();
            this.txtCLOLev7 = new System.Windows.Forms.TextBox();
            this.txtCLOHour10 = new System.Windows.Forms.TextBox();
            this.txtCLOHour9 = new System.Windows.Forms.TextBox();
            this.txtCLOLev10 = new System.Windows.Forms.TextBox();
            this.txtCLOLev2 = new System.Windows.Forms.TextBox();
            this.txtCLOLev6 = new System.Windows.Forms.TextBox();
            this.txtCLOHour5 = new System.Windows.Forms.TextBox();
            this.txtCLOHour2 = new System.Windows.Forms.TextBox();
            this.txtCLOLev5 = new System.Windows.Forms.TextBox();
            this.txtCLOHour4 = new System.Windows.Forms.TextBox();
            this.txtCLOLev3 = new System.Windows.Forms.TextBox();
            this.txtCLOHour3 = new System.Windows.Forms.TextBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFirmwareFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtnPortSet = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnConnection = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDriverType = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnLoad = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnRead = new System.Windows.Forms.ToolStripButton();
            this.tsBtnProgram = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnFirmwareUpgrade = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnVersion = new System.Windows.Forms.ToolStripButton();
            this.panelBGHead = new System.Windows.Forms.Panel();
            this.panelMain.SuspendLayout();
            this.gbDriverType.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.roundPanel2.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tpConfigure.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbFT.SuspendLayout();
            this.panelFT.SuspendLayout();
            this.panelFTEnable.SuspendLayout();
            this.gbAST.SuspendLayout();
            this.panelAST.SuspendLayout();
            this.panelASTEnable.SuspendLayout();
            this.gbDIS.SuspendLayout();
            this.panelDIS.SuspendLayout();
            this.panelDISEnable.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelAOCEnable.SuspendLayout();
            this.panelAOC.SuspendLayout();
            this.gbMTP.SuspendLayout();
            this.panelMTP.SuspendLayout();
            this.panelMTPEnable.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.roundPanel1.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tpCLO.SuspendLayout();
            this.gbSetModule.SuspendLayout();
            this.panelSetModule.SuspendLayout();
            this.panelSetModuleEnable.SuspendLayout();
            this.gbCLO.SuspendLayout();
            this.paneCLO.SuspendLayout();
            this.panelCLOEnable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelMain.Controls.Add(this.rbChannel1);
            this.panelMain.Controls.Add(this.rbChannel2);
            this.panelMain.Controls.Add(this.gbDriverType);
            this.panelMain.Controls.Add(this.tabControl);
            this.panelMain.Controls.Add(this.groupBox2);
            this.panelMain.Controls.Add(this.panel8);
            this.panelMain.Location = new System.Drawing.Point(0, 71);
            this.panelMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1114, 662);
            this.panelMain.TabIndex = 1;
            // 
            // gbDriverType
            // 
            this.gbDriverType.Controls.Add(this.panelLeft);
            this.gbDriverType.Controls.Add(this.roundPanel2);
            this.gbDriverType.Enabled = false;
            this.gbDriverType.Location = new System.Drawing.Point(4, -4);
            this.gbDriverType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbDriverType.Name = "gbDriverType";
            this.gbDriverType.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbDriverType.Size = new System.Drawing.Size(107, 587);
            this.gbDriverType.TabIndex = 17;
            this.gbDriverType.TabStop = false;
            this.gbDriverType.Tag = "1";
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.rbCP);
            this.panelLeft.Controls.Add(this.rbCLKS);
            this.panelLeft.Controls.Add(this.rbCLK);
            this.panelLeft.Location = new System.Drawing.Point(6, 39);
            this.panelLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(94, 469);
            this.panelLeft.TabIndex = 14;
            // 
            // rbCP
            // 
            this.rbCP.AutoSize = true;
            this.rbCP.Location = new System.Drawing.Point(24, 31);
            this.rbCP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbCP.Name = "rbCP";
            this.rbCP.Size = new System.Drawing.Size(42, 19);
            this.rbCP.TabIndex = 2;
            this.rbCP.Text = "CP";
            this.rbCP.UseVisualStyleBackColor = true;
            this.rbCP.CheckedChanged += new System.EventHandler(this.rbCLKS_CheckedChanged);
            // 
            // rbCLKS
            // 
            this.rbCLKS.AutoSize = true;
            this.rbCLKS.Checked = true;
            this.rbCLKS.Location = new System.Drawing.Point(24, 4);
            this.rbCLKS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbCLKS.Name = "rbCLKS";
            this.rbCLKS.Size = new System.Drawing.Size(57, 19);
            this.rbCLKS.TabIndex = 1;
            this.rbCLKS.TabStop = true;
            this.rbCLKS.Text = "CLKS";
            this.rbCLKS.UseVisualStyleBackColor = true;
            this.rbCLKS.CheckedChanged += new System.EventHandler(this.rbCLKS_CheckedChanged);
            // 
            // rbCLK
            // 
            this.rbCLK.AutoSize = true;
            this.rbCLK.Location = new System.Drawing.Point(24, 80);
            this.rbCLK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbCLK.Name = "rbCLK";
            this.rbCLK.Size = new System.Drawing.Size(49, 19);
            this.rbCLK.TabIndex = 0;
            this.rbCLK.Text = "CLK";
            this.rbCLK.UseVisualStyleBackColor = true;
            this.rbCLK.Visible = false;
            this.rbCLK.CheckedChanged += new System.EventHandler(this.rbCLKS_CheckedChanged);
            // 
            // roundPanel2
            // 
            this.roundPanel2.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.roundPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.roundPanel2.Controls.Add(this.lblChannelHead);
            this.roundPanel2.Location = new System.Drawing.Point(0, 7);
            this.roundPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.roundPanel2.Name = "roundPanel2";
            this.roundPanel2.RoundRadius = 4;
            this.roundPanel2.Size = new System.Drawing.Size(107, 30);
            this.roundPanel2.TabIndex = 5;
            // 
            // lblChannelHead
            // 
            this.lblChannelHead.AutoSize = true;
            this.lblChannelHead.Location = new System.Drawing.Point(13, 8);
            this.lblChannelHead.Name = "lblChannelHead";
            this.lblChannelHead.Size = new System.Drawing.Size(67, 15);
            this.lblChannelHead.TabIndex = 0;
            this.lblChannelHead.Text = "Driver Type";
            // 
            // rbChannel1
            // 
            this.rbChannel1.AutoSize = true;
            this.rbChannel1.Checked = true;
            this.rbChannel1.Location = new System.Drawing.Point(11, 160);
            this.rbChannel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbChannel1.Name = "rbChannel1";
            this.rbChannel1.Size = new System.Drawing.Size(82, 19);
            this.rbChannel1.TabIndex = 12;
            this.rbChannel1.TabStop = true;
            this.rbChannel1.Tag = "2";
            this.rbChannel1.Text = "Channel 1";
            this.rbChannel1.UseVisualStyleBackColor = true;
            this.rbChannel1.Click += new System.EventHandler(this.rbChannel_Click);
            // 
            // rbChannel2
            // 
            this.rbChannel2.AutoSize = true;
            this.rbChannel2.Location = new System.Drawing.Point(11, 190);
            this.rbChannel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbChannel2.Name = "rbChannel2";
            this.rbChannel2.Size = new System.Drawing.Size(82, 19);
            this.rbChannel2.TabIndex = 13;
            this.rbChannel2.Tag = "3";
            this.rbChannel2.Text = "Channel 2";
            this.rbChannel2.UseVisualStyleBackColor = true;
            this.rbChannel2.Click += new System.EventHandler(this.rbChannel_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpConfigure);
            this.tabControl.Location = new System.Drawing.Point(115, 62);
            this.tabControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(990, 518);
            this.tabControl.TabIndex = 16;
            // 
            // tpConfigure
            // 
            this.tpConfigure.Controls.Add(this.panel1);
            this.tpConfigure.Controls.Add(this.gbDIS);
            this.tpConfigure.Controls.Add(this.groupBox1);
            this.tpConfigure.Controls.Add(this.gbMTP);
            this.tpConfigure.Location = new System.Drawing.Point(4, 24);
            this.tpConfigure.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tpConfigure.Name = "tpConfigure";
            this.tpConfigure.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tpConfigure.Size = new System.Drawing.Size(982, 490);
            this.tpConfigure.TabIndex = 0;
            this.tpConfigure.Text = "Configure";
            this.tpConfigure.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbFT);
            this.panel1.Controls.Add(this.gbAST);
            this.panel1.Location = new System.Drawing.Point(3, 299);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(292, 228);
            this.panel1.TabIndex = 20;
            // 
            // gbFT
            // 
            this.gbFT.Controls.Add(this.panelFT);
            this.gbFT.Controls.Add(this.panelFTEnable);
            this.gbFT.Location = new System.Drawing.Point(0, 72);
            this.gbFT.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.gbFT.Name = "gbFT";
            this.gbFT.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.gbFT.Size = new System.Drawing.Size(289, 77);
            this.gbFT.TabIndex = 6;
            this.gbFT.TabStop = false;
            // 
            // panelFT
            // 
            this.panelFT.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panelFT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelFT.Controls.Add(this.lblFTHead);
            this.panelFT.Location = new System.Drawing.Point(0, 7);
            this.panelFT.Margin = new System.Windows.Forms.Padding(0);
            this.panelFT.Name = "panelFT";
            this.panelFT.RoundRadius = 4;
            this.panelFT.Size = new System.Drawing.Size(289, 30);
            this.panelFT.TabIndex = 5;
            // 
            // lblFTHead
            // 
            this.lblFTHead.AutoSize = true;
            this.lblFTHead.Location = new System.Drawing.Point(14, 8);
            this.lblFTHead.Name = "lblFTHead";
            this.lblFTHead.Size = new System.Drawing.Size(88, 15);
            this.lblFTHead.TabIndex = 3;
            this.lblFTHead.Text = "Fade Time(FT)";
            // 
            // panelFTEnable
            // 
            this.panelFTEnable.Controls.Add(this.cbFT);
            this.panelFTEnable.Controls.Add(this.label2);
            this.panelFTEnable.Controls.Add(this.lblFT);
            this.panelFTEnable.Location = new System.Drawing.Point(3, 41);
            this.panelFTEnable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelFTEnable.Name = "panelFTEnable";
            this.panelFTEnable.Size = new System.Drawing.Size(279, 31);
            this.panelFTEnable.TabIndex = 1;
            // 
            // cbFT
            // 
            this.cbFT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFT.FormattingEnabled = true;
            this.cbFT.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "5",
            "10",
            "20",
            "40"});
            this.cbFT.Location = new System.Drawing.Point(159, 4);
            this.cbFT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbFT.Name = "cbFT";
            this.cbFT.Size = new System.Drawing.Size(83, 23);
            this.cbFT.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(257, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 15);
            this.label2.TabIndex = 12;
            this.label2.Text = "s";
            // 
            // lblFT
            // 
            this.lblFT.AutoSize = true;
            this.lblFT.Location = new System.Drawing.Point(10, 8);
            this.lblFT.Name = "lblFT";
            this.lblFT.Size = new System.Drawing.Size(80, 15);
            this.lblFT.TabIndex = 2;
            this.lblFT.Text = "Fadeup Time";
            // 
            // gbAST
            // 
            this.gbAST.Controls.Add(this.panelAST);
            this.gbAST.Controls.Add(this.panelASTEnable);
            this.gbAST.Location = new System.Drawing.Point(1, -3);
            this.gbAST.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.gbAST.Name = "gbAST";
            this.gbAST.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.gbAST.Size = new System.Drawing.Size(289, 75);
            this.gbAST.TabIndex = 4;
            this.gbAST.TabStop = false;
            // 
            // panelAST
            // 
            this.panelAST.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panelAST.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelAST.Controls.Add(this.lblASTHead);
            this.panelAST.Location = new System.Drawing.Point(0, 7);
            this.panelAST.Margin = new System.Windows.Forms.Padding(0);
            this.panelAST.Name = "panelAST";
            this.panelAST.RoundRadius = 4;
            this.panelAST.Size = new System.Drawing.Size(289, 30);
            this.panelAST.TabIndex = 5;
            // 
            // lblASTHead
            // 
            this.lblASTHead.AutoSize = true;
            this.lblASTHead.Location = new System.Drawing.Point(14, 8);
            this.lblASTHead.Name = "lblASTHead";
            this.lblASTHead.Size = new System.Drawing.Size(168, 15);
            this.lblASTHead.TabIndex = 3;
            this.lblASTHead.Text = "Adjustable Startup Time(AST)";
            // 
            // panelASTEnable
            // 
            this.panelASTEnable.Controls.Add(this.cbAST);
            this.panelASTEnable.Controls.Add(this.lblASTUnit);
            this.panelASTEnable.Controls.Add(this.lblAST);
            this.panelASTEnable.Location = new System.Drawing.Point(3, 41);
            this.panelASTEnable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelASTEnable.Name = "panelASTEnable";
            this.panelASTEnable.Size = new System.Drawing.Size(279, 31);
            this.panelASTEnable.TabIndex = 1;
            // 
            // cbAST
            // 
            this.cbAST.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAST.FormattingEnabled = true;
            this.cbAST.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "5",
            "10",
            "20",
            "40"});
            this.cbAST.Location = new System.Drawing.Point(159, 4);
            this.cbAST.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbAST.Name = "cbAST";
            this.cbAST.Size = new System.Drawing.Size(83, 23);
            this.cbAST.TabIndex = 13;
            // 
            // lblASTUnit
            // 
            this.lblASTUnit.AutoSize = true;
            this.lblASTUnit.Location = new System.Drawing.Point(257, 8);
            this.lblASTUnit.Name = "lblASTUnit";
            this.lblASTUnit.Size = new System.Drawing.Size(14, 15);
            this.lblASTUnit.TabIndex = 12;
            this.lblASTUnit.Text = "s";
            // 
            // lblAST
            // 
            this.lblAST.AutoSize = true;
            this.lblAST.Location = new System.Drawing.Point(10, 8);
            this.lblAST.Name = "lblAST";
            this.lblAST.Size = new System.Drawing.Size(108, 15);
            this.lblAST.TabIndex = 2;
            this.lblAST.Text = "Start Fadeup Time";
            // 
            // gbDIS
            // 
            this.gbDIS.Controls.Add(this.panelDIS);
            this.gbDIS.Controls.Add(this.panelDISEnable);
            this.gbDIS.Location = new System.Drawing.Point(301, -1);
            this.gbDIS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbDIS.Name = "gbDIS";
            this.gbDIS.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbDIS.Size = new System.Drawing.Size(685, 487);
            this.gbDIS.TabIndex = 19;
            this.gbDIS.TabStop = false;
            // 
            // panelDIS
            // 
            this.panelDIS.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panelDIS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelDIS.Controls.Add(this.lblDISHead);
            this.panelDIS.Location = new System.Drawing.Point(-1, 7);
            this.panelDIS.Margin = new System.Windows.Forms.Padding(0);
            this.panelDIS.Name = "panelDIS";
            this.panelDIS.RoundRadius = 4;
            this.panelDIS.Size = new System.Drawing.Size(686, 30);
            this.panelDIS.TabIndex = 5;
            // 
            // lblDISHead
            // 
            this.lblDISHead.AutoSize = true;
            this.lblDISHead.Location = new System.Drawing.Point(16, 8);
            this.lblDISHead.Name = "lblDISHead";
            this.lblDISHead.Size = new System.Drawing.Size(190, 15);
            this.lblDISHead.TabIndex = 2;
            this.lblDISHead.Text = "Dimming Interface Selection(DIS)";
            // 
            // panelDISEnable
            // 
            this.panelDISEnable.Controls.Add(this.panelDISGraph);
            this.panelDISEnable.Controls.Add(this.rbDISPWM);
            this.panelDISEnable.Controls.Add(this.rbDISID);
            this.panelDISEnable.Controls.Add(this.rbDISIDTB);
            this.panelDISEnable.Controls.Add(this.rbDISNoDim);
            this.panelDISEnable.Controls.Add(this.rbDIS1_10v);
            this.panelDISEnable.Location = new System.Drawing.Point(5, 42);
            this.panelDISEnable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelDISEnable.Name = "panelDISEnable";
            this.panelDISEnable.Size = new System.Drawing.Size(674, 437);
            this.panelDISEnable.TabIndex = 11;
            // 
            // panelDISGraph
            // 
            this.panelDISGraph.Location = new System.Drawing.Point(5, 27);
            this.panelDISGraph.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelDISGraph.Name = "panelDISGraph";
            this.panelDISGraph.Size = new System.Drawing.Size(665, 406);
            this.panelDISGraph.TabIndex = 11;
            // 
            // rbDISPWM
            // 
            this.rbDISPWM.AutoSize = true;
            this.rbDISPWM.Location = new System.Drawing.Point(606, 5);
            this.rbDISPWM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbDISPWM.Name = "rbDISPWM";
            this.rbDISPWM.Size = new System.Drawing.Size(53, 19);
            this.rbDISPWM.TabIndex = 4;
            this.rbDISPWM.Text = "PWM";
            this.rbDISPWM.UseVisualStyleBackColor = true;
            this.rbDISPWM.Visible = false;
            this.rbDISPWM.Click += new System.EventHandler(this.rbDIS_Click);
            // 
            // rbDISID
            // 
            this.rbDISID.AutoSize = true;
            this.rbDISID.Location = new System.Drawing.Point(443, 5);
            this.rbDISID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbDISID.Name = "rbDISID";
            this.rbDISID.Size = new System.Drawing.Size(162, 19);
            this.rbDISID.TabIndex = 8;
            this.rbDISID.Text = "Smart Midnight ClockDIM";
            this.rbDISID.UseVisualStyleBackColor = true;
            this.rbDISID.Visible = false;
            this.rbDISID.Click += new System.EventHandler(this.rbDIS_Click);
            // 
            // rbDISIDTB
            // 
            this.rbDISIDTB.AutoSize = true;
            this.rbDISIDTB.Location = new System.Drawing.Point(83, 5);
            this.rbDISIDTB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbDISIDTB.Name = "rbDISIDTB";
            this.rbDISIDTB.Size = new System.Drawing.Size(109, 19);
            this.rbDISIDTB.TabIndex = 10;
            this.rbDISIDTB.Text = "Fixed ClockDIM";
            this.rbDISIDTB.UseVisualStyleBackColor = true;
            this.rbDISIDTB.Click += new System.EventHandler(this.rbDIS_Click);
            // 
            // rbDISNoDim
            // 
            this.rbDISNoDim.AutoSize = true;
            this.rbDISNoDim.Location = new System.Drawing.Point(205, 5);
            this.rbDISNoDim.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbDISNoDim.Name = "rbDISNoDim";
            this.rbDISNoDim.Size = new System.Drawing.Size(95, 19);
            this.rbDISNoDim.TabIndex = 9;
            this.rbDISNoDim.Text = "No Dimming";
            this.rbDISNoDim.UseVisualStyleBackColor = true;
            this.rbDISNoDim.Click += new System.EventHandler(this.rbDIS_Click);
            // 
            // rbDIS1_10v
            // 
            this.rbDIS1_10v.AutoSize = true;
            this.rbDIS1_10v.Checked = true;
            this.rbDIS1_10v.Location = new System.Drawing.Point(13, 5);
            this.rbDIS1_10v.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbDIS1_10v.Name = "rbDIS1_10v";
            this.rbDIS1_10v.Size = new System.Drawing.Size(57, 19);
            this.rbDIS1_10v.TabIndex = 2;
            this.rbDIS1_10v.TabStop = true;
            this.rbDIS1_10v.Text = "1-10V";
            this.rbDIS1_10v.UseVisualStyleBackColor = true;
            this.rbDIS1_10v.Click += new System.EventHandler(this.rbDIS_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cpAOC);
            this.groupBox1.Controls.Add(this.panelAOCEnable);
            this.groupBox1.Controls.Add(this.panelAOC);
            this.groupBox1.Location = new System.Drawing.Point(5, 1);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(289, 296);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            // 
            // cpAOC
            // 
            this.cpAOC.CurrentPercent = 100D;
            this.cpAOC.Location = new System.Drawing.Point(5, 120);
            this.cpAOC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cpAOC.Name = "cpAOC";
            this.cpAOC.Size = new System.Drawing.Size(279, 170);
            this.cpAOC.TabIndex = 4;
            // 
            // panelAOCEnable
            // 
            this.panelAOCEnable.Controls.Add(this.lblAOCPowerUnit);
            this.panelAOCEnable.Controls.Add(this.txtAOCPower);
            this.panelAOCEnable.Controls.Add(this.lblAOCPower);
            this.panelAOCEnable.Controls.Add(this.lblAOCMaxUnit);
            this.panelAOCEnable.Controls.Add(this.txtAOCMax);
            this.panelAOCEnable.Controls.Add(this.lblAOCMaxCurrent);
            this.panelAOCEnable.Controls.Add(this.lblAOC);
            this.panelAOCEnable.Controls.Add(this.txtAOC);
            this.panelAOCEnable.Controls.Add(this.lblAOCUnit);
            this.panelAOCEnable.Location = new System.Drawing.Point(3, 45);
            this.panelAOCEnable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelAOCEnable.Name = "panelAOCEnable";
            this.panelAOCEnable.Size = new System.Drawing.Size(279, 71);
            this.panelAOCEnable.TabIndex = 1;
            // 
            // lblAOCPowerUnit
            // 
            this.lblAOCPowerUnit.AutoSize = true;
            this.lblAOCPowerUnit.Location = new System.Drawing.Point(254, 42);
            this.lblAOCPowerUnit.Name = "lblAOCPowerUnit";
            this.lblAOCPowerUnit.Size = new System.Drawing.Size(18, 15);
            this.lblAOCPowerUnit.TabIndex = 18;
            this.lblAOCPowerUnit.Tag = "8";
            this.lblAOCPowerUnit.Text = "W";
            // 
            // txtAOCPower
            // 
            this.txtAOCPower.Location = new System.Drawing.Point(204, 38);
            this.txtAOCPower.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAOCPower.Name = "txtAOCPower";
            this.txtAOCPower.ReadOnly = true;
            this.txtAOCPower.Size = new System.Drawing.Size(38, 21);
            this.txtAOCPower.TabIndex = 17;
            this.txtAOCPower.Tag = "7";
            // 
            // lblAOCPower
            // 
            this.lblAOCPower.AutoSize = true;
            this.lblAOCPower.Location = new System.Drawing.Point(161, 42);
            this.lblAOCPower.Name = "lblAOCPower";
            this.lblAOCPower.Size = new System.Drawing.Size(42, 15);
            this.lblAOCPower.TabIndex = 16;
            this.lblAOCPower.Tag = "6";
            this.lblAOCPower.Text = "Power";
            // 
            // lblAOCMaxUnit
            // 
            this.lblAOCMaxUnit.AutoSize = true;
            this.lblAOCMaxUnit.Location = new System.Drawing.Point(140, 42);
            this.lblAOCMaxUnit.Name = "lblAOCMaxUnit";
            this.lblAOCMaxUnit.Size = new System.Drawing.Size(25, 15);
            this.lblAOCMaxUnit.TabIndex = 15;
            this.lblAOCMaxUnit.Tag = "8";
            this.lblAOCMaxUnit.Text = "mA";
            // 
            // txtAOCMax
            // 
            this.txtAOCMax.Location = new System.Drawing.Point(99, 38);
            this.txtAOCMax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAOCMax.Name = "txtAOCMax";
            this.txtAOCMax.ReadOnly = true;
            this.txtAOCMax.Size = new System.Drawing.Size(38, 21);
            this.txtAOCMax.TabIndex = 14;
            this.txtAOCMax.Tag = "7";
            // 
            // lblAOCMaxCurrent
            // 
            this.lblAOCMaxCurrent.AutoSize = true;
            this.lblAOCMaxCurrent.Location = new System.Drawing.Point(10, 42);
            this.lblAOCMaxCurrent.Name = "lblAOCMaxCurrent";
            this.lblAOCMaxCurrent.Size = new System.Drawing.Size(72, 15);
            this.lblAOCMaxCurrent.TabIndex = 13;
            this.lblAOCMaxCurrent.Tag = "6";
            this.lblAOCMaxCurrent.Text = "Max Current";
            // 
            // lblAOC
            // 
            this.lblAOC.AutoSize = true;
            this.lblAOC.Location = new System.Drawing.Point(10, 9);
            this.lblAOC.Name = "lblAOC";
            this.lblAOC.Size = new System.Drawing.Size(91, 15);
            this.lblAOC.TabIndex = 12;
            this.lblAOC.Tag = "6";
            this.lblAOC.Text = "Module Current";
            // 
            // txtAOC
            // 
            this.txtAOC.Location = new System.Drawing.Point(121, 1);
            this.txtAOC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAOC.Name = "txtAOC";
            this.txtAOC.Size = new System.Drawing.Size(121, 21);
            this.txtAOC.TabIndex = 2;
            this.txtAOC.Tag = "7";
            this.txtAOC.Text = "1";
            this.txtAOC.TextChanged += new System.EventHandler(this.txtAOC_TextChanged);
            this.txtAOC.Leave += new System.EventHandler(this.txtAOC_Leave);
            // 
            // lblAOCUnit
            // 
            this.lblAOCUnit.AutoSize = true;
            this.lblAOCUnit.Location = new System.Drawing.Point(249, 4);
            this.lblAOCUnit.Name = "lblAOCUnit";
            this.lblAOCUnit.Size = new System.Drawing.Size(25, 15);
            this.lblAOCUnit.TabIndex = 2;
            this.lblAOCUnit.Tag = "8";
            this.lblAOCUnit.Text = "mA";
            // 
            // panelAOC
            // 
            this.panelAOC.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panelAOC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelAOC.Controls.Add(this.lblAOCHead);
            this.panelAOC.Location = new System.Drawing.Point(0, 7);
            this.panelAOC.Margin = new System.Windows.Forms.Padding(0);
            this.panelAOC.Name = "panelAOC";
            this.panelAOC.RoundRadius = 4;
            this.panelAOC.Size = new System.Drawing.Size(289, 30);
            this.panelAOC.TabIndex = 3;
            // 
            // lblAOCHead
            // 
            this.lblAOCHead.AutoSize = true;
            this.lblAOCHead.Location = new System.Drawing.Point(14, 8);
            this.lblAOCHead.Name = "lblAOCHead";
            this.lblAOCHead.Size = new System.Drawing.Size(181, 15);
            this.lblAOCHead.TabIndex = 0;
            this.lblAOCHead.Text = "Adjustable Output Current(AOC)";
            // 
            // gbMTP
            // 
            this.gbMTP.Controls.Add(this.panelMTP);
            this.gbMTP.Controls.Add(this.panelMTPEnable);
            this.gbMTP.Location = new System.Drawing.Point(5, 431);
            this.gbMTP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbMTP.Name = "gbMTP";
            this.gbMTP.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbMTP.Size = new System.Drawing.Size(289, 91);
            this.gbMTP.TabIndex = 4;
            this.gbMTP.TabStop = false;
            this.gbMTP.Tag = "9";
            // 
            // panelMTP
            // 
            this.panelMTP.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panelMTP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelMTP.Controls.Add(this.lblMTPHead);
            this.panelMTP.Location = new System.Drawing.Point(13, 9);
            this.panelMTP.Margin = new System.Windows.Forms.Padding(0);
            this.panelMTP.Name = "panelMTP";
            this.panelMTP.RoundRadius = 4;
            this.panelMTP.Size = new System.Drawing.Size(269, 30);
            this.panelMTP.TabIndex = 5;
            // 
            // lblMTPHead
            // 
            this.lblMTPHead.AutoSize = true;
            this.lblMTPHead.Location = new System.Drawing.Point(14, 8);
            this.lblMTPHead.Name = "lblMTPHead";
            this.lblMTPHead.Size = new System.Drawing.Size(210, 15);
            this.lblMTPHead.TabIndex = 2;
            this.lblMTPHead.Text = "Module Temperature Protection(MTP)";
            // 
            // panelMTPEnable
            // 
            this.panelMTPEnable.Controls.Add(this.txtMTPMax);
            this.panelMTPEnable.Controls.Add(this.lblMTPMax);
            this.panelMTPEnable.Controls.Add(this.cbMTP);
            this.panelMTPEnable.Controls.Add(this.rbMTPDisable);
            this.panelMTPEnable.Controls.Add(this.lblMTPWarm);
            this.panelMTPEnable.Controls.Add(this.txtMTPWarm);
            this.panelMTPEnable.Controls.Add(this.txtMTPMin);
            this.panelMTPEnable.Controls.Add(this.lblMTPMin);
            this.panelMTPEnable.Controls.Add(this.rbMTPEnable);
            this.panelMTPEnable.Location = new System.Drawing.Point(3, 42);
            this.panelMTPEnable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelMTPEnable.Name = "panelMTPEnable";
            this.panelMTPEnable.Size = new System.Drawing.Size(279, 49);
            this.panelMTPEnable.TabIndex = 1;
            // 
            // txtMTPMax
            // 
            this.txtMTPMax.Location = new System.Drawing.Point(230, 7);
            this.txtMTPMax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtMTPMax.Name = "txtMTPMax";
            this.txtMTPMax.Size = new System.Drawing.Size(41, 21);
            this.txtMTPMax.TabIndex = 6;
            this.txtMTPMax.Text = "75";
            this.txtMTPMax.TextChanged += new System.EventHandler(this.txtMTP_TextChanged);
            this.txtMTPMax.Leave += new System.EventHandler(this.txtMTP_Leave);
            // 
            // lblMTPMax
            // 
            this.lblMTPMax.AutoSize = true;
            this.lblMTPMax.Location = new System.Drawing.Point(141, 14);
            this.lblMTPMax.Name = "lblMTPMax";
            this.lblMTPMax.Size = new System.Drawing.Size(77, 15);
            this.lblMTPMax.TabIndex = 8;
            this.lblMTPMax.Text = "MTP max(℃)";
            // 
            // cbMTP
            // 
            this.cbMTP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMTP.FormattingEnabled = true;
            this.cbMTP.Location = new System.Drawing.Point(168, 8);
            this.cbMTP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbMTP.Name = "cbMTP";
            this.cbMTP.Size = new System.Drawing.Size(103, 23);
            this.cbMTP.TabIndex = 14;
            // 
            // rbMTPDisable
            // 
            this.rbMTPDisable.AutoSize = true;
            this.rbMTPDisable.Location = new System.Drawing.Point(9, 11);
            this.rbMTPDisable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbMTPDisable.Name = "rbMTPDisable";
            this.rbMTPDisable.Size = new System.Drawing.Size(95, 19);
            this.rbMTPDisable.TabIndex = 2;
            this.rbMTPDisable.Tag = "11";
            this.rbMTPDisable.Text = "Disable MTP";
            this.rbMTPDisable.UseVisualStyleBackColor = true;
            this.rbMTPDisable.CheckedChanged += new System.EventHandler(this.rbMTPDisable_CheckedChanged);
            this.rbMTPDisable.Click += new System.EventHandler(this.rb_Click);
            // 
            // lblMTPWarm
            // 
            this.lblMTPWarm.AutoSize = true;
            this.lblMTPWarm.Location = new System.Drawing.Point(9, 14);
            this.lblMTPWarm.Name = "lblMTPWarm";
            this.lblMTPWarm.Size = new System.Drawing.Size(81, 15);
            this.lblMTPWarm.TabIndex = 5;
            this.lblMTPWarm.Text = "MTP warn(℃)";
            // 
            // txtMTPWarm
            // 
            this.txtMTPWarm.Location = new System.Drawing.Point(99, 9);
            this.txtMTPWarm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtMTPWarm.Name = "txtMTPWarm";
            this.txtMTPWarm.Size = new System.Drawing.Size(38, 21);
            this.txtMTPWarm.TabIndex = 4;
            this.txtMTPWarm.Text = "65";
            this.txtMTPWarm.TextChanged += new System.EventHandler(this.txtMTP_TextChanged);
            this.txtMTPWarm.Leave += new System.EventHandler(this.txtMTP_Leave);
            // 
            // txtMTPMin
            // 
            this.txtMTPMin.Location = new System.Drawing.Point(171, 20);
            this.txtMTPMin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtMTPMin.Name = "txtMTPMin";
            this.txtMTPMin.Size = new System.Drawing.Size(CloPMax, 21);
            this.txtMTPMin.TabIndex = 9;
            this.txtMTPMin.Text = "10";
            this.txtMTPMin.TextChanged += new System.EventHandler(this.txtMTP_TextChanged);
            this.txtMTPMin.Leave += new System.EventHandler(this.txtMTP_Leave);
            // 
            // lblMTPMin
            // 
            this.lblMTPMin.AutoSize = true;
            this.lblMTPMin.Location = new System.Drawing.Point(9, 33);
            this.lblMTPMin.Name = "lblMTPMin";
            this.lblMTPMin.Size = new System.Drawing.Size(126, 15);
            this.lblMTPMin.TabIndex = 11;
            this.lblMTPMin.Text = "MTP min dim level(%)";
            // 
            // rbMTPEnable
            // 
            this.rbMTPEnable.AutoSize = true;
            this.rbMTPEnable.Checked = true;
            this.rbMTPEnable.Location = new System.Drawing.Point(143, 11);
            this.rbMTPEnable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbMTPEnable.Name = "rbMTPEnable";
            this.rbMTPEnable.Size = new System.Drawing.Size(14, 13);
            this.rbMTPEnable.TabIndex = 3;
            this.rbMTPEnable.TabStop = true;
            this.rbMTPEnable.UseVisualStyleBackColor = true;
            this.rbMTPEnable.CheckedChanged += new System.EventHandler(this.rbMTPEnable_CheckedChanged);
            this.rbMTPEnable.Click += new System.EventHandler(this.rb_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkFT);
            this.groupBox2.Controls.Add(this.chkPWML);
            this.groupBox2.Controls.Add(this.roundPanel1);
            this.groupBox2.Controls.Add(this.chkCLO);
            this.groupBox2.Controls.Add(this.chkDIS);
            this.groupBox2.Controls.Add(this.chkSetModule);
            this.groupBox2.Controls.Add(this.chkAST);
            this.groupBox2.Controls.Add(this.chkMTP);
            this.groupBox2.Controls.Add(this.chkAOC);
            this.groupBox2.Location = new System.Drawing.Point(115, -4);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(990, 65);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "1";
            // 
            // chkFT
            // 
            this.chkFT.AutoSize = true;
            this.chkFT.Checked = true;
            this.chkFT.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFT.Location = new System.Drawing.Point(444, 40);
            this.chkFT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkFT.Name = "chkFT";
            this.chkFT.Size = new System.Drawing.Size(40, 19);
            this.chkFT.TabIndex = 7;
            this.chkFT.Text = "FT";
            this.chkFT.UseVisualStyleBackColor = true;
            this.chkFT.CheckedChanged += new System.EventHandler(this.chkFT_CheckedChanged);
            // 
            // chkPWML
            // 
            this.chkPWML.AutoSize = true;
            this.chkPWML.Checked = true;
            this.chkPWML.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPWML.Location = new System.Drawing.Point(767, 44);
            this.chkPWML.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPWML.Name = "chkPWML";
            this.chkPWML.Size = new System.Drawing.Size(61, 19);
            this.chkPWML.TabIndex = 6;
            this.chkPWML.Text = "PWML";
            this.chkPWML.UseVisualStyleBackColor = true;
            this.chkPWML.Visible = false;
            this.chkPWML.CheckedChanged += new System.EventHandler(this.chkPWML_CheckedChanged);
            // 
            // roundPanel1
            // 
            this.roundPanel1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.roundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.roundPanel1.Controls.Add(this.chkAll);
            this.roundPanel1.Location = new System.Drawing.Point(0, 7);
            this.roundPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.roundPanel1.Name = "roundPanel1";
            this.roundPanel1.RoundRadius = 4;
            this.roundPanel1.Size = new System.Drawing.Size(990, 30);
            this.roundPanel1.TabIndex = 5;
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Checked = true;
            this.chkAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAll.Location = new System.Drawing.Point(6, 6);
            this.chkAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(76, 19);
            this.chkAll.TabIndex = 15;
            this.chkAll.Text = "Check All";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // chkCLO
            // 
            this.chkCLO.AutoSize = true;
            this.chkCLO.Location = new System.Drawing.Point(655, 40);
            this.chkCLO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCLO.Name = "chkCLO";
            this.chkCLO.Size = new System.Drawing.Size(51, 19);
            this.chkCLO.TabIndex = 1;
            this.chkCLO.Text = CLO;
            this.chkCLO.UseVisualStyleBackColor = true;
            this.chkCLO.Visible = false;
            this.chkCLO.CheckedChanged += new System.EventHandler(this.chkCLO_Click);
            // 
            // chkDIS
            // 
            this.chkDIS.AutoSize = true;
            this.chkDIS.Checked = true;
            this.chkDIS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDIS.Location = new System.Drawing.Point(304, 40);
            this.chkDIS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkDIS.Name = "chkDIS";
            this.chkDIS.Size = new System.Drawing.Size(46, 19);
            this.chkDIS.TabIndex = 1;
            this.chkDIS.Text = "DIS";
            this.chkDIS.UseVisualStyleBackColor = true;
            this.chkDIS.CheckedChanged += new System.EventHandler(this.chkDIS_Click);
            // 
            // chkSetModule
            // 
            this.chkSetModule.AutoSize = true;
            this.chkSetModule.Checked = true;
            this.chkSetModule.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSetModule.Location = new System.Drawing.Point(850, 44);
            this.chkSetModule.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSetModule.Name = "chkSetModule";
            this.chkSetModule.Size = new System.Drawing.Size(54, 19);
            this.chkSetModule.TabIndex = 1;
            this.chkSetModule.Text = "SMW";
            this.chkSetModule.UseVisualStyleBackColor = true;
            this.chkSetModule.Visible = false;
            this.chkSetModule.CheckedChanged += new System.EventHandler(this.chkSetModule_Click);
            // 
            // chkAST
            // 
            this.chkAST.AutoSize = true;
            this.chkAST.Checked = true;
            this.chkAST.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAST.Location = new System.Drawing.Point(167, 40);
            this.chkAST.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkAST.Name = "chkAST";
            this.chkAST.Size = new System.Drawing.Size(48, 19);
            this.chkAST.TabIndex = 1;
            this.chkAST.Text = AST;
            this.chkAST.UseVisualStyleBackColor = true;
            this.chkAST.CheckedChanged += new System.EventHandler(this.chkAST_Click);
            // 
            // chkMTP
            // 
            this.chkMTP.AutoSize = true;
            this.chkMTP.Checked = true;
            this.chkMTP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMTP.Location = new System.Drawing.Point(926, 44);
            this.chkMTP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkMTP.Name = "chkMTP";
            this.chkMTP.Size = new System.Drawing.Size(CloPMin, 19);
            this.chkMTP.TabIndex = 1;
            this.chkMTP.Tag = "10";
            this.chkMTP.Text = "MTP";
            this.chkMTP.UseVisualStyleBackColor = true;
            this.chkMTP.Visible = false;
            this.chkMTP.CheckedChanged += new System.EventHandler(this.chkMTP_Click);
            // 
            // chkAOC
            // 
            this.chkAOC.AutoSize = true;
            this.chkAOC.Checked = true;
            this.chkAOC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAOC.Location = new System.Drawing.Point(29, 40);
            this.chkAOC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkAOC.Name = "chkAOC";
            this.chkAOC.Size = new System.Drawing.Size(51, 19);
            this.chkAOC.TabIndex = 1;
            this.chkAOC.Tag = "5";
            this.chkAOC.Text = "AOC";
            this.chkAOC.UseVisualStyleBackColor = true;
            this.chkAOC.CheckedChanged += new System.EventHandler(this.chkAOC_Click);
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.SystemColors.Control;
            this.panel8.Controls.Add(this.lblDv);
            this.panel8.Controls.Add(this.txtDTN);
            this.panel8.Controls.Add(this.lblDTN);
            this.panel8.Controls.Add(this.lblBurnVersion);
            this.panel8.Controls.Add(this.txtSerialNumber);
            this.panel8.Controls.Add(this.lblSerial);
            this.panel8.Controls.Add(this.lblVersion);
            this.panel8.Controls.Add(this.btnEnd);
            this.panel8.Controls.Add(this.btnStart);
            this.panel8.Controls.Add(this.lblMessage);
            this.panel8.Controls.Add(this.lblPortSet);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Location = new System.Drawing.Point(0, 584);
            this.panel8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1114, 78);
            this.panel8.TabIndex = 5;
            // 
            // lblDv
            // 
            this.lblDv.AutoSize = true;
            this.lblDv.Location = new System.Drawing.Point(1070, 9);
            this.lblDv.Name = "lblDv";
            this.lblDv.Size = new System.Drawing.Size(24, 15);
            this.lblDv.TabIndex = 34;
            this.lblDv.Text = "1.0";
            // 
            // txtDTN
            // 
            this.txtDTN.Location = new System.Drawing.Point(497, 6);
            this.txtDTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDTN.Name = "txtDTN";
            this.txtDTN.ReadOnly = true;
            this.txtDTN.Size = new System.Drawing.Size(139, 21);
            this.txtDTN.TabIndex = 33;
            // 
            // lblDTN
            // 
            this.lblDTN.AutoSize = true;
            this.lblDTN.Location = new System.Drawing.Point(378, 9);
            this.lblDTN.Name = "lblDTN";
            this.lblDTN.Size = new System.Drawing.Size(101, 15);
            this.lblDTN.TabIndex = 32;
            this.lblDTN.Text = "Drawing Number";
            // 
            // lblBurnVersion
            // 
            this.lblBurnVersion.AutoSize = true;
            this.lblBurnVersion.Location = new System.Drawing.Point(883, 9);
            this.lblBurnVersion.Name = "lblBurnVersion";
            this.lblBurnVersion.Size = new System.Drawing.Size(97, 15);
            this.lblBurnVersion.TabIndex = 31;
            this.lblBurnVersion.Text = "Burn Version:1.0";
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.Location = new System.Drawing.Point(735, 6);
            this.txtSerialNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.ReadOnly = true;
            this.txtSerialNumber.Size = new System.Drawing.Size(139, 21);
            this.txtSerialNumber.TabIndex = 30;
            // 
            // lblSerial
            // 
            this.lblSerial.AutoSize = true;
            this.lblSerial.Location = new System.Drawing.Point(640, 9);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new System.Drawing.Size(87, 15);
            this.lblSerial.TabIndex = 8;
            this.lblSerial.Text = "Serial Number";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(988, 9);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(86, 15);
            this.lblVersion.TabIndex = 7;
            this.lblVersion.Text = "Driver Version:";
            // 
            // btnEnd
            // 
            this.btnEnd.Location = new System.Drawing.Point(287, 2);
            this.btnEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(87, 29);
            this.btnEnd.TabIndex = 6;
            this.btnEnd.Text = "&End";
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(169, 2);
            this.btnStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(87, 29);
            this.btnStart.TabIndex = 5;
            this.btnStart.Text = "&Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(135, 10);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(30, 15);
            this.lblMessage.TabIndex = 2;
            this.lblMessage.Text = "FAIL";
            // 
            // lblPortSet
            // 
            this.lblPortSet.AutoSize = true;
            this.lblPortSet.Location = new System.Drawing.Point(19, 10);
            this.lblPortSet.Name = "lblPortSet";
            this.lblPortSet.Size = new System.Drawing.Size(77, 15);
            this.lblPortSet.TabIndex = 1;
            this.lblPortSet.Text = "COM 6 Active";
            // 
            // tpCLO
            // 
            this.tpCLO.Controls.Add(this.gbSetModule);
            this.tpCLO.Controls.Add(this.pbCLO);
            this.tpCLO.Controls.Add(this.gbCLO);
            this.tpCLO.Location = new System.Drawing.Point(4, 24);
            this.tpCLO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tpCLO.Name = "tpCLO";
            this.tpCLO.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tpCLO.Size = new System.Drawing.Size(982, 490);
            this.tpCLO.TabIndex = 1;
            this.tpCLO.Text = CLO;
            this.tpCLO.UseVisualStyleBackColor = true;
            // 
            // gbSetModule
            // 
            this.gbSetModule.Controls.Add(this.panelSetModule);
            this.gbSetModule.Controls.Add(this.panelSetModuleEnable);
            this.gbSetModule.Location = new System.Drawing.Point(7, 141);
            this.gbSetModule.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.gbSetModule.Name = "gbSetModule";
            this.gbSetModule.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.gbSetModule.Size = new System.Drawing.Size(289, 85);
            this.gbSetModule.TabIndex = 14;
            this.gbSetModule.TabStop = false;
            // 
            // panelSetModule
            // 
            this.panelSetModule.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panelSetModule.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelSetModule.Controls.Add(this.lblSMWHead);
            this.panelSetModule.Location = new System.Drawing.Point(0, 7);
            this.panelSetModule.Margin = new System.Windows.Forms.Padding(0);
            this.panelSetModule.Name = "panelSetModule";
            this.panelSetModule.RoundRadius = 4;
            this.panelSetModule.Size = new System.Drawing.Size(289, 30);
            this.panelSetModule.TabIndex = 5;
            // 
            // lblSMWHead
            // 
            this.lblSMWHead.AutoSize = true;
            this.lblSMWHead.Location = new System.Drawing.Point(14, 8);
            this.lblSMWHead.Name = "lblSMWHead";
            this.lblSMWHead.Size = new System.Drawing.Size(167, 12);
            this.lblSMWHead.TabIndex = 4;
            this.lblSMWHead.Text = "Set Module Working hrs(SMW)";
            // 
            // panelSetModuleEnable
            // 
            this.panelSetModuleEnable.Controls.Add(this.lblSetModuleUnit);
            this.panelSetModuleEnable.Controls.Add(this.txtSetModule);
            this.panelSetModuleEnable.Controls.Add(this.lblSetModule);
            this.panelSetModuleEnable.Location = new System.Drawing.Point(3, 44);
            this.panelSetModuleEnable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelSetModuleEnable.Name = "panelSetModuleEnable";
            this.panelSetModuleEnable.Size = new System.Drawing.Size(279, 31);
            this.panelSetModuleEnable.TabIndex = 1;
            // 
            // lblSetModuleUnit
            // 
            this.lblSetModuleUnit.AutoSize = true;
            this.lblSetModuleUnit.Location = new System.Drawing.Point(245, 8);
            this.lblSetModuleUnit.Name = "lblSetModuleUnit";
            this.lblSetModuleUnit.Size = new System.Drawing.Size(23, 12);
            this.lblSetModuleUnit.TabIndex = 12;
            this.lblSetModuleUnit.Text = "hrs";
            // 
            // txtSetModule
            // 
            this.txtSetModule.Location = new System.Drawing.Point(171, 2);
            this.txtSetModule.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSetModule.Name = "txtSetModule";
            this.txtSetModule.Size = new System.Drawing.Size(70, 21);
            this.txtSetModule.TabIndex = 2;
            this.txtSetModule.Text = "0";
            // 
            // lblSetModule
            // 
            this.lblSetModule.AutoSize = true;
            this.lblSetModule.Location = new System.Drawing.Point(10, 9);
            this.lblSetModule.Name = "lblSetModule";
            this.lblSetModule.Size = new System.Drawing.Size(137, 12);
            this.lblSetModule.TabIndex = 2;
            this.lblSetModule.Text = "Set Module Working hrs";
            // 
            // pbCLO
            // 
            this.pbCLO.CLOValues = new System.Drawing.PointF[0];
            this.pbCLO.Location = new System.Drawing.Point(7, 234);
            this.pbCLO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbCLO.Name = "pbCLO";
            this.pbCLO.Size = new System.Drawing.Size(965, 265);
            this.pbCLO.TabIndex = 6;
            this.pbCLO.Text = "cloLine1";
            // 
            // gbCLO
            // 
            this.gbCLO.Controls.Add(this.paneCLO);
            this.gbCLO.Controls.Add(this.panelCLOEnable);
            this.gbCLO.Location = new System.Drawing.Point(1, 0);
            this.gbCLO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbCLO.Name = "gbCLO";
            this.gbCLO.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbCLO.Size = new System.Drawing.Size(982, 138);
            this.gbCLO.TabIndex = 5;
            this.gbCLO.TabStop = false;
            // 
            // paneCLO
            // 
            this.paneCLO.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.paneCLO.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.paneCLO.Controls.Add(this.lblCLOHead);
            this.paneCLO.Location = new System.Drawing.Point(0, 7);
            this.paneCLO.Margin = new System.Windows.Forms.Padding(0);
            this.paneCLO.Name = "paneCLO";
            this.paneCLO.RoundRadius = 4;
            this.paneCLO.Size = new System.Drawing.Size(982, 30);
            this.paneCLO.TabIndex = 5;
            // 
            // lblCLOHead
            // 
            this.lblCLOHead.AutoSize = true;
            this.lblCLOHead.Location = new System.Drawing.Point(CloPMin, 6);
            this.lblCLOHead.Name = "lblCLOHead";
            this.lblCLOHead.Size = new System.Drawing.Size(161, 12);
            this.lblCLOHead.TabIndex = 4;
            this.lblCLOHead.Text = "Constant Light Output(CLO)";
            // 
            // panelCLOEnable
            // 
            this.panelCLOEnable.Controls.Add(this.lblCLOHourUnit);
            this.panelCLOEnable.Controls.Add(this.lblCLOPercentUnit);
            this.panelCLOEnable.Controls.Add(this.txtCLOHour16);
            this.panelCLOEnable.Controls.Add(this.txtCLOLev16);
            this.panelCLOEnable.Controls.Add(this.rbCLODisable);
            this.panelCLOEnable.Controls.Add(this.txtCLOHour15);
            this.panelCLOEnable.Controls.Add(this.rbCLOEnable);
            this.panelCLOEnable.Controls.Add(this.txtCLOLev15);
            this.panelCLOEnable.Controls.Add(this.txtCLOLev4);
            this.panelCLOEnable.Controls.Add(this.txtCLOHour14);
            this.panelCLOEnable.Controls.Add(this.txtCLOHour6);
            this.panelCLOEnable.Controls.Add(this.txtCLOLev14);
            this.panelCLOEnable.Controls.Add(this.txtCLOLev8);
            this.panelCLOEnable.Controls.Add(this.txtCLOHour13);
            this.panelCLOEnable.Controls.Add(this.txtCLOHour8);
            this.panelCLOEnable.Controls.Add(this.txtCLOLev13);
            this.panelCLOEnable.Controls.Add(this.txtCLOLev1);
            this.panelCLOEnable.Controls.Add(this.txtCLOHour12);
            this.panelCLOEnable.Controls.Add(this.txtCLOHour7);
            this.panelCLOEnable.Controls.Add(this.txtCLOLev12);
            this.panelCLOEnable.Controls.Add(this.txtCLOLev9);
            this.panelCLOEnable.Controls.Add(this.txtCLOHour11);
            this.panelCLOEnable.Controls.Add(this.txtCLOHour1);
            this.panelCLOEnable.Controls.Add(this.txtCLOLev11);
            this.panelCLOEnable.Controls.Add(this.txtCLOLev7);
            this.panelCLOEnable.Controls.Add(this.txtCLOHour10);
            this.panelCLOEnable.Controls.Add(this.txtCLOHour9);
            this.panelCLOEnable.Controls.Add(this.txtCLOLev10);
            this.panelCLOEnable.Controls.Add(this.txtCLOLev2);
            this.panelCLOEnable.Controls.Add(this.txtCLOLev6);
            this.panelCLOEnable.Controls.Add(this.txtCLOHour5);
            this.panelCLOEnable.Controls.Add(this.txtCLOHour2);
            this.panelCLOEnable.Controls.Add(this.txtCLOLev5);
            this.panelCLOEnable.Controls.Add(this.txtCLOHour4);
            this.panelCLOEnable.Controls.Add(this.txtCLOLev3);
            this.panelCLOEnable.Controls.Add(this.txtCLOHour3);
            this.panelCLOEnable.Location = new System.Drawing.Point(5, 40);
            this.panelCLOEnable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelCLOEnable.Name = "panelCLOEnable";
            this.panelCLOEnable.Size = new System.Drawing.Size(973, 90);
            this.panelCLOEnable.TabIndex = 1;
            // 
            // lblCLOHourUnit
            // 
            this.lblCLOHourUnit.AutoSize = true;
            this.lblCLOHourUnit.Location = new System.Drawing.Point(946, 63);
            this.lblCLOHourUnit.Name = "lblCLOHourUnit";
            this.lblCLOHourUnit.Size = new System.Drawing.Size(23, 12);
            this.lblCLOHourUnit.TabIndex = 36;
            this.lblCLOHourUnit.Text = "hrs";
            // 
            // lblCLOPercentUnit
            // 
            this.lblCLOPercentUnit.AutoSize = true;
            this.lblCLOPercentUnit.Location = new System.Drawing.Point(950, 29);
            this.lblCLOPercentUnit.Name = "lblCLOPercentUnit";
            this.lblCLOPercentUnit.Size = new System.Drawing.Size(11, 12);
            this.lblCLOPercentUnit.TabIndex = 35;
            this.lblCLOPercentUnit.Text = "%";
            // 
            // txtCLOHour16
            // 
            this.txtCLOHour16.Location = new System.Drawing.Point(893, 60);
            this.txtCLOHour16.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOHour16.Name = "txtCLOHour16";
            this.txtCLOHour16.Size = new System.Drawing.Size(51, 21);
            this.txtCLOHour16.TabIndex = 34;
            this.txtCLOHour16.Text = "100000";
            this.txtCLOHour16.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour16.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // txtCLOLev16
            // 
            this.txtCLOLev16.Location = new System.Drawing.Point(893, 28);
            this.txtCLOLev16.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOLev16.Name = "txtCLOLev16";
            this.txtCLOLev16.Size = new System.Drawing.Size(51, 21);
            this.txtCLOLev16.TabIndex = 33;
            this.txtCLOLev16.Text = "100";
            this.txtCLOLev16.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev16.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // rbCLODisable
            // 
            this.rbCLODisable.AutoSize = true;
            this.rbCLODisable.Checked = true;
            this.rbCLODisable.Location = new System.Drawing.Point(20, 4);
            this.rbCLODisable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbCLODisable.Name = "rbCLODisable";
            this.rbCLODisable.Size = new System.Drawing.Size(89, 16);
            this.rbCLODisable.TabIndex = 2;
            this.rbCLODisable.TabStop = true;
            this.rbCLODisable.Text = "Disable CLO";
            this.rbCLODisable.UseVisualStyleBackColor = true;
            this.rbCLODisable.CheckedChanged += new System.EventHandler(this.rbCLODisable_CheckedChanged);
            this.rbCLODisable.Click += new System.EventHandler(this.rb_Click);
            // 
            // txtCLOHour15
            // 
            this.txtCLOHour15.Location = new System.Drawing.Point(833, 62);
            this.txtCLOHour15.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOHour15.Name = "txtCLOHour15";
            this.txtCLOHour15.Size = new System.Drawing.Size(51, 21);
            this.txtCLOHour15.TabIndex = 32;
            this.txtCLOHour15.Text = "60000";
            this.txtCLOHour15.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour15.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // rbCLOEnable
            // 
            this.rbCLOEnable.AutoSize = true;
            this.rbCLOEnable.Location = new System.Drawing.Point(141, 4);
            this.rbCLOEnable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbCLOEnable.Name = "rbCLOEnable";
            this.rbCLOEnable.Size = new System.Drawing.Size(83, 16);
            this.rbCLOEnable.TabIndex = 3;
            this.rbCLOEnable.Text = "Enable CLO";
            this.rbCLOEnable.UseVisualStyleBackColor = true;
            this.rbCLOEnable.CheckedChanged += new System.EventHandler(this.rbCLOEnable_CheckedChanged);
            this.rbCLOEnable.Click += new System.EventHandler(this.rb_Click);
            // 
            // txtCLOLev15
            // 
            this.txtCLOLev15.Location = new System.Drawing.Point(833, 28);
            this.txtCLOLev15.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOLev15.Name = "txtCLOLev15";
            this.txtCLOLev15.Size = new System.Drawing.Size(51, 21);
            this.txtCLOLev15.TabIndex = 31;
            this.txtCLOLev15.Text = "99";
            this.txtCLOLev15.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev15.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOLev4
            // 
            this.txtCLOLev4.Location = new System.Drawing.Point(180, 28);
            this.txtCLOLev4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOLev4.Name = "txtCLOLev4";
            this.txtCLOLev4.Size = new System.Drawing.Size(51, 21);
            this.txtCLOLev4.TabIndex = 9;
            this.txtCLOLev4.Text = "88";
            this.txtCLOLev4.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev4.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour14
            // 
            this.txtCLOHour14.Location = new System.Drawing.Point(774, 62);
            this.txtCLOHour14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOHour14.Name = "txtCLOHour14";
            this.txtCLOHour14.Size = new System.Drawing.Size(51, 21);
            this.txtCLOHour14.TabIndex = 30;
            this.txtCLOHour14.Text = "52000";
            this.txtCLOHour14.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour14.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // txtCLOHour6
            // 
            this.txtCLOHour6.Location = new System.Drawing.Point(298, 62);
            this.txtCLOHour6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOHour6.Name = "txtCLOHour6";
            this.txtCLOHour6.Size = new System.Drawing.Size(51, 21);
            this.txtCLOHour6.TabIndex = 14;
            this.txtCLOHour6.Text = "20000";
            this.txtCLOHour6.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour6.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // txtCLOLev14
            // 
            this.txtCLOLev14.Location = new System.Drawing.Point(774, 28);
            this.txtCLOLev14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOLev14.Name = "txtCLOLev14";
            this.txtCLOLev14.Size = new System.Drawing.Size(51, 21);
            this.txtCLOLev14.TabIndex = 29;
            this.txtCLOLev14.Text = "98";
            this.txtCLOLev14.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev14.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOLev8
            // 
            this.txtCLOLev8.Location = new System.Drawing.Point(416, 28);
            this.txtCLOLev8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOLev8.Name = "txtCLOLev8";
            this.txtCLOLev8.Size = new System.Drawing.Size(51, 21);
            this.txtCLOLev8.TabIndex = 17;
            this.txtCLOLev8.Text = "92";
            this.txtCLOLev8.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev8.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour13
            // 
            this.txtCLOHour13.Location = new System.Drawing.Point(714, 62);
            this.txtCLOHour13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOHour13.Name = "txtCLOHour13";
            this.txtCLOHour13.Size = new System.Drawing.Size(51, 21);
            this.txtCLOHour13.TabIndex = 28;
            this.txtCLOHour13.Text = "48000";
            this.txtCLOHour13.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour13.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // txtCLOHour8
            // 
            this.txtCLOHour8.Location = new System.Drawing.Point(416, 62);
            this.txtCLOHour8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOHour8.Name = "txtCLOHour8";
            this.txtCLOHour8.Size = new System.Drawing.Size(51, 21);
            this.txtCLOHour8.TabIndex = 18;
            this.txtCLOHour8.Text = "28000";
            this.txtCLOHour8.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour8.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // txtCLOLev13
            // 
            this.txtCLOLev13.Location = new System.Drawing.Point(714, 28);
            this.txtCLOLev13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOLev13.Name = "txtCLOLev13";
            this.txtCLOLev13.Size = new System.Drawing.Size(51, 21);
            this.txtCLOLev13.TabIndex = 27;
            this.txtCLOLev13.Text = "97";
            this.txtCLOLev13.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev13.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOLev1
            // 
            this.txtCLOLev1.Location = new System.Drawing.Point(5, 28);
            this.txtCLOLev1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOLev1.Name = "txtCLOLev1";
            this.txtCLOLev1.Size = new System.Drawing.Size(51, 21);
            this.txtCLOLev1.TabIndex = 2;
            this.txtCLOLev1.Text = "85";
            this.txtCLOLev1.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev1.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour12
            // 
            this.txtCLOHour12.Location = new System.Drawing.Point(655, 62);
            this.txtCLOHour12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOHour12.Name = "txtCLOHour12";
            this.txtCLOHour12.Size = new System.Drawing.Size(51, 21);
            this.txtCLOHour12.TabIndex = 26;
            this.txtCLOHour12.Text = "44000";
            this.txtCLOHour12.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour12.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // txtCLOHour7
            // 
            this.txtCLOHour7.Location = new System.Drawing.Point(357, 62);
            this.txtCLOHour7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOHour7.Name = "txtCLOHour7";
            this.txtCLOHour7.Size = new System.Drawing.Size(51, 21);
            this.txtCLOHour7.TabIndex = 16;
            this.txtCLOHour7.Text = "24000";
            this.txtCLOHour7.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour7.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // txtCLOLev12
            // 
            this.txtCLOLev12.Location = new System.Drawing.Point(655, 28);
            this.txtCLOLev12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOLev12.Name = "txtCLOLev12";
            this.txtCLOLev12.Size = new System.Drawing.Size(51, 21);
            this.txtCLOLev12.TabIndex = 25;
            this.txtCLOLev12.Text = "96";
            this.txtCLOLev12.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev12.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOLev9
            // 
            this.txtCLOLev9.Location = new System.Drawing.Point(476, 28);
            this.txtCLOLev9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOLev9.Name = "txtCLOLev9";
            this.txtCLOLev9.Size = new System.Drawing.Size(51, 21);
            this.txtCLOLev9.TabIndex = 19;
            this.txtCLOLev9.Text = "93";
            this.txtCLOLev9.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev9.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour11
            // 
            this.txtCLOHour11.Location = new System.Drawing.Point(595, 62);
            this.txtCLOHour11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOHour11.Name = "txtCLOHour11";
            this.txtCLOHour11.Size = new System.Drawing.Size(51, 21);
            this.txtCLOHour11.TabIndex = 24;
            this.txtCLOHour11.Text = "40000";
            this.txtCLOHour11.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour11.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // txtCLOHour1
            // 
            this.txtCLOHour1.Location = new System.Drawing.Point(5, 62);
            this.txtCLOHour1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOHour1.Name = "txtCLOHour1";
            this.txtCLOHour1.Size = new System.Drawing.Size(51, 21);
            this.txtCLOHour1.TabIndex = 4;
            this.txtCLOHour1.Text = "0";
            this.txtCLOHour1.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour1.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // txtCLOLev11
            // 
            this.txtCLOLev11.Location = new System.Drawing.Point(595, 28);
            this.txtCLOLev11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOLev11.Name = "txtCLOLev11";
            this.txtCLOLev11.Size = new System.Drawing.Size(51, 21);
            this.txtCLOLev11.TabIndex = 23;
            this.txtCLOLev11.Text = "95";
            this.txtCLOLev11.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev11.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOLev7
            // 
            this.txtCLOLev7.Location = new System.Drawing.Point(357, 28);
            this.txtCLOLev7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOLev7.Name = "txtCLOLev7";
            this.txtCLOLev7.Size = new System.Drawing.Size(51, 21);
            this.txtCLOLev7.TabIndex = 15;
            this.txtCLOLev7.Text = "91";
            this.txtCLOLev7.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev7.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour10
            // 
            this.txtCLOHour10.Location = new System.Drawing.Point(536, 62);
            this.txtCLOHour10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOHour10.Name = "txtCLOHour10";
            this.txtCLOHour10.Size = new System.Drawing.Size(51, 21);
            this.txtCLOHour10.TabIndex = 22;
            this.txtCLOHour10.Text = "36000";
            this.txtCLOHour10.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour10.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // txtCLOHour9
            // 
            this.txtCLOHour9.Location = new System.Drawing.Point(476, 62);
            this.txtCLOHour9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOHour9.Name = "txtCLOHour9";
            this.txtCLOHour9.Size = new System.Drawing.Size(51, 21);
            this.txtCLOHour9.TabIndex = 20;
            this.txtCLOHour9.Text = "32000";
            this.txtCLOHour9.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour9.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // txtCLOLev10
            // 
            this.txtCLOLev10.Location = new System.Drawing.Point(536, 28);
            this.txtCLOLev10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOLev10.Name = "txtCLOLev10";
            this.txtCLOLev10.Size = new System.Drawing.Size(51, 21);
            this.txtCLOLev10.TabIndex = 21;
            this.txtCLOLev10.Text = "94";
            this.txtCLOLev10.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev10.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOLev2
            // 
            this.txtCLOLev2.Location = new System.Drawing.Point(63, 28);
            this.txtCLOLev2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOLev2.Name = "txtCLOLev2";
            this.txtCLOLev2.Size = new System.Drawing.Size(51, 21);
            this.txtCLOLev2.TabIndex = 5;
            this.txtCLOLev2.Text = "86";
            this.txtCLOLev2.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev2.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOLev6
            // 
            this.txtCLOLev6.Location = new System.Drawing.Point(298, 28);
            this.txtCLOLev6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOLev6.Name = "txtCLOLev6";
            this.txtCLOLev6.Size = new System.Drawing.Size(51, 21);
            this.txtCLOLev6.TabIndex = 13;
            this.txtCLOLev6.Text = "90";
            this.txtCLOLev6.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev6.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour5
            // 
            this.txtCLOHour5.Location = new System.Drawing.Point(239, 62);
            this.txtCLOHour5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOHour5.Name = "txtCLOHour5";
            this.txtCLOHour5.Size = new System.Drawing.Size(51, 21);
            this.txtCLOHour5.TabIndex = 12;
            this.txtCLOHour5.Text = "16000";
            this.txtCLOHour5.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour5.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // txtCLOHour2
            // 
            this.txtCLOHour2.Location = new System.Drawing.Point(63, 62);
            this.txtCLOHour2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOHour2.Name = "txtCLOHour2";
            this.txtCLOHour2.Size = new System.Drawing.Size(51, 21);
            this.txtCLOHour2.TabIndex = 6;
            this.txtCLOHour2.Text = "4000";
            this.txtCLOHour2.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour2.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // txtCLOLev5
            // 
            this.txtCLOLev5.Location = new System.Drawing.Point(239, 28);
            this.txtCLOLev5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOLev5.Name = "txtCLOLev5";
            this.txtCLOLev5.Size = new System.Drawing.Size(51, 21);
            this.txtCLOLev5.TabIndex = 11;
            this.txtCLOLev5.Text = "89";
            this.txtCLOLev5.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev5.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour4
            // 
            this.txtCLOHour4.Location = new System.Drawing.Point(180, 62);
            this.txtCLOHour4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOHour4.Name = "txtCLOHour4";
            this.txtCLOHour4.Size = new System.Drawing.Size(51, 21);
            this.txtCLOHour4.TabIndex = 10;
            this.txtCLOHour4.Text = "12000";
            this.txtCLOHour4.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour4.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // txtCLOLev3
            // 
            this.txtCLOLev3.Location = new System.Drawing.Point(122, 28);
            this.txtCLOLev3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOLev3.Name = "txtCLOLev3";
            this.txtCLOLev3.Size = new System.Drawing.Size(51, 21);
            this.txtCLOLev3.TabIndex = 7;
            this.txtCLOLev3.Text = "87";
            this.txtCLOLev3.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev3.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour3
            // 
            this.txtCLOHour3.Location = new System.Drawing.Point(122, 62);
            this.txtCLOHour3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCLOHour3.Name = "txtCLOHour3";
            this.txtCLOHour3.Size = new System.Drawing.Size(51, 21);
            this.txtCLOHour3.TabIndex = 8;
            this.txtCLOHour3.Text = "8000";
            this.txtCLOHour3.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour3.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.SystemColors.Control;
            this.pbLogo.Location = new System.Drawing.Point(978, 13);
            this.pbLogo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(123, 42);
            this.pbLogo.TabIndex = 19;
            this.pbLogo.TabStop = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "csv";
            this.openFileDialog.Filter = "Other files|*.csv";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "*.csv";
            this.saveFileDialog.FileName = "ExampleOutdoorDriverProfile.csv";
            this.saveFileDialog.Filter = "Other files|*.csv";
            // 
            // openFirmwareFileDialog
            // 
            this.openFirmwareFileDialog.Filter = "Other files|*.bin";
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(48, 48);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnPortSet,
            this.toolStripSeparator4,
            this.tsBtnConnection,
            this.tsBtnDriverType,
            this.toolStripSeparator5,
            this.tsBtnLoad,
            this.tsBtnSave,
            this.toolStripSeparator1,
            this.tsBtnRead,
            this.tsBtnProgram,
            this.toolStripSeparator2,
            this.tsBtnFirmwareUpgrade,
            this.toolStripSeparator3,
            this.tsBtnVersion});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1114, 70);
            this.toolStrip.TabIndex = 2;
            this.toolStrip.Text = "About Us";
            // 
            // tsBtnPortSet
            // 
            this.tsBtnPortSet.Image = global::StdTimeCtrlBoard.Properties.Resources.PortSet;
            this.tsBtnPortSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPortSet.Name = "tsBtnPortSet";
            this.tsBtnPortSet.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.tsBtnPortSet.Size = new System.Drawing.Size(74, 67);
            this.tsBtnPortSet.Text = "Port Set";
            this.tsBtnPortSet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsBtnPortSet.Click += new System.EventHandler(this.tsBtnPortSet_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 70);
            // 
            // tsBtnConnection
            // 
            this.tsBtnConnection.Image = global::StdTimeCtrlBoard.Properties.Resources.Connection;
            this.tsBtnConnection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnConnection.Name = "tsBtnConnection";
            this.tsBtnConnection.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.tsBtnConnection.Size = new System.Drawing.Size(94, 67);
            this.tsBtnConnection.Text = "Connection";
            this.tsBtnConnection.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsBtnConnection.Click += new System.EventHandler(this.tsBtnConnection_Click);
            // 
            // tsBtnDriverType
            // 
            this.tsBtnDriverType.Image = global::StdTimeCtrlBoard.Properties.Resources.DriverType;
            this.tsBtnDriverType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnDriverType.Name = "tsBtnDriverType";
            this.tsBtnDriverType.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.tsBtnDriverType.Size = new System.Drawing.Size(88, 67);
            this.tsBtnDriverType.Text = "Driver type";
            this.tsBtnDriverType.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsBtnDriverType.Click += new System.EventHandler(this.tsBtnDriverType_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 70);
            // 
            // tsBtnLoad
            // 
            this.tsBtnLoad.Image = global::StdTimeCtrlBoard.Properties.Resources.Open;
            this.tsBtnLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnLoad.Name = "tsBtnLoad";
            this.tsBtnLoad.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.tsBtnLoad.Size = new System.Drawing.Size(72, 67);
            this.tsBtnLoad.Text = "Load";
            this.tsBtnLoad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsBtnLoad.Click += new System.EventHandler(this.tsBtnLoad_Click);
            // 
            // tsBtnSave
            // 
            this.tsBtnSave.Enabled = false;
            this.tsBtnSave.Image = global::StdTimeCtrlBoard.Properties.Resources.Save;
            this.tsBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSave.Name = "tsBtnSave";
            this.tsBtnSave.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.tsBtnSave.Size = new System.Drawing.Size(72, 67);
            this.tsBtnSave.Text = "Save";
            this.tsBtnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsBtnSave.Click += new System.EventHandler(this.tsBtnSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 70);
            // 
            // tsBtnRead
            // 
            this.tsBtnRead.Image = global::StdTimeCtrlBoard.Properties.Resources.Read;
            this.tsBtnRead.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnRead.Name = "tsBtnRead";
            this.tsBtnRead.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.tsBtnRead.Size = new System.Drawing.Size(72, 67);
            this.tsBtnRead.Text = "Read";
            this.tsBtnRead.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsBtnRead.Click += new System.EventHandler(this.tsBtnRead_Click);
            // 
            // tsBtnProgram
            // 
            this.tsBtnProgram.Image = global::StdTimeCtrlBoard.Properties.Resources.Programe;
            this.tsBtnProgram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnProgram.Name = "tsBtnProgram";
            this.tsBtnProgram.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.tsBtnProgram.Size = new System.Drawing.Size(79, 67);
            this.tsBtnProgram.Text = "Program";
            this.tsBtnProgram.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsBtnProgram.Click += new System.EventHandler(this.tsBtnProgram_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 70);
            // 
            // tsBtnFirmwareUpgrade
            // 
            this.tsBtnFirmwareUpgrade.Image = global::StdTimeCtrlBoard.Properties.Resources.Firmware_Upgrade;
            this.tsBtnFirmwareUpgrade.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnFirmwareUpgrade.Name = "tsBtnFirmwareUpgrade";
            this.tsBtnFirmwareUpgrade.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.tsBtnFirmwareUpgrade.Size = new System.Drawing.Size(134, 67);
            this.tsBtnFirmwareUpgrade.Text = "Firmware Upgrade";
            this.tsBtnFirmwareUpgrade.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsBtnFirmwareUpgrade.Click += new System.EventHandler(this.tsBtnFirmwareUpgrade_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 70);
            // 
            // tsBtnVersion
            // 
            this.tsBtnVersion.Image = global::StdTimeCtrlBoard.Properties.Resources.About_us;
            this.tsBtnVersion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnVersion.Name = "tsBtnVersion";
            this.tsBtnVersion.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.tsBtnVersion.Size = new System.Drawing.Size(79, 67);
            this.tsBtnVersion.Text = "About us";
            this.tsBtnVersion.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsBtnVersion.Click += new System.EventHandler(this.tsBtnVersion_Click);
            // 
            // panelBGHead
            // 
            this.panelBGHead.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelBGHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBGHead.Location = new System.Drawing.Point(0, 70);
            this.panelBGHead.Margin = new System.Windows.Forms.Padding(1);
            this.panelBGHead.Name = "panelBGHead";
            this.panelBGHead.Size = new System.Drawing.Size(1114, 2);
            this.panelBGHead.TabIndex = 16;
            // 
            // QuavilorMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1114, 685);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.panelBGHead);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.panelMain);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "QuavilorMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Main_Load);
            this.panelMain.ResumeLayout(false);
            this.gbDriverType.ResumeLayout(false);
            this.gbDriverType.PerformLayout();
            this.panelLeft.ResumeLayout(false);
            this.panelLeft.PerformLayout();
            this.roundPanel2.ResumeLayout(false);
            this.roundPanel2.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tpConfigure.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbFT.ResumeLayout(false);
            this.panelFT.ResumeLayout(false);
            this.panelFT.PerformLayout();
            this.panelFTEnable.ResumeLayout(false);
            this.panelFTEnable.PerformLayout();
            this.gbAST.ResumeLayout(false);
            this.panelAST.ResumeLayout(false);
            this.panelAST.PerformLayout();
            this.panelASTEnable.ResumeLayout(false);
            this.panelASTEnable.PerformLayout();
            this.gbDIS.ResumeLayout(false);
            this.panelDIS.ResumeLayout(false);
            this.panelDIS.PerformLayout();
            this.panelDISEnable.ResumeLayout(false);
            this.panelDISEnable.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panelAOCEnable.ResumeLayout(false);
            this.panelAOCEnable.PerformLayout();
            this.panelAOC.ResumeLayout(false);
            this.panelAOC.PerformLayout();
            this.gbMTP.ResumeLayout(false);
            this.panelMTP.ResumeLayout(false);
            this.panelMTP.PerformLayout();
            this.panelMTPEnable.ResumeLayout(false);
            this.panelMTPEnable.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.roundPanel1.ResumeLayout(false);
            this.roundPanel1.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.tpCLO.ResumeLayout(false);
            this.gbSetModule.ResumeLayout(false);
            this.panelSetModule.ResumeLayout(false);
            this.panelSetModule.PerformLayout();
            this.panelSetModuleEnable.ResumeLayout(false);
            this.panelSetModuleEnable.PerformLayout();
            this.gbCLO.ResumeLayout(false);
            this.paneCLO.ResumeLayout(false);
            this.paneCLO.PerformLayout();
            this.panelCLOEnable.ResumeLayout(false);
            this.panelCLOEnable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
