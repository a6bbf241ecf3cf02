/*
 * Holds the state for a Windows Forms window built on BaseForm: text and number constants, feature
 * flags, a read delegate, tallies for read, program and test runs, a thread-pool timer, and the
 * fields for the form's controls. The class is partial, so every part of it shares these fields
 * directly and no method has to pass them around. Dispose is the one method here. It runs when the
 * form is disposed, frees the designer container, and then hands off to BaseForm.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace StdTimeCtrlBoard
{
    public partial class MainConstantPower : BaseForm
    {
        #region Member

        /// <summary>
        /// This is a one-character string, not a char, so it fits APIs that take string separators,
        /// such as String.Join or the string[] overload of String.Split.
        /// </summary>
        private const string SplitChar = ",";
        /// <summary>
        /// Unlike the two flags below, this one is public, so code outside the class can set or
        /// read it. All three flags start false until something assigns them.
        /// </summary>
        public bool IsBarcode = false;
        private bool IsASTEnable = false;
        private bool IsFTEnable = false;
        #region Ini Key String
        /// <summary>
        /// These constants have no access modifier, so they default to private and only code inside
        /// this class can use them.
        /// </summary>
        const string Channel = "Channel";
        const string Key = "Key";
        const string TimeUnit = "TimeUnit";
        const string Custom = "Custom";
        #endregion
        /// <summary>
        /// Holds fixed message text, so every place that shows it gets the same wording.
        /// </summary>
        private const string UpdateFirMsg = "Please Firmware Upgrade!";
        #endregion

        #region Clo

        /// <summary>
        /// These are private integer constants under the Clo region: 50 as the minimum and 100 as
        /// the maximum. Any range check built on them relies on the minimum staying below the
        /// maximum.
        /// </summary>
        private const int CloPMin = 50;
        private const int CloPMax = 100;
        #endregion

        #region Ini Key String
        const string AOC_CHECKBOX = "AOC_CHECKBOX";
        /// <summary>
        /// The value has a space, "Enable MTP", while the identifier uses an underscore. The text
        /// that matters is the value, not the name.
        /// </summary>
        const string Enable_MTP = "Enable MTP";
        const string MTP_CHECKBOX = "MTP_CHECKBOX";
        const string AST_CHECKBOX = "AST_CHECKBOX";
        const string PWML_CHECKBOX = "PWML_CHECKBOX";
        const string AST = "AST";
        const string FT_CHECKBOX = "FT_CHECKBOX";
        const string SETMODULE_CHECKBOX = "SETMODULE_CHECKBOX";
        const string SETMODULE = "SETMODULE";
        const string CLO = "CLO";
        const string CLO_CHECKBOX = "CLO_CHECKBOX";
        #endregion

        /// <summary>
        /// These are two distinct integer identifiers, 1 and 5. Because the values differ, a
        /// comparison against one can never match the other.
        /// </summary>
        const int DeviceFiveLineId = 1;
        const int DeviceThreeLineId = 5;



        #region Read

        /// <summary>
        /// The delegate takes three ints-or-strings in the order int, int, string, then a byte, and
        /// returns a byte array. It is null until assigned, so invoking it before then throws
        /// NullReferenceException.
        /// </summary>
        Func<int, int, string, byte, Byte[]> readHandler;

        /// <summary>
        /// The three read tallies are separate ints that all start at zero. Nothing in the
        /// declarations ties them together, so any relation between total, success and fail holds
        /// only if the code that updates them keeps it.
        /// </summary>
        int ReadCount = 0;
        int ReadSuccess = 0;
        int ReadFail = 0;
        #endregion

        #region Program

        /// <summary>
        /// The program tallies mirror the read tallies: three independent ints, each starting at
        /// zero.
        /// </summary>
        int ProgramCount = 0;
        int ProgramSuccess = 0;
        int ProgramFail = 0;
        #endregion

        /// <summary>
        /// System.Threading.Timer runs its callback on a thread-pool thread, not the UI thread. Any
        /// control touched from that callback must be reached through Invoke or BeginInvoke.
        /// Keeping the timer in a field keeps it reachable, so the garbage collector cannot collect
        /// it while it is still meant to fire.
        /// </summary>
        System.Threading.Timer TimerTest;
        /// <summary>
        /// Both counters start at zero and are plain ints, so in an unchecked context they wrap to
        /// negative past int.MaxValue.
        /// </summary>
        int ErrorCount = 0;
        int TestCount = 0;

        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each control field below is null until it is assigned. Reading one before then throws
        /// NullReferenceException.
        /// </summary>
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.CheckBox chkAOC;
        private System.Windows.Forms.Label lblAOCUnit;
        private System.Windows.Forms.TextBox txtAOC;
        private System.Windows.Forms.GroupBox gbMTP;
        private System.Windows.Forms.RadioButton rbMTPEnable;
        private System.Windows.Forms.RadioButton rbMTPDisable;
        private System.Windows.Forms.CheckBox chkMTP;
        private System.Windows.Forms.Label lblMTPMin;
        private System.Windows.Forms.TextBox txtMTPMin;
        private System.Windows.Forms.Label lblMTPMax;
        private System.Windows.Forms.TextBox txtMTPMax;
        private System.Windows.Forms.Label lblMTPWarm;
        private System.Windows.Forms.TextBox txtMTPWarm;
        private System.Windows.Forms.GroupBox gbAST;
        private System.Windows.Forms.Label lblAST;
        private System.Windows.Forms.CheckBox chkAST;
        private System.Windows.Forms.CheckBox chkDIS;
        private System.Windows.Forms.CheckBox chkCLO;
        private System.Windows.Forms.Label lblASTUnit;
        private System.Windows.Forms.Label lblAOC;
        private System.Windows.Forms.CheckBox chkSetModule;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblPortSet;
        private System.Windows.Forms.ComboBox cbMTP;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Panel panelAOCEnable;
        private System.Windows.Forms.Panel panelMTPEnable;
        private System.Windows.Forms.Panel panelASTEnable;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.ComboBox cbAST;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// RoundPanel is declared as a field type here in the same way as the standard Panel fields
        /// around it.
        /// </summary>
        private RoundPanel panelAOC;
        private System.Windows.Forms.Label lblAOCHead;
        private RoundPanel panelMTP;
        private System.Windows.Forms.Label lblMTPHead;
        private RoundPanel panelAST;
        private System.Windows.Forms.Label lblASTHead;
        private System.Windows.Forms.OpenFileDialog openFirmwareFileDialog;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsBtnLoad;
        private System.Windows.Forms.ToolStripButton tsBtnSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsBtnRead;
        private System.Windows.Forms.ToolStripButton tsBtnProgram;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsBtnFirmwareUpgrade;
        private System.Windows.Forms.ToolStripButton tsBtnPortSet;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsBtnVersion;
        private System.Windows.Forms.Panel panelBGHead;
        private System.Windows.Forms.GroupBox groupBox2;
        private RoundPanel roundPanel1;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tpConfigure;
        private System.Windows.Forms.TabPage tpCLO;
        private System.Windows.Forms.GroupBox gbCLO;
        private RoundPanel paneCLO;
        private System.Windows.Forms.Label lblCLOHead;
        private System.Windows.Forms.Panel panelCLOEnable;
        private System.Windows.Forms.Label lblCLOHourUnit;
        private System.Windows.Forms.Label lblCLOPercentUnit;
        private System.Windows.Forms.TextBox txtCLOHour16;
        private System.Windows.Forms.TextBox txtCLOLev16;
        private System.Windows.Forms.RadioButton rbCLODisable;
        private System.Windows.Forms.TextBox txtCLOHour15;
        private System.Windows.Forms.RadioButton rbCLOEnable;
        private System.Windows.Forms.TextBox txtCLOLev15;
        private System.Windows.Forms.TextBox txtCLOLev4;
        private System.Windows.Forms.TextBox txtCLOHour14;
        private System.Windows.Forms.TextBox txtCLOHour6;
        private System.Windows.Forms.TextBox txtCLOLev14;
        private System.Windows.Forms.TextBox txtCLOLev8;
        private System.Windows.Forms.TextBox txtCLOHour13;
        private System.Windows.Forms.TextBox txtCLOHour8;
        private System.Windows.Forms.TextBox txtCLOLev13;
        private System.Windows.Forms.TextBox txtCLOLev1;
        private System.Windows.Forms.TextBox txtCLOHour12;
        private System.Windows.Forms.TextBox txtCLOHour7;
        private System.Windows.Forms.TextBox txtCLOLev12;
        private System.Windows.Forms.TextBox txtCLOLev9;
        private System.Windows.Forms.TextBox txtCLOHour11;
        private System.Windows.Forms.TextBox txtCLOHour1;
        private System.Windows.Forms.TextBox txtCLOLev11;
        private System.Windows.Forms.TextBox txtCLOLev7;
        private System.Windows.Forms.TextBox txtCLOHour10;
        private System.Windows.Forms.TextBox txtCLOHour9;
        private System.Windows.Forms.TextBox txtCLOLev10;
        private System.Windows.Forms.TextBox txtCLOLev2;
        private System.Windows.Forms.TextBox txtCLOLev6;
        private System.Windows.Forms.TextBox txtCLOHour5;
        private System.Windows.Forms.TextBox txtCLOHour2;
        private System.Windows.Forms.TextBox txtCLOLev5;
        private System.Windows.Forms.TextBox txtCLOHour4;
        private System.Windows.Forms.TextBox txtCLOLev3;
        private System.Windows.Forms.TextBox txtCLOHour3;
        /// <summary>
        /// The Graph namespace qualifier is needed because this field's type is not in the
        /// namespaces imported at the top.
        /// </summary>
        private Graph.CLOLine pbCLO;
        private System.Windows.Forms.RadioButton rbChannel2;
        private System.Windows.Forms.RadioButton rbChannel1;
        private System.Windows.Forms.GroupBox gbDriverType;
        private RoundPanel roundPanel2;
        private System.Windows.Forms.Label lblChannelHead;
        private System.Windows.Forms.GroupBox gbDIS;
        private RoundPanel panelDIS;
        private System.Windows.Forms.Label lblDISHead;
        private System.Windows.Forms.Panel panelDISEnable;
        private System.Windows.Forms.RadioButton rbDISID;
        private System.Windows.Forms.RadioButton rbDISPWM;
        private System.Windows.Forms.RadioButton rbDISIDTB;
        private System.Windows.Forms.RadioButton rbDISNoDim;
        private System.Windows.Forms.RadioButton rbDIS1_10v;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.CheckBox chkPWML;
        private System.Windows.Forms.Label lblSerial;
        private System.Windows.Forms.TextBox txtSerialNumber;
        private System.Windows.Forms.Panel panel1;
        private Graph.ConstantPower cpAOC;
        private System.Windows.Forms.TextBox txtAOCMax;
        private System.Windows.Forms.Label lblAOCMaxCurrent;
        private System.Windows.Forms.Label lblAOCMaxUnit;
        private System.Windows.Forms.TextBox txtAOCPower;
        private System.Windows.Forms.Label lblAOCPower;
        private System.Windows.Forms.Label lblAOCPowerUnit;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.RadioButton rbCLK;
        private System.Windows.Forms.RadioButton rbCP;
        private System.Windows.Forms.RadioButton rbCLKS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsBtnConnection;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Label lblBurnVersion;
        private System.Windows.Forms.GroupBox gbSetModule;
        private RoundPanel panelSetModule;
        private System.Windows.Forms.Label lblSMWHead;
        private System.Windows.Forms.Panel panelSetModuleEnable;
        private System.Windows.Forms.Label lblSetModuleUnit;
        private System.Windows.Forms.TextBox txtSetModule;
        private System.Windows.Forms.Label lblSetModule;
        private System.Windows.Forms.GroupBox gbFT;
        private RoundPanel panelFT;
        private System.Windows.Forms.Label lblFTHead;
        private System.Windows.Forms.Panel panelFTEnable;
        private System.Windows.Forms.ComboBox cbFT;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblFT;
        private System.Windows.Forms.CheckBox chkFT;
        private System.Windows.Forms.ToolStripButton tsBtnDriverType;
        private System.Windows.Forms.Panel panelDISGraph;
        private System.Windows.Forms.TextBox txtDTN;
        private System.Windows.Forms.Label lblDTN;
        private System.Windows.Forms.Label lblDv;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.TabPage tpNtc;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// This field uses the charting types from System.Windows.Forms.DataVisualization, so the
        /// project must reference that assembly to compile.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        /// <summary>
        /// This combo box is the only public control field, so code outside the class can read or
        /// change it directly.
        /// </summary>
        public System.Windows.Forms.ComboBox cbmNTC;
        private System.Windows.Forms.CheckBox chkNTC;
        private System.Windows.Forms.HScrollBar hsb_StartDim;
        private System.Windows.Forms.HScrollBar hSb_Dimlevel;
        private System.Windows.Forms.HScrollBar hSb_StopDim;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.CheckBox TcpVis;

        /// <summary>
        /// 사용중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true, which means Dispose was called
            // explicitly rather than by a finalizer. During finalization, managed objects may
            // already be finalized and must not be touched. The null check covers a form where no
            // container was ever created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // This call runs in both cases, so BaseForm and Form still release their own
            // resources.
            base.Dispose(disposing);
        }
        /// <summary>
        /// These fields have no initializers, so declaring them after Dispose changes nothing. Like
        /// the fields above, they stay null until assigned.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton rb_50WDCDC;
    }
}
