/*
 * Validates the controller settings entered on the main form, gathers them into per-channel
 * key/value dictionaries and writes them to the device over the selected serial port. Edit and
 * leave handlers check single text boxes as the user types. ValidateAOC, ValidateAST,
 * ValidateModuleWorkHour, ValidateCLO and the dim-level graph are the gates that both the Program
 * button and Program itself check. Program saves the shown channel's UI into ChannelOneConfig or
 * ChannelTwoConfig, encodes both dictionaries into the shared ReadBytes buffer, logs it with the
 * device's flash serial number and sends it as EEPROM data. SaveChannel and the Load methods share
 * the same key strings, mostly label and radio texts plus constants, so the two sides must stay in
 * step.
 */
namespace StdTimeCtrlBoard {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using Ellatro.Common20;
    using StdTimeCtrlBoard.Properties;

    public partial class QuavilorMain : BaseForm {

        /// <summary>
        /// Runs the same gates as Program before any work starts, so an invalid form never opens
        /// the progress dialog; Program repeats them later on the UI thread. The driver-type check
        /// applies only when PowerType is 0, 1 or 2, because the condition excludes -1 and
        /// everything below -1 or above 2.
        /// </summary>
        private void tsBtnProgram_Click(object sender, EventArgs e) {
            try {
                bool AOCIsGood = this.ValidateAOC();
                bool MTPIsGood = true;
                bool ASTIsGood = this.ValidateAST();
                bool WorkHourIsGood = this.ValidateModuleWorkHour();
                bool CLOIsGood = this.ValidateCLO();
                bool DimLevelIsGood = DimLevelGraph.ValidateDimLevel;

                if (PowerType > -2 && PowerType < 3 && PowerType != -1) {
                    string type = GetDriverType();
                    // PowerType indexes DriverType directly here, so DriverType must hold at least
                    // three entries.
                    string selectType = DriverType[PowerType];

                    // Both names are lowered before comparing, so the check ignores case. On a
                    // mismatch the user sees the source and target names, and nothing is
                    // programmed.
                    if (type.ToLower() != selectType.ToLower()) {
                        ClkMessage message = new ClkMessage();
                        message.Title = "Target driver type error";
                        message.Content = string.Format("Source:{0} but target:{1}!", type, selectType);
                        message.ShowDialog(this);

                        return;
                    }
                }

                // Every gate must pass. If any fails, the click ends here with no message of its
                // own, and any feedback comes from the validators themselves.
                if (AOCIsGood) {
                    if (MTPIsGood) {
                        if (ASTIsGood) {
                            if (WorkHourIsGood) {
                                if (CLOIsGood) {
                                    if (DimLevelIsGood) {
                                        // The delegate's BeginInvoke runs ProgrameByClick on a
                                        // thread-pool thread with a null byte array and passes the
                                        // progress form as the async state to ProgressBarCallBack.
                                        // ShowDialog then blocks this handler until that form
                                        // closes. The work has to start before ShowDialog, because
                                        // ShowDialog does not return while the dialog is open.
                                        Func<byte[], bool> factory = this.ProgrameByClick;
                                        ProgressForm progress = new ProgressForm();
                                        factory.BeginInvoke(null, ProgressBarCallBack, progress);
                                        progress.ShowDialog(this);

                                        // After the dialog closes, DoEvents lets pending window
                                        // messages be processed before the handler returns.
                                        Application.DoEvents();
                                    }
                                }
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                // Exceptions from validation, the driver-type lookup or starting the work are
                // logged and reported with the form's Fail text. Exceptions thrown inside
                // ProgrameByClick happen on the worker thread and are not caught here.
                TraceUtils.Info(ex.Message);
                TraceUtils.Info(ex.Message);

                new ClkMessage() {
                    Title = "Program",
                    Content = this.Fail
                }.ShowDialog(this);
            }
        }

        /// <summary>
        /// Runs on the worker thread. It first sets that thread's culture, then uses Control.Invoke
        /// to run Program on the UI thread, because Program reads and writes controls. Invoke
        /// blocks the worker until Program returns, and the boxed bool it hands back is unboxed
        /// here.
        /// </summary>
        private bool ProgrameByClick(byte[] tmp) {
            Helper.Common.SetThreadCulture(System.Threading.Thread.CurrentThread);
            return (bool)this.Invoke(new Func<bool>(() => this.Program()));
        }

        /// <summary>
        /// Returns false and paints the AOC box red when its text is not a number or lies outside
        /// the range from GetMinValue() to the AOC max. With an empty max field, any number passes.
        /// Example: a max of 505 with the CLK option gives a minimum of 27, so 26 fails and 505
        /// passes. A parse failure in either field, including a max that is not a whole number when
        /// GetMinValue parses it, lands in the catch and counts as invalid.
        /// </summary>
        private bool ValidateAocNumber() {
            bool isGood = false;

            try {
                // Resetting to black first means a value that was red but is now valid loses its
                // error color.
                this.txtAOC.ForeColor = System.Drawing.Color.Black;
                float current = Convert.ToSingle(this.txtAOC.Text);

                if (!string.IsNullOrWhiteSpace(this.txtAOCMax.Text)) {
                    isGood = (current <= Convert.ToSingle(this.txtAOCMax.Text)) && (current >= this.GetMinValue());

                    if (!isGood) {
                        this.txtAOC.ForeColor = System.Drawing.Color.Red;
                    }
                } else {
                    isGood = true;
                }
            } catch (Exception) {
                this.txtAOC.ForeColor = System.Drawing.Color.Red;
            }

            return isGood;
        }

        /// <summary>
        /// Rechecks the gates, then builds the byte image from both channel dictionaries and, when
        /// isWrite is true, sends it to the device. If any gate fails, it returns false without
        /// touching the device. With isWrite false it still reads the serial number and rebuilds
        /// and logs ReadBytes, but skips only the EEPROM write.
        /// </summary>
        public bool Program(bool isWrite = true) {
            Helper.Common.SetThreadCulture(System.Threading.Thread.CurrentThread);
            bool AOCIsGood = this.ValidateAOC();
            bool MTPIsGood = true;
            bool ASTIsGood = this.ValidateAST();
            bool WorkHourIsGood = this.ValidateModuleWorkHour();
            bool CLOIsGood = this.ValidateCLO();
            bool DimLevelIsGood = DimLevelGraph.ValidateDimLevel;

            if (AOCIsGood) {
                if (MTPIsGood) {
                    if (ASTIsGood) {
                        if (WorkHourIsGood) {
                            if (CLOIsGood) {
                                if (DimLevelIsGood) {
                                    // Only the channel currently shown holds live UI values, so
                                    // only its dictionary is refreshed from the form. The other
                                    // channel keeps what was saved when the user last switched
                                    // away. Channel two is considered only when ChannelType is 2.
                                    if (this.rbChannel1.Checked) {
                                        this.SaveChannel(this.ChannelOneConfig, DataSource.UI, null);
                                    }

                                    if (this.ChannelType == 2 && this.rbChannel2.Checked) {
                                        this.SaveChannel(this.ChannelTwoConfig, DataSource.UI, null);
                                    }

                                    // More than two keys is the condition for encoding channel
                                    // one; otherwise ReadBytes is left as it is. A new buffer
                                    // holds 251 bytes. Channel one is encoded from offset 0, and
                                    // channel two, when it also has more than two keys, from
                                    // offset 80.
                                    if (this.ChannelOneConfig.Keys.Count > 2) {
                                        if (this.ReadBytes == null) {
                                            this.ReadBytes = new byte[251];
                                        }

                                        int from = 0;
                                        this.ExplainBytes(this.ReadBytes, from, this.ChannelOneConfig, false);

                                        if (this.ChannelType == 2 && this.ChannelTwoConfig.Count > 2) {
                                            from = from + 80;
                                            this.ExplainBytes(this.ReadBytes, from, this.ChannelTwoConfig, false);
                                        }
                                    }

                                    // The serial-number request uses the device id and the port
                                    // label text. The first 20 bytes of the reply, if at least 20
                                    // arrive, become an ASCII string that is logged beside the
                                    // programmed bytes. A null or shorter reply leaves the string
                                    // empty instead of failing.
                                    byte deviceId = (byte)this.GetDeviceId();
                                    string port = this.lblPortSet.Text;
                                    byte[] readBytes = new byte[20];
                                    readBytes = MireNo.ClkRWManager.ReadFlashSerialNumberData(port, deviceId);

                                    string strRead = string.Empty;

                                    if (readBytes != null) {
                                        int length = 20;

                                        if (readBytes.Count<byte>() >= length) {
                                            byte[] bytes = new byte[length];
                                            Array.Copy(readBytes, 0, bytes, 0, bytes.Length);
                                            strRead = Encoding.ASCII.GetString(bytes);
                                        }
                                    }

                                    Helper.Common.WriteLog(this.ReadBytes, "Programe bytes:", strRead);

                                    // The write reads the port text and device id again and sends
                                    // the whole ReadBytes buffer.
                                    if (isWrite) {
                                        byte id = (byte)this.GetDeviceId();
                                        string com = this.lblPortSet.Text;
                                        MireNo.ClkRWManager.WriteEEPROMData(this.ReadBytes, com, id);
                                    }

                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Each checkbox click handler here enables or disables the panel that holds its section's
        /// inputs. SaveChannel also stores each checkbox state per channel, and ValidateAOC,
        /// ValidateModuleWorkHour and ValidateCLO skip their checks while their box is clear.
        /// </summary>
        private void chkAOC_Click(object sender, EventArgs e) {
            this.panelAOCEnable.Enabled = this.chkAOC.Checked;
        }

        private void chkMTP_Click(object sender, EventArgs e) {
            this.panelMTPEnable.Enabled = this.chkMTP.Checked;
        }

        private void chkAST_Click(object sender, EventArgs e) {
            this.panelASTEnable.Enabled = this.chkAST.Checked;
        }

        private void chkSetModule_Click(object sender, EventArgs e) {
            this.panelSetModuleEnable.Enabled = this.chkSetModule.Checked;
        }

        private void chkDIS_Click(object sender, EventArgs e) {
            this.panelDISEnable.Enabled = this.chkDIS.Checked;
        }

        private void chkCLO_Click(object sender, EventArgs e) {
            this.tpCLO.Enabled = this.chkCLO.Checked;
        }

        private void chkPWML_CheckedChanged(object sender, EventArgs e) {
        }

        private void chkFT_CheckedChanged(object sender, EventArgs e) {
            this.panelFTEnable.Enabled = this.chkFT.Checked;
        }

        /// <summary>
        /// The port dialog reports the chosen port name through PortNameAction, which stores it in
        /// lblPortSet. Program reads that label text as the port for its serial-number read and
        /// EEPROM write. Closing the dialog by any means reruns InitComm through the Closed event.
        /// </summary>
        private void tsBtnPortSet_Click(object sender, EventArgs e) {
            PortForm portForm = new PortForm {
                PortNameAction = s => {
                    this.lblPortSet.Text = s;
                },
                ModuleConfigHandler = this.FactoryVersion
            };
            portForm.Closed += (obj, args) => {
                this.InitComm();
            };
            portForm.ShowDialog(this);
        }

        /// <summary>
        /// Returns the fraction of the AOC maximum used for the lower bound: 0.05 for the CLK and
        /// CLKS options, and 0.07 otherwise, including when no option is checked.
        /// </summary>
        private double GetAocMinScale() {
            double aocMin = 0.07;

            if (this.rbCLK.Checked) {
                aocMin = 0.05;
            } else if (this.rbCLKS.Checked) {
                aocMin = 0.05;
            } else if (this.rbCP.Checked) {
                aocMin = 0.07;
            }

            return aocMin;
        }

        /// <summary>
        /// Returns one more than the ceiling of max × scale, so the minimum sits above that
        /// fraction of the maximum. Convert.ToInt32 on a double rounds to nearest, so the check
        /// below adds one when rounding went down. Example: a max of 505 with scale 0.05 gives
        /// 25.25, which rounds to 25, is bumped to 26, and the method returns 27. An empty max
        /// field returns 1, and a max that is not a whole number throws FormatException to the
        /// caller.
        /// </summary>
        private int GetMinValue() {
            int min = 0;

            if (!string.IsNullOrWhiteSpace(this.txtAOCMax.Text)) {
                int max = Convert.ToInt32(this.txtAOCMax.Text.Trim());
                double tempMin = max * this.GetAocMinScale();
                min = Convert.ToInt32(tempMin);

                if (tempMin > min) {
                    min = min + 1;
                }
            }

            return min + 1;
        }

        /// <summary>
        /// In constant-power mode the AOC box is checked against GetMinValue() and the max as the
        /// user types, with no upper bound when the max field is empty. With the CP option also
        /// checked, the curve's percentage is refreshed: 350 of a 700 maximum draws 50 percent.
        /// Outside constant-power mode the ValidateAOC gate runs instead. GetMinValue runs here
        /// outside any try, so a max that is not a whole number raises from this handler.
        /// </summary>
        private void txtAOC_TextChanged(object sender, EventArgs e) {
            if (Helper.Common.IsConstantPower()) {
                int max = int.MaxValue;
                int min = this.GetMinValue();

                if (!string.IsNullOrWhiteSpace(this.txtAOCMax.Text)) {
                    max = Convert.ToInt32(this.txtAOCMax.Text.Trim());
                }

                bool status = Helper.Common.ValidateNumber(true, true, min, max, this.txtAOC);

                if (status) {
                    if (!string.IsNullOrWhiteSpace(this.txtAOCMax.Text) && this.rbCP.Checked) {
                        this.cpAOC.CurrentPercent = Convert.ToSingle(this.txtAOC.Text.Trim()) / Convert.ToSingle(this.txtAOCMax.Text.Trim()) * 100;
                        this.cpAOC.DrawXy();
                    }

                    this.txtAOC.ForeColor = System.Drawing.Color.Black;
                }
            } else {
                this.ValidateAOC();
            }
        }

        /// <summary>
        /// The default message describes the 0 to CloPMax range used outside constant-power mode.
        /// In constant-power mode ValidateAocNumber decides instead, and a failure turns the box
        /// red and shows a fixed out-of-range text.
        /// </summary>
        private void txtAOC_Leave(object sender, EventArgs e) {
            string msg = string.Format(MessageTips.MainAOCRangeMsg, 0, CloPMax);
            this.txtAOC.ForeColor = System.Drawing.Color.Black;

            if (Helper.Common.IsConstantPower()) {
                bool status = this.ValidateAocNumber();

                if (!status) {
                    msg = string.Format("Invalid input:AOC Norminal Current out of range");
                    this.txtAOC.ForeColor = System.Drawing.Color.Red;
                    MessageBox.Show(msg);
                }
            } else {
                this.ValidateLeave(0, CloPMax, this.txtAOC, null, null, msg);
            }
        }

        /// <summary>
        /// InitMTP redraws the section only after all three MTP boxes validate together.
        /// </summary>
        private void txtMTP_TextChanged(object sender, EventArgs e) {
            if (this.ValidateMTP()) {
                this.InitMTP();
            }
        }

        /// <summary>
        /// The sender's control name picks the range and the pairing. Warm is checked against the
        /// max box with "&lt;", and max against warm with "&gt;", both with interval 5. The min
        /// box, which uses the dim-level range, has no pairing. The case labels must match the
        /// designer's control names exactly, or no case runs.
        /// </summary>
        private void txtMTP_Leave(object sender, EventArgs e) {
            TextBox textBox = (TextBox)sender;

            switch (textBox.Name) {
                case "txtMTPWarm": {
                        string msg = string.Format(MessageTips.MainNTCWarnMsg, this.DefaultNTC.MtpWarm.Min, this.DefaultNTC.MtpWarm.Max, this.DefaultNTC.Interval);
                        this.ValidateLeave(this.DefaultNTC.MtpWarm.Min, this.DefaultNTC.MtpWarm.Max, this.txtMTPWarm, this.txtMTPMax, "<", msg, 5);
                    }

                    break;
                case "txtMTPMax": {
                        string msg = string.Format(MessageTips.MainNTCMaxMsg, this.DefaultNTC.MtpMax.Min, this.DefaultNTC.MtpMax.Max, this.DefaultNTC.Interval);
                        this.ValidateLeave(this.DefaultNTC.MtpMax.Min, this.DefaultNTC.MtpMax.Max, this.txtMTPMax, this.txtMTPWarm, ">", msg, 5);
                    }

                    break;
                case "txtMTPMin": {
                        string msg = string.Format(MessageTips.MainNTCMinMsg, this.DefaultNTC.MtpDimLevel.Min, this.DefaultNTC.MtpDimLevel.Max);
                        this.ValidateLeave(this.DefaultNTC.MtpDimLevel.Min, this.DefaultNTC.MtpDimLevel.Max, this.txtMTPMin, null, null, msg);
                    }

                    break;
            }
        }

        private void txtAST_TextChanged(object sender, EventArgs e) {
            this.ValidateAST();
        }

        private void txtAST_Leave(object sender, EventArgs e) {
        }

        private void txtSetModule_TextChanged(object sender, EventArgs e) {
            this.ValidateModuleWorkHour();
        }

        /// <summary>
        /// Uses the same 0 to 127500 range as ValidateModuleWorkHour. Here the check runs on leave
        /// even when the section's checkbox is clear, and a failure is reported with a message box.
        /// </summary>
        private void txtSetModule_Leave(object sender, EventArgs e) {
            string msg = string.Format(MessageTips.MainLEDMsg);
            this.ValidateLeave(0, 127500, this.txtSetModule, null, null, msg);
        }

        private void txtCLOLev_TextChanged(object sender, EventArgs e) {
            this.ValidateCLOLevel(true);
        }

        /// <summary>
        /// On leave, an invalid CLO level shows the CLO message, and a valid one redraws the CLO
        /// section through InitCLO.
        /// </summary>
        private void txtCLOLev_Leave(object sender, EventArgs e) {
            TextBox textBox = (TextBox)sender;
            string msg = string.Format(MessageTips.MainCLOMsg);

            if (!this.ValidateCLOLevel(true)) {
                MessageBox.Show(msg);
            } else {
                this.InitCLO();
            }
        }

        private void txtCLOHour_TextChanged(object sender, EventArgs e) {
            this.ValidateCLOHour(true);
        }

        /// <summary>
        /// Follows the same pattern for CLO hours, with the message formatted using CloPMin and
        /// CloPMax.
        /// </summary>
        private void txtCLOHour_Leave(object sender, EventArgs e) {
            TextBox textBox = (TextBox)sender;
            string msg = string.Format(MessageTips.MainCLOMsg, CloPMin, CloPMax);

            if (!this.ValidateCLOHour(true)) {
                MessageBox.Show(msg);
            } else {
                this.InitCLO();
            }
        }

        private void rb_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// One chained assignment gives the NTC selector and all three MTP text boxes the same
        /// enabled state.
        /// </summary>
        private void EnableMTP(bool isEnable) {
            this.cbMTP.Enabled =
            this.txtMTPWarm.Enabled =
            this.txtMTPMax.Enabled =
            this.txtMTPMin.Enabled = isEnable;
        }

        private void EnableCLO(bool isEnable) {
        }

        /// <summary>
        /// Passes when the AOC section is switched off, because its value is then not checked;
        /// otherwise it defers to ValidateAocNumber.
        /// </summary>
        public bool ValidateAOC() {
            if (this.chkAOC.Checked) {
                this.txtAOC.ForeColor = System.Drawing.Color.Black;
                return this.ValidateAocNumber();
            }

            return true;
        }

        /// <summary>
        /// All three boxes are reset to black, and each check is computed before the results are
        /// combined, so every ValidateNumber call runs even when an earlier box fails. Warm and max
        /// are each checked against the other using the DefaultNTC interval, and the min box has no
        /// comparison box.
        /// </summary>
        public bool ValidateMTP() {
            this.txtMTPMax.ForeColor =
            this.txtMTPMin.ForeColor =
            this.txtMTPWarm.ForeColor = System.Drawing.Color.Black;
            int interval = this.DefaultNTC.Interval;

            int min = this.DefaultNTC.MtpWarm.Min;
            int max = this.DefaultNTC.MtpWarm.Max;
            bool warmIsGood = Helper.Common.ValidateNumber(true, true, min, max, this.txtMTPWarm, this.txtMTPMax, "<", interval);

            min = this.DefaultNTC.MtpMax.Min;
            max = this.DefaultNTC.MtpMax.Max;
            bool maxIsGood = Helper.Common.ValidateNumber(true, true, min, max, this.txtMTPMax, this.txtMTPWarm, ">", interval);

            min = this.DefaultNTC.MtpDimLevel.Min;
            max = this.DefaultNTC.MtpDimLevel.Max;
            bool minIsGood = Helper.Common.ValidateNumber(true, true, min, max, this.txtMTPMin, null, null, interval);

            if (warmIsGood) {
                if (maxIsGood) {
                    return minIsGood;
                }
            }

            return false;
        }

        public bool ValidateAST() {
            return true;
        }

        /// <summary>
        /// With the section on, the box must hold a number from 0 to 127500 as judged by
        /// Helper.Common.ValidateNumber; with it off, the gate passes.
        /// </summary>
        public bool ValidateModuleWorkHour() {
            if (this.chkSetModule.Checked) {
                this.txtSetModule.ForeColor = System.Drawing.Color.Black;
                return Helper.Common.ValidateNumber(true, true, 0, 127500, this.txtSetModule);
            }

            return true;
        }

        #region 办公室模式暂不开放
        public bool ValidateCLOLevel(bool isAllLoop) {
            bool result = true;

            return result;
        }

        public bool ValidateCLOHour(bool isAllLoop) {
            bool result = true;

            return result;
        }
        #endregion
        /// <summary>
        /// Short-circuits: a cleared CLO checkbox passes without calling the level or hour checks,
        /// and those checks are called with isAllLoop false.
        /// </summary>
        public bool ValidateCLO() {
            return !this.chkCLO.Checked || (this.ValidateCLOLevel(false) && this.ValidateCLOHour(false));
        }

        /// <summary>
        /// Shared leave-time check. It forwards the range, optional comparison box, operator and
        /// interval to Helper.Common.ValidateNumber and shows msg in a message box when the check
        /// fails. Callers pass null for the comparison box and operator when a field stands alone.
        /// </summary>
        private void ValidateLeave(int min, int max, TextBox currentTextBox, TextBox compareTextBox, string compare, string msg, int interval = 1) {
            bool result = Helper.Common.ValidateNumber(true, true, min, max, currentTextBox, compareTextBox, compare, interval);

            if (!result) {
                MessageBox.Show(msg);
            }
        }

        /// <summary>
        /// Clicking the channel already shown must return at once. Otherwise the save below would
        /// copy the shown channel's values into the other channel's dictionary. Saving before
        /// loading keeps the edits made on the channel being left.
        /// </summary>
        private void rbChannel_Click(object sender, EventArgs e) {
            if (sender == this.shownChannel) return;//点击当前通道不切换
            this.Cursor = Cursors.WaitCursor;
            this.SaveChannel();
            this.LoadChannel();

            // Calls the select-all handler directly with a null sender and null args, so that
            // handler must not rely on either.
            this.chkAll_CheckedChanged(null, null);

            // The one-second sleep keeps the wait cursor on screen and blocks the UI thread for
            // that time.
            System.Threading.Thread.Sleep(1000);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs after the radio selection has already moved, so the UI still shows the channel that
        /// is no longer checked. When channel one becomes checked, the UI holds channel two's
        /// values and they go into ChannelTwoConfig, and the reverse. For this reason
        /// rbChannel_Click must call it before LoadChannel.
        /// </summary>
        private void SaveChannel() {
            if (this.rbChannel1.Checked) {
                this.SaveChannel(this.ChannelTwoConfig, DataSource.UI, null);
            }

            if (this.rbChannel2.Checked) {
                this.SaveChannel(this.ChannelOneConfig, DataSource.UI, null);
            }
        }

        /// <summary>
        /// Rebuilds one channel dictionary from scratch. With DataSource.Other and a non-null
        /// newItem, most values come from newItem under the same keys, and a missing key raises
        /// KeyNotFoundException. Two cases are exceptions: the FT pair is skipped when FT_CHECKBOX
        /// is absent, and the two dynadimmer entries accept either a fixed name or the radio
        /// button's text. Otherwise values come from the controls. Dictionary.Add throws on a
        /// repeated key, so every label or radio text used as a key must differ from the others and
        /// from the constants.
        /// </summary>
        private void SaveChannel(Dictionary<string, int> channel, DataSource ds, Dictionary<string, int> newItem) {
            // Clearing first lets the Add calls below succeed when the dictionary already holds an
            // earlier save.
            channel.Clear();

            //==================================================
            // AOC

            int checked1 = 0;
            int txtAOC = 0;

            if (ds == DataSource.Other && newItem != null) {
                checked1 = newItem[AOC_CHECKBOX];
                txtAOC = newItem[this.lblAOC.Text];
            } else {
                checked1 = this.TrueToNumber(this.chkAOC.Checked);
                txtAOC = this.StrToNumber(this.txtAOC.Text.Trim());
            }

            channel.Add(AOC_CHECKBOX, checked1);
            channel.Add(this.lblAOC.Text, txtAOC);

            //==================================================
            // MTP

            int checked2 = 0;
            int rbMTPDisable = 0;
            int rbMTPEnable = 0;
            // The NTC index is read from the selector in both modes; DataSource.Other then
            // overwrites it from NTC_VALUE.
            int cbMTP = this.cbMTP.SelectedIndex;
            int txtMTPWarm = 0;
            int txtMTPMax = 0;
            int txtMTPMin = 0;

            if (ds == DataSource.Other && newItem != null) {
                checked2 = newItem[MTP_CHECKBOX];
                rbMTPDisable = newItem[this.rbMTPDisable.Text];
                rbMTPEnable = newItem[Enable_MTP];
                cbMTP = newItem[NTC_VALUE];
                txtMTPWarm = newItem[this.lblMTPWarm.Text];
                txtMTPMax = newItem[this.lblMTPMax.Text];
                txtMTPMin = newItem[this.lblMTPMin.Text];
            } else {
                checked2 = this.TrueToNumber(this.chkMTP.Checked);
                rbMTPDisable = this.TrueToNumber(this.rbMTPDisable.Checked);
                rbMTPEnable = this.TrueToNumber(this.rbMTPEnable.Checked);
                txtMTPWarm = this.StrToNumber(this.txtMTPWarm.Text.Trim());
                txtMTPMax = this.StrToNumber(this.txtMTPMax.Text.Trim());
                txtMTPMin = this.StrToNumber(this.txtMTPMin.Text.Trim());
            }

            channel.Add(MTP_CHECKBOX, checked2);
            channel.Add(this.rbMTPDisable.Text, rbMTPDisable);
            channel.Add(Enable_MTP, rbMTPEnable);
            channel.Add(NTC_VALUE, cbMTP);
            channel.Add(this.lblMTPWarm.Text, txtMTPWarm);
            channel.Add(this.lblMTPMax.Text, txtMTPMax);
            channel.Add(this.lblMTPMin.Text, txtMTPMin);

            //==================================================
            // AST

            int checked3 = 0;
            // The AST, FT and PWM values start from the controls' getters in both modes, so the UI
            // branch only has to read their checkboxes. With DataSource.Other, both the checkbox
            // and the value come from newItem.
            int txtAST = this.GetASTValue();

            if (ds == DataSource.Other && newItem != null) {
                checked3 = newItem[AST_CHECKBOX];
                txtAST = newItem[this.lblAST.Text];
            } else {
                checked3 = this.TrueToNumber(this.chkAST.Checked);
            }

            channel.Add(AST_CHECKBOX, checked3);
            channel.Add(this.lblAST.Text, txtAST);

            //==================================================
            // FT

            int checked9 = 0;
            int txtFT = this.GetFTValue();

            if (ds == DataSource.Other && newItem != null) {
                // An item without FT_CHECKBOX keeps the getter's FT value and stores the FT
                // checkbox as 0.
                if (newItem.ContainsKey(FT_CHECKBOX)) {
                    checked9 = newItem[FT_CHECKBOX];
                    txtFT = newItem[this.lblFT.Text];
                }
            } else {
                checked9 = this.TrueToNumber(this.chkFT.Checked);
            }

            channel.Add(FT_CHECKBOX, checked9);
            channel.Add(this.lblFT.Text, txtFT);

            //==================================================
            // Set Module

            int checked4 = 0;
            int txtSetModule = 0;

            if (ds == DataSource.Other && newItem != null) {
                checked4 = newItem[SETMODULE_CHECKBOX];
                txtSetModule = newItem[this.lblSetModule.Text];
            } else {
                checked4 = this.TrueToNumber(this.chkSetModule.Checked);
                txtSetModule = this.StrToNumber(this.txtSetModule.Text.Trim());
            }

            channel.Add(SETMODULE_CHECKBOX, checked4);
            channel.Add(this.lblSetModule.Text, txtSetModule);

            //==================================================
            // PWM

            int checked5 = 0;
            int pwm1 = this.PwmGraph.GetSelectIndex();

            if (ds == DataSource.Other && newItem != null) {
                checked5 = newItem[PWML_CHECKBOX];
                pwm1 = newItem[Labels.TXTPWMTitle];
            } else {
                checked5 = this.TrueToNumber(this.chkPWML.Checked);
            }

            channel.Add(PWML_CHECKBOX, checked5);
            channel.Add(Labels.TXTPWMTitle, pwm1);

            //==================================================
            // CLO

            int checked6 = 0;
            int rbCLODisable = 0;
            int rbCLOEnable = 0;

            if (ds == DataSource.Other && newItem != null) {
                checked6 = newItem[CLO_CHECKBOX];
                rbCLODisable = newItem[this.rbCLODisable.Text];
                rbCLOEnable = newItem[this.rbCLOEnable.Text];
            } else {
                checked6 = this.TrueToNumber(this.chkCLO.Checked);
                rbCLODisable = this.TrueToNumber(this.rbCLODisable.Checked);
                rbCLOEnable = this.TrueToNumber(this.rbCLOEnable.Checked);
            }

            channel.Add(CLO_CHECKBOX, checked6);
            channel.Add(this.rbCLODisable.Text, rbCLODisable);
            channel.Add(this.rbCLOEnable.Text, rbCLOEnable);

            //==================================================
            // DIS

            int checked7 = this.TrueToNumber(this.chkDIS.Checked);
            int rbDIS1_10v = this.TrueToNumber(this.rbDIS1_10v.Checked);
            int rbDISPWM = this.TrueToNumber(this.rbDISPWM.Checked);
            int rbDISID = this.TrueToNumber(this.rbDISID.Checked);
            int rbDISIDTB = this.TrueToNumber(this.rbDISIDTB.Checked);
            int rbDISNoDim = this.TrueToNumber(this.rbDISNoDim.Checked);

            // The DIS values are read from the radio buttons first and replaced as a group when
            // importing.
            if (ds == DataSource.Other && newItem != null) {
                checked7 = newItem[DIS_CHECKBOX];
                rbDIS1_10v = newItem[this.rbDIS1_10v.Text];
                rbDISPWM = newItem[this.rbDISPWM.Text];

                // A newItem may hold the dynadimmer entries under these fixed names or under the
                // radio buttons' current texts, and the fixed name wins when present. Either way,
                // the entry is written back under the button text.
                string tmpName = "Integrated Dynadimmer";

                if (!newItem.ContainsKey(tmpName)) {
                    tmpName = this.rbDISID.Text;
                }

                rbDISID = newItem[tmpName];

                tmpName = "Integrated Dynadimmer Time Based";

                if (!newItem.ContainsKey(tmpName)) {
                    tmpName = this.rbDISIDTB.Text;
                }

                rbDISIDTB = newItem[tmpName];
                rbDISNoDim = newItem[this.rbDISNoDim.Text];
            }

            channel.Add(DIS_CHECKBOX, checked7);
            channel.Add(this.rbDIS1_10v.Text, rbDIS1_10v);
            channel.Add(this.rbDISPWM.Text, rbDISPWM);
            channel.Add(this.rbDISID.Text, rbDISID);
            channel.Add(this.rbDISIDTB.Text, rbDISIDTB);
            channel.Add(this.rbDISNoDim.Text, rbDISNoDim);

            //==================================================
            // DimLevel

            if (this.DimLevelGraph != null) {
                int dimLevelXMin = 0;
                int dimLevelYMin = 0;
                int dimLevelXMax = 0;
                int dimLevelYMax = 0;

                if (ds == DataSource.Other && newItem != null) {
                    dimLevelXMin = newItem[this.DimLevelGraph.DimLevelXMinTitle + "_x"];
                    dimLevelYMin = newItem[this.DimLevelGraph.DimLevelXMinTitle + "_y"];
                    dimLevelXMax = newItem[this.DimLevelGraph.DimLevelXMAXTitle + "_x"];
                    dimLevelYMax = newItem[this.DimLevelGraph.DimLevelXMAXTitle + "_y"];
                } else {
                    dimLevelXMin = this.DimLevelGraph.DimLevelXMin;
                    dimLevelYMin = this.DimLevelGraph.DimLevelYMin;
                    dimLevelXMax = this.DimLevelGraph.DimLevelXMax;
                    dimLevelYMax = this.DimLevelGraph.DimLevelYMax;
                }

                channel.Add(this.DimLevelGraph.DimLevelXMinTitle + "_x", dimLevelXMin);
                channel.Add(this.DimLevelGraph.DimLevelXMinTitle + "_y", dimLevelYMin);
                channel.Add(this.DimLevelGraph.DimLevelXMAXTitle + "_x", dimLevelXMax);
                channel.Add(this.DimLevelGraph.DimLevelXMAXTitle + "_y", dimLevelYMax);
            }

            //==================================================
            // Half Day

            if (this.HalfDayGraph != null) {
                int handleDisable = this.TrueToNumber(this.HalfDayGraph.Disable);
                int handleEnable = this.TrueToNumber(this.HalfDayGraph.Enable);
                int locationIndex = this.HalfDayGraph.LocationIndex;

                // The midpoint shift starts from the graph's stored location. It is recalculated
                // with Helper.Extreme.GetExtreme for a fixed date whenever latitude or longitude
                // is non-zero, so a location at 0,0 keeps the stored value.
                short extremeValue = this.HalfDayGraph.HalfLocation.Extreme;
                if ((this.HalfDayGraph.HalfLocation.Latitude != 0) || (this.HalfDayGraph.HalfLocation.Longitude != 0)) {
                    extremeValue = Helper.Extreme.GetExtreme(DateTime.Parse("2017-12-23"), this.HalfDayGraph.HalfLocation.Longitude, this.HalfDayGraph.HalfLocation.Latitude);
                }

                if (ds == DataSource.Other && newItem != null) {
                    handleDisable = newItem[Half + this.HalfDayGraph.DisableTitle];
                    handleEnable = newItem[Half + this.HalfDayGraph.EnableTitle];
                    locationIndex = newItem[this.HalfDayGraph.LocationTitle];
                    // An imported value is cast to short, which wraps anything outside the short
                    // range.
                    extremeValue = (short)newItem[MIDPOINTSHIFT];
                }

                channel.Add(Half + this.HalfDayGraph.DisableTitle, handleDisable);
                channel.Add(Half + this.HalfDayGraph.EnableTitle, handleEnable);

                // The location index and midpoint shift go straight into both channel dictionaries
                // instead of into channel, so after any save both channels hold the same values.
                // The ContainsKey checks are needed because the dictionary not being rebuilt may
                // already hold these keys.
                if (this.ChannelOneConfig.ContainsKey(this.HalfDayGraph.LocationTitle)) {
                    this.ChannelOneConfig[this.HalfDayGraph.LocationTitle] = locationIndex;
                } else {
                    this.ChannelOneConfig.Add(this.HalfDayGraph.LocationTitle, locationIndex);
                }

                if (this.ChannelOneConfig.ContainsKey(MIDPOINTSHIFT)) {
                    this.ChannelOneConfig[MIDPOINTSHIFT] = extremeValue;
                } else {
                    this.ChannelOneConfig.Add(MIDPOINTSHIFT, extremeValue);
                }

                if (this.ChannelTwoConfig.ContainsKey(this.HalfDayGraph.LocationTitle)) {
                    this.ChannelTwoConfig[this.HalfDayGraph.LocationTitle] = locationIndex;
                } else {
                    this.ChannelTwoConfig.Add(this.HalfDayGraph.LocationTitle, locationIndex);
                }

                if (this.ChannelTwoConfig.ContainsKey(MIDPOINTSHIFT)) {
                    this.ChannelTwoConfig[MIDPOINTSHIFT] = extremeValue;
                } else {
                    this.ChannelTwoConfig.Add(MIDPOINTSHIFT, extremeValue);
                }

                // Step one is pinned at 0 minutes, and the graph's four minute values follow it.
                // Step i uses minutesArray[i - 1], split into whole hours and leftover minutes,
                // and levelArray[i - 1]. Example: MinuteOne = 150 makes step 2 hour 2, minute 30,
                // at LevelTwo. Keys are HalfPre plus the step number plus HourSuf, MinuteSuf or
                // LevelSuf, for steps 1 to 5.
                int[] minutesArray = new int[] {
                    0,
                    this.HalfDayGraph.MinuteOne,
                    this.HalfDayGraph.MinuteTwo,
                    this.HalfDayGraph.MinuteThree,
                    this.HalfDayGraph.MinuteFour
                };

                int[] levelArray = new int[] {
                    this.HalfDayGraph.LevelOne,
                    this.HalfDayGraph.LevelTwo,
                    this.HalfDayGraph.LevelThree,
                    this.HalfDayGraph.LevelFour,
                    this.HalfDayGraph.LevelFive
                };

                for (int i = 1; i <= 5; i++) {
                    int hour = minutesArray[i - 1] / 60;
                    int minute = minutesArray[i - 1] % 60;
                    int level = levelArray[i - 1];

                    if (ds == DataSource.Other && newItem != null) {
                        hour = newItem[HalfPre + i + HourSuf];
                        minute = newItem[HalfPre + i + MinuteSuf];
                        level = newItem[HalfPre + i + LevelSuf];
                    }

                    channel.Add(HalfPre + i + HourSuf, hour);
                    channel.Add(HalfPre + i + MinuteSuf, minute);
                    channel.Add(HalfPre + i + LevelSuf, level);
                }
            }

            //==================================================
            // All Day

            if (this.AllDayGraph != null) {
                int allDisable = this.TrueToNumber(this.AllDayGraph.Disable);
                int allEnable = this.TrueToNumber(this.AllDayGraph.Enable);

                if (ds == DataSource.Other && newItem != null) {
                    allDisable = newItem[All + this.AllDayGraph.DisableTitle];
                    allEnable = newItem[All + this.AllDayGraph.EnableTitle];
                }

                channel.Add(All + this.AllDayGraph.DisableTitle, allDisable);
                channel.Add(All + this.AllDayGraph.EnableTitle, allEnable);

                int[] minutesArray = new int[] {
                    0,
                    this.AllDayGraph.MinuteOne,
                    this.AllDayGraph.MinuteTwo,
                    this.AllDayGraph.MinuteThree,
                    this.AllDayGraph.MinuteFour
                };

                int[] levelArray = new int[] {
                    this.AllDayGraph.LevelOne,
                    this.AllDayGraph.LevelTwo,
                    this.AllDayGraph.LevelThree,
                    this.AllDayGraph.LevelFour,
                    this.AllDayGraph.LevelFive
                };

                for (int i = 1; i <= 5; i++) {
                    int hour = minutesArray[i - 1] / 60;
                    int minute = minutesArray[i - 1] % 60;
                    int level = levelArray[i - 1];

                    if (ds == DataSource.Other && newItem != null) {
                        hour = newItem[AllPre + i + HourSuf];
                        minute = newItem[AllPre + i + MinuteSuf];
                        level = newItem[AllPre + i + LevelSuf];
                    }

                    channel.Add(AllPre + i + HourSuf, hour);
                    channel.Add(AllPre + i + MinuteSuf, minute);
                    channel.Add(AllPre + i + LevelSuf, level);
                }
            }
        }

        /// <summary>
        /// Holds the radio button of the channel whose values the UI currently shows. LoadChannel
        /// sets it, and rbChannel_Click compares against it to ignore clicks on that channel. It
        /// starts null, so the first click always switches.
        /// </summary>
        private RadioButton shownChannel;//当前显示的通道

        /// <summary>
        /// Records which channel is on screen before filling the controls from that channel's
        /// dictionary, which keeps shownChannel in step with what the user edits.
        /// </summary>
        private void LoadChannel() {
            this.shownChannel = this.rbChannel1.Checked ? this.rbChannel1 : this.rbChannel2;
            if (this.rbChannel1.Checked) {
                this.LoadChannel(this.ChannelOneConfig);
            }

            if (this.rbChannel2.Checked) {
                this.LoadChannel(this.ChannelTwoConfig);
            }
        }

        /// <summary>
        /// Every Load method follows one rule. A null or empty dictionary leaves the controls
        /// untouched. A non-empty one must contain every key the method reads, as written by
        /// SaveChannel, or KeyNotFoundException is raised.
        /// </summary>
        private void LoadAOC(Dictionary<string, int> items) {
            if (items != null && items.Count > 0) {
                this.chkAOC.Checked = this.NumberToTrue(items[AOC_CHECKBOX]);
                this.txtAOC.Text = this.NumberToStr(items[this.lblAOC.Text]);
            }
        }

        private void LoadMTP(Dictionary<string, int> items) {
            if (items != null && items.Count > 0) {
                this.chkMTP.Checked = this.NumberToTrue(items[MTP_CHECKBOX]);
                this.rbMTPDisable.Checked = this.NumberToTrue(items[this.rbMTPDisable.Text]);
                this.rbMTPEnable.Checked = this.NumberToTrue(items[Enable_MTP]);
                // The stored NTC index must fit cbMTP's item list, or be -1 for no selection; any
                // other value makes the ComboBox throw.
                this.cbMTP.SelectedIndex = items[NTC_VALUE];
                this.txtMTPWarm.Text = this.NumberToStr(items[this.lblMTPWarm.Text]);
                this.txtMTPMax.Text = this.NumberToStr(items[this.lblMTPMax.Text]);
                this.txtMTPMin.Text = this.NumberToStr(items[this.lblMTPMin.Text]);
            }
        }

        private void LoadAST(Dictionary<string, int> items) {
            if (items != null && items.Count > 0) {
                this.chkAST.Checked = this.NumberToTrue(items[AST_CHECKBOX]);
                // The AST value goes back through SetAST, the counterpart of the GetASTValue call
                // used when saving.
                this.SetAST(items[this.lblAST.Text]);
            }
        }

        private void LoadFT(Dictionary<string, int> items) {
            if (items != null && items.Count > 0) {
                this.chkFT.Checked = this.NumberToTrue(items[FT_CHECKBOX]);
                // The FT value goes back through SetFT, the counterpart of the GetFTValue call
                // used when saving.
                this.SetFT(items[this.lblFT.Text]);
            }
        }

        private void LoadPWML(Dictionary<string, int> items) {
            if (items != null && items.Count > 0) {
                this.chkPWML.Checked = this.NumberToTrue(items[PWML_CHECKBOX]);
                // Restores the PWM graph's selected index, the same index PwmGraph.GetSelectIndex
                // supplies when saving.
                this.PwmGraph.SetSelectIndex(items[Labels.TXTPWMTitle]);
            }
        }

        private void LoadSetModule(Dictionary<string, int> items) {
            if (items != null && items.Count > 0) {
                this.chkSetModule.Checked = this.NumberToTrue(items[SETMODULE_CHECKBOX]);
                this.txtSetModule.Text = this.NumberToStr(items[this.lblSetModule.Text]);
            }
        }

        /// <summary>
        /// Restores only the CLO checkbox and its enable/disable radio pair, the three entries
        /// SaveChannel writes for this section.
        /// </summary>
        private void LoadCLO(Dictionary<string, int> items) {
            if (items != null && items.Count > 0) {
                this.chkCLO.Checked = this.NumberToTrue(items[CLO_CHECKBOX]);
                this.rbCLODisable.Checked = this.NumberToTrue(items[this.rbCLODisable.Text]);
                this.rbCLOEnable.Checked = this.NumberToTrue(items[this.rbCLOEnable.Text]);
            }
        }
    }
}
