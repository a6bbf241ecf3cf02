/*
 * Holds the window's startup, option setup, CSV load and save, and the byte packing of the MTP,
 * CLO, AST, FT and AOC options. Main_Load disables toolbar buttons and tabs and applies resource
 * texts, which double as channel dictionary and CSV keys. It binds the NTC tables and, only when
 * one exists, creates the graphs and sets up module options and the serial port. LoadCsvParam
 * parses a Key,Channel1[,Channel2] file into per-channel dictionaries, passes them through
 * SaveChannel and shows the checked channel; tsBtnSave_Click refreshes the checked channel from
 * the screen and writes the same layout back. The Explain methods read board bytes into a
 * dictionary when isready is true and write the dictionary into bytes otherwise.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using StdTimeCtrlBoard.Helper;
using StdTimeCtrlBoard.Properties;

namespace StdTimeCtrlBoard
{
    public partial class MainConstantPower : BaseForm
    {
        #region 属性

            /// <summary>
            /// 设置正式发布版本或测试版 True：正式发布版本 False：测试版  
            /// </summary>
            public bool IsPublishVersion = true;

            /// <summary>
            /// 默认NTC配置文件
            /// </summary>
            public Helper.NTC DefaultNTC { get; set; }

            public string Fail = StdTimeCtrlBoard.Properties.MessageTips.MainConstFailMsg;
            public string Success = StdTimeCtrlBoard.Properties.MessageTips.MainConstSuccessMsg;

            private ProgressFormNew progressFormFireware = new ProgressFormNew(); //升级进度条窗口

            public string[] DriverType = { "CLK", "CLKS", "CP", "50WDCDC" }; //驱动类型
            /// <summary>
            /// Holds the TimeUnit value from the last loaded CSV; LoadCsvParam clears it first.
            /// </summary>
            private Dictionary<string, int> IsTestModel = new Dictionary<string, int>();

            /// <summary>
            /// Position in ReadBytes of the byte that SetVersionValue turns into the version text.
            /// </summary>
            public int VersionIndex = 247;

            public int ChannelType { get; set; }

            private int PowerType = -1;

            //MTP\CLO参数
            string PreLevel = "CLOPROFILE_PERCENT_";
            /// <summary>
            /// PreLevel and PreHour are CSV key prefixes, and PreTxtLevel and PreTxtHour are text
            /// box name prefixes. SaveChannel, LoadCLO and InitCLO append a number from 1 to 16 to
            /// each, so renaming any of them changes the file keys or breaks the control lookup.
            /// </summary>
            string PreHour = "CLOPROFILE_WORKINGHOURS_";
            string PreTxtLevel = "txtCLOLev";
            string PreTxtHour = "txtCLOHour";

            string DIS_CHECKBOX = "DIS_CHECKBOX";
            string DIS = "DIS";
            string MIDPOINTSHIFT = "MIDPOINTSHIFT";
            /// <summary>
            /// HalfPre and AllPre, combined with HourSuf, MinuteSuf and LevelSuf, build the step
            /// keys that SaveSteps writes and LoadDIS reads; Half and All prefix the enable and
            /// disable keys. Changing any of them makes earlier CSV files fall back to screen
            /// values.
            /// </summary>
            string HalfPre = "DYNADIM_SCENESEQUENCER_LEVEL_";
            string MinuteSuf = "_Minute";
            string HourSuf = "_Hour";
            string LevelSuf = "_DIMLEVEL";

            string AllPre = "CHRONODIM_SCENESEQUENCER_LEVEL_";
            string Half = "Half";
            string All = "All";
            string NTC_VALUE = "NTC_VALUE";

            public Dictionary<string, int> ChannelOneConfig { get; set; }

            public Dictionary<string, int> ChannelTwoConfig { get; set; }

            /// <summary>
            /// Maps each driver type name to a device id; Main_Load fills it with 1 for CLK and 5
            /// for the other three.
            /// </summary>
            private Dictionary<string, int> _deviceId = new Dictionary<string, int>();

            private List<double> txData1 = new List<double>();
            private List<double> tyData1 = new List<double>();
            /// <summary>
            /// Read by LoadMTP, which calls onLoad only while this is true.
            /// </summary>
            private bool isload = true;

            public Graph.DimLevel DimLevelGraph { get; set; }
            public Graph.HalfDayDynamic HalfDayGraph { get; set; }
            public Graph.AllDayDynamic AllDayGraph { get; set; }
            public Graph.PwmGraph PwmGraph { get; set; }

        #endregion

        #region 构造函数、load事件
            public MainConstantPower()
            {
                InitializeComponent();
                //线程之间操作无效问题处理.net里面直
                Control.CheckForIllegalCrossThreadCalls = false;
            }

            private void Main_Load(object sender, EventArgs e)
            {
                Common.SetThreadCulture(Thread.CurrentThread);
                Common.SetLogo(pbLogo);
                //初始化数据
                tsBtnLoad.Enabled = false;
                tsBtnSave.Enabled = false;
                tsBtnRead.Enabled = false;
                tsBtnProgram.Enabled = false;
                tsBtnFirmwareUpgrade.Enabled = false;
                groupBox2.Enabled = false;
                tabControl.Enabled = false;
                tsBtnDriverType.Enabled = false;

                // Removes the fourth tab page by position, so the result depends on the designer's
                // page order.
                tabControl.TabPages.RemoveAt(3);  //ADD VER 1.3

                // Convert.ToBoolean returns false for a missing IsTest setting, so btnStart and
                // btnEnd stay hidden unless the setting is present and true.
                btnStart.Visible = btnEnd.Visible = Convert.ToBoolean(ConfigurationSettings.AppSettings["IsTest"]);

                //显示通道1
                rbChannel1.Enabled = true;
                rbChannel2.Enabled = false;

                // Index 1 is selected for both combos at start; GetASTValue and GetFTValue read
                // their text, not the index.
                cbAST.SelectedIndex = 1;
                cbFT.SelectedIndex = 1;

                lblMessage.Text = string.Empty;
                SetIcon();
                LoadStringResource();

                SetDefaultDriverCurrent();
                SetDefaultNTC();

                // Everything in this block needs the NTC tables. When SetDefaultNTC finds none,
                // the graphs stay null, module options and the serial port are not set up, and
                // Read and Program are already disabled.
                if (DefaultNTC != null)
                {
                    //DIS
                    DimLevelGraph = new StdTimeCtrlBoard.Graph.DimLevel();
                    HalfDayGraph = new StdTimeCtrlBoard.Graph.HalfDayDynamic();
                    AllDayGraph = new StdTimeCtrlBoard.Graph.AllDayDynamic();
                    PwmGraph = new StdTimeCtrlBoard.Graph.PwmGraph();

                    // PwmGraph was created just above, and SetVoltMin uses it without a null
                    // check.
                    SetVoltMin(10, CloPMax);

                    InitMTP();
                    InitDIS();
                    FactoryVersion();
                    InitComm();
                }

                // This part runs even without NTC tables, so the channel dictionaries exist once
                // Main_Load has completed.
                EnableCLO(false);
                ChannelOneConfig = new Dictionary<string, int>();
                ChannelTwoConfig = new Dictionary<string, int>();
                InitCLO();

                // Each Add is guarded by ContainsKey, so running Main_Load again through InitUI
                // does not throw for keys already present.
                if (!_deviceId.ContainsKey(DriverType[0]))
                    _deviceId.Add(DriverType[0], 1);
                if (!_deviceId.ContainsKey(DriverType[1]))
                    _deviceId.Add(DriverType[1], 5);
                if (!_deviceId.ContainsKey(DriverType[2]))
                    _deviceId.Add(DriverType[2], 5);
                if (!_deviceId.ContainsKey(DriverType[3]))
                    _deviceId.Add(DriverType[3], 5);

                cpAOC.SetEnable(false);
            }

            private void SetVoltMin(int min, int max)
            {
                // The scale minimum doubles as the graph's minimum value, and SetPwmNp runs after
                // all three values are set.
                PwmGraph.YScale = min;
                PwmGraph.MinValue = PwmGraph.YScale;
                PwmGraph.MaxValue = max;
                PwmGraph.SetPwmNp();
            }

            /// <summary>
            /// 初始化通讯
            /// </summary>
            private void InitComm()
            {
                Helper.Configure configure = new Helper.Configure();

                System.IO.Ports.SerialPort port = configure.GetPortConfig();

                string defaulPort = port.PortName;

                List<string> allPort = new List<string>();

                // Only when ports are found and the saved port is not among them is the first
                // found port taken and saved, keeping the saved parity, baud rate, data bits and
                // stop bits. Otherwise, including when GetConPort fails, the saved name is shown.
                if (ComHelp.GetConPort(ref allPort))
                {
                    if (allPort.Count > 0 && !allPort.Contains(defaulPort))
                    {
                        defaulPort = allPort[0];//将串口号设置默认第一个

                        configure.SavePortConfig(defaulPort, (int)port.Parity, port.BaudRate, port.DataBits, (int)port.StopBits);
                    }
                }

                lblPortSet.Text = defaulPort;
            }

            private void SetDefaultDriverCurrent()
            {

            }
            /// <summary>
            /// 设置预热下拉框
            /// </summary>
            /// <param name="value"></param>
            private void SetFT(int value)
            {
                // Reverse of GetFTValue: codes 0 and 7 to 12 map to combo texts, for example 9 to
                // "5". Any other code leaves cbFT unchanged.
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
                    default:
                        break;
                }
            }
            /// <summary>
            /// 设置温度
            /// </summary>
            /// <param name="value"></param>
            private void SetAST(int value)
            {
                // Same table as SetFT, applied to cbAST.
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
                    default:
                        break;
                }
            }
            /// <summary>
            /// 获取预热下拉框的值
            /// </summary>
            /// <returns></returns>
            private int GetFTValue()
            {
                // Text outside the table, including empty text, returns 7, the same code as "1".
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
            /// 温度下拉
            /// </summary>
            /// <returns></returns>
            private int GetASTValue()
            {
                // Same table as GetFTValue. ExplainMTPAndCLO and ExplainAstAndFt set the AST bit
                // whenever this returns a nonzero code.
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
            /// 设置默认的NTC
            /// </summary>
            private void SetDefaultNTC()
            {
                Helper.Configure configure = new Helper.Configure();

                List<Helper.NTC> tables = configure.GetNTC();

                // Only the first table becomes DefaultNTC, while the whole list is bound to cbMTP
                // below.
                DefaultNTC = tables.FirstOrDefault();

                if (DefaultNTC == null)
                {
                    //驱动类型与实际芯片不匹配
                    string message = MessageTips.MainNTCMsg; //LEDDRIVER与软件配置文件不匹配,请先配置NTC.csv的数据
                    MessageBox.Show(message);
                    // Returning here leaves cbMTP unbound, and Main_Load then skips the graph and
                    // module setup.
                    SetReadAndProgrameButton(false);
                    return;
                }

                // Name serves as both display and value member, so the combo shows each table's
                // Name. SelectedIndex 0 picks the same table as DefaultNTC.
                cbMTP.DisplayMember = "Name";
                cbMTP.ValueMember = "Name";

                cbMTP.DataSource = tables;

                cbMTP.SelectedIndex = 0;
            }

            private void FactoryVersion(Helper.ModuleConfig moduleConfig = null)
            {
                Helper.Configure configure = new Helper.Configure();
                //判断是不是工厂版本
                bool isFtv = configure.GetIsFactoryVersion();

                if (moduleConfig == null)
                {
                    //功能模块设置  
                    moduleConfig = configure.GetModuleConfig();
                }

                // A null module config clears every option checkbox.
                chkAOC.Checked = moduleConfig == null ? false : moduleConfig.AocEnable;
                chkMTP.Checked = moduleConfig == null ? false : moduleConfig.MtpEnable;
                chkAST.Checked = moduleConfig == null ? false : moduleConfig.AstEnable;
                chkFT.Checked = moduleConfig == null ? false : moduleConfig.FtEnable;
                chkSetModule.Checked = moduleConfig == null ? false : moduleConfig.SmwEnable;
                chkDIS.Checked = moduleConfig == null ? false : moduleConfig.DisEnable;
                chkCLO.Checked = moduleConfig == null ? false : moduleConfig.CloEnable;
                chkNTC.Checked = moduleConfig == null ? false : moduleConfig.NtcEnable;
                ntcDE(chkNTC.Checked);
                chkNTC.Enabled = chkNTC.Checked;
                // An option's checkbox and panel are enabled only when this is not a factory
                // version and the option is checked, so an option that is off in the config cannot
                // be switched on here.
                chkAOC.Enabled = panelAOCEnable.Enabled = (!isFtv && chkAOC.Checked);
                chkMTP.Enabled = panelMTPEnable.Enabled = (!isFtv && chkMTP.Checked);
                chkAST.Enabled = cbAST.Enabled = panelAST.Enabled = (!isFtv && chkAST.Checked);
                chkFT.Enabled = cbFT.Enabled = panelFT.Enabled = (!isFtv && chkFT.Checked);
                chkSetModule.Enabled = panelSetModuleEnable.Enabled = (!isFtv && chkSetModule.Checked);
                chkDIS.Enabled = panelDISEnable.Enabled = (!isFtv && chkDIS.Checked);
                chkCLO.Enabled = panelCLOEnable.Enabled = (!isFtv && chkCLO.Checked);
                chkAll.Enabled = !isFtv; //工厂版本不允许点击全选
                chkAll.Checked = true;
            }

        #endregion

        #region DIS Action

            private void InitDIS()
            {
                // The panel is emptied first, then the graph for each checked DIS radio button is
                // added; with No Dimming checked it ends empty.
                panelDISGraph.Controls.Clear();

                if (rbDIS1_10v.Checked)
                {
                    //限制10v
                    if (DimLevelGraph == null)
                    {
                        // A new 1-10V graph takes its minimum level from txtDTN through
                        // SupportMinLevel with 10 as the argument. An existing graph is refreshed
                        // with its own DimLevelYMin, so txtDTN is not read again.
                        int minLevel = txtDTN.Text.SupportMinLevel(10);

                        DimLevelGraph = new Graph.DimLevel(minLevel);
                    }
                    else
                    {
                        int minLevel = DimLevelGraph.DimLevelYMin;

                        DimLevelGraph.RefreshDevel(minLevel);
                    }

                    panelDISGraph.Controls.Add(DimLevelGraph);
                }

                if (rbDISPWM.Checked)
                {
                    // Graphs are created only when missing, so values set earlier, for example by
                    // LoadDIS, stay with the object that is shown.
                    if (PwmGraph == null)
                    {
                        PwmGraph = new Graph.PwmGraph();
                        SetPwmNp();
                    }

                    panelDISGraph.Controls.Add(PwmGraph);
                }

                if (rbDISID.Checked)
                {
                    if (HalfDayGraph == null)
                    {
                        HalfDayGraph = new Graph.HalfDayDynamic();
                    }

                    panelDISGraph.Controls.Add(HalfDayGraph);
                }

                if (rbDISIDTB.Checked)
                {
                    if (AllDayGraph == null)
                    {
                        AllDayGraph = new Graph.AllDayDynamic();
                    }

                    panelDISGraph.Controls.Add(AllDayGraph);
                }

                if (rbDISNoDim.Checked)
                {
                    panelDISGraph.Controls.Clear();
                }

                // DoEvents processes pending window messages before returning, so the newly added
                // graph is drawn before the caller continues.
                Application.DoEvents(); //显示暂等 UI加载完毕
            }

            private void rbDIS_Click(object sender, EventArgs e)
            {
                InitDIS();
            }

        #endregion

        #region MTP Action

            private void InitMTP()
            {
                if (string.IsNullOrWhiteSpace(txtMTPWarm.Text) || string.IsNullOrWhiteSpace(txtMTPMax.Text) || string.IsNullOrWhiteSpace(txtMTPMin.Text))
                    return;

                if (Convert.ToInt32(txtMTPWarm.Text) > 0 && Convert.ToInt32(txtMTPMax.Text) > 0 && Convert.ToInt32(txtMTPMin.Text) > 0)
                {
                    List<PointF> points = new List<PointF>();

                    points.Add(new PointF(Convert.ToInt32(txtMTPWarm.Text), 100));
                    points.Add(new PointF(Convert.ToInt32(txtMTPMax.Text), Convert.ToInt32(txtMTPMin.Text)));
                    points.Add(new PointF(90, Convert.ToInt32(txtMTPMin.Text)));

                    points.Insert(0, new PointF(0, 100));
                    points.Add(new PointF(90, 0));
                }
            }

        #endregion
        #region CLO Action

            /// <summary>
            /// 初始化CLO
            /// </summary>
            private void InitCLO()
            {
                // The chart changes only when ValidateCLO returns true; otherwise pbCLO keeps its
                // previous points.
                bool isV = ValidateCLO();

                if (isV)
                {
                    List<PointF> points = new List<PointF>();

                    for (int i = 1; i <= 16; i++)
                    {
                        TextBox txtL = (TextBox)this.Controls.Find(PreTxtLevel + i.ToString(), true)[0];
                        TextBox txtH = (TextBox)this.Controls.Find(PreTxtHour + i.ToString(), true)[0];

                        // Each point is (hours, level), taken from the two text boxes with the
                        // same number; Convert.ToSingle parses with the current culture.
                        points.Add(new PointF(Convert.ToSingle(txtH.Text), Convert.ToSingle(txtL.Text)));
                    }

                    pbCLO.CLOValues = points.ToArray();
                }
            }

        #endregion

        #region 通用方法
            public string GetChannelTitle
            {
                get
                {
                    return lblChannelHead.Text;
                }
            }
            /// <summary>
            /// 加载资源文件
            /// </summary>
            private void LoadStringResource()
            {
                // Many texts set below are also channel dictionary keys, such as lblAOC,
                // lblMTPWarm and rbDISID. This method must therefore run before any SaveChannel or
                // CSV load, and changing a resource string changes the keys that files are written
                // and matched with.
                this.Text = Common.GetTitle() + "(V2.7)";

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
                // These two radio texts are fixed strings rather than resources, so their keys do
                // not vary with the resources.
                rbDISID.Text = "Smart Midnight ClockDIM";
                rbDISIDTB.Text = "Fixed ClockDIM";
                rbDISNoDim.Text = Labels.RadioDISNoDimmingTitle;
            }

        #endregion

        #region Load\Save .CSV Action

            private void tsBtnLoad_Click(object sender, EventArgs e)
            {
                //load配置文件
                try
                {
                    // Any exception from LoadCsvParam is caught here and shows the failure
                    // message. Controls changed before the exception keep their new values.
                    DialogResult dr = this.openFileDialog.ShowDialog(this);
                    if (dr == System.Windows.Forms.DialogResult.OK && this.openFileDialog.FileName.Length > 0)
                    {
                        string sPath = this.openFileDialog.FileName;
                        LoadCsvParam(sPath);
                        string message = MessageTips.MainLoadSuccessMsg; //导入配置文件成功
                        MessageBox.Show(message);
                    }
                }
                catch (Exception)
                {
                    string message = MessageTips.MainLoadFailMsg; //导入配置文件失败
                    MessageBox.Show(message);
                }
            }

            public void InitUI()
            {
                // Runs the full Load handler again, which also replaces ChannelOneConfig and
                // ChannelTwoConfig with empty dictionaries.
                Main_Load(null, null);
            }

            /// <summary>
            /// 加载Csv文件
            /// </summary>
            /// <param name="filePath"></param>
            public void LoadCsvParam(string filePath)
            {
                IsTestModel.Clear();
                using (System.IO.StreamReader streamReader = new System.IO.StreamReader(filePath, Encoding.UTF8))
                {
                    Dictionary<string, int> dictionary = new Dictionary<string, int>();
                    Dictionary<string, int> dictionary1 = new Dictionary<string, int>();

                    // Trailing line breaks are trimmed so the split yields no empty last row, and
                    // the pattern \r?\n accepts both CRLF and LF line ends.
                    string content = streamReader.ReadToEnd().TrimEnd('\r','\n');

                    string[] datas = Regex.Split(content, "\r?\n");

                    // Row 0 is the header and is skipped. Rows with fewer than two fields are
                    // ignored, and fields are split on every comma, with no quoting.
                    for (int i = 1; i < datas.Length; i++)
                    {
                        string data = datas[i];

                        string[] dataValues = Regex.Split(data, ",");

                        int length = dataValues.Count();

                        if (length > 1)
                        {
                            //Key,Value
                            string key1 = dataValues[0];
                            // These named fields are matched against label texts
                            // case-insensitively and go straight to text boxes; they never enter
                            // the channel dictionaries.
                            if (key1.ToLower() == lblSerial.Text.ToLower())
                            {
                                this.txtSerialNumber.Text = dataValues[1];
                            }
                            else if (key1.ToLower() == lblAOCMaxCurrent.Text.ToLower())
                            {
                                this.txtAOCMax.Text = dataValues[1];
                            }
                            else if (key1.ToLower() == lblAOCPower.Text.ToLower())
                            {
                                this.txtAOCPower.Text = dataValues[1];
                            }
                            else if (key1.ToLower() == lblChannelHead.Text.ToLower())
                            {
                                SetDriverType(dataValues[1]);
                            }
                            else if (key1.ToLower() == lblDTN.Text.ToLower())
                            {
                                this.txtDTN.Text = dataValues[1];
                            }
                            else if (key1.ToLower() == lblVersion.Text.ToLower())
                            {
                                this.lblDv.Text = dataValues[1];
                            }
                            else if (key1.ToLower() == Custom.ToLower())
                            {
                                //no Action
                            }
                            else
                            {
                                // TimeUnit is compared case-sensitively, unlike the keys above.
                                if (key1 == TimeUnit)
                                {
                                    IsTestModel.Add(TimeUnit, StrToNumber(dataValues[1]));
                                }

                                // Add throws ArgumentException on a repeated key, which
                                // tsBtnLoad_Click reports as a failed load. Keys such as Channel
                                // and TimeUnit stay in this dictionary, but SaveChannel copies
                                // only the keys it writes.
                                dictionary.Add(key1, StrToNumber(dataValues[1]));
                                //只有双驱动才有第三列数据

                                //双驱通道2显示与否 连个驱动值不一样无所谓

                                if (length > 2)
                                {
                                    // A third column fills the channel 2 dictionary. A row without
                                    // one leaves that key absent there, and SaveChannel then takes
                                    // it from the screen.
                                    dictionary1.Add(key1, StrToNumber(dataValues[2]));
                                }

                            }
                        }
                    }

                    // The Channel row must be present, or KeyNotFoundException ends the load.
                    // Channel 2 is enabled only if at least one row had a third column.
                    rbChannel1.Checked = NumberToTrue(dictionary[Channel]);
                    rbChannel2.Enabled = dictionary1.Keys.Any();
                    if (rbChannel2.Enabled)
                        rbChannel2.Checked = NumberToTrue(dictionary1[Channel]);

                    // DataSource.Other makes each key missing from the file fall back to the
                    // screen. Channel 2 keeps its previous dictionary when the file has no third
                    // column.
                    SaveChannel(ChannelOneConfig, DataSource.Other, dictionary);
                    if (rbChannel2.Enabled)
                        SaveChannel(ChannelTwoConfig, DataSource.Other, dictionary1);


                    // Runs after both dictionaries are filled, so the checked channel is shown
                    // with the loaded values.
                    LoadChannel();

                    chkAll_CheckedChanged(null, null);
                }
            }

            /// <summary>
            /// 扩展方法 写文件
            /// </summary>
            /// <param name="sw"></param>
            /// <param name="channel1"></param>
            /// <param name="channel2"></param>
            private void ExplanDictionary(System.IO.StreamWriter sw, Dictionary<string, int> channel1, Dictionary<string, int> channel2)
            {
                //write channel 1 和 channel2

                foreach (string key in channel1.Keys)
                {
                    // Rows follow channel1's key order, and channel2 is indexed with the same key,
                    // so it must hold every key channel1 has for the write to succeed.
                    string values = key + "," + channel1[key];

                    if (rbChannel2.Enabled && channel2 != null && channel2.Keys.Count > 0)
                    {
                        values += "," + channel2[key];
                    }

                    sw.WriteLine(values);
                }
            }

            private void tsBtnSave_Click(object sender, EventArgs e)
            {
                //保存配置文件
                try
                {
                    DialogResult dr = this.saveFileDialog.ShowDialog(this);

                    if (dr == System.Windows.Forms.DialogResult.OK && this.saveFileDialog.FileName.Length > 0)
                    {
                        string sPath = this.saveFileDialog.FileName;

                        // FileMode.Create replaces any existing file at that path.
                        using (FileStream fileStream = new FileStream(sPath, FileMode.Create, FileAccess.Write))
                        {
                            using (StreamWriter sw = new StreamWriter(fileStream, Encoding.UTF8) { NewLine = "\r\n" })//文件按\r\n分行
                            {
                                //驱动类型，数据大小
                                string key_title = "Key," + MessageTips.MainCVSChannelOneMsg;//通道1数据

                                // A second column is written only while channel 2 is enabled and
                                // its dictionary has more than two keys; the Channel row below
                                // uses the same test.
                                if (rbChannel2.Enabled && ChannelTwoConfig != null && ChannelTwoConfig.Keys.Count > 2)
                                {
                                    key_title += "," + MessageTips.MainCVSChannelTwoMsg;
                                }

                                sw.WriteLine(key_title);
                                //读取UI数据
                                {
                                    // Only the checked channel is refreshed from the screen; the
                                    // other keeps the values it was last saved or loaded with.
                                    if (rbChannel1.Checked)
                                    {
                                        SaveChannel(ChannelOneConfig, DataSource.UI, null);
                                    }

                                    if (rbChannel2.Enabled)
                                    {
                                        if (rbChannel2.Checked)
                                        {
                                            SaveChannel(ChannelTwoConfig, DataSource.UI, null);
                                        }
                                    }

                                }

                                // LoadCsvParam reads this Channel row to set the channel radio
                                // buttons.
                                string chValue = "Channel," + TrueToNumber(rbChannel1.Checked);

                                if (rbChannel2.Enabled && ChannelTwoConfig != null && ChannelTwoConfig.Keys.Count > 2)
                                {
                                    chValue += "," + TrueToNumber(rbChannel2.Checked);
                                }

                                sw.WriteLine(chValue);

                                //输模式参数
                                {
                                    ExplanDictionary(sw, ChannelOneConfig, ChannelTwoConfig);

                                }

                                {
                                    // Serial and AOC rows are written only for constant power, and
                                    // LoadCsvParam matches them by label text.
                                    if (Common.IsConstantPower())
                                    {
                                        string sn = lblSerial.Text + "," + this.txtSerialNumber.Text.Trim();
                                        sw.WriteLine(sn);
                                        //AOC
                                        string currentMax = lblAOCMaxCurrent.Text + "," + this.txtAOCMax.Text.Trim();
                                        sw.WriteLine(currentMax);
                                        string power = lblAOCPower.Text + "," + this.txtAOCPower.Text.Trim();
                                        sw.WriteLine(power);

                                    }

                                    //驱动类型、驱动大小
                                    string driverType = GetDriverType();
                                    string driver = lblChannelHead.Text + "," + driverType;
                                    sw.WriteLine(driver);

                                    // TimeUnit,1 is written only when IsPublishVersion is false,
                                    // with a second 1 when channel 2 is enabled and its dictionary
                                    // exists.
                                    if (!IsPublishVersion)
                                    {
                                        string value = "TimeUnit,1";

                                        if (rbChannel2.Enabled && ChannelTwoConfig != null)
                                        {
                                            value += ",1";
                                        }
                                        sw.WriteLine(value);

                                    }
                                    //应用DIM类型
                                    string dtn = lblDTN.Text.Trim() + "," + this.txtDTN.Text;
                                    sw.WriteLine(dtn);

                                    //烧写版本号
                                    string burnVersion = lblVersion.Text.Trim() + "," + this.lblDv.Text;

                                    sw.WriteLine(burnVersion);

                                    //自定义
                                    string custom = "Custom," + 0;

                                    // LoadCsvParam skips the Custom row, so its value is never
                                    // read back.
                                    sw.WriteLine(custom);

                                }

                                sw.Flush();

                                string message = MessageTips.MainCVSSaveSuccessMsg;
                                MessageBox.Show(message);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    string message = MessageTips.MainCVSSaveFailMsg;
                    MessageBox.Show(message);
                }

            }

            public string ReplaceSpecialChars(string input)
            {
                if (input == null) return "";
                // Replaces five characters with _xHHHH_ escapes of their code points; for example,
                // "a b" becomes "a_x0020_b". Null gives an empty string, and an escape sequence
                // already in the input is left as it is.
                input = input.Replace(" ", "_x0020_")
                      .Replace("%", "_x0025_")
                      .Replace("#", "_x0023_")
                      .Replace("&", "_x0026_")
                      .Replace("/", "_x002F_");

                return input;
            }
        #endregion

        #region 方法Version

            private void tsBtnVersion_Click(object sender, EventArgs e)
            {
                new DriverVersion()
                {
                    // The result of GetDeviceId is cast to byte.
                    DeviceId = (byte)GetDeviceId(),
                    ComName = lblPortSet.Text,
                    BurnVersionHandler = SetBurnVersion
                    ,
                    ReadBytesHandler = (current) =>
                    {
                        // The callback keeps the bytes in ReadBytes and shows the failure text
                        // when they are null. It still passes them to LoadByFirmware, then updates
                        // the version label.
                        ReadBytes = current;
                        if (ReadBytes == null) lblMessage.Text = Fail;
                        LoadByFirmware(ReadBytes);
                        SetVersionValue();
                    }
                }.ShowDialog(this);
            }

            private void SetVersionValue()
            {
                // Needs more than VersionIndex bytes; null or shorter data leaves lblDv unchanged.
                if (ReadBytes != null && ReadBytes.Any() && ReadBytes.Count() > VersionIndex)
                {
                    // The high nibble becomes the major part and the low nibble the minor part, so
                    // 0x27 gives "2.7" and 0x1A gives "1.10".
                    int version = ReadBytes[VersionIndex] >> 4;
                    int v = ReadBytes[VersionIndex] & 15;

                    lblDv.Text = version.ToString() + "." + v.ToString();
                }
            }

        #endregion

        #region 读取Read、写入Program方法

            private void SetReadAndProgrameButton(bool isEnable)
            {
                tsBtnRead.Enabled = tsBtnProgram.Enabled = isEnable;
            }

            /// <summary>
            /// 解析MTP与CLO
            /// </summary>
            /// <param name="datas"></param>
            /// <param name="startIndex"></param>
            /// <param name="dic"></param>
            /// <param name="isready"></param>
            private void ExplainMTPAndCLO(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
            {
                // With isready true, the byte at startIndex is decoded into dic and into the AST
                // and FT flags. Otherwise, dic and the screen are packed back into that byte.
                if (isready)
                {
                    var setData = datas[startIndex];
                    var functionData = (byte)(setData >> 1);

                    // Add throws if dic already holds these keys, so dic must not contain them
                    // before a read.
                    dic.Add(Enable_MTP, 0);
                    dic.Add(rbMTPDisable.Text, 0);
                    dic.Add(rbCLOEnable.Text, 0);
                    dic.Add(rbCLODisable.Text, 0);
                    // Bit 0 selects MTP enable or disable, and bit 1 selects CLO enable or
                    // disable. For example, 0x1B means MTP enabled and CLO enabled, and its bits 3
                    // and 4 also set AST and FT.
                    if ((setData & 0x01) == 0x01)
                    {
                        dic[Enable_MTP] = 1;
                    }
                    else
                    {
                        dic[rbMTPDisable.Text] = 1;
                    }

                    if ((functionData & 0x01) == 0x01)
                    {
                        dic[rbCLOEnable.Text] = 1;
                    }
                    else
                    {
                        dic[rbCLODisable.Text] = 1;
                    }

                    // functionData >> 2 is the original byte shifted right by 3, so bit 3 gives
                    // IsASTEnable and, after one more shift, bit 4 gives IsFTEnable. These are the
                    // same bits the write branch sets with 0x08 and 0x10.
                    int tempData = functionData >> 2;

                    IsASTEnable = (tempData & 0x01) == 0x01;
                    int filaData = tempData >> 1;
                    IsFTEnable = (filaData & 0x01) == 0x01;
                }
                else
                {

                    // The whole byte is overwritten with the MTP enable value, clearing every
                    // other bit before the CLO, AST and FT bits are ORed in. Convert.ToByte throws
                    // for values above 255.
                    datas[startIndex] = Convert.ToByte(dic[Enable_MTP]);

                    // The CLO bit is taken from dic only while chkCLO is checked.
                    if (chkCLO.Checked)
                    {
                        var clo_ConfigureData = Convert.ToByte(dic[rbCLOEnable.Text]);
                        clo_ConfigureData <<= 1;
                        datas[startIndex] = (byte)(datas[startIndex] | clo_ConfigureData);
                    }

                    // The AST and FT bits come from the screen combos, not from dic.
                    if (this.GetASTValue() != 0)
                    {
                        datas[startIndex] = (byte)(datas[startIndex] | 0x08);
                    }

                    if (this.GetFTValue() != 0)
                    {
                        datas[startIndex] = (byte)(datas[startIndex] | 0x10);
                    }

                }
            }

            /// <summary>
            /// 解析温度与预热
            /// </summary>
            /// <param name="datas"></param>
            /// <param name="startIndex"></param>
            /// <param name="dic"></param>
            /// <param name="isready"></param>
            private void ExplainAstAndFt(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
            {
                // Uses the same bit layout as ExplainMTPAndCLO, limited to AST (bit 3) and FT (bit
                // 4). The write branch only ORs bits in, so bits already set in datas stay set.
                if (isready)
                {
                    var setData = datas[startIndex];
                    var functionData = (byte)(setData >> 1);
                    int tempData = functionData >> 2;

                    IsASTEnable = (tempData & 0x01) == 0x01;
                    int filaData = tempData >> 1;
                    IsFTEnable = (filaData & 0x01) == 0x01;
                }
                else
                {

                    if (this.GetASTValue() != 0)
                    {
                        datas[startIndex] = (byte)(datas[startIndex] | 0x08);
                    }

                    if (this.GetFTValue() != 0)
                    {
                        datas[startIndex] = (byte)(datas[startIndex] | 0x10);
                    }
                }
            }

            private void ExplainAOC(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
            {
                if (isready)
                {
                    // Reading always marks AOC as on, and Add throws if either key is already in
                    // dic.
                    dic.Add(AOC_CHECKBOX, 1);

                    // The two bytes at startIndex are big-endian. BitConverter reads them in
                    // machine order and NetworkToHostOrder swaps them on little-endian machines,
                    // so 0x01, 0xF4 give 500.
                    var value = BitConverter.ToInt16(datas, startIndex);

                    var realValue = IPAddress.NetworkToHostOrder(value);

                    dic.Add(lblAOC.Text, realValue);
                }
                else
                {
                    // Nothing is written when the AOC checkbox key is 0.
                    if (dic[AOC_CHECKBOX] == 1)
                    {
                        if (Common.IsConstantPower())
                        {
                            // The value is capped at the maximum in txtAOCMax; for example, 800
                            // with a maximum of 700 writes 700 as 0x02, 0xBC. Convert.ToInt16
                            // throws above 32767.
                            short maxAoc = Convert.ToInt16(this.txtAOCMax.Text);
                            short aoc = Convert.ToInt16(dic[lblAOC.Text]);

                            if (aoc >= maxAoc)
                            {
                                aoc = maxAoc;
                            }

                            byte[] data = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(aoc));

                            datas[startIndex] = data[0];

                            startIndex++;

                            datas[startIndex] = data[1];
                        }
                        else
                        {
                            // Other drivers get 0 in the high byte and the txtAOC text as a single
                            // low byte, so that text must parse to a value from 0 to 255.
                            datas[startIndex] = 0;
                            startIndex++;
                            datas[startIndex] = Convert.ToByte(this.txtAOC.Text);
                        }

                    }
                }
            }

        #endregion

    }
}
