/*
 * Runs the main window's board jobs: loading saved channel values into the controls, a timed
 * write-then-read-back self test, firmware upgrade, connection and driver-type checks, and the
 * radio and checkbox handlers that enable parts of the UI. Board access goes through ClkRWManager,
 * using the serial port named in lblPortSet and a device id derived from the selected driver type
 * radio button. The firmware upgrade runs the burn on a delegate's thread-pool thread while a
 * modal ProgressFormNew blocks the UI. Progress and completion are marshalled back with Invoke,
 * and the completion callback closes that window. The Helper region converts between the integer
 * values stored in the channel dictionaries and the controls' bool and string values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ellatro.Common20;
using StdTimeCtrlBoard.Graph;
using StdTimeCtrlBoard.Properties;
using System.Data;

using System.Threading;

using StdTimeCtrlBoard.Helper;
using System.IO;
using MireNo;

namespace StdTimeCtrlBoard
{
    public partial class QuavilorMain : BaseForm
    {
        /// <summary>
        /// Copies one channel's saved integer values into the DIS controls and graphs; every key
        /// read with the indexer must be present, or KeyNotFoundException is thrown.
        /// </summary>
        private void LoadDIS(Dictionary<string, int> items)
        {
            // A null or empty dictionary skips all assignments, but InitDIS below still runs.
            if (items != null && items.Count > 0)
            {
                // NumberToTrue treats only 1 as checked, so a stored 2 leaves the control
                // unchecked.
                chkDIS.Checked = NumberToTrue(items[DIS_CHECKBOX]);
                rbDIS1_10v.Checked = NumberToTrue(items[rbDIS1_10v.Text]);
                rbDISPWM.Checked = NumberToTrue(items[rbDISPWM.Text]);
                rbDISID.Checked = NumberToTrue(items[rbDISID.Text]);
                rbDISIDTB.Checked = NumberToTrue(items[rbDISIDTB.Text]);
                rbDISNoDim.Checked = NumberToTrue(items[rbDISNoDim.Text]);

                //DIM/Lvel Graph
                if (DimLevelGraph != null)
                {
                    DimLevelGraph.DimLevelXMin = items[DimLevelGraph.DimLevelXMinTitle + "_x"];
                    DimLevelGraph.DimLevelYMin = items[DimLevelGraph.DimLevelXMinTitle + "_y"];
                    DimLevelGraph.DimLevelXMax = items[DimLevelGraph.DimLevelXMAXTitle + "_x"];
                    DimLevelGraph.DimLevelYMax = items[DimLevelGraph.DimLevelXMAXTitle + "_y"];
                }
                //Half Day Graph
                if (HalfDayGraph != null)
                {
                    HalfDayGraph.Disable = NumberToTrue(items[Half + HalfDayGraph.DisableTitle]);
                    HalfDayGraph.Enable = NumberToTrue(items[Half + HalfDayGraph.EnableTitle]);
                    // A stored location index at or past LocationCount falls back to 1. For
                    // example, with a count of 4, a stored 7 gives 1 and a stored 2 stays 2.
                    HalfDayGraph.LocationIndex = items[HalfDayGraph.LocationTitle] >= HalfDayGraph.LocationCount ? 1 : items[HalfDayGraph.LocationTitle];

                    // Level N is read from entry N, while Minute N comes from entry N+1's hour and
                    // minute. For example, hour 18 and minute 30 give 18*60+30 = 1110.
                    HalfDayGraph.LevelOne = items[HalfPre + (1).ToString() + LevelSuf];
                    HalfDayGraph.MinuteOne = items[HalfPre + (2).ToString() + HourSuf] * 60 + items[HalfPre + (2).ToString() + MinuteSuf];
                    HalfDayGraph.LevelTwo = items[HalfPre + (2).ToString() + LevelSuf];
                    HalfDayGraph.MinuteTwo = items[HalfPre + (3).ToString() + HourSuf] * 60 + items[HalfPre + (3).ToString() + MinuteSuf];
                    HalfDayGraph.LevelThree = items[HalfPre + (3).ToString() + LevelSuf];
                    HalfDayGraph.MinuteThree = items[HalfPre + (4).ToString() + HourSuf] * 60 + items[HalfPre + (4).ToString() + MinuteSuf];
                    HalfDayGraph.LevelFour = items[HalfPre + (4).ToString() + LevelSuf];
                    HalfDayGraph.MinuteFour = items[HalfPre + (5).ToString() + HourSuf] * 60 + items[HalfPre + (5).ToString() + MinuteSuf];
                    HalfDayGraph.LevelFive = items[HalfPre + (5).ToString() + LevelSuf];
                }
                //All Day Graph
                if (AllDayGraph != null)
                {
                    AllDayGraph.Disable = NumberToTrue(items[All + AllDayGraph.DisableTitle]);
                    AllDayGraph.Enable = NumberToTrue(items[All + AllDayGraph.EnableTitle]);

                    // Same key layout as the half-day block, with the AllPre prefix.
                    AllDayGraph.LevelOne = items[AllPre + (1).ToString() + LevelSuf];
                    AllDayGraph.MinuteOne = items[AllPre + (2).ToString() + HourSuf] * 60 + items[AllPre + (2).ToString() + MinuteSuf];
                    AllDayGraph.LevelTwo = items[AllPre + (2).ToString() + LevelSuf];
                    AllDayGraph.MinuteTwo = items[AllPre + (3).ToString() + HourSuf] * 60 + items[AllPre + (3).ToString() + MinuteSuf];
                    AllDayGraph.LevelThree = items[AllPre + (3).ToString() + LevelSuf];
                    AllDayGraph.MinuteThree = items[AllPre + (4).ToString() + HourSuf] * 60 + items[AllPre + (4).ToString() + MinuteSuf];
                    AllDayGraph.LevelFour = items[AllPre + (4).ToString() + LevelSuf];
                    AllDayGraph.MinuteFour = items[AllPre + (5).ToString() + HourSuf] * 60 + items[AllPre + (5).ToString() + MinuteSuf];
                    AllDayGraph.LevelFive = items[AllPre + (5).ToString() + LevelSuf];
                }
            }
            // Runs even when nothing was loaded, so the DIS controls are initialised in both
            // cases.
            InitDIS();
        }

        /// <summary>
        /// Loads one channel dictionary into every module section; a null dictionary throws when
        /// Keys is read.
        /// </summary>
        private void LoadChannel(Dictionary<string, int> channel)
        {
            // Loads only when the dictionary has more than two keys.
            if (channel.Keys != null && channel.Keys.Count > 2)
            {
                LoadAOC(channel);
                LoadMTP(channel);
                LoadAST(channel);
                LoadFT(channel);
                LoadSetModule(channel);
                LoadPWML(channel);
                LoadDIS(channel);
            }
        }

        /// <summary>
        /// Starts the repeating self test: first run immediately (due time 0), then every 5000 ms.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Selects CLO disable before the test starts, which runs EnableCLO(false) through its
            // CheckedChanged handler.
            rbCLODisable.Checked = true;
           
            Cursor = Cursors.WaitCursor;

            // The timer fires on a thread-pool thread, so BeginInvoke posts each round to the UI
            // thread without blocking the timer.
            TimerTest = new System.Threading.Timer(o => BeginInvoke(new Action(() => { if (Enabled) Test(o); })), null, 0, 5000);//每轮在窗体线程执行, 有对话框时跳过


            // Timer creation returns at once, so the wait cursor is shown only briefly.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// One self-test round: puts a random AOC value in the UI, saves and programs both
        /// channels, then reads the EEPROM back and compares it with the bytes that were sent.
        /// </summary>
        private void Test(object obj)
        {
            Random ra = new Random();

            // Random.Next excludes its upper bound, so the value lies in 0..CloPMax-1.
            txtAOC.Text = ra.Next(0, CloPMax).ToString();

            SaveChannel(ChannelOneConfig, DataSource.UI, null);

            SaveChannel(ChannelTwoConfig, DataSource.UI, null);

            tsBtnProgram_Click(null, null);

            // ReadBytes is the buffer left by the program step; it serves as the expected data for
            // the comparison.
            var WriteBytes = ReadBytes;

            byte deviceId = (byte)GetDeviceId();

            string portStr = this.lblPortSet.Text;

            // Reads 256 bytes starting at address 0 of the board's EEPROM.
            var ReadBytesFlash = ClkRWManager.ReadEEPROMData(0, 256, portStr, deviceId);





            // The serial number is the first 20 bytes decoded as ASCII. A shorter or null reply
            // leaves it empty, and it is written only to the log.
            var serialArray = new byte[20];
            serialArray = ClkRWManager.ReadFlashSerialNumberData(portStr, deviceId);
            string serialNumber = string.Empty;
            if (serialArray != null)
            {
                int size = 20;
                if (serialArray.Count() >= size)
                {
                    byte[] newSeriaByte = new byte[size];
                    Array.Copy(serialArray, 0, newSeriaByte, 0, newSeriaByte.Length);
                    serialNumber = System.Text.Encoding.ASCII.GetString(newSeriaByte);
                }
            }





            Common.WriteLog(ReadBytesFlash, "Read bytes:",serialNumber);


            if (WriteBytes == null || WriteBytes.Count() == 0)
            {
                TraceUtils.Info("Test error:WriteBytes is null");
            }
            if (ReadBytesFlash == null || ReadBytesFlash.Count() == 0)
            {
                TraceUtils.Info("Test error:ReadBytes is null");
            }




            // The comparison runs only when both buffers are non-empty.
            if (WriteBytes != null && WriteBytes.Count() > 0 && ReadBytesFlash != null && ReadBytesFlash.Count() > 0)
            {
                string result = "OK";
                // Only the first 185 bytes are compared, so both buffers must hold at least that
                // many or the indexer throws.
                const int maxLength = 185;
                for (int i = 0; i < maxLength; i++)
                {
                    // Each differing byte raises ErrorCount and logs its address and both values
                    // in hex. The round still reports "No" once, however many bytes differ.
                    if (WriteBytes[i] != ReadBytesFlash[i])
                    {
                        result = "No";
                        ErrorCount++;
                        var str = "WriteBytes:" + Ellatro.Common20.NumberUtils.ToHex(i) + "=" + Ellatro.Common20.NumberUtils.ToHex(WriteBytes[i]) + " ReadBytes:" + Ellatro.Common20.NumberUtils.ToHex(i) + "=" + Ellatro.Common20.NumberUtils.ToHex(ReadBytesFlash[i]);
                        Ellatro.Common20.TraceUtils.Info(str);
                    }
                }

                Ellatro.Common20.TraceUtils.Info("Test result:" + result);


                // TestCount rises only for rounds where a comparison ran.
                TestCount++;

                Ellatro.Common20.TraceUtils.Info("Test count:" + TestCount + " Error count:" + ErrorCount);
            }

        }

        /// <summary>
        /// Stops the repeating test started by btnStart_Click; the message is shown only when a
        /// timer exists.
        /// </summary>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            if (TimerTest != null)
            {
                TimerTest.Dispose();

                MessageBox.Show("Test end");
            }
        }

        /// <summary>
        /// Runs the burn synchronously on the UI thread, so the window is blocked until
        /// BurnFireware returns. Progress goes to progressFormFireware through
        /// DownloadProcessCallback.
        /// </summary>
        private void btnFirmwareUpgrade_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = openFirmwareFileDialog.ShowDialog(this);

                if (result == System.Windows.Forms.DialogResult.OK && openFirmwareFileDialog.FileName.Length > 0)
                {
                    string filePath = openFirmwareFileDialog.FileName;
                    var fileContent = System.IO.File.ReadAllBytes(filePath);

                    byte deviceId = (byte)GetDeviceId();
                    string portStr = this.lblPortSet.Text;
                    ClkRWManager.BurnFireware(fileContent, portStr, deviceId, DownloadProcessCallback);
                }
            }
            catch (Exception ex)
            {
                var info = "Firmware upgrade Error!";
                MessageBox.Show(info);
                TraceUtils.Info(info + " " + ex);
            }
        }

        /// <summary>
        /// Called with the burn progress. Invoke runs the update on the UI thread and blocks the
        /// caller until it finishes.
        /// </summary>
        private void DownloadProcessCallback(int percent)
        {
            this.Invoke
            (
                new Action<int>
                (
                    p =>
                    {
                        // ProgressBar.Value throws ArgumentOutOfRangeException outside
                        // Minimum..Maximum (0..100 here), so percent must stay in that range.
                        progressFormFireware.progressBar1.Value = p;
                        progressFormFireware.label1.Text = p.ToString() + "%";
                    }
                )
                ,
                new object[] { percent }
            );
        }

        /// <summary>
        /// Runs on a thread-pool thread when the asynchronous BurnFireware ends. It collects the
        /// outcome, closes the progress window and reports the result.
        /// </summary>
        private void FirmwareUpgradeCallBack(IAsyncResult ir)
        {
            // Sets this worker thread's culture before any message text is built here.
            Common.SetThreadCulture(Thread.CurrentThread);
            var msg = string.Empty;
            try
            {
                var result = (System.Runtime.Remoting.Messaging.AsyncResult)ir;
                var d = (Action<byte[], string, byte, Action<int>>)result.AsyncDelegate;
                // EndInvoke rethrows any exception raised inside BurnFireware, which sends the
                // flow to the catch block and a Fail result.
                d.EndInvoke(ir);


                Action action = () =>
                {
                    lblMessage.Text = Success;
                    msg = Success;

                };
                // Invoke is synchronous, so msg is set before it is read when ClkMessage is built
                // below.
                this.Invoke(action);
            }
            catch (Exception ex)
            {
                this.Invoke
                (
                   new Action
                   (
                       () =>
                       {
                           TraceUtils.Info("FirmwareUpgradeCallBack" + ex);

                           lblMessage.Text = Fail;
                           msg = Fail;

                       }
                   )
                );
            }
            if (ir.IsCompleted)
            {
                // AsyncState is the ProgressFormNew passed as the last BeginInvoke argument.
                // Closing it ends the ShowDialog call in tsBtnFirmwareUpgrade_Click.
                var obj = (Form)ir.AsyncState;
                if (obj != null)
                {
                    this.Invoke(new Action<Form>(CloseProgress), new object[] { obj });
                }
            }

            ClkMessage clkMsg = new ClkMessage()
            {
                Title = "Firmware Upgrade",
                Content = msg
            };
            // The result dialog is shown modally on the UI thread; this thread waits until the
            // user closes it.
            this.Invoke(new Action(() => clkMsg.ShowDialog(this)));
        }

        /// <summary>
        /// Starts an asynchronous firmware burn and keeps a modal progress window open until
        /// FirmwareUpgradeCallBack closes it.
        /// </summary>
        private void tsBtnFirmwareUpgrade_Click(object sender, EventArgs e)
        {
            try
            {

                lblMessage.Text = string.Empty;

                DialogResult result = openFirmwareFileDialog.ShowDialog(this);

                if (result == System.Windows.Forms.DialogResult.OK && openFirmwareFileDialog.FileName.Length > 0)
                {
                    string filePath = openFirmwareFileDialog.FileName;
                    var fileContent = System.IO.File.ReadAllBytes(filePath);

                    Action<byte[], string, byte, Action<int>> funcBurnFireware = ClkRWManager.BurnFireware;
                    // The window is stored in progressFormFireware before the burn starts, because
                    // DownloadProcessCallback writes to that field.
                    var progForm = progressFormFireware = new ProgressFormNew();//进度回调更新此窗体
                    AsyncCallback callBack = new AsyncCallback(FirmwareUpgradeCallBack);
                    byte deviceId = (byte)GetDeviceId();
                    string portStr = this.lblPortSet.Text;
                    // The burn starts before ShowDialog. Any Invoke calls it makes wait until the
                    // modal loop begins pumping messages, so even an early finish closes the
                    // dialog correctly.
                    funcBurnFireware.BeginInvoke(fileContent, portStr, deviceId, DownloadProcessCallback, callBack, progForm);
                    // Blocks here until CloseProgress closes the window from the completion
                    // callback.
                    progForm.ShowDialog(this);

                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                // Covers failures before the burn starts, such as an unreadable file. Burn
                // failures are reported in FirmwareUpgradeCallBack instead.
                string info = StdTimeCtrlBoard.Properties.MessageTips.MainFUMsg;
                MessageBox.Show(info);
                TraceUtils.Info(info + " " + ex);
            }
        }

        /// <summary>
        /// Shows the burn version byte as high nibble, dot, low nibble. For example, 0x23 shows
        /// "2.3" and 0x1A shows "1.10".
        /// </summary>
        private void SetBurnVersion(byte burnVersion)
        {
            int left = burnVersion >> 4;
            int right = burnVersion & 0xf;
            lblBurnVersion.Text = "Burn Version:" + left.ToString() + "." + right.ToString();
        }

        /// <summary>
        /// Queries the power type from the board, then unlocks the main tool buttons and tabs
        /// whatever the result.
        /// </summary>
        private void tsBtnDriverType_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
         
            try
            {
                GetPowerType();
            }
            catch(Exception ex)
            {
                TraceUtils.Info("sniffer error:"+ex);
                // -1 marks an unknown power type.
                PowerType = -1;
            }
            bool enable = true;
            tsBtnLoad.Enabled = enable;
            tsBtnRead.Enabled = enable;
            tsBtnFirmwareUpgrade.Enabled = enable;
            tsBtnVersion.Enabled = enable;
            groupBox2.Enabled = enable;
            tabControl.Enabled = enable;
            Cursor = Cursors.Default;

            // gbDriverType remains enabled only when GetPowerType could not read the type, so the
            // user is asked to choose it by hand.
            if (gbDriverType.Enabled)
            {
                ClkMessage clkMsg = new ClkMessage()
                {
                    Title = "Driver type",
                    Content = "Please choose driver type!"
                };
                clkMsg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Checks that a board answers on the selected port and device id. A dialog always follows,
        /// with Fail unless a device id came back.
        /// </summary>
        private void tsBtnConnection_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            lblBurnVersion.Text = string.Empty;
            string title = "Connection Check";
            string msg = Fail;
            byte deviceId = (byte)GetDeviceId();
            string portStr = this.lblPortSet.Text;
            bool isConnect = false;
            try
            {
                var ids = ClkRWManager.GetBurnDeviceId(portStr, deviceId);
                if (ids != null)
                {
                    isConnect = true;
                    msg = Success;
                    // A successful connection enables the driver-type button, which is the next
                    // step in the sequence.
                    tsBtnDriverType.Enabled = isConnect;

                    var burnVersion = ClkRWManager.GetBurnDeviceVersion(portStr, deviceId);
                    if (burnVersion != null)
                    {
                        // Only the first byte of the version reply is shown.
                        SetBurnVersion(burnVersion[0]);
                    }
                    else
                    {
                        lblBurnVersion.Text = "Error";
                    }
                }
            }
            catch(Exception ex)
            {
                TraceUtils.Info(title + " " + ex);
            }
            Cursor = Cursors.Default;
            ClkMessage clkMsg = new ClkMessage()
            {
                Title = title,
                Content = msg
            };
            clkMsg.ShowDialog(this);
        }

        /// <summary>
        /// Closes a progress window on the UI thread; a null form is ignored.
        /// </summary>
        private void CloseProgress(Form frm)
        {
            if (frm != null)
                frm.Close();
        }

        /// <summary>
        /// Completion callback for an asynchronous program job of type Func&lt;byte[], bool&gt;. It
        /// mirrors FirmwareUpgradeCallBack, but takes pass or fail from the delegate's return
        /// value.
        /// </summary>
        private void ProgressBarCallBack(IAsyncResult ir)
        {
            var msg = string.Empty;
            try
            {
                var result = (System.Runtime.Remoting.Messaging.AsyncResult)ir;
                var d = (Func<byte[],  bool>)result.AsyncDelegate;
                // EndInvoke returns the job's bool or rethrows its exception into the catch block
                // below.
                bool isPass = d.EndInvoke(ir);

                this.Invoke
                (
                    new Action
                    (() =>
                    {
                        lblMessage.Text = isPass ? Success : Fail;
                        msg = isPass ? Success : Fail;
                    }
                    )
                );
            }
            catch (Exception ex)
            {
                this.Invoke
                (
                    new Action
                    (
                        () =>
                        {
                            TraceUtils.Info("ProgressBarCallBack" + ex);

                            lblMessage.Text = Fail;
                            msg = Fail;
                        }
                    )
                );
            }
            if (ir.IsCompleted)
            {
                // AsyncState must be a ProgressForm, or null; any other type makes this cast
                // throw.
                var obj = (ProgressForm)ir.AsyncState;
                if (obj != null)
                {
                    this.Invoke(new Action<Form>(CloseProgress), new object[] { obj });
                }
            }

            ClkMessage clkMsg = new ClkMessage()
            {
                Title = "Program",
                Content = msg
            };

            this.Invoke(new Action(() => clkMsg.ShowDialog(this)));

        }

        /// <summary>
        /// Each module checkbox follows chkAll, but only for modules that the module configuration
        /// enables. Unchecking chkAll clears every box, and a missing configuration leaves every
        /// box unchecked.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            var config = new Configure();
            // The configuration is read again on each toggle.
            var module = config.GetModuleConfig();

            chkAOC.Checked = module != null && module.AocEnable && chkAll.Checked;
            chkMTP.Checked = module != null && module.MtpEnable && chkAll.Checked;
            chkAST.Checked = module != null && module.AstEnable && chkAll.Checked;
            chkFT.Checked = module != null && module.FtEnable && chkAll.Checked;
            chkSetModule.Checked = module != null && module.SmwEnable && chkAll.Checked;
            chkDIS.Checked = module != null && module.DisEnable && chkAll.Checked;
            chkPWML.Checked = module != null && module.PwmlEnable && chkAll.Checked;
        }

        /// <summary>
        /// CheckedChanged fires for both the radio button that gains the check and the one that
        /// loses it. The guard lets only the newly checked button act.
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

        /// <summary>
        /// Selection index 1 switches the PWM graph to P, and any other index switches it to N.
        /// </summary>
        private void SetPwmNp()
        {
            if (this.PwmGraph.GetSelectIndex() == 1)
            {
                if (PwmGraph != null)
                {
                    PwmGraph.SetP();
                }
            }
            else
            {
                if (PwmGraph != null)
                {
                    PwmGraph.SetN();
                }
            }
        }

        /// <summary>
        /// Reads the driver type from the board and selects the matching radio button. If the read
        /// fails, the type currently chosen in the UI is kept.
        /// </summary>
        private void GetPowerType()
        {
            var type = GetDriverType();
            int driverType = 0;
            // A fixed id is used here, the same value GetDeviceId returns when no driver type is
            // selected.
            byte deviceId = 5;
            try
            {
               var readBuffer = ClkRWManager.ReadPowerType(lblPortSet.Text, deviceId,new byte[0]);
                driverType = readBuffer[3];//应答: 55 len 35 内容 校验和
                // A successful read locks the driver-type group, so the board's answer cannot be
                // overridden.
                gbDriverType.Enabled = false;
                // PowerType takes the raw byte even when it matches none of the cases below.
                PowerType = driverType;
            }
            catch(Exception ex)
            {
                TraceUtils.Info("sniffer error:" + ex);
                gbDriverType.Enabled = true;

                driverType = -1;
            }

            if (!gbDriverType.Enabled)
            {
                // Maps 0, 1 and 2 to CLK, CLKS and CP. Any other value keeps the type from the UI.
                switch (driverType)
                {
                    case 0:
                        type = "CLK";
                        break;
                    case 1:
                        type = "CLKS";
                        break;
                    case 2:
                        type = "CP";
                        break;
                    default:
                        break;
                }
            }
            SetDriverType(type);
        }

        /// <summary>
        /// Selects the radio button whose DriverType entry equals the string; a string matching
        /// none, such as an empty one, changes nothing.
        /// </summary>
        private void SetDriverType(string driveType)
        {
            if (driveType == DriverType[0])
            {
                rbCLK.Checked = true;
            }
            if (driveType == DriverType[1])
            {
                rbCLKS.Checked = true;
            }
            if (driveType == DriverType[2])
            {
                rbCP.Checked = true;
            }
        }

        /// <summary>
        /// Exposes the map from driver type name to device id; the same dictionary instance is
        /// returned, not a copy.
        /// </summary>
        public Dictionary<string, int> DeviceId
        {
            get
            {
                return _deviceId;
            }
        }

        /// <summary>
        /// Maps the selected driver type to its device id. A name missing from _deviceId throws
        /// KeyNotFoundException, and no selection gives 5.
        /// </summary>
        private int GetDeviceId()
        {
            // Callers cast the result to byte, so ids above 255 would be truncated.
            var deviceId = GetDriverType();
            if (!string.IsNullOrWhiteSpace(deviceId))
            {
                return _deviceId[deviceId];
            }
            return 5;
        }

        /// <summary>
        /// Returns the DriverType entry for the checked radio button, testing CLK, CLKS and CP in
        /// that order, or an empty string when none is checked.
        /// </summary>
        private string GetDriverType()
        {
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
            return string.Empty;
        }
        /// <summary>
        /// Runs when the driver type changes: revalidates the AOC value, then enables the AOC
        /// control only for CP.
        /// </summary>
        private void rbCLKS_CheckedChanged(object sender, EventArgs e)
        {
            ValidateAOC();

            if (rbCLK.Checked)
            {
                cpAOC.SetEnable(false);
            }
            else if (rbCLKS.Checked)
            {
                cpAOC.SetEnable(false);
            }
            else if (rbCP.Checked)
            {
                cpAOC.SetEnable(true);
            }
            // The minimum scale becomes a percentage truncated to int. For example, 0.157 gives
            // 15.7 and then 15.
            double minScale = GetAocMinScale() * 100;
            if (DimLevelGraph != null)
                DimLevelGraph.RefreshDevel((int)minScale);
        }

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, not from a finalizer, and
        /// then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Helper
        private string NumberToStr(int value)
        {
            return value.ToString();
        }

        /// <summary>
        /// Convert.ToInt32 returns 0 for null and throws FormatException for text that is not a
        /// number.
        /// </summary>
        private int StrToNumber(string value)
        {
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// Stores a control's checked state as 1, or 0 when unchecked.
        /// </summary>
        private int TrueToNumber(bool value)
        {
            if (value == false)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Only 1 maps to true; 0, 2 and negative values all map to false.
        /// </summary>
        private bool NumberToTrue(int value)
        {
            return value == 1;
        }
        #endregion
    }
}
