/*
 * Handles the main window's board jobs over the serial port named in lblPortSet: loading channel
 * settings, a timed write-and-read-back test, firmware burning with a progress dialog, connection
 * and driver-type detection, and the NTC dimming-curve editor. Every device call goes through
 * MireNo.ClkRWManager with a port name and a device id. GetDeviceId derives that id from whichever
 * driver-type radio is checked, so the radios set by GetPowerType and SetDriverType steer later
 * calls. Slow device work runs on a threading timer or a delegate BeginInvoke, and results are
 * marshalled back with Invoke or BeginInvoke before controls are touched. State shared between
 * handlers includes PowerType, the test and program counters, progressFormFireware, and the
 * txData1/tyData1 point lists that the scrollbar handlers edit in place.
 */
using MireNo;
using MireNo.ProtocolBase;
using Ellatro.Common20;
using StdTimeCtrlBoard.Helper;
using StdTimeCtrlBoard.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace StdTimeCtrlBoard
{
    public partial class MainConstantPower : BaseForm
    {
        /// <summary>
        /// 加载配置信息
        /// </summary>
        /// <param name="channel">通道</param>
        private void LoadChannel(Dictionary<string, int> channel)
        {
            // A dictionary with two or fewer keys loads nothing, and the UI keeps its current
            // values.
            if (channel.Keys != null && channel.Keys.Count > 2)
            {
                LoadAOC(channel);
                // MTP and CLO settings are skipped while rb_50WDCDC is checked; the same two
                // checks guard the calls below, so both sections stay untouched for that type.
                if (!rb_50WDCDC.Checked)
                {
                    LoadMTP(channel);
                }
                LoadAST(channel);
                LoadFT(channel);
                LoadSetModule(channel);
                LoadPWML(channel);
                if (!rb_50WDCDC.Checked)
                {
                    LoadCLO(channel);
                }
                LoadDIS(channel);
            }
        }

        /// <summary>
        /// 数字转化为字符串
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string NumberToStr(int value)
        {
            return value.ToString();
        }

        /// <summary>
        /// 字符串转化为数字
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private int StrToNumber(string value)
        {
            // Convert.ToInt32 returns 0 for null, throws FormatException on non-numeric text and
            // throws OverflowException outside the int range.
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// 布尔型转化为数字
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private int TrueToNumber(bool value)
        {
            return value ? 1 : 0;
        }

        /// <summary>
        /// 数字型转化为布尔型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool NumberToTrue(int value)
        {
            // Only exactly 1 maps to true; 0, 2 or -1 all give false.
            return value == 1 ? true : false;
        }

        /// <summary>
        /// 测试
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Setting this radio raises rbCLODisable_CheckedChanged, which calls EnableCLO(false),
            // so CLO is off before the first round.
            rbCLODisable.Checked = true;
            this.Cursor = Cursors.WaitCursor;
            // A due time of 0 runs the first round at once, then every 5000 ms. Rounds continue
            // until btnEnd_Click disposes TimerTest.
            TimerTest = new System.Threading.Timer(o => BeginInvoke(new Action(() => { if (Enabled) Test(o); })), null, 0, 5000);//每轮在窗体线程执行, 有对话框时跳过
            // The timer does not block, so the wait cursor is replaced almost at once.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs one test round on the form thread. It picks a random AOC value, saves both channels
        /// from the UI and programs the board. It then reads back 256 EEPROM bytes and the flash
        /// serial number, and compares the first 185 bytes against ReadBytes, updating TestCount
        /// and ErrorCount.
        /// </summary>
        private void Test(object obj)
        {
            Random rd = new Random();
            // Random.Next excludes its upper bound, so values run from 0 to CloPMax - 1; when
            // CloPMax is 0 the value is always 0.
            txtAOC.Text = rd.Next(0, CloPMax).ToString();
            //发送配置信息
            SaveChannel(ChannelOneConfig, DataSource.UI, null);
            SaveChannel(ChannelTwoConfig, DataSource.UI, null);
            // The program handler is called directly with null sender and args, so it must not
            // rely on either.
            tsBtnProgram_Click(null, null);
            // writeBytes takes whatever ReadBytes holds after the program step, and the comparison
            // below treats it as the reference image.
            byte[] writeBytes = ReadBytes;
            byte deviceId = (byte)GetDeviceId();
            string portName = lblPortSet.Text;
            // Reads 256 bytes starting at EEPROM address 0 from the device selected by
            // GetDeviceId.
            byte[] readBytes = MireNo.ClkRWManager.ReadEEPROMData(0, 256, portName, deviceId);
            byte[] sn = new byte[20];
            sn = MireNo.ClkRWManager.ReadFlashSerialNumberData(portName, deviceId);
            string str = string.Empty;
            if (sn != null)
            {
                // Only a reply of at least 20 bytes is decoded: its first 20 bytes become ASCII
                // text and any further bytes are ignored. A null or shorter reply leaves str empty
                // in the log line.
                const int len = 20;
                if (sn.Count() >= len)
                {
                    byte[] serial = new byte[len];
                    Array.Copy(sn, 0, serial, 0, serial.Length);
                    str = Encoding.ASCII.GetString(serial);
                }
            }
            Common.WriteLog(readBytes, "Read bytes:", str);

            if (writeBytes == null || writeBytes.Count() == 0)
            {
                TraceUtils.Info("Test error:WriteBytes is null");
            }
            if (readBytes == null || readBytes.Count() == 0)
            {
                TraceUtils.Info("Test error:ReadBytes is null");
            }

            // The comparison runs only when both arrays are non-empty. Otherwise the round only
            // logs which side was empty and the counters stay unchanged.
            if (writeBytes != null && writeBytes.Count() > 0 && readBytes != null && readBytes.Count() > 0)
            {
                string str1 = "OK";
                int count = 185;
                for (int i = 0; i < count; i++)
                {
                    if (writeBytes[i] != readBytes[i])
                    {
                        str1 = "No";
                        ErrorCount++;
                        // Each mismatch logs the offset once for each side, along with both byte
                        // values, all through NumberUtils.ToHex.
                        string str2 = "WriteBytes:" + NumberUtils.ToHex(i) + "=" + NumberUtils.ToHex(writeBytes[i]) + " ReadBytes:" + NumberUtils.ToHex(i) + "=" + NumberUtils.ToHex(readBytes[i]);
                        TraceUtils.Info(str2);
                    }
                }
                TraceUtils.Info("Test result:" + str1);
                // TestCount counts compared rounds, while ErrorCount counts mismatching bytes, so
                // a single round can add several errors.
                TestCount++;
                TraceUtils.Info("Test count:" + TestCount + " Error count:" + ErrorCount);
            }

        }

        /// <summary>
        /// 测试结束
        /// </summary>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            // Disposing stops new timer callbacks, but a round already queued by BeginInvoke can
            // still run afterwards.
            if (TimerTest != null)
            {
                TimerTest.Dispose();
                MessageBox.Show("Test end");
            }
        }

        /// <summary>
        /// Burns on the form thread and blocks the window until BurnFireware returns. Any
        /// exception, including a file read failure, ends in the generic error box and a log entry.
        /// </summary>
        private void btnFirmwareUpgrade_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult res = openFirmwareFileDialog.ShowDialog(this);

                if (res == DialogResult.OK && openFirmwareFileDialog.FileName.Length > 0)
                {
                    string path = openFirmwareFileDialog.FileName;
                    byte[] readBytes = File.ReadAllBytes(path);
                    byte deviceId = (byte)GetDeviceId();
                    string portName = lblPortSet.Text;
                    MireNo.ClkRWManager.BurnFireware(readBytes, portName, deviceId, DownloadProcessCallback);
                }
            }
            catch (Exception ex)
            {
                string str = "Firmware upgrade Error!";
                MessageBox.Show(str);
                TraceUtils.Info(str + " " + ex);
            }
        }

        /// <summary>
        /// Runs on a pool thread when the BeginInvoke from tsBtnFirmwareUpgrade_Click finishes.
        /// EndInvoke rethrows any exception from BurnFireware, which turns the outcome into Fail.
        /// msg is assigned inside the synchronous Invoke, so it is set before it is used below.
        /// </summary>
        private void FirmwareUpgradeCallBack(IAsyncResult ir)
        {
            Common.SetThreadCulture(Thread.CurrentThread);
            string msg = string.Empty;
            try
            {
                var asyncResult = (AsyncResult)ir;
                // This cast must match the delegate type built in tsBtnFirmwareUpgrade_Click;
                // changing one signature means changing both.
                var action = (Action<byte[], string, byte, Action<int>>)asyncResult.AsyncDelegate;
                action.EndInvoke(ir);
                this.Invoke(new Action(() =>
                {
                    lblMessage.Text = Success;
                    msg = Success;
                }));

            }
            catch (Exception ex)
            {
                this.Invoke(new Action(() =>
                {
                    TraceUtils.Info("FirmwareUpgradeCallBack" + ex);
                    lblMessage.Text = Fail;
                    msg = Fail;
                }));
            }

            // AsyncState is the ProgressFormNew passed as the last BeginInvoke argument. Closing
            // it ends the ShowDialog that is blocking tsBtnFirmwareUpgrade_Click.
            if (ir.IsCompleted)
            {
                //Bar回收
                var progress = (ProgressFormNew)ir.AsyncState;
                if (progress != null)
                {
                    this.Invoke(new Action<Form>(CloseProgress), progress);
                }
            }
            Thread.Sleep(200);
            var mdlMessage = new ClkMessage()
            {
                Title = "Firmware Upgrade",
                Content = msg
            };
            // Invoke makes this worker thread wait until the user closes the result dialog.
            this.Invoke(new Action(() => mdlMessage.ShowDialog(this)));
        }

        /// <summary>
        /// 固件升级
        /// </summary>
        private void tsBtnFirmwareUpgrade_Click(object sender, EventArgs e)
        {
            // Queries the burn device version before opening the file dialog. An exception there,
            // or from reading the file, skips the upgrade and shows MessageTips.MainFUMsg with the
            // exception text.
            try
            {
                byte deviceId = (byte)GetDeviceId();
                string portName = lblPortSet.Text;
                MireNo.ClkRWManager.GetBurnDeviceVersionNew(portName, deviceId);
                lblMessage.Text = string.Empty;

                DialogResult res = openFirmwareFileDialog.ShowDialog(this);

                if (res == DialogResult.OK && openFirmwareFileDialog.FileName.Length > 0)
                {
                    string path = openFirmwareFileDialog.FileName;
                    byte[] readBytes = File.ReadAllBytes(path);

                    Action<byte[], string, byte, Action<int>> action = new Action<
                        byte[], string, byte, Action<int>>(
                        MireNo.ClkRWManager.BurnFireware);
                    progressFormFireware = new ProgressFormNew();
                    // ProgressBar.Value rejects numbers outside Minimum..Maximum, so percent
                    // values reported to DownloadProcessCallback have to stay within 0..CloPMax.
                    progressFormFireware.progressBar1.Maximum = CloPMax;
                    // progressFormFireware must be assigned before BeginInvoke, because
                    // DownloadProcessCallback and FirmwareUpgradeCallBack both use it as soon as
                    // the worker starts.
                    action.BeginInvoke(readBytes, portName, deviceId, DownloadProcessCallback, new AsyncCallback(
                        FirmwareUpgradeCallBack), progressFormFireware);
                    // ShowDialog blocks here but keeps pumping messages, so the worker's Invoke
                    // calls still run. It returns once FirmwareUpgradeCallBack closes the form.
                    progressFormFireware.ShowDialog(this);
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                string str = MessageTips.MainFUMsg;
                MessageBox.Show(str + ex.Message);
                TraceUtils.Info(str + " " + ex);
            }
        }

        //下载进度条回调函数
        private void DownloadProcessCallback(int percent)
        {
            // Invoke is synchronous, so the burn worker waits for each UI update. For example, 42
            // sets the bar to 42 and the label to "42%".
            this.Invoke(new Action<int>(p =>
            {
                progressFormFireware.progressBar1.Value = p;
                progressFormFireware.label1.Text = p.ToString() + "%";
            }), percent);

        }

        /// <summary>
        /// 设置烧录版本
        /// </summary>
        /// <param name="burnVersion"></param>
        private void SetBurnVersion(byte burnVersion)
        {
            // The high nibble becomes the major part and the low nibble the minor part. 0x23 shows
            // "2.3", and 0x1A shows "1.10" because the low nibble is printed in decimal.
            int high = burnVersion >> 4;
            int low = burnVersion & 0x0F;
            lblBurnVersion.Text = "Burn Version:" + high.ToString() + "." + low.ToString();
        }


        /// <summary>
        /// Runs driver-type detection. A detection exception is logged and sets PowerType to -1.
        /// The main controls are enabled whatever the outcome, so the user can continue with a
        /// manually chosen type.
        /// </summary>
        private void tsBtnDriverType_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                GetPowerType();
            }
            catch (Exception ex)
            {
                TraceUtils.Info("sniffer error:" + ex);
                PowerType = -1;
            }

            bool b = true;
            tsBtnLoad.Enabled = b;
            tsBtnRead.Enabled = b;
            tsBtnFirmwareUpgrade.Enabled = b;
            tsBtnVersion.Enabled = b;
            groupBox2.Enabled = b;
            tabControl.Enabled = b;
            this.Cursor = Cursors.Default;

            // GetPowerType leaves gbDriverType enabled only when its detection threw, so this
            // prompt asks for a manual choice only in that case.
            if (gbDriverType.Enabled)
            {
                var mdlMessage = new ClkMessage()
                {
                    Title = "Driver type",
                    Content = "Please choose driver type!"
                };
                mdlMessage.ShowDialog(this);
            }
            //避免某些情况退出烧录模式失败从而导致连接异常问题
            MireNo.ClkRWManager.ExitBurnModeEnd(lblPortSet.Text, (byte)DeviceIDType.CP);
        }

        /// <summary>
        ///连接 
        /// </summary>
        private void tsBtnConnection_Click(object sender, EventArgs e)
        {
            // A non-null device id reply counts as connected and enables the driver-type button,
            // while the other controls also need a version reply. modelMsg becomes Success as soon
            // as the id reply arrives.
            this.Cursor = Cursors.WaitCursor;
            lblBurnVersion.Text = string.Empty;

            string modelTitle = "Connection Check";
            string modelMsg = Fail;
            byte deviceId = (byte)GetDeviceId();
            string portName = lblPortSet.Text;
            bool state = false;
            try
            {
                byte[] burnDeviceId = MireNo.ClkRWManager.GetBurnDeviceId(portName, deviceId);
                if (burnDeviceId != null)//连接正常
                {
                    state = true;
                    modelMsg = Success;
                    tsBtnDriverType.Enabled = state;
                    byte[] burnDeviceVersion = MireNo.ClkRWManager.GetBurnDeviceVersion(
                        portName, deviceId);
                    if (burnDeviceVersion != null)
                    {
                        // Only the first version byte is shown; SetBurnVersion splits it into
                        // nibbles.
                        SetBurnVersion(burnDeviceVersion[0]);

                        tsBtnLoad.Enabled = state;
                        tsBtnRead.Enabled = state;
                        tsBtnFirmwareUpgrade.Enabled = state;
                        tsBtnVersion.Enabled = state;
                        groupBox2.Enabled = state;
                        tabControl.Enabled = state;
                        this.Cursor = Cursors.Default;
                        tsBtnRead.Enabled = true;
                        tsBtnFirmwareUpgrade.Enabled = true;
                    }
                    else
                    {
                        lblBurnVersion.Text = "Error";
                    }
                }
            }
            catch (Exception ex)
            {
                TraceUtils.Info(modelTitle + " " + ex);
            }
            this.Cursor = Cursors.Default;
            var clkMassage = new ClkMessage()
            {
                Title = modelTitle,
                Content = modelMsg
            };
            clkMassage.ShowDialog(this);
        }

        /// <summary>
        /// Tolerates null. Callers reach it through Invoke so that Close runs on the form thread.
        /// </summary>
        private void CloseProgress(Form frm)
        {
            if (frm != null)
            {
                frm.Close();
            }
        }

        /// <summary>
        /// The program-step counterpart of FirmwareUpgradeCallBack. It expects an async call
        /// started from a Func&lt;byte[], bool&gt; with a ProgressForm as its state. Counters
        /// change only inside Invoke, so they are only touched on the form thread.
        /// </summary>
        private void ProgressBarCallBack(IAsyncResult ir)
        {
            Common.SetThreadCulture(Thread.CurrentThread);
            string msg = string.Empty;
            try
            {
                var asyncResult = (AsyncResult)ir;
                var func = (Func<byte[], bool>)asyncResult.AsyncDelegate;
                // EndInvoke returns the pass flag. An exception thrown by the call moves control
                // to the catch block, which counts the run as a failure.
                bool isPass = func.EndInvoke(ir);
                this.Invoke(new Action(() =>
                {
                    lblMessage.Text = isPass ? Success : Fail;
                    msg = isPass ? Success : Fail;
                    if (isPass)
                    {
                        ProgramSuccess++;
                        Common.WriteLogCount("Program bytes:", true, ProgramCount, ProgramSuccess, ProgramFail);
                    }
                    else
                    {
                        ProgramFail++;
                        Common.WriteLogCount("Program bytes:", false, ProgramCount, ProgramSuccess, ProgramFail);
                    }
                }));

            }
            catch (Exception ex)
            {
                this.Invoke(new Action(() =>
                {
                    TraceUtils.Info("ProgressBarCallBack" + ex);
                    lblMessage.Text = Fail;
                    msg = Fail;
                    ProgramFail++;
                    Common.WriteLogCount("Program bytes:", false, ProgramCount, ProgramSuccess, ProgramFail);
                }));
            }

            if (ir.IsCompleted)
            {
                //Bar回收
                var progress = (ProgressForm)ir.AsyncState;

                if (progress != null)
                {
                    this.Invoke(new Action<Form>(CloseProgress), progress);
                }
            }

            var mdlMessage = new ClkMessage()
            {
                Title = "Program",
                Content = msg
            };
            this.Invoke(new Action(() => mdlMessage.ShowDialog(this)));
        }


        /// <summary>
        /// A module checkbox ends up checked only when chkAll is checked, a module config was read,
        /// and that module's enable flag is set. Unchecking chkAll clears every one of them. The
        /// config is read again from a new Configure on each change.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            // CLO and NTC are hidden for rb_50WDCDC, matching LoadChannel skipping CLO, but
            // chkCLO.Checked below is still set from the config.
            chkCLO.Visible = !rb_50WDCDC.Checked;
            chkNTC.Visible = !rb_50WDCDC.Checked;
            Configure sdrv = new Configure();
            ModuleConfig moduleConfig = sdrv.GetModuleConfig();
            chkAOC.Checked = moduleConfig != null && moduleConfig.AocEnable && chkAll.Checked;
            chkMTP.Checked = moduleConfig != null && moduleConfig.MtpEnable && chkAll.Checked;
            chkAST.Checked = moduleConfig != null && moduleConfig.AstEnable && chkAll.Checked;
            chkFT.Checked = moduleConfig != null && moduleConfig.FtEnable && chkAll.Checked;
            chkSetModule.Checked = moduleConfig != null && moduleConfig.SmwEnable && chkAll.Checked;
            chkDIS.Checked = moduleConfig != null && moduleConfig.DisEnable && chkAll.Checked;
            chkCLO.Checked = moduleConfig != null && moduleConfig.CloEnable && chkAll.Checked;
            chkPWML.Checked = moduleConfig != null && moduleConfig.PwmlEnable && chkAll.Checked;
        }

        /// <summary>
        /// Acts only for the radio that became checked. The partner radio's uncheck event falls
        /// through, so EnableMTP runs once per switch.
        /// </summary>
        private void rbMTPDisable_CheckedChanged(object sender, EventArgs e)
        {
            if (rbMTPDisable.Checked)
            {
                EnableMTP(false);
            }
        }

        private void rbMTPEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (rbMTPEnable.Checked)
            {
                EnableMTP(true);
            }
        }

        private void rbCLODisable_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCLODisable.Checked)
            {
                EnableCLO(false);
            }
        }

        private void rbCLOEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCLOEnable.Checked)
            {
                EnableCLO(true);
            }
        }

        private void cbPWM_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetPwmNp();
        }

        private void SetPwmNp()
        {
            // Index 1 selects P, and every other index selects N.
            if (PwmGraph.GetSelectIndex() == 1)
            {
                // P
                if (PwmGraph != null)
                {
                    PwmGraph.SetP();
                }
            }
            else
            {
                //N
                if (PwmGraph != null)
                {
                    PwmGraph.SetN();
                }
            }
        }


        /// <summary>
        /// 读取驱动器型号
        /// </summary>
        private void SL14400()
        {

            // TcpVis starts unchecked and is checked only after a confirmed switch to the 14400
            // setting. It reads the power-type reply and the EEPROM image, and the EEPROM byte
            // sets the driver-type radio. On capable devices it then tries the switch, returning
            // the device to its base settings on any failure.
            TcpVis.Checked = false;

            try
            {
                byte[] de = MireNo.ClkRWManager.ReadPowerType(lblPortSet.Text, (byte)DeviceIDType.CP, new byte[0]);
                byte[] bufferEp = MireNo.ClkRWManager.ReadEEPROMData(0, 256, lblPortSet.Text, (byte)DeviceIDType.CP);
                // The byte at offset 241 of the 256-byte read chooses the radio: 0 CLK, 1 CLKS, 2
                // CP, 3 rb_50WDCDC. Any other value leaves the radios unchanged.
                byte DEMODE = bufferEp[241];
                if (DEMODE == 0)
                {
                    rbCLK.Checked = true;
                }
                if (DEMODE == 1)
                {
                    rbCLKS.Checked = true;
                }
                if (DEMODE == 2)
                {
                    rbCP.Checked = true;
                }
                if (DEMODE == 3)
                {
                    rb_50WDCDC.Checked = true;
                }
                byte[] bdv = MireNo.ClkRWManager.GetBurnDeviceVersion(lblPortSet.Text, (byte)DeviceIDType.CP);
                // A null version reply, or one whose bytes sum to zero, counts as no usable
                // device. The method then shows a message and returns without running the catch
                // cleanup.
                if (bdv == null || bdv.ToList().Sum((byte p) => p) <= 0)
                {
                    MessageBox.Show(MessageTips.DriverFormMsg);
                    return;
                }
                // h is the high nibble of the first version byte. The switch is tried only when
                // de[1] > 1 and h lies in 2..14. For example, 0x23 gives 2 and passes, 0x13 gives
                // 1 and is skipped, and 0xF1 gives 15 and is skipped.
                int h = bdv[0] >> 4;
                if (de[1] > 1 && h >= 2 && h != 15)
                {
                    byte[] buffer = new byte[] { 10, };
                    var result = MireNo.ClkRWManager.SetSLType(lblPortSet.Text, (byte)DeviceIDType.CP, buffer);
                    // Both result[3] and re[0] must be 0 to continue. Any other reply resets the
                    // SL type to 0x00 and leaves burn mode.
                    if (result[3] == 0)
                    {
                        byte[] re = MireNo.ClkRWManager.Set14400Type(lblPortSet.Text, (byte)DeviceIDType.CP);
                        if (re[0] == 0)//成功
                        {
                            de = MireNo.ClkRWManager.ReadPowerTypeNew2(lblPortSet.Text, (byte)DeviceIDType.CP, new byte[0]);
                            if (de[1] > 1)
                            {
                                // TcpVis reflects the re-read reply taken after the switch, not
                                // the first reply.
                                TcpVis.Checked = true;
                            }
                            else
                            {
                                TcpVis.Checked = false;
                            }
                        }
                        else
                        {
                            MireNo.ClkRWManager.SetSLType(lblPortSet.Text, (byte)DeviceIDType.CP, new[] { (byte)0x00 });
                            //避免某些情况退出烧录模式失败从而导致连接异常问题
                            MireNo.ClkRWManager.ExitBurnModeEnd(lblPortSet.Text, (byte)DeviceIDType.CP);
                        }
                    }
                    else
                    {
                        MireNo.ClkRWManager.SetSLType(lblPortSet.Text, (byte)DeviceIDType.CP, new[] { (byte)0x00 });
                        //避免某些情况退出烧录模式失败从而导致连接异常问题
                        MireNo.ClkRWManager.ExitBurnModeEnd(lblPortSet.Text, (byte)DeviceIDType.CP);
                    }
                    // Without a confirmed switch the device is set back to 1200. When the switch
                    // is confirmed, this method leaves it at 14400.
                    if (!TcpVis.Checked)
                    {
                        MireNo.ClkRWManager.Set1200Type(lblPortSet.Text, (byte)DeviceIDType.CP);
                    }
                }
            }
            catch (Exception)
            {
                // Cleanup failures are swallowed, so this method never throws to its caller.
                try
                {
                    MireNo.ClkRWManager.Set1200Type(lblPortSet.Text, (byte)DeviceIDType.CP);
                    //避免某些情况退出烧录模式失败从而导致连接异常问题
                    MireNo.ClkRWManager.ExitBurnModeEnd(lblPortSet.Text, (byte)DeviceIDType.CP);
                }
                catch (Exception)
                {
                }

            }
        }

        /// <summary>
        /// Detects the power type from byte 3 of the reply and maps 0, 1 and 2 to CLK, CLKS and CP.
        /// The selection captured at entry is the fallback: a power of 3 or more, or a failed
        /// detection, re-applies the previously checked type. An early return on an empty version
        /// reply leaves rbCP checked and PowerType unchanged.
        /// </summary>
        private void GetPowerType()
        {
            string driverType = GetDriverType();
            int power = 0;
            try
            {
                byte[] de = MireNo.ClkRWManager.ReadPowerType(lblPortSet.Text, (byte)DeviceIDType.CP, new byte[0]);
                // rbCP stays checked for the rest of detection, until SetDriverType at the end
                // applies the final choice.
                rbCP.Checked = true;
                power = de[3];//应答: 55 len 35 内容 校验和

                byte[] bdv = MireNo.ClkRWManager.GetBurnDeviceVersion(lblPortSet.Text, (byte)DeviceIDType.CP);
                if (bdv == null || bdv.ToList().Sum((byte p) => p) <= 0)
                {
                    MessageBox.Show(MessageTips.DriverFormMsg);
                    return;
                }
                int h = bdv[0] >> 4;
                if (de[1] > 1 && h >= 2 && h != 15)
                {
                    byte[] buffer = new byte[] { 10, };
                    var result = MireNo.ClkRWManager.SetSLType(lblPortSet.Text, (byte)DeviceIDType.CP, buffer);
                    if (result[3] == 0)
                    {
                        byte[] re = MireNo.ClkRWManager.Set14400Type(lblPortSet.Text, (byte)DeviceIDType.CP);
                        if (re[0] == 0)//成功
                        {
                            de = MireNo.ClkRWManager.ReadPowerTypeNew2(lblPortSet.Text, (byte)DeviceIDType.CP, new byte[0]);
                            // The power value is taken again from the reply read after the 14400
                            // switch.
                            power = de[3];
                            if (de[1] > 1)
                            {
                                TcpVis.Checked = true;
                                // Once the switch is confirmed, the device is put back to SL type
                                // 0x00 and 1200 before Success is reported. TcpVis stays checked
                                // as the record of the confirmed switch.
                                MireNo.ClkRWManager.SetSLType(lblPortSet.Text, (byte)DeviceIDType.CP, new[] { (byte)0x00 });
                                MireNo.ClkRWManager.Set1200Type(lblPortSet.Text, (byte)DeviceIDType.CP);
                                var mdlMessage = new ClkMessage()
                                {
                                    Title = "Information",
                                    Content = "Success"
                                };
                                mdlMessage.ShowDialog(this);
                            }
                            else
                            {
                                TcpVis.Checked = false;
                            }
                        }
                        else
                        {
                            MireNo.ClkRWManager.SetSLType(lblPortSet.Text, (byte)DeviceIDType.CP, new[] { (byte)0x00 });
                            //避免某些情况退出烧录模式失败从而导致连接异常问题
                            MireNo.ClkRWManager.ExitBurnModeEnd(lblPortSet.Text, (byte)DeviceIDType.CP);
                        }
                    }
                    else
                    {
                        MireNo.ClkRWManager.SetSLType(lblPortSet.Text, (byte)DeviceIDType.CP, new[] { (byte)0x00 });
                        //避免某些情况退出烧录模式失败从而导致连接异常问题
                        MireNo.ClkRWManager.ExitBurnModeEnd(lblPortSet.Text, (byte)DeviceIDType.CP);
                    }
                }
                // Reaching this line means detection did not throw, so manual selection is locked
                // and the detected value is stored.
                gbDriverType.Enabled = false;
                PowerType = power;
            }
            catch (Exception ex)
            {
                TraceUtils.Info("sniffer error:" + ex);
                gbDriverType.Enabled = true;
                power = -1;
            }
            if (!gbDriverType.Enabled)
            {
                switch (power)
                {
                    case 0:
                        driverType = "CLK";
                        // All three detected types apply the same SetVoltMin(10, CloPMax).
                        SetVoltMin(10, CloPMax);
                        break;
                    case 1:
                        driverType = "CLKS";
                        SetVoltMin(10, CloPMax);
                        break;
                    case 2:
                        driverType = "CP";
                        SetVoltMin(10, CloPMax);
                        break;
                }
            }

            SetDriverType(driverType);
        }

        /// <summary>
        /// Matches against DriverType entries 0 to 3. A string that matches none of them, such as
        /// the empty result from GetDriverType, changes no radio.
        /// </summary>
        private void SetDriverType(string driveType)
        {
            if (driveType == DriverType[0])//CLK
            {
                rbCLK.Checked = true;
            }
            if (driveType == DriverType[1])//CLKS
            {
                rbCLKS.Checked = true;
            }
            if (driveType == DriverType[2])//CP
            {
                rbCP.Checked = true;
            }
            if (driveType == DriverType[3])//50WDCDC
            {
                rb_50WDCDC.Checked = true;
            }

        }

        /// <summary>
        /// Returns the dictionary itself, so changes a caller makes to it affect GetDeviceId.
        /// </summary>
        public Dictionary<string, int> DeviceId
        {
            get
            {
                return _deviceId;
            }
        }

        /// <summary>
        /// 获取DeviceId
        /// </summary>
        /// <returns></returns>
        public int GetDeviceId()
        {
            // With no driver radio checked, the CP id is used. A checked type missing from
            // _deviceId makes the indexer throw KeyNotFoundException.
            string driverType = GetDriverType();
            if (!string.IsNullOrWhiteSpace(driverType))
            {
                return _deviceId[driverType];
            }
            return (int)DeviceIDType.CP;
        }

        /// <summary>
        /// 获取DriverType
        /// </summary>
        /// <returns></returns>
        private string GetDriverType()
        {
            // Checks run in order, so if more than one radio were checked, the earliest one in
            // this list wins.
            if (rbCLK.Checked)
            {
                return DriverType[0];
            }
            if (rbCLKS.Checked)
            {
                return DriverType[1];
            }
            if (rbCP.Checked)
            {
                return DriverType[2];
            }
            if (rb_50WDCDC.Checked)
            {
                return DriverType[3];
            }
            return string.Empty;
        }

        /// <summary>
        /// ValidateAOC runs before the AOC control is enabled or disabled. CLK and CLKS disable
        /// cpAOC, while CP and rb_50WDCDC enable it. The dim-level graph is then refreshed with the
        /// AOC minimum scale as a truncated percentage: 0.355 gives 35.5, which becomes 35.
        /// </summary>
        private void rbCLKS_CheckedChanged(object sender, EventArgs e)
        {
            ValidateAOC();
            if (rbCLK.Checked)
            {
                cpAOC.SetEnable(false);
                SetVoltMin(10, CloPMax);
            }
            else if (rbCLKS.Checked)
            {
                cpAOC.SetEnable(false);
                SetVoltMin(10, CloPMax);
            }
            else if (rbCP.Checked)
            {
                cpAOC.SetEnable(true);
                SetVoltMin(10, CloPMax);
            }
            else if (rb_50WDCDC.Checked)
            {
                cpAOC.SetEnable(true);
                SetVoltMin(10, CloPMax);
            }
            double v = GetAocMinScale() * 100;
            if (DimLevelGraph != null)
                DimLevelGraph.RefreshDevel((int)v);
        }

        private void tabControl_Click(object sender, EventArgs e)
        {
            // isload allows the NTC setup once per load; onLoad clears it, so later tab clicks do
            // not rebind the list.
            if (isload && !rb_50WDCDC.Checked)
            {
                onLoad();
            }
        }

        /// <summary>
        /// Binds the NTC list to the combo box and shows the first entry, so the list must contain
        /// at least one entry. Control enabling then follows radioButton2.
        /// </summary>
        private void onLoad()
        {
            Configure cfgCurrent = new Configure();
            List<NTC> ntcs = cfgCurrent.GetNTCNew();
            cbmNTC.DisplayMember = "Name";
            cbmNTC.ValueMember = "Name";
            cbmNTC.DataSource = ntcs;
            cbmNTC.SelectedIndex = 0;
            NTC ntc = ntcs[0];
            NTCpeizhi(ntc);
            ntcDE(radioButton2.Checked);
            isload = false;
        }

        private void NTCpeizhi(NTC ntc)
        {
            MTP milwTntc = ntc.MtpDimLevel;
            MTP wTntc = ntc.MtpWarm;
            MTP hWTntc = ntc.MtpMax;
            chart1.ChartAreas[0].AxisY.Minimum = 0;
            chart1.ChartAreas[0].AxisY.Interval = 10;
            chart1.ChartAreas[0].AxisY.Maximum = milwTntc.Max;
            chart1.ChartAreas[0].AxisX.Minimum = 0;
            chart1.ChartAreas[0].AxisX.Maximum = wTntc.Max + CloPMax;
            // The four chart points place the thresholds in reverse along X as wTntc.Max + CloPMax
            // minus the threshold. For example, with wTntc.Max 100, CloPMax 50, start 90, stop 70
            // and dim 40, X is 0, 60, 80, 150 and Y is 100, 100, 40, 40.
            txData1 = new List<double>() { 0,
                wTntc.Max + CloPMax-hWTntc.DefaultValue,
                wTntc.Max + CloPMax-wTntc.DefaultValue,
                wTntc.Max + CloPMax};
            tyData1 = new List<double>() { 100, 100, milwTntc.DefaultValue, milwTntc.DefaultValue };
            // The lists are built before the scrollbar values are set, because setting Value
            // raises the ValueChanged handlers, which index txData1 and tyData1.
            hsb_StartDim.Maximum = hWTntc.Max;
            hsb_StartDim.Minimum = hWTntc.Min;
            hsb_StartDim.Value = hWTntc.DefaultValue;
            textBox1.Text = hsb_StartDim.Value.ToString();
            hSb_StopDim.Maximum = wTntc.Max;
            hSb_StopDim.Minimum = wTntc.Min;
            hSb_StopDim.Value = wTntc.DefaultValue;
            textBox2.Text = hSb_StopDim.Value.ToString();
            hSb_Dimlevel.Value = milwTntc.DefaultValue;
            textBox3.Text = hSb_Dimlevel.Value.ToString();
            chart1.Series[0].Points.DataBindXY(txData1, tyData1);
        }

        private void cbmNTC_TextChanged(object sender, EventArgs e)
        {
            Configure cfgCurrent = new Configure();
            List<NTC> ntcs = cfgCurrent.GetNTCNew();
            // Looks up the entry by exact Name. Without a match the curve stays as it was. The
            // config is read again on every text change.
            NTC doc = ntcs.Where(p => p.Name == cbmNTC.Text).FirstOrDefault();
            if (doc != null)
            {
                NTCpeizhi(doc);
            }
        }

        /// <summary>
        /// Writes the current scrollbar values back as the matching entry's defaults through
        /// SetNTC. If no entry matches, nothing is saved.
        /// </summary>
        private void Save()
        {
            Configure cfgCurrent = new Configure();
            List<NTC> ntcs = cfgCurrent.GetNTCNew();

            NTC doc = ntcs.Where(p => p.Name == cbmNTC.Text).FirstOrDefault();
            if (doc != null)
            {
                doc.MtpDimLevel.DefaultValue = hSb_Dimlevel.Value;
                doc.MtpWarm.DefaultValue = hSb_StopDim.Value;
                doc.MtpMax.DefaultValue = hsb_StartDim.Value;
                cfgCurrent.SetNTC(doc);
            }
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                ntcDE(false);
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton2.Checked)
            {
                ntcDE(true);
            }
        }

        private void ntcDE(bool check)
        {
            cbmNTC.Enabled = check;
            chart1.Enabled = check;
            hsb_StartDim.Enabled = check;
            hSb_StopDim.Enabled = check;
            hSb_Dimlevel.Enabled = check;
            textBox1.Enabled = check;
            textBox2.Enabled = check;
            textBox3.Enabled = check;
        }

        private void hsb_StartDim_ValueChanged(object sender, EventArgs e)
        {
            // Keeps start strictly above stop: moving start to 50 while stop is 50 sets it to 51.
            // The assignment raises this handler again, and that second call passes the check.
            if (hsb_StartDim.Value <= hSb_StopDim.Value)
            {
                hsb_StartDim.Value = hSb_StopDim.Value + 1;
            }
            // For example, a Maximum of 100, CloPMax of 50 and start of 90 give X = 60.
            txData1[1] = hsb_StartDim.Maximum + CloPMax - hsb_StartDim.Value;
            textBox1.Text = hsb_StartDim.Value.ToString();
            chart1.Series[0].Points.DataBindXY(txData1, tyData1);
        }

        private void hSb_StopDim_ValueChanged(object sender, EventArgs e)
        {
            // The mirror of the start rule: stop is pushed down to one below start.
            if (hsb_StartDim.Value <= hSb_StopDim.Value)
            {
                hSb_StopDim.Value = hsb_StartDim.Value - 1;
            }
            txData1[2] = hsb_StartDim.Maximum + CloPMax - hSb_StopDim.Value;
            textBox2.Text = hSb_StopDim.Value.ToString();
            chart1.Series[0].Points.DataBindXY(txData1, tyData1);
        }


        private void hSb_Dimlevel_ValueChanged(object sender, EventArgs e)
        {
            // The last two points share the dim level, which makes the flat tail of the curve.
            tyData1[2] = hSb_Dimlevel.Value;
            tyData1[3] = hSb_Dimlevel.Value;
            textBox3.Text = hSb_Dimlevel.Value.ToString();
            chart1.Series[0].Points.DataBindXY(txData1, tyData1);
        }

        /// <summary>
        /// Returns true only when int.Parse accepts the text. The default integer style allows
        /// surrounding whitespace and a leading sign, while null, non-numeric text and out-of-range
        /// numbers all give false.
        /// </summary>
        private bool panbool(string str)
        {
            try
            {
                int i = int.Parse(str);
                return true;
            }
            catch
            {
                return false;
            }

        }
    }
}
