/*
 * Validates the form's inputs, then programs the device's EEPROM through ClkRWManager, on the port
 * named in lblPortSet. The same partial class also holds the live field checks behind the inputs,
 * the panel-enable toggles and channel switching. The Program button runs the validators first,
 * then checks the driver type. Only then does it start Program on a worker delegate, which
 * marshals back to the UI thread while a modal progress form keeps the message loop pumping.
 * Program copies the on-screen channel into ChannelOneConfig or ChannelTwoConfig and encodes both
 * into the shared ReadBytes buffer with ExplainBytes. It then writes that buffer and ends with the
 * TCP/IP type commands and the exit-burn-mode command. Most validators recolour their text box
 * black before checking, so a red box always reflects the latest check.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ellatro.Common20;
using System.Threading;
using System.Security.Cryptography;
using StdTimeCtrlBoard.Helper;
using StdTimeCtrlBoard.Properties;
using MireNo;
using StdTimeCtrlBoard.Graph;
using System.Net.Sockets;

namespace StdTimeCtrlBoard
{
    public partial class MainConstantPower : BaseForm
    {
        /// <summary>
        /// 编程
        /// </summary>
        /// <param name="e"></param>
        private void tsBtnProgram_Click(object sender, EventArgs e)
        {
            // The counter goes up on every click, before any validation, so failed or rejected
            // attempts are counted too.
            ProgramCount++;//编程次数
            // This modeless progress form is only on screen while SL14400 and Save run
            // synchronously on the UI thread. It is closed before validation begins.
            ProgressForm pf = new ProgressForm();//当编程时弹出进度条
            pf.StartPosition = FormStartPosition.CenterScreen;//使进度操作框弹出在屏幕中间
            pf.Show(this);
            SL14400();//为避免无数据时，获取若是旧数据时，跳过错误数据
            Save();
            pf.Close();//当编程时弹出进度条
            try
            {
                // valNtc is fixed at true, so it never blocks programming in the condition below.
                bool valNtc = true;

                // CLO levels and hours are skipped entirely when the 50W DC/DC option is selected;
                // validateCLO then stays true.
                var validateCLO = true;
                if (!rb_50WDCDC.Checked)
                {
                    validateCLO = ValidateCLO();
                }
                bool validateAOC = ValidateAOC();
                bool validateAST = ValidateAST();
                bool validateModuleWorkHour = ValidateModuleWorkHour();
                // The dim-level result comes from the graph control's own state, not from a text
                // box.
                bool validateDimLevel = DimLevelGraph.ValidateDimLevel;

                // This admits only PowerType 0, 1 or 2, so DriverType is never indexed with -1, -2
                // or anything of 3 or more. For example, PowerType 2 compares the device's
                // reported type against DriverType[2], while -1 skips the check.
                if (PowerType > -2 && PowerType < 3 && PowerType != -1)
                {
                    var sourceType = GetDriverType();
                    var targetType = DriverType[PowerType];
                    // The comparison ignores case by lowering both strings.
                    if (sourceType.ToLower() != targetType.ToLower())
                    {
                        new ClkMessage { Title = "Target driver type error", Content = string.Format("Source:{0} but target:{1}!", sourceType, targetType) }.ShowDialog(this);
                        // On a driver mismatch the device is still released: the TCP/IP type
                        // commands (when TcpVis is checked) and then exit-burn-mode are sent
                        // before returning without programming.
                        if (TcpVis.Checked)
                        {
                            ClkRWManager.SetSLType(lblPortSet.Text, 0x05, new byte[1]);
                            ClkRWManager.Set1200Type(lblPortSet.Text, 0x05);
                        }
                        ClkRWManager.ExitBurnModeEnd(lblPortSet.Text, 0x05);//退出编程模式
                        return;
                    }
                }

                // All the flags were computed up front without short-circuiting, so every
                // validator has already recoloured its own box before this combined test.
                if (validateAOC && valNtc && validateAST &&
                    validateModuleWorkHour && validateCLO && validateDimLevel)
                {
                    GetDeviceId();
                    string ps = this.lblPortSet.Text;
                    // BeginInvoke runs ProgrameByClick on a pool thread, and the progress form is
                    // passed as the async state so ProgressBarCallBack can reach it. ShowDialog
                    // then blocks this handler while still pumping messages, which is what lets
                    // the worker's Invoke back onto the UI thread go through.
                    Func<byte[], bool> fc = new Func<byte[], bool>(ProgrameByClick);
                    ProgressForm frmPF = new ProgressForm();
                    IAsyncResult handle = fc.BeginInvoke(null, new AsyncCallback(ProgressBarCallBack), frmPF);
                    frmPF.ShowDialog(this);
                    Application.DoEvents();
                }
                else
                {
                    // Only the first failing check, in the order AOC, CLO, module hours, gets a
                    // specific message. A failure of AST or dim level falls through to the generic
                    // Fail message.
                    if (!validateAOC)
                    {
                        string msg = string.Format(MessageTips.MainAOCRangeMsg, 0, CloPMax);
                        
                        msg = string.Format("Invalid input:AOC Current  out of range or must be a positive integer", 0, CloPMax);

                        txtAOC.ForeColor = Color.Red;
                        MessageBox.Show(msg);
                    }
                    else if (!validateCLO)
                    {
                        string msg = string.Format("Invalid input: CLO working hours is out of range. Valid range is 0hrs-127500hrs or " +
                                         " Invalid input: CLO dim percentage is out of range. Valid range is 50% to 100%");
                        MessageBox.Show(msg);
                    }
                    else if (!validateModuleWorkHour)
                    {
                        string msg = string.Format("Invalid input: CLO working hours is out of range. Valid range is 0hrs-127500hrs");
                        txtSetModule.ForeColor = Color.Red;
                        MessageBox.Show(msg);
                    }
                    else
                    {
                        ShowMessage("Program", Fail);
                    }

                    //设置TCP/IP可见状态
                    if (TcpVis.Checked == true)
                    {
                        ClkRWManager.SetSLType(lblPortSet.Text, 0x05, new byte[1]);
                        ClkRWManager.Set1200Type(lblPortSet.Text, 0x05);
                    }
                    ClkRWManager.ExitBurnModeEnd(lblPortSet.Text, 0x05);//退出编程模式
                }

            }
            catch (Exception ex)
            {
                // Any exception from validation or from starting the worker is logged by message
                // only and reported as a program failure.
                TraceUtils.Info(ex.Message);
                ShowMessage("Program", Fail);
            }
            Application.DoEvents();
        }

        private void ShowMessage(string title, string msg)
        {
            // The message box is modal and owned by this form, so it stays in front and blocks
            // input until it is dismissed.
            new ClkMessage { Title = title, Content = msg }.ShowDialog(this);
        }

        private bool ProgrameByClick(byte[] tmp)
        {
            // The byte array argument is ignored. Control.Invoke runs Program with isWrite set to
            // true on the UI thread, blocks this worker thread until it returns, and unboxes the
            // boolean result.
            return (bool)this.Invoke(new Func<bool>(() => Program(isWrite: true)));
        }

        #region programe
        /// <summary>
        /// 验证AOC数字
        /// </summary>
        /// <returns></returns>
        private bool ValidateAocNumber()
        {
            // The method returns false unless txtAOC parses as a number and lies between
            // GetMinValue() and the value in txtAOCMax. A non-numeric entry makes Convert throw,
            // and the catch turns the box red and returns false. When txtAOCMax is blank, any
            // parseable entry is accepted without a range check.
            var validate = false;
            try
            {
                txtAOC.ForeColor = Color.Black;
                float aocValue = Convert.ToSingle(txtAOC.Text);
                if (!string.IsNullOrWhiteSpace(txtAOCMax.Text))
                {
                    int maxValue = int.MaxValue;
                    int minValue = GetMinValue();
                    if (!string.IsNullOrWhiteSpace(txtAOCMax.Text))
                    {
                        maxValue = Convert.ToInt32(txtAOCMax.Text.Trim());
                    }
                    // The range check is done twice: first by Common.ValidateNumber on the text,
                    // then by an explicit float comparison against the same bounds. Either one
                    // failing turns the box red.
                    validate = Common.ValidateNumber(true, true, minValue, maxValue, txtAOC);
                    if (validate)
                    {
                        validate = (aocValue <= Convert.ToSingle(txtAOCMax.Text) && aocValue >= GetMinValue());
                        if (!validate)
                        {
                            txtAOC.ForeColor = Color.Red;
                        }
                    }
                    else
                    {
                        txtAOC.ForeColor = Color.Red;
                    }
                }
                else
                {
                    validate = true;
                }
            }
            catch (Exception ex)
            {
                txtAOC.ForeColor = Color.Red;
            }
            return validate;
        }

        //应客户,将读下载重构成下载读.注意看下载跟读返回的命令不一样.
        public bool ReadEE()
        {
            // This reads 256 bytes from EEPROM address 0 into the shared ReadBytes buffer, which
            // Program later re-encodes and writes back. It returns true whatever the read yields.
            byte devID = (byte)GetDeviceId();
            string ps = this.lblPortSet.Text;
            ReadBytes = ClkRWManager.ReadEEPROMData(0, 256, ps, devID);
            return true;
        }

        /// <summary>
        /// 依次验证，组包，编程，验证
        /// </summary>
        public bool Program(bool isWrite = true)
        {
            // Program runs on the UI thread (through Invoke), and the culture is set before any
            // number in the text boxes is parsed. The validators are repeated here because Program
            // is public and can be reached without the click handler.
            Common.SetThreadCulture(Thread.CurrentThread);
            bool valDev = true;
            //新增百分比对比功能
            var validateCLO = true;
            if (!rb_50WDCDC.Checked)
            {
                validateCLO = ValidateCLO();
            }
            bool validateAOC = ValidateAOC();
            bool validateAST = ValidateAST();
            bool validateModuleWorkHour = ValidateModuleWorkHour();
            bool validateDimLevel = DimLevelGraph.ValidateDimLevel;

            if (validateAOC && valDev && validateAST && validateModuleWorkHour && validateDimLevel &&
                validateCLO)
            {
                // The channel now on screen is saved from the UI into its config first, so the
                // bytes below reflect any unsaved edits. Channel two is only considered on
                // two-channel devices (ChannelType 2).
                if (rbChannel1.Checked)
                {
                    SaveChannel(ChannelOneConfig, DataSource.UI);
                }
                if (ChannelType == 2 && rbChannel2.Checked)
                {
                    SaveChannel(ChannelTwoConfig, DataSource.UI);
                }
                // The byte image is only rebuilt when channel one's config holds more than two
                // keys. Otherwise ReadBytes is written as it is.
                if (ChannelOneConfig.Keys.Count > 2)
                {
                    if (ReadBytes == null)
                    {
                        // With no prior EEPROM read, encoding starts from a zeroed 251-byte
                        // buffer.
                        ReadBytes = new byte[251];
                    }
                    int startIndex = 0;
                    ExplainBytes(ReadBytes, startIndex, ChannelOneConfig);
                    if (ChannelType == 2 && ChannelTwoConfig.Count > 2)
                    {
                        // Channel two's settings are encoded 80 bytes after channel one's, for
                        // example at offsets 80 onward when channel one starts at 0.
                        startIndex = startIndex + 80;
                        ExplainBytes(ReadBytes, startIndex, ChannelTwoConfig);
                    }
                }

                byte devID = (byte)GetDeviceId();
                string ps = this.lblPortSet.Text;

                byte[] sn = new byte[20];
                // The array allocated on the line above is replaced by whatever the read returns,
                // which may be null or shorter than 20 bytes.
                sn = ClkRWManager.ReadFlashSerialNumberData(ps, devID);
                string s_sn = string.Empty;

                if (sn != null)
                {
                    // Only a result of at least 20 bytes is decoded, as ASCII, from its first 20
                    // bytes. Otherwise the log line carries an empty serial number.
                    int len = 20;
                    if (sn.Count() >= len)
                    {
                        byte[] sib = new byte[len];
                        Array.Copy(sn, 0, sib, 0, sib.Length);
                        s_sn = Encoding.ASCII.GetString(sib);//sn字符串转换
                    }
                }


                Common.WriteLog(ReadBytes, "Programe bytes:", s_sn);

                // With isWrite false, the buffer is built and logged but not written, and the
                // device is still sent the release commands below.
                if (isWrite)
                {
                    byte writeDevID = (byte)GetDeviceId();
                    string writePort = this.lblPortSet.Text;
                    ClkRWManager.WriteEEPROMData(ReadBytes, writePort, writeDevID);
                }
                //设置TCP/IP可见状态
                if (TcpVis.Checked == true)
                {
                    ClkRWManager.SetSLType(lblPortSet.Text, 0x05, new byte[1]);
                    ClkRWManager.Set1200Type(lblPortSet.Text, 0x05);
                }
                ClkRWManager.ExitBurnModeEnd(lblPortSet.Text, 0x05);//退出编程模式
                return true;
            }
            // A validation failure returns false without sending any command to the device.
            return false;
        }
        #endregion

        #region CheckChanged事件
        private void chkAOC_Click(object sender, EventArgs e)
        {
            // Each checkbox enables or disables the panel of inputs it governs. ValidateAOC and
            // similar methods test the same checkbox, so a disabled section also skips validation.
            panelAOCEnable.Enabled = chkAOC.Checked;
        }

        private void chkMTP_Click(object sender, EventArgs e)
        {
            panelMTPEnable.Enabled = chkMTP.Checked;
        }

        private void chkAST_Click(object sender, EventArgs e)
        {
            panelASTEnable.Enabled = chkAST.Checked;
        }

        private void chkSetModule_Click(object sender, EventArgs e)
        {
            panelSetModuleEnable.Enabled = chkSetModule.Checked;
        }

        private void chkDIS_Click(object sender, EventArgs e)
        {
            panelDISEnable.Enabled = chkDIS.Checked;
        }

        private void chkCLO_Click(object sender, EventArgs e)
        {
            tpCLO.Enabled = chkCLO.Checked;
        }


        private void chkPWML_CheckedChanged(object sender, EventArgs e)
        {

        }
        #endregion

        private void chkFT_CheckedChanged(object sender, EventArgs e)
        {
            // This mirrors the Click handlers above but is wired to CheckedChanged.
            panelFTEnable.Enabled = chkFT.Checked;
        }

        private void tsBtnPortSet_Click(object sender, EventArgs e)
        {
            // The port dialog reports back through callbacks: the chosen port name goes into
            // lblPortSet, and a module config goes to FactoryVersion. The Closed handler is
            // attached before ShowDialog, so InitComm runs once the dialog has closed.
            PortForm pF = new PortForm();
            pF.PortNameAction = new Action<string>((s) => { this.lblPortSet.Text = s; });
            pF.ModuleConfigHandler = new Action<ModuleConfig>(FactoryVersion);
            pF.Closed += (obj, args) => { InitComm(); };
            pF.ShowDialog(this);
        }

        #region aoc value validate

        private double GetAocMinScale()
        {
            // The minimum AOC is a fraction of the maximum: 10% for CLK or CLKS and 7% otherwise.
            // The explicit rbCP branch gives the same value as the default.
            var minValue = 0.07;
            if (rbCLK.Checked)
            {
                minValue = 0.1;
            }
            else if (rbCLKS.Checked)
            {
                minValue = 0.1;
            }
            else if (rbCP.Checked)
            {
                minValue = 0.07;
            }
            return minValue;
        }

        private int GetMinValue()
        {
            // The result is ceiling(max × scale) + 1. For example, a max of 30 with scale 0.07
            // gives 2.1, which Convert.ToInt32 rounds to 2. Since 2.1 is above 2 it becomes 3, and
            // the method returns 4. A blank max returns 1.
            var minTextValue = 0;
            if (!string.IsNullOrWhiteSpace(txtAOCMax.Text))
            {
                int maxValue = Convert.ToInt32(txtAOCMax.Text.Trim());
                double dMinValue = maxValue * GetAocMinScale();
                minTextValue = Convert.ToInt32(dMinValue);
                if (dMinValue > minTextValue)
                {
                    minTextValue = minTextValue + 1;
                }
            }
            return minTextValue + 1;
        }

        #endregion

        private void txtAOC_TextChanged(object sender, EventArgs e)
        {
           
            // In constant-power mode the text is range-checked on every keystroke. When it passes
            // in CP mode with a max set, the AOC curve is redrawn at the entered current as a
            // percentage of the max (for example 700 of 1400 gives 50).
            if (Common.IsConstantPower())
            {
                int maxValue = int.MaxValue;
                int minValue = GetMinValue();
                if (!string.IsNullOrWhiteSpace(txtAOCMax.Text))
                {
                    maxValue = Convert.ToInt32(txtAOCMax.Text.Trim());
                }
                var doneCLo=Common.ValidateNumber(true, true, minValue, maxValue, txtAOC);
                if (doneCLo)
                {
                    if (!string.IsNullOrWhiteSpace(txtAOCMax.Text) && rbCP.Checked)
                    {
                        cpAOC.CurrentPercent = Convert.ToSingle(txtAOC.Text.Trim()) / Convert.ToSingle(txtAOCMax.Text.Trim()) * 100;
                        cpAOC.DrawXy();
                    }
                    txtAOC.ForeColor = Color.Black;
                }
            }
            else
            {
                ValidateAOC();
            }

        }



        /// <summary>
        /// 校验AOC
        /// </summary>
        private void txtAOC_Leave(object sender, EventArgs e)
        {
            //validate error message
            string msg = string.Format(MessageTips.MainAOCRangeMsg, 0, CloPMax);
            // The colour is reset first, so only a failed check below leaves the box red. Outside
            // constant-power mode the range is 0 to CloPMax, with the message prepared above.
            txtAOC.ForeColor = Color.Black;
            if (Common.IsConstantPower())
            {
                bool done = ValidateAocNumber();
                if (!done)
                {
                    msg = string.Format("Invalid input:AOC Current  out of range or must be a positive integer");
                    txtAOC.ForeColor = Color.Red;
                    MessageBox.Show(msg);
                }
            }
            else
            {
                ValidateLeave(0, CloPMax, txtAOC, null, null, msg);
            }
            
        }

        /// <summary>
        /// 初始化为写入准备数据
        /// </summary>
        private void txtMTP_TextChanged(object sender, EventArgs e)
        {
            // InitMTP runs only when all three MTP fields are valid together, so partial edits
            // don't update the prepared data.
            if (ValidateMTP())
            {
                InitMTP();
            }
        }
        /// <summary>
        /// 校验MTP
        /// </summary>
        private void txtMTP_Leave(object sender, EventArgs e)
        {
            // One handler serves the three MTP boxes, dispatching on the control's name. The warm
            // value must stay below the max and the max above the warm value, each with an
            // interval of 5, while the min value is only range-checked.
            var textBox = (TextBox)sender;
            switch (textBox.Name)
            {
                case "txtMTPWarm":
                    string validWarm = string.Format(MessageTips.MainNTCWarnMsg, DefaultNTC.MtpWarm.Min, DefaultNTC.MtpWarm.Max, DefaultNTC.Interval);
                    ValidateLeave(DefaultNTC.MtpWarm.Min, DefaultNTC.MtpWarm.Max, txtMTPWarm, txtMTPMax, "<", validWarm, 5);
                    break;
                case "txtMTPMax":
                    string validMax = string.Format(MessageTips.MainNTCMaxMsg, DefaultNTC.MtpMax.Min, DefaultNTC.MtpMax.Max, DefaultNTC.Interval);
                    ValidateLeave(DefaultNTC.MtpMax.Min, DefaultNTC.MtpMax.Max, txtMTPMax, txtMTPWarm, ">", validMax, 5);
                    break;
                case "txtMTPMin":
                    string validMin = string.Format(MessageTips.MainNTCMinMsg, DefaultNTC.MtpDimLevel.Min, DefaultNTC.MtpDimLevel.Max);
                    ValidateLeave(DefaultNTC.MtpDimLevel.Min, DefaultNTC.MtpDimLevel.Max, txtMTPMin, null, null, validMin);
                    break;
            }
        }

        /// <summary>
        /// 验证AST
        /// </summary>
        private void txtAST_TextChanged(object sender, EventArgs e)
        {
            ValidateAST();
        }

        private void txtAST_Leave(object sender, EventArgs e)
        {
        }

        private void txtSetModule_TextChanged(object sender, EventArgs e)
        {
            ValidateModuleWorkHour();
        }

        /// <summary>
        /// 验证工作时间(0.1H)
        /// </summary>
        private void txtSetModule_Leave(object sender, EventArgs e)
        {
            string msg = string.Format(MessageTips.MainLEDMsg);
            // The module working hours must lie between 0 and 127500.
            ValidateLeave(0, 127500, txtSetModule, null, null, msg);
        }

        #region clo dim
        /// <summary>
        /// ValidateCLO
        /// </summary>
        private void txtCLOLev_TextChanged(object sender, EventArgs e)
        {
            ValidateCLOLevel(true);
        }

        /// <summary>
        /// ValidateCLO
        /// </summary>
        private void txtCLOLev_Leave(object sender, EventArgs e)
        {
            var textBox = (TextBox)sender;
            string msg = string.Format(MessageTips.MainCLOMsg, CloPMin, CloPMax);
            // The leave check covers all 16 level boxes, so every bad box is recoloured, and
            // InitCLO runs only when the whole table is valid.
            if (!ValidateCLOLevel(true))
            {
                MessageBox.Show(msg);
            }
            else
            {
                InitCLO();
            }
        }

        private void txtCLOHour_TextChanged(object sender, EventArgs e)
        {
            ValidateCLOHour(true);
        }

        private void txtCLOHour_Leave(object sender, EventArgs e)
        {
            var textBox = (TextBox)sender;
            string msg = string.Format(MessageTips.MainCLOHourMsg);
            // As with the levels, InitCLO runs only when all 16 hour boxes are valid.
            if (!ValidateCLOHour(true))
            {
                MessageBox.Show(msg);
            }
            else
            {
                InitCLO();
            }
        }

        private void rb_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Enable base tabPage
        private void EnableMTP(bool isEnable)
        {
            // A chained assignment sets the same Enabled value on the MTP combo box and its three
            // text boxes.
            cbMTP.Enabled = txtMTPWarm.Enabled = txtMTPMax.Enabled = txtMTPMin.Enabled = isEnable;
        }

        private void EnableCLO(bool isEnable)
        {
            // The 16 level/hour pairs are found by name, from txtCLOLev1 and txtCLOHour1 to
            // txtCLOLev16 and txtCLOHour16, searching all nested controls.
            for (int i = 1; i <= 16; i++)
            {
                var txtCLOLev = (TextBox)this.Controls.Find("txtCLOLev" + i, true)[0];
                var txtCLOHour = (TextBox)this.Controls.Find("txtCLOHour" + i, true)[0];
                if (txtCLOLev != null)
                {
                    txtCLOLev.Enabled = isEnable;
                }
                if (txtCLOHour != null)
                {
                    txtCLOHour.Enabled = isEnable;
                }
            }
        }
        #endregion

        #region validate numble
        /// <summary>
        /// 验证AOC
        /// </summary>
        /// <returns></returns>
        public bool ValidateAOC()
        {
            // A disabled AOC section counts as valid.
            if (chkAOC.Checked)
            {
                txtAOC.ForeColor = Color.Black;
                return ValidateAocNumber();
            }
            return true;
        }

        /// <summary>
        /// 验证MTP
        /// </summary>
        /// <returns></returns>
        public bool ValidateMTP()
        {
            // All three checks run without short-circuiting, so each box gets its own colour even
            // when an earlier one fails.
            txtMTPMax.ForeColor = txtMTPMin.ForeColor = txtMTPWarm.ForeColor = Color.Black;

            var interval = DefaultNTC.Interval;

            var validWarmMin = DefaultNTC.MtpWarm.Min;
            var validWarmMax = DefaultNTC.MtpWarm.Max;

            bool validWarm = Common.ValidateNumber(true, true, validWarmMin, validWarmMax, txtMTPWarm, txtMTPMax, "<", interval);

            var validMaxMin = DefaultNTC.MtpMax.Min;
            var validMaxMax = DefaultNTC.MtpMax.Max;

            bool validMax = Common.ValidateNumber(true, true, validMaxMin, validMaxMax, txtMTPMax, txtMTPWarm, ">", interval);


            var validMinMin = DefaultNTC.MtpDimLevel.Min;
            var validMinMax = DefaultNTC.MtpDimLevel.Max;
            bool validMin = Common.ValidateNumber(true, true, validMinMin, validMinMax, txtMTPMin, null, null, interval);
            if (validWarm && validMax && validMin)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 验证AST
        /// </summary>
        /// <returns></returns>
        public bool ValidateAST()
        {
            // AST always validates as true.
            return true;
        }
        /// <summary>
        /// 验证工作时间 0.1H
        /// </summary>
        /// <returns></returns>
        public bool ValidateModuleWorkHour()
        {
            // When enabled, the hours are checked as a decimal between 0 and 127500; a disabled
            // section counts as valid.
            if (chkSetModule.Checked)
            {
                txtSetModule.ForeColor = Color.Black;
                return Common.ValidateDecimal(true, true, 0, 127500, txtSetModule);
            }
            return true;
        }

        /// <summary>
        /// 验证CLO亮度等级
        /// </summary>
        /// <returns></returns>
        public bool ValidateCLOLevel(bool isAllLoop)
        {
            // Each level box must lie between CloPMin and CloPMax, be at least the previous box
            // and be at most the next, so the table is non-decreasing. For example 50, 60, 60
            // passes, while 60 followed by 55 fails at box 2. Where no box with the neighbouring
            // name is found, null is passed as the comparison.
            int minValue = CloPMin;
            int maxValue = CloPMax;
            bool done = true;
            for (int i = 1; i <= 16; i++)
            {
                Control[] preArray = this.Controls.Find("txtCLOLev" + (i - 1), true);
                TextBox preTextBox = preArray.Count() > 0 ? (TextBox)preArray[0] : null;
                TextBox currentTextBox = (TextBox)this.Controls.Find("txtCLOLev" + i, true)[0];
                if (currentTextBox != null)
                {
                    currentTextBox.ForeColor = Color.Black;
                }
                Control[] nextArray = this.Controls.Find("txtCLOLev" + (i + 1), true);
                TextBox nextTextBox = nextArray.Count() > 0 ? (TextBox)nextArray[0] : null;
                var doneMin = Common.ValidateNumber(true, true, minValue, maxValue, currentTextBox, preTextBox, ">=", interval: 0);
                var doneMax = Common.ValidateNumber(true, true, minValue, maxValue, currentTextBox, nextTextBox, "<=", interval: 0);
                if (!doneMin || !doneMax)
                {
                    done = false;
                    // With isAllLoop false the loop stops at the first failure, as used for the
                    // pass/fail check before programming. With true it keeps going so every box is
                    // recoloured.
                    if (!isAllLoop)
                    {
                        break;
                    }
                }
            }
            return done;
        }

        /// <summary>
        /// ValidateCLOHour
        /// </summary>
        /// <returns></returns>
        public bool ValidateCLOHour(bool isAllLoop)
        {
            // Hours are only compared with the previous box, so they must be non-decreasing and
            // between 0 and 127500. For example 0, 1000, 1000 passes, while 1000 followed by 500
            // fails.
            int minValue = 0;
            int maxValue = 127500;
            bool done = true;
            for (int i = 1; i <= 16; i++)
            {
                Control[] preArray = this.Controls.Find("txtCLOHour" + (i - 1), true);
                TextBox preTextBox = preArray.Count() > 0 ? (TextBox)preArray[0] : null;
                TextBox currentTextBox = (TextBox)this.Controls.Find("txtCLOHour" + i, true)[0];
                if (currentTextBox != null)
                {
                    currentTextBox.ForeColor = Color.Black;
                }
                if (!Common.ValidateNumber(true, true, minValue, maxValue, currentTextBox, preTextBox, ">=", interval: 0))
                {
                    done = false;
                    if (!isAllLoop)
                    {
                        break;
                    }
                }
            }
            return done;
        }

        /// <summary>
        /// CLO各个等级校验
        /// </summary>
        /// <returns></returns>
        public bool ValidateCLO()
        {
            // CLO is only checked when its section is enabled and the CLO-enable option is
            // selected. The && skips the hour check once the levels have failed.
            if (!chkCLO.Checked)
            {
                return true;
            }

            if (rbCLOEnable.Checked)
            {
                return ValidateCLOLevel(false) && ValidateCLOHour(false);
            }

            return true;
        }

        private void ValidateLeave(int min, int max, TextBox currentTextBox, TextBox compareTextBox, string compare, string msg, int interval = 1)
        {
            // This shows the given message when the check fails. The default interval is 1 unless
            // a caller passes another, as the MTP boxes pass 5.
            var done = Common.ValidateNumber(true, true, min, max, currentTextBox, compareTextBox, compare, interval: interval);
            if (!done)
            {
                MessageBox.Show(msg);
            }
        }

        #endregion

        private void rbChannel_Click(object sender, EventArgs e)
        {
            // Clicking the channel already shown does nothing. Otherwise the values on screen are
            // saved to the channel being left, the new channel is loaded, and the section panels
            // are refreshed through chkAll_CheckedChanged.
            if (sender == shownChannel) return;//点击当前通道不切换
            this.Cursor = Cursors.WaitCursor;
            SaveChannel();

            LoadChannel();

            chkAll_CheckedChanged(null, null);

            // This one-second sleep blocks the UI thread while the wait cursor is displayed.
            Thread.Sleep(1000);
            this.Cursor = Cursors.Default;
        }


        private void SaveChannel()
        {
            // From the channel radio button's Click, the clicked button is already checked, so the
            // values still on screen belong to the other channel. Checking channel one therefore
            // saves into ChannelTwoConfig, and checking channel two saves into ChannelOneConfig.
            if (rbChannel1.Checked)
            {
                SaveChannel(ChannelTwoConfig, DataSource.UI);
            }
            if (rbChannel2.Checked)
            {
                SaveChannel(ChannelOneConfig, DataSource.UI);
            }
        }
    }
}
