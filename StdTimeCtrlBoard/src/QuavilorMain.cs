/*
 * Sets up and drives a driver-board configuration form: on load it locks the toolbar and tabs,
 * localizes the captions, reads the NTC list and module settings to set checkboxes and dimming
 * graphs, and picks a serial port. Loading a CSV fills text boxes and two per-channel key/value
 * dictionaries, which are then passed to SaveChannel and LoadChannel. Matched pairs of methods
 * convert the FT and AST combo-box text to codes 0 and 7–12 and back. Main_Load must run before
 * LoadCsvParam, because it creates ChannelOneConfig and ChannelTwoConfig, which LoadCsvParam
 * writes into.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using StdTimeCtrlBoard.Graph;
using StdTimeCtrlBoard.Helper;
using MireNo;
using StdTimeCtrlBoard.Properties;
using System.IO.Compression;

namespace StdTimeCtrlBoard
{
    public partial class QuavilorMain : BaseForm
    {
        #region Constant value
        /// <summary>
        /// Used as a regular-expression pattern when splitting CSV rows; a comma has no special
        /// meaning in a regex, so each comma splits a field and quoted fields are not recognised.
        /// </summary>
        private const string SplitChar = ",";
        /// <summary>
        /// CSV key whose value, in each channel column, decides whether that channel's radio button
        /// is checked.
        /// </summary>
        private const string Channel = "Channel";
        private const string Key = "Key";
        /// <summary>
        /// CSV key that goes into the channel dictionary like any other and is also copied into
        /// IsTestModel.
        /// </summary>
        private const string TimeUnit = "TimeUnit";
        /// <summary>
        /// CSV rows whose first column equals this, ignoring case, are skipped entirely.
        /// </summary>
        private const string Custom = "Custom";
        
        private const int CloPMin = 50;
        private const int CloPMax = 100;

        private const string AOC_CHECKBOX = "AOC_CHECKBOX";
        private const string Enable_MTP = "Enable MTP";
        private const string MTP_CHECKBOX = "MTP_CHECKBOX";
        private const string AST_CHECKBOX = "AST_CHECKBOX";
        private const string PWML_CHECKBOX = "PWML_CHECKBOX";
        private const string AST = "AST";
        private const string FT_CHECKBOX = "FT_CHECKBOX";
        private const string SETMODULE_CHECKBOX = "SETMODULE_CHECKBOX";
        private const string SETMODULE = "SETMODULE";
        private const string CLO = "CLO";
        private const string CLO_CHECKBOX = "CLO_CHECKBOX";
        /// <summary>
        /// Holds the same value that Main_Load gives the CLK entry in _deviceId; the next constant
        /// matches the CLKS and CP entries.
        /// </summary>
        private const int DeviceFiveLineId = 1;
        private const int DeviceThreeLineId = 5;
        private string DIS_CHECKBOX = "DIS_CHECKBOX";
        private string DIS = "DIS";
        private string MIDPOINTSHIFT = "MIDPOINTSHIFT";
        
        private string HalfPre = "DYNADIM_SCENESEQUENCER_LEVEL_";
        private string MinuteSuf = "_Minute";
        private string HourSuf = "_Hour";
        private string LevelSuf = "_DIMLEVEL";

        private string AllPre = "CHRONODIM_SCENESEQUENCER_LEVEL_";
        private string Half = "Half";
        private string All = "All";
        private string NTC_VALUE = "NTC_VALUE";
        private ProgressFormNew progressFormFireware = new ProgressFormNew();
        #endregion

        #region Field
        public bool IsPublishVersion = true;

        public string Fail = Properties.MessageTips.MainConstFailMsg;
        public string Success = Properties.MessageTips.MainConstSuccessMsg;

        /// <summary>
        /// Its entries, by index, are the keys Main_Load adds to _deviceId.
        /// </summary>
        public string[] DriverType = new string[] { "CLK", "CLKS", "CP" };
        private int PowerType = -1;
        private Dictionary<string, int> _deviceId = new Dictionary<string, int>();
        public bool IsBarcode;
        private bool IsASTEnable;
        private bool IsFTEnable;

        /// <summary>
        /// Holds at most the TimeUnit value from the most recently loaded CSV, because LoadCsvParam
        /// clears it first.
        /// </summary>
        private Dictionary<string, int> IsTestModel = new Dictionary<string, int>();

        public int StartIndex = 247;

        private string PreLevel = "CLOPROFILE_PERCENT_";
        private string PreHour = "CLOPROFILE_WORKINGHOURS_";
        private string PreTxtLevel = "txtCLOLev";
        private string PreTxtHour = "txtCLOHour";

        /// <summary>
        /// Factory version read hander
        /// </summary>
        Func<int, int, string, byte, byte[]> readHandler;

        private System.Threading.Timer TimerTest;
        private int ErrorCount;
        private int TestCount;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        #endregion

        public QuavilorMain()
        {
            InitializeComponent();
            // Turns off WinForms' check on control access from other threads, so controls can be
            // updated from worker threads without an InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// Gets and sets the default NTC
        /// </summary>
        public NTC DefaultNTC { get; set; }

        /// <summary>
        /// Gets and sets the channel type
        /// </summary>
        public int ChannelType { get; set; }

        /// <summary>
        /// Gets and sets the channel one configuration
        /// </summary>
        public Dictionary<string, int> ChannelOneConfig { get; set; }

        /// <summary>
        /// Gets and sets the channel two configuration
        /// </summary>
        public Dictionary<string, int> ChannelTwoConfig { get; set; }

        #region EventHandleMethod
        /// <summary>
        /// Program load
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            Common.SetThreadCulture(Thread.CurrentThread);
            Common.SetLogo(pbLogo);

            tsBtnLoad.Enabled = false;
            tsBtnSave.Enabled = false;
            tsBtnRead.Enabled = false;
            tsBtnProgram.Enabled = false;
            tsBtnFirmwareUpgrade.Enabled = false;
            groupBox2.Enabled = false;
            tabControl.Enabled = false;
            tsBtnDriverType.Enabled = false;
             
            rbCP.Visible = false;
            // A missing IsTest setting converts to false and hides both buttons; a value other
            // than true or false, in any case, makes Convert.ToBoolean throw.
            btnStart.Visible = btnEnd.Visible =  Convert.ToBoolean(ConfigurationSettings.AppSettings["IsTest"]);  
          
            rbChannel1.Enabled = true;
            rbChannel2.Enabled = false;
            // Needs at least two items in each combo box, otherwise setting the index throws
            // ArgumentOutOfRangeException.
            cbAST.SelectedIndex = 1;
            cbFT.SelectedIndex = 1;
            //Set message text empty
            lblMessage.Text = string.Empty; 
            //Set icon
            SetIcon();
            //Load string by resource
            LoadStringResource();
            SetDefaultDriverCurrent();
            SetDefaultNTC();
            // SetDefaultNTC leaves DefaultNTC null when the configuration has no NTC entries, and
            // has already shown a message and disabled reading and programming, so the graphs,
            // MTP, DIS, module flags and port are then never set up.
            if (DefaultNTC != null)
            {
                DimLevelGraph = new DimLevel();
                DimLevelGraph.RefreshDevel(5);
                HalfDayGraph = new HalfDayDynamic();
                AllDayGraph = new AllDayDynamic();
                PwmGraph = new PwmGraph();
                PwmGraph.YScale = 5;
                // Ties the lower bound of the PWM graph to its Y scale, so values run from 5 to
                // 100.
                PwmGraph.MinValue = PwmGraph.YScale;
                PwmGraph.MaxValue = 100;
                InitMTP();
                InitDIS();
                FactoryVersion();
                InitComm();
            }
            EnableCLO(false);

            //初始化通道信息
            ChannelOneConfig = new Dictionary<string, int>();
            ChannelTwoConfig = new Dictionary<string, int>();

            InitCLO();

            // The ContainsKey checks matter because InitUI can run Main_Load again, and
            // Dictionary.Add would throw on an existing key.
            if (!_deviceId.ContainsKey(DriverType[0])) {
                _deviceId.Add(DriverType[0], 1);
            }
            if (!_deviceId.ContainsKey(DriverType[1]))
            {
                _deviceId.Add(DriverType[1], 5);
            }
            if (!_deviceId.ContainsKey(DriverType[2]))
            {
                _deviceId.Add(DriverType[2], 5);
            }
            cpAOC.SetEnable(false);
        }

        /// <summary>
        /// PortComName set
        /// </summary>
        private void InitComm()
        {
            // Keeps the saved port name if it is still present. Otherwise it switches to the first
            // detected port and saves that with the stored parity, baud rate, data bits and stop
            // bits. When detection fails or finds no ports, the saved name is shown unchanged.
            Configure config = new Configure();
            SerialPort sp = config.GetPortConfig();
            string comName = sp.PortName;
            List<string> comNameList = new List<string>();
            if (ComHelp.GetConPort(ref comNameList))
            {
                if (comNameList.Count > 0 && !comNameList.Contains(comName))
                {
                    comName = comNameList[0];
                    config.SavePortConfig(comName, (int)sp.Parity, sp.BaudRate, sp.DataBits, (int)sp.StopBits);
                }
            }
            lblPortSet.Text = comName;
        }

        /// <summary>
        /// Set default driver current
        /// </summary>
        private void SetDefaultDriverCurrent()
        {
        }

        /// <summary>
        /// 设置FT
        /// </summary>
        /// <param name="value"></param>
        private void SetFT(int value)
        {
            // Converts a stored FT code to combo text: 0→"0", 7→"1", 8→"2", 9→"5", 10→"10",
            // 11→"20", 12→"40". Any other code leaves the text as it was.
            switch (value)
            {
                case 0:
                    cbFT.Text = "0";
                    break;
                case 7:
                    cbFT.Text = "1";
                    break;
                case 8:
                    cbFT.Text = "2";
                    break;
                case 9:
                    cbFT.Text = "5";
                    break;
                case 10:
                    cbFT.Text = "10";
                    break;
                case 11:
                    cbFT.Text = "20";
                    break;
                case 12:
                    cbFT.Text = "40";
                    break;
            }
        }

        /// <summary>
        /// 设置AST
        /// </summary>
        /// <param name="value"></param>
        private void SetAST(int value)
        {
            // Same code-to-text table as SetFT, applied to the AST combo box.
            switch (value)
            {
                case 0:
                    cbAST.Text = "0";
                    break;
                case 7:
                    cbAST.Text = "1";
                    break;
                case 8:
                    cbAST.Text = "2";
                    break;
                case 9:
                    cbAST.Text = "5";
                    break;
                case 10:
                    cbAST.Text = "10";
                    break;
                case 11:
                    cbAST.Text = "20";
                    break;
                case 12:
                    cbAST.Text = "40";
                    break;

            }
        }

        /// <summary>
        /// 返回FT值
        /// </summary>
        /// <returns></returns>
        private int GetFTValue()
        {
            // Reverses SetFT. For example, "5" gives 9, and SetFT(9) shows "5" again. Unrecognised
            // or empty text gives 7, the same code as "1".
            switch (cbFT.Text.Trim())
            {
                case "0":
                    return 0;
                case "1":
                    return 7;
                case "2":
                    return 8;
                case "5":
                    return 9;
                case "10":
                    return 10;
                case "20":
                    return 11;
                case "40":
                    return 12;
                default:
                    return 7;
            }
        }

        /// <summary>
        /// 返回AST值
        /// </summary>
        /// <returns></returns>
        private int GetASTValue()
        {
            // Reverses SetAST with the same table. Unrecognised text falls back to 7.
            switch (cbAST.Text.Trim())
            {
                case "0":
                    return 0;
                case "1":
                    return 7;
                case "2":
                    return 8;
                case "5":
                    return 9;
                case "10":
                    return 10;
                case "20":
                    return 11;
                case "40":
                    return 12;
                default:
                    return 7;
            }
        }
        /// <summary>
        /// Set default NTC
        /// </summary>
        private void SetDefaultNTC()
        {
            Configure config = new Configure();
            List<NTC> ntcList = config.GetNTC();
            // The first NTC in the configuration becomes the default; the combo box lists all of
            // them by Name.
            DefaultNTC = ntcList.FirstOrDefault();
            if (DefaultNTC == null)
            {
                string info = Properties.MessageTips.MainNTCMsg;
                MessageBox.Show(info);

                SetReadAndProgrameButton(false);
                return;
            }

            cbMTP.DisplayMember = "Name";
            cbMTP.ValueMember = "Name";
            cbMTP.DataSource = ntcList;
            // Set after DataSource so that the binding has items to select.
            cbMTP.SelectedIndex = 0;
        }

        private void FactoryVersion(ModuleConfig moduleConfig = null)
        {
            // An explicit moduleConfig overrides the saved one. If both are null, every feature
            // checkbox ends up unchecked.
            Configure cfg = new Configure();
            bool isFV = cfg.GetIsFactoryVersion();
            if (moduleConfig == null)
            {
                moduleConfig = cfg.GetModuleConfig();
            }
            chkAOC.Checked = moduleConfig != null && moduleConfig.AocEnable;
            chkMTP.Checked = moduleConfig != null && moduleConfig.MtpEnable;
            chkAST.Checked = moduleConfig != null && moduleConfig.AstEnable;
            chkFT.Checked = moduleConfig != null && moduleConfig.FtEnable;
            chkSetModule.Checked = moduleConfig != null && moduleConfig.SmwEnable;
            chkDIS.Checked = moduleConfig != null && moduleConfig.DisEnable;

            // A feature's checkbox and panel stay editable only outside the factory version and
            // only while the feature is enabled. An unchecked feature is therefore disabled here,
            // and the user cannot check it again from this method's state.
            chkAOC.Enabled = panelAOCEnable.Enabled = !isFV && chkAOC.Checked;
            chkMTP.Enabled = panelMTPEnable.Enabled = !isFV && chkMTP.Checked;
            chkAST.Enabled = cbAST.Enabled = panelAST.Enabled = !isFV && chkAST.Checked;
            chkFT.Enabled = cbFT.Enabled = panelFT.Enabled = !isFV && chkFT.Checked;
            chkSetModule.Enabled = panelSetModuleEnable.Enabled = !isFV && chkSetModule.Checked;
            chkDIS.Enabled = panelDISEnable.Enabled = !isFV && chkDIS.Checked;

            chkAll.Enabled = !isFV;
            chkAll.Checked = true;
        }


        /// <summary>
        /// Gets and sets the DimLevel graph
        /// </summary>
        public DimLevel DimLevelGraph { get; set; }

        /// <summary>
        /// Gets and sets the HalfDayDynamic graph
        /// </summary>
        public HalfDayDynamic HalfDayGraph { get; set; }

        /// <summary>
        /// Gets and sets the AllDayDynamic graph
        /// </summary>
        public AllDayDynamic AllDayGraph { get; set; }

        /// <summary>
        /// Gets and sets the PwmGraph graph
        /// </summary>
        public PwmGraph PwmGraph { get; set; }

        /// <summary>
        /// InitDIS
        /// </summary>
        private void InitDIS()
        {
            // Clears the panel first so that only the graph for the checked dimming radio button
            // is shown. Graphs are created lazily if Main_Load did not create them.
            panelDISGraph.Controls.Clear();
            if (rbDIS1_10v.Checked)
            {
                if (DimLevelGraph == null)
                {
                    DimLevelGraph = new DimLevel();
                }

                panelDISGraph.Controls.Add(DimLevelGraph);
            }

            if (rbDISPWM.Checked)
            {
                if (PwmGraph == null)
                {
                    PwmGraph = new PwmGraph();
                    // A PWM graph created here gets SetPwmNp, not the Y-scale and min/max values
                    // set in Main_Load.
                    SetPwmNp();
                }

                panelDISGraph.Controls.Add(PwmGraph);
            }

            if (rbDISID.Checked)
            {
                if (HalfDayGraph == null)
                {
                    HalfDayGraph = new HalfDayDynamic();
                }

                panelDISGraph.Controls.Add(HalfDayGraph);
            }

            if (rbDISIDTB.Checked)
            {
                if (AllDayGraph == null)
                {
                    AllDayGraph = new AllDayDynamic();
                }

                panelDISGraph.Controls.Add(AllDayGraph);
            }

            // No-dimming clears the panel again, removing anything added above.
            if (rbDISNoDim.Checked)
            {
                panelDISGraph.Controls.Clear();
            }
            // Pumps pending messages so that the swapped graph repaints at once.
            Application.DoEvents();
        }

        private void rbDIS_Click(object sender, EventArgs e)
        {
            InitDIS();
        }

        /// <summary>
        /// init mtp
        /// </summary>
        private void InitMTP()
        {
            // Stops if any MTP field is blank. Non-numeric text makes Convert.ToInt32 throw
            // FormatException.
            if (string.IsNullOrWhiteSpace(txtMTPWarm.Text) || string.IsNullOrWhiteSpace(txtMTPMax.Text) ||
                string.IsNullOrWhiteSpace(txtMTPMin.Text))
            {
                return;
            }
            if (Convert.ToInt32(txtMTPWarm.Text) > 0 && Convert.ToInt32(txtMTPMax.Text) > 0 && Convert.ToInt32(txtMTPMin.Text) > 0)
            {
                // Builds the derating curve (0,100), (warm,100), (max,min), (90,min), (90,0). For
                // example, warm 60, max 75 and min 50 give (0,100), (60,100), (75,50), (90,50),
                // (90,0).
                List<PointF> pfList = new List<PointF>();
                pfList.Add(new PointF(Convert.ToInt32(txtMTPWarm.Text), 100));
                pfList.Add(new PointF(Convert.ToInt32(txtMTPMax.Text), Convert.ToInt32(txtMTPMin.Text)));
                pfList.Add(new PointF(90, Convert.ToInt32(txtMTPMin.Text)));

                pfList.Insert(0, new PointF(0, 100));
                pfList.Add(new PointF(90, 0));
            }
        }
        private void InitCLO() {
           
        }
        /// <summary>
        /// 返回通道标题值
        /// </summary>
        public string GetChannelTitle
        {
            // LoadCsvParam compares a CSV row's first column with this label text to recognise the
            // driver-type row.
            get { return lblChannelHead.Text; }
        }

        /// <summary>
        /// load string resource
        /// </summary>
        private void LoadStringResource()
        {
            // The version suffix is fixed text added to the configured title.
            Text = Common.GetTitle() + "(V2.7)";
            tsBtnLoad.Text = Labels.ToolButtonLoadTitle;
            tsBtnSave.Text = Labels.ToolButtonSaveTitle;
            tsBtnRead.Text = Labels.ToolButtonReadTitle;
            tsBtnProgram.Text = Labels.ToolButtonProgramTitle;
            tsBtnFirmwareUpgrade.Text = Labels.ToolButtonFUTitle;
            tsBtnPortSet.Text = Labels.ToolButtonPortSetTitle;
            tsBtnVersion.Text = Labels.ToolButtonAboutUsTitle;

            lblChannelHead.Text = Labels.ChannelTitle;
            rbChannel1.Text = Labels.ChannelOneTitle;
            rbChannel2.Text = Labels.ChannelTwoTitle;

            chkAll.Text = Labels.CheckAllTitle;
            chkAOC.Text = Labels.CheckAOCTitle;
            chkMTP.Text = Labels.CheckMTPTitle;
            chkAST.Text = Labels.CheckASTTitle;
            chkSetModule.Text = Labels.CheckSMWTitle;
            chkDIS.Text = Labels.CheckDISTitle;
            chkCLO.Text = Labels.CheckCLOTitle;

            tpConfigure.Text = Labels.TPConfigureTitle;
            tpCLO.Text = Labels.TPCLOTitle;

            lblAOCHead.Text = Labels.LBLAOCTitle;
            lblAOC.Text = Labels.TXTAOCTitle;
            lblAOCUnit.Text = "mA";

            lblASTHead.Text = Labels.LBLASTTitle;
            lblAST.Text = Labels.TXTASTTitle;
            lblASTUnit.Text = Labels.UnitASTTitle;

            lblSMWHead.Text = Labels.LBLSMWTitle;
            lblSetModule.Text = Labels.TXTSMWTitle;
            lblSetModuleUnit.Text = Labels.UnitSMWTitle;

            lblMTPHead.Text = Labels.LBLMTPTitle;
            rbMTPDisable.Text = Labels.DisableMTPTitle;
            lblMTPWarm.Text = Labels.TXTMTPWarnTitle;
            lblMTPMax.Text = Labels.TXTMTPMaxTitle;
            lblMTPMin.Text = Labels.TXTMTPLevelTitle;

            lblDISHead.Text = Labels.LBLDISTitle;
            rbDIS1_10v.Text = Labels.RadioDIS1_10VTitle;
            rbDISPWM.Text = Labels.RadioDISPWMTitle;
            // These two captions are fixed English text, not taken from Labels.
            rbDISID.Text = "Smart Midnight ClockDIM";
            rbDISIDTB.Text = "Fixed ClockDIM";
            rbDISNoDim.Text = Labels.RadioDISNoDimmingTitle;
           
        }


        /// <summary>
        /// Load paramter button
        /// </summary>
        private void tsBtnLoad_Click(object sender, EventArgs e)
        {
            // Any exception from LoadCsvParam, such as a missing Channel key or a duplicate row,
            // shows only the failure message. Controls already filled before the error keep their
            // new values.
            try
            {
                DialogResult result = openFileDialog.ShowDialog(this);
                if (result == DialogResult.OK && openFileDialog.FileName.Length > 0)
                {
                    string filePath = openFileDialog.FileName;
                    LoadCsvParam(filePath);
                    string info = Properties.MessageTips.MainLoadSuccessMsg;
                    MessageBox.Show(info);
                }
            }
            catch (Exception)
            {
                string info = Properties.MessageTips.MainLoadFailMsg;
                MessageBox.Show(info);
            }
        }

        /// <summary>
        /// 初始化UI
        /// </summary>
        public void InitUI()
        {
            // Runs the whole load sequence again, which also replaces both channel dictionaries
            // with empty ones.
            Main_Load(null, null);
        }

        /// <summary>
        /// 加载指定的CSV文件
        /// </summary>
        /// <param name="filePath"></param>
        public void LoadCsvParam(string filePath)
        {
            // Cleared so that a second load does not throw on a duplicate TimeUnit key.
            IsTestModel.Clear();
            using (StreamReader sr = new StreamReader(filePath, Encoding.UTF8))
            {
                Dictionary<string, int> channel1 = new Dictionary<string, int>();
                Dictionary<string, int> channel2 = new Dictionary<string, int>();
                // Trailing line breaks are removed so the split yields no empty last row; rows may
                // end in LF or CRLF.
                string body = sr.ReadToEnd().TrimEnd(new char[] { '\r', '\n' });
                var lines = Regex.Split(body, "\r?\n");
                // Starts at 1 to skip the header row.
                for (int i = 1; i < lines.Length; i++)
                {
                    string line = lines[i];
                    string[] values = Regex.Split(line, SplitChar);
                    int count = values.Count();
                    // Rows with fewer than two fields are ignored.
                    if (count > 1)
                    {
                        // Keys are matched, ignoring case, against the current label captions, so
                        // the first column must match the text the labels show.
                        if (values[0].ToLower() == lblSerial.Text.ToLower())
                        {
                            this.txtSerialNumber.Text = values[1];
                        } else if (values[0].ToLower() == this.lblAOCMaxCurrent.Text.ToLower()) {
                            this.txtAOCMax.Text = values[1];
                        } else if (values[0].ToLower() == this.lblAOCPower.Text.ToLower())
                        {
                            this.txtAOCPower.Text = values[1];
                        }
                        else if (values[0].ToLower() == this.lblChannelHead.Text.ToLower())
                        {
                            SetDriverType(values[1]);
                        }
                        else if (values[0].ToLower() == this.lblDTN.Text.ToLower())
                        {
                            this.txtDTN.Text = values[1];
                        }
                        else if (values[0].ToLower() == this.lblVersion.Text.ToLower())
                        {
                            this.lblDv.Text = values[1];
                        }
                        else if (values[0].ToLower() != Custom.ToLower())   //if the items do not contain the "CustomCurrent"
                        {
                            if (values[0] == TimeUnit)
                            {
                                IsTestModel.Add(TimeUnit, StrToNumber(values[1]));
                            }
                            // Column 1 goes to channel 1 and column 2, when present, to channel 2.
                            // For example, "Channel,1,0" stores StrToNumber("1") and
                            // StrToNumber("0"). A repeated key throws ArgumentException.
                            channel1.Add(values[0], StrToNumber(values[1]));
                            
                            if (count > 2)
                            {
                                channel2.Add(values[0], StrToNumber(values[2]));
                            }
                        }
                    }
                }

                // Needs a Channel row, otherwise the indexer throws KeyNotFoundException.
                rbChannel1.Checked = NumberToTrue(channel1[Channel]);
                rbChannel2.Enabled = channel2.Keys.Any();            //判断是否存在第二通道
                // Uses the file's two-column layout to set ChannelType to 2 only while it is still
                // 0, so an earlier setting is kept.
                if (ChannelType == 0 && channel2.Keys.Any()) ChannelType = 2;//未读取时按文件
                if (rbChannel2.Enabled)
                {
                    rbChannel2.Checked = NumberToTrue(channel2[Channel]);
                }

                // Channel 2's stored config is updated only when the file has a second column;
                // otherwise its previous contents remain.
                SaveChannel(ChannelOneConfig, DataSource.Other, channel1);
                if (rbChannel2.Enabled)
                {
                    SaveChannel(ChannelTwoConfig, DataSource.Other, channel2);
                }
                LoadChannel();
                // Called with null arguments to reapply the "all" checkbox state to the freshly
                // loaded values.
                chkAll_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 说明字典
        /// </summary>
        private void ExplanDictionary(StreamWriter sw, Dictionary<string, int> channel1, Dictionary<string, int> channel2)
        {
            // Writes one "key,value" line per channel-1 entry and, for two-channel drivers, adds
            // channel 2's value. Every channel-1 key must then exist in channel2, otherwise
            // KeyNotFoundException is thrown.
            foreach (var key in channel1.Keys)
            {
                string errValue = key + "," + channel1[key];
                if (ChannelType == 2 && channel2 != null && channel2.Keys.Count > 0)
                {
                    errValue += "," + channel2[key];
                }
                sw.WriteLine(errValue);
            }
        }
        #endregion
    }
}
