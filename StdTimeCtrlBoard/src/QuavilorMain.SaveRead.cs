/*
 * Reads a settings image from the device, turns it into per-channel key/value dictionaries for the
 * UI, and writes those values back into the byte image; it also exports the settings to a
 * comma-separated text file and shows the firmware version. Read runs ClkRWManager.ReadEEPROMData
 * on a pool thread, and ReadBarWithDataCallBack marshals the result back to the UI thread into
 * LoadByFirmware. LoadByFirmware calls ExplainBytes once at offset 0 and, on two-channel devices,
 * again at offset 80. ExplainBytes walks fixed offsets and calls each Explain* method in order;
 * the isready flag selects parsing (true) or writing (false). Form state is shared along the way:
 * ReadBytes, ChannelType, IsASTEnable and IsFTEnable, the last two set by ExplainMTPAndCLO before
 * ExplainAST and ExplainFT read them.
 */
using MireNo;
using Ellatro.Common20;
using StdTimeCtrlBoard.Helper;
using StdTimeCtrlBoard.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace StdTimeCtrlBoard
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class QuavilorMain : BaseForm
    {
        #region "保存和版本事件"

        /// <summary>
        /// 保存事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsBtnSave_Click(object sender, EventArgs e)
        {
            // The file is UTF-8 text with CRLF line ends and rows in this order: a Key header, a
            // Channel row, the dictionary rows from ExplainDictionary, three optional
            // constant-power rows, then the trailer rows. Any exception from the dialog, the file,
            // the channel save or a control read ends up in the catch, which only shows the
            // failure message.
            try
            {
                DialogResult dr = saveFileDialog.ShowDialog(this);
                // Cancel or an empty name leaves everything untouched and shows no message.
                if ((dr == DialogResult.OK) && (saveFileDialog.FileName.Length > 0))
                {
                    string strFileName = saveFileDialog.FileName;
                    // FileMode.Create truncates an existing file of the same name, so every save
                    // starts from the header row.
                    using (FileStream fs = new FileStream(strFileName, FileMode.Create, FileAccess.Write))
                    {
                        using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8) { NewLine = "\r\n" })//文件按\r\n分行
                        {
                            string head1 = "Key," + MessageTips.MainCVSChannelOneMsg;
                            // The second column appears only for a two-channel device whose second
                            // config holds more than two keys. The Channel row below uses the same
                            // condition, so both rows have the same number of columns.
                            if (ChannelType == 2 && ChannelTwoConfig != null && ChannelTwoConfig.Keys.Count > 2)
                            {
                                head1 = head1 + "," + MessageTips.MainCVSChannelTwoMsg;
                            }

                            sw.WriteLine(head1);
                            // The checked channel's UI values are pushed into its config before
                            // ExplainDictionary writes the configs, so edits not yet stored still
                            // reach the file. The unchecked channel is written as it was last
                            // stored.
                            if (rbChannel1.Checked)
                            {
                                //写文件
                                SaveChannel(ChannelOneConfig, DataSource.UI, null);
                            }

                            if (ChannelType == 2 && rbChannel2.Checked)
                            {
                                SaveChannel(ChannelTwoConfig, DataSource.UI, null);
                            }

                            // One column per channel, matching the header, records which channel
                            // radio button is checked.
                            string strChannel = "Channel," + TrueToNumber(rbChannel1.Checked);
                            if (ChannelType == 2 && ChannelTwoConfig != null && ChannelTwoConfig.Keys.Count > 2)
                            {
                                strChannel = strChannel + "," + TrueToNumber(rbChannel2.Checked);
                            }

                            sw.WriteLine(strChannel);
                            ExplanDictionary(sw, ChannelOneConfig, ChannelTwoConfig);
                            // On constant-power devices each row's first column is the label text
                            // of the control and its second column is the trimmed text box value.
                            if (Common.IsConstantPower())
                            {
                                var serialnumberstr = lblSerial.Text + "," + txtSerialNumber.Text.Trim();
                                sw.WriteLine(serialnumberstr);

                                var aocmaxstr = lblAOCMaxCurrent.Text + "," + txtAOCMax.Text.Trim();
                                sw.WriteLine(aocmaxstr);

                                var aocpowerstr = lblAOCPower.Text + "," + txtAOCPower.Text.Trim();
                                sw.WriteLine(aocpowerstr);
                            }

                            var drivertype = GetDriverType();
                            var drivertypestr = lblChannelHead.Text + "," + drivertype;
                            sw.WriteLine(drivertypestr);

                            // This row's second column depends only on ChannelTwoConfig being
                            // non-null, unlike the key-count condition used for the header.
                            if (!IsPublishVersion)
                            {
                                var timeumitstr = "TimeUnit,1";
                                if (ChannelType == 2 && ChannelTwoConfig != null)
                                {
                                    timeumitstr += ",1";
                                }
                                sw.WriteLine(timeumitstr);
                            }

                            var dtnVersionstr = lblDTN.Text.Trim() + "," + txtDTN.Text;
                            sw.WriteLine(dtnVersionstr);

                            var timeunitVersionstr = lblVersion.Text.Trim() + "," + lblDv.Text;
                            sw.WriteLine(timeunitVersionstr);

                            var custom = "Custom," + 1;
                            sw.WriteLine(custom);


                            // The flush comes before the success message, so the text has reached
                            // the file stream when the user sees success.
                            sw.Flush();
                            var successMsg = MessageTips.MainCVSSaveSuccessMsg;
                            MessageBox.Show(successMsg);
                        }
                    }

                }
            }
            catch (Exception)
            {
                // A cancelled dialog never reaches here, only a thrown exception does.
                var failMsg = MessageTips.MainCVSSaveFailMsg;
                MessageBox.Show(failMsg);
            }
        }

        /// <summary>
        /// 替换一些不可以出现的特殊字符
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public string ReplaceSpecialChars(string input)
        {
            // Null input returns an empty string instead of throwing.
            if (input == null)
            {
                return "";
            }

            // Each character becomes _x plus its four-digit hex code point plus an underscore, so
            // "a b/c" becomes "a_x0020_b_x002F_c". Underscores already in the input are left as
            // they are.
            input = input.Replace(" ", "_x0020_")
                .Replace("%", "_x0025_")
                .Replace("#", "_x0023_")
                .Replace("&", "_x0026_")
                .Replace("/", "_x002F_");
            return input;
        }

        /// <summary>
        /// 版本号事件
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">事件参数</param>
        private void tsBtnVersion_Click(object sender, EventArgs e)
        {
            // The cast keeps only the low eight bits of GetDeviceId's result.
            DriverVersion dv = new DriverVersion();
            dv.DeviceId = (byte)GetDeviceId();
            dv.ComName = lblPortSet.Text;
            dv.BurnVersionHandler = SetBurnVersion;
            // The dialog hands over the bytes it read. Null marks the read as failed and leaves
            // the fields unchanged. Otherwise the bytes go through the same LoadByFirmware path
            // the Read button's callback uses, and the version label is refreshed.
            dv.ReadBytesHandler = (cur) =>
            {
                ReadBytes = cur;
                if (ReadBytes == null)
                {
                    lblMessage.Text = Fail;
                    return;
                }

                LoadByFirmware(ReadBytes);
                SetVersionValue();
            };

            // The dialog is modal, and the handlers above run while it is open.
            dv.ShowDialog(this);
        }

        /// <summary>
        /// 显示版本号
        /// </summary>
        private void SetVersionValue()
        {
            // There must be a byte at StartIndex; if not, the label keeps its previous text.
            if (ReadBytes != null && ReadBytes.Any() && ReadBytes.Count() > StartIndex)
            {
                // The high nibble is the major number and the low nibble the minor, both printed
                // in decimal: 0x23 gives "2.3" and 0x1A gives "1.10".
                var major = ReadBytes[StartIndex] >> 4;
                var minor = ReadBytes[StartIndex] & 15;
                lblDv.Text = major + "." + minor;
            }
        }



        #endregion

        #region "按钮状态"

        /// <summary>
        /// 读取和下载按钮是否可以用
        /// </summary>
        /// <param name="isEnable"></param>
        private void SetReadAndProgrameButton(bool isEnable)
        {
            // Read and Program are always enabled or disabled together.
            tsBtnRead.Enabled = tsBtnProgram.Enabled = isEnable;
        }

        #endregion

        #region "保存MTP/CLO/AST/FT"

        /// <summary>
        /// 解析：MTP和CLO
        /// </summary>
        /// <param name="datas">解析的数组</param>
        /// <param name="startIndex">开始位置</param>
        /// <param name="dic">封装解析的参数</param>
        /// <param name="isready">是否是初始化值，从下位机读值进来。第一次导入文件值可以用.</param>
        private void ExplainMTPAndCLO(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            //MTP----CLO
            if (isready)
            {
                // Flag byte layout: bit 0 is MTP enable, bit 1 CLO enable, bit 3 AST, bit 4 FT.
                // For example 0x19 (binary 11001) means MTP enabled, CLO disabled, and AST and FT
                // both set.
                var mtp = datas[startIndex];
                var realm = (byte)(mtp >> 1);//去除最后一个bit，处理CLO 8个段
                // Each option is stored as a pair of keys, exactly one of which ends up 1, so the
                // UI can set its radio pair. Add throws on a key that already exists, so each
                // parse needs a fresh dictionary.
                dic.Add(Enable_MTP, 0);
                dic.Add(rbMTPDisable.Text, 0);

                dic.Add(rbCLOEnable.Text, 0);
                dic.Add(rbCLODisable.Text, 0);

                if ((mtp & 0x01) == 0x01)
                {
                    dic[Enable_MTP] = 1;
                }
                else
                {
                    dic[rbMTPDisable.Text] = 1;
                }

                if ((realm & 0x01) == 0x01)
                {
                    dic[rbCLOEnable.Text] = 1;
                }
                else
                {
                    dic[rbCLODisable.Text] = 1;
                }

                // realm is the byte shifted right by one, so two more shifts reach bit 3 of the
                // original byte and one further shift reaches bit 4.
                var actftresult = (realm >> 2);
                var asteresult = (actftresult & 0x01);
                // IsASTEnable and IsFTEnable are form state that ExplainAST and ExplainFT read
                // later, which is why this method runs first in ExplainBytes.
                IsASTEnable = asteresult == 1;

                var ftresult = (actftresult >> 1);
                var ftresult2 = (ftresult & 0x01);
                IsFTEnable = ftresult2 == 1;
            }
            else //保存
            {
                // This is an assignment, not an OR. When chkMTP is checked the byte is reset to
                // the MTP flag and bits 1, 3 and 4 are ORed on afterwards. When it is unchecked
                // the byte keeps its old contents and the later steps can only add bits.
                if (chkMTP.Checked) //这两个是隐藏的Control
                {
                    datas[startIndex] = Convert.ToByte(dic[Enable_MTP]);
                }
                if (chkCLO.Checked) //这两个是隐藏的Control
                {
                    var val = Convert.ToByte(dic[rbCLOEnable.Text]);
                    // The CLO flag moves to bit 1, so 1 becomes 0x02.
                    val <<= 1;
                    datas[startIndex] = (byte)(datas[startIndex] | val);
                }
                // The AST and FT bits come from GetASTValue and GetFTValue, not from dic.
                if (GetASTValue() != 0)
                {
                    datas[startIndex] = (byte)(datas[startIndex] | 0x08);
                }
                if (GetFTValue() != 0)
                {
                    datas[startIndex] = (byte)(datas[startIndex] | 0x10);
                }
            }
        }

        #endregion

        #region "保存AOC"

        /// <summary>
        /// 解析：AOC
        /// </summary>
        /// <param name="datas">解析的数组</param>
        /// <param name="startIndex">开始位置</param>
        /// <param name="dic">封装解析的参数</param>
        /// <param name="isready">是否是初始化值，从下位机读值进来。第一次导入文件值可以用.</param>
        private void ExplainAOC(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            //AOC
            if (isready)
            {
                // The checkbox key is always stored as 1 on read, so the write branch always runs
                // for parsed data.
                dic.Add(AOC_CHECKBOX, 1); //固定为width mode

                // The value is a big-endian 16-bit number: bytes 0x01 0x2C give 300. BitConverter
                // reads in host order, and NetworkToHostOrder swaps the bytes on little-endian
                // hosts.
                var aocvalshort = BitConverter.ToInt16(datas, startIndex);
                var temphostorder = IPAddress.NetworkToHostOrder(aocvalshort); //还原高低位
                dic.Add(lblAOC.Text, temphostorder);
            }
            else
            {
                if (dic[AOC_CHECKBOX] == 1)
                {
                    if (Common.IsConstantPower())
                    {
                        // Both Convert.ToInt16 calls throw on text that is not a 16-bit integer,
                        // and the exception propagates to the caller.
                        var aocmax = Convert.ToInt16(txtAOCMax.Text);
                        var aocinput = Convert.ToInt16(dic[lblAOC.Text]);
                        // The value is clamped to the AOC maximum. An input of 500 with a maximum
                        // of 350 writes 350 as 0x01 0x5E.
                        if (aocinput >= aocmax)
                        {
                            aocinput = aocmax;
                        }
                        //高低位对应所选
                        var bytearr = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)aocinput));
                        datas[startIndex] = bytearr[0];
                        startIndex++;
                        datas[startIndex] = bytearr[1];
                    }
                    else
                    {
                        // Without constant power the high byte is 0 and the low byte comes from
                        // the txtAOC text rather than from dic. Convert.ToByte throws outside 0 to
                        // 255.
                        datas[startIndex] = 0;
                        startIndex++;
                        datas[startIndex] = Convert.ToByte(txtAOC.Text);
                    }
                }
            }
        }

        #endregion

        #region "保存Half-DIS/Dim level"

        /// <summary>
        /// 解析：Half-DIS/Dim level
        /// </summary>
        /// <param name="datas">解析的数组</param>
        /// <param name="startIndex">开始位置</param>
        /// <param name="dic">封装解析的参数</param>
        /// <param name="isready">是否是初始化值，从下位机读值进来。第一次导入文件值可以用.</param>
        private void ExplainDISRbAndChk(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            //DIS和单选按钮
            if (isready)
            {
                // All five option keys start at 0 and at most one is set below. An unknown code
                // returns early with all five left at 0.
                dic.Add(DIS_CHECKBOX, 1);
                dic.Add(rbDIS1_10v.Text, 0);
                dic.Add(rbDISPWM.Text, 0);
                dic.Add(rbDISID.Text, 0);
                dic.Add(rbDISIDTB.Text, 0);
                dic.Add(rbDISNoDim.Text, 0);
                // Codes: 0 is 1-10V, 1 PWM, 2 ID, 3 NoDim, 4 IDTB. Note that NoDim is 3 and IDTB
                // is 4, the reverse of the order the keys are added.
                switch (datas[startIndex])
                {
                    case 0:
                        dic[rbDIS1_10v.Text] = 1;
                        break;

                    case 1:
                        dic[rbDISPWM.Text] = 1;
                        break;

                    case 2:
                        dic[rbDISID.Text] = 1;
                        break;

                    case 3:
                        dic[rbDISNoDim.Text] = 1;
                        break;

                    case 4:
                        dic[rbDISIDTB.Text] = 1;
                        break;

                    default:
                        return;
                }
            }
            else
            {
                // The checks run in sequence, so a later match overwrites an earlier one. If
                // several keys are 1, NoDim wins, then IDTB, ID and PWM. If none is set, code 0 is
                // written.
                var disrb = 0;
                if (dic[rbDIS1_10v.Text] == 1)
                {
                    disrb = 0;
                }

                if (dic[rbDISPWM.Text] == 1)
                {
                    disrb = 1;
                }

                if (dic[rbDISID.Text] == 1)
                {
                    disrb = 2;
                }

                if (dic[rbDISIDTB.Text] == 1)
                {
                    disrb = 4;
                }

                if (dic[rbDISNoDim.Text] == 1)
                {
                    disrb = 3;
                }

                if (dic[DIS_CHECKBOX] == 1)
                {
                    datas[startIndex] = (byte)disrb;
                }
            }
        }

        #endregion

        #region "Dim Level"

        /// <summary>
        /// 保存Dim level
        /// </summary>
        private void ExplainDimLevel(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            //保存Dim level
            if (isready)
            {
                // The y values sit in two adjacent bytes at startIndex and the x values 67 bytes
                // further on. For channel one (startIndex 4) these are bytes 4, 5, 71 and 72.
                dic.Add(DimLevelGraph.DimLevelXMinTitle + "_x", datas[startIndex + 67]);
                dic.Add(DimLevelGraph.DimLevelXMinTitle + "_y", datas[startIndex]); //保存为比值

                dic.Add(DimLevelGraph.DimLevelXMAXTitle + "_x", datas[startIndex + 68]);
                dic.Add(DimLevelGraph.DimLevelXMAXTitle + "_y", datas[startIndex + 1]); //保存为比值
            }
            else
            {
                // The bytes are written only when the DIS key is 1, which the read path always
                // stores.
                if (dic[DIS_CHECKBOX] == 1)
                {
                    datas[startIndex] = (byte)dic[DimLevelGraph.DimLevelXMinTitle + "_y"];
                    datas[startIndex + 1] = (byte)dic[DimLevelGraph.DimLevelXMAXTitle + "_y"];
                    datas[startIndex + 67] = (byte)dic[DimLevelGraph.DimLevelXMinTitle + "_x"];
                    datas[startIndex + 68] = (byte)dic[DimLevelGraph.DimLevelXMAXTitle + "_x"];
                }
            }
        }

        #endregion

        #region "Half Day"

        /// <summary>
        /// 解析：Half Day
        /// </summary>
        /// <param name="datas">解析的数组</param>
        /// <param name="startIndex">开始位置</param>
        /// <param name="dic">封装解析的参数</param>
        /// <param name="isready">是否是初始化值，从下位机读值进来。第一次导入文件值可以用.</param>
        private void ExplainHalf(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            // nextTimeCnt counts the time entries handled so far and converts a level index into
            // its time index.
            var nextTimeCnt = 0;
            //保存初始化值
            if (isready)
            {
                dic.Add(Half + HalfDayGraph.DisableTitle, 0);
                dic.Add(Half + HalfDayGraph.EnableTitle, 1); //只要这一个就可以了
                // There are five points. Their levels are five consecutive bytes from startIndex.
                // Four 2-byte big-endian minute counts follow the levels. Point 1 has no stored
                // time and is fixed at 00:00.
                for (var i = startIndex; i < startIndex + 5; i++)
                {
                    if (i == startIndex) //第一个时间设置，不读取
                    {
                        dic.Add(HalfPre + (i - startIndex + 1).ToString() + HourSuf, 0);
                        dic.Add(HalfPre + (i - startIndex + 1).ToString() + MinuteSuf, 0);
                        dic.Add(HalfPre + (i - startIndex + 1).ToString() + LevelSuf, datas[i]);
                    }
                    else
                    {
                        // With startIndex 6 the levels are bytes 6 to 10 and the times are at 11,
                        // 13, 15 and 17. For example i=7 with count 0 gives 7+5-1=11, and i=8 with
                        // count 1 gives 13.
                        var realIndex = i + 5 + nextTimeCnt - 1;
                        var val = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(datas, realIndex));
                        // A minute-of-day count is split into hour and minute: 390 gives hour 6,
                        // minute 30.
                        var hour = val / 60;
                        var minute = val % 60;

                        dic.Add(HalfPre + (i - startIndex + 1).ToString() + HourSuf, hour);
                        dic.Add(HalfPre + (i - startIndex + 1).ToString() + MinuteSuf, minute);
                        dic.Add(HalfPre + (i - startIndex + 1).ToString() + LevelSuf, datas[i]);

                        nextTimeCnt++;
                    }
                }
            }
            else
            {
                if (dic[DIS_CHECKBOX] == 1 && dic[Half + HalfDayGraph.EnableTitle] == 1)
                {
                    for (var i = startIndex; i < startIndex + 5; i++)
                    {
                        // In this loop the counter also advances on the first point, hence -2
                        // instead of -1. i=7 with count 1 gives 11, matching the read offsets.
                        var realIndex = i + 5 + nextTimeCnt - 2;
                        // The counter never exceeds 4 in these five passes, so a time is written
                        // for every point except the first.
                        if ((i != startIndex) && nextTimeCnt <= 4)
                        {
                            var houritem = dic[HalfPre + (i - startIndex + 1).ToString() + HourSuf];
                            var minuteitem = dic[HalfPre + (i - startIndex + 1).ToString() + MinuteSuf];
                            // 6:30 becomes 390 minutes, written as 0x01 0x86. The short cast keeps
                            // the low 16 bits.
                            var totalMin = (houritem * 60) + minuteitem;
                            var valarr = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)totalMin));
                            datas[realIndex] = valarr[0];
                            datas[realIndex + 1] = valarr[1];
                        }

                        datas[i] = (byte)dic[HalfPre + (i - startIndex + 1).ToString() + LevelSuf];
                        nextTimeCnt++;
                    }
                }
            }
        }

        #endregion

        #region "CLO Level&time"

        /// <summary>
        /// 解析：CLO Level&time
        /// </summary>
        /// <param name="datas">解析的数组</param>
        /// <param name="startIndex">开始位置</param>
        /// <param name="dic">封装解析的参数</param>
        /// <param name="isready">是否是初始化值，从下位机读值进来。第一次导入文件值可以用.</param>
        private void ExplainCLO(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            //CLO Level&time
            //和分段表的思路一样
            var preLevel = PreLevel;
            // The block holds sixteen time bytes followed by sixteen level bytes. Each time byte
            // counts units of 500, so byte 6 reads as 3000.
            var preHour = PreHour;
            if (isready)
            {
                dic.Add(CLO_CHECKBOX, 1);
                for (var i = startIndex; i < startIndex + 16; i++)
                {
                    var timestamp = datas[i] * 500;
                    var levelstamp = datas[i + 16];
                    dic.Add(preLevel + (i - startIndex + 1).ToString(), levelstamp);
                    dic.Add(preHour + (i - startIndex + 1).ToString(), timestamp);
                }
            }
            else
            {
                // This needs the CLO enable key, which only ExplainMTPAndCLO's read path adds. A
                // dictionary without it throws KeyNotFoundException.
                if (dic[CLO_CHECKBOX] == 1 && dic[rbCLOEnable.Text] == 1)
                {
                    for (var i = startIndex; i < startIndex + 16; i++)
                    {
                        // Integer division truncates: 3250 is written as 6 and reads back as 3000.
                        // Values of 128000 or more do not fit in a byte, and the cast keeps only
                        // the low eight bits.
                        datas[i] = (byte)(dic[preHour + (i - startIndex + 1).ToString()] / 500);
                        datas[i + 16] = (byte)dic[preLevel + (i - startIndex + 1).ToString()];
                    }
                }
            }
        }

        #endregion

        #region "MTP NTC"

        /// <summary>
        /// 解析：MTP NTC
        /// </summary>
        /// <param name="datas">解析的数组</param>
        /// <param name="startIndex">开始位置</param>
        /// <param name="dic">封装解析的参数</param>
        /// <param name="isready">是否是初始化值，从下位机读值进来。第一次导入文件值可以用.</param>
        private void ExplainMTPNTC(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            //MTP NTC
            if (isready)
            {
                // The four consecutive bytes are NTC, warm, max and min.
                dic.Add(MTP_CHECKBOX, 1);
                var mtpntcVal = datas[startIndex];
                // Pre-increment moves a local copy through startIndex+1 to +3. ExplainBytes
                // advances its own index by 4 separately.
                var mtpwarmVal = datas[++startIndex];
                var mtpmaxVal = datas[++startIndex];
                var mtpminVal = datas[++startIndex];
                dic.Add(NTC_VALUE, mtpntcVal);
                dic.Add(lblMTPWarm.Text, mtpwarmVal);
                dic.Add(lblMTPMax.Text, mtpmaxVal);
                dic.Add(lblMTPMin.Text, mtpminVal);
            }
            else
            {
                // Enable_MTP must also be 1, and that key comes from ExplainMTPAndCLO's read path.
                if (dic[MTP_CHECKBOX] == 1 && dic[Enable_MTP] == 1)
                {
                    datas[startIndex] = (byte)dic[NTC_VALUE];
                    datas[++startIndex] = (byte)dic[lblMTPWarm.Text];
                    datas[++startIndex] = (byte)dic[lblMTPMax.Text];
                    datas[++startIndex] = (byte)dic[lblMTPMin.Text];
                }
            }
        }

        #endregion

        #region "AST"

        /// <summary>
        /// 解析：AST
        /// </summary>
        /// <param name="datas">解析的数组</param>
        /// <param name="startIndex">开始位置</param>
        /// <param name="dic">封装解析的参数</param>
        /// <param name="isready">是否是初始化值，从下位机读值进来。第一次导入文件值可以用.</param>
        private void ExplainAST(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            //AST
            if (isready)
            {
                dic.Add(AST_CHECKBOX, 1);
                // The value byte is one past startIndex. ExplainBytes passes 55 for channel one,
                // so AST is at byte 56.
                var aststatusvalue = datas[++startIndex];
                // When bit 3 of the flag byte was clear, the value is forced to 0 whatever the
                // stored byte holds.
                if (!IsASTEnable)
                {
                    aststatusvalue = 0;
                }
                dic.Add(lblAST.Text, aststatusvalue);
            }
            else
            {
                if (dic[AST_CHECKBOX] == 1)
                {
                    // The write has no enable check beyond the checkbox key, which reads always
                    // set to 1.
                    datas[++startIndex] = (byte)dic[lblAST.Text];
                }
            }
        }

        #endregion

        #region "FT"

        /// <summary>
        /// 解析：FT
        /// </summary>
        /// <param name="datas">解析的数组</param>
        /// <param name="startIndex">开始位置</param>
        /// <param name="dic">封装解析的参数</param>
        /// <param name="isready">是否是初始化值，从下位机读值进来。第一次导入文件值可以用.</param>
        private void ExplainFT(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            //FT        
            if (isready)
            {
                dic.Add(FT_CHECKBOX, 1);
                // ExplainBytes always passes 86, so this reads byte 87 for either channel. The
                // value is forced to 0 when bit 4 of the flag byte was clear.
                var ftstatusvalue = datas[++startIndex];
                if (!IsFTEnable)
                {
                    ftstatusvalue = 0;
                }

                dic.Add(lblFT.Text, ftstatusvalue);
            }
            else
            {
                if (dic[FT_CHECKBOX] == 1)
                {
                    datas[++startIndex] = (byte)dic[lblFT.Text];
                }
            }
        }

        #endregion

        #region "PWM L"

        /// <summary>
        /// 解析：PWM L
        /// </summary>
        /// <param name="datas">解析的数组</param>
        /// <param name="startIndex">开始位置</param>
        /// <param name="dic">封装解析的参数</param>
        /// <param name="isready">是否是初始化值，从下位机读值进来。第一次导入文件值可以用.</param>
        private void ExplainPWML(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            //PWM
            if (isready)
            {
                dic.Add(PWML_CHECKBOX, 1);
                // A single byte at startIndex, which is 250 in ExplainBytes for both channels.
                var val = datas[startIndex];
                dic.Add(Labels.TXTPWMTitle, val);
            }
            else
            {
                if (dic[PWML_CHECKBOX] == 1)
                {
                    datas[startIndex] = (byte)dic[Labels.TXTPWMTitle];
                }
            }
        }

        #endregion

        #region "All Day"

        /// <summary>
        /// 解析：All Day
        /// </summary>
        /// <param name="datas">解析的数组</param>
        /// <param name="startIndex">开始位置</param>
        /// <param name="dic">封装解析的参数</param>
        /// <param name="isready">是否是初始化值，从下位机读值进来。第一次导入文件值可以用.</param>
        private void ExplainAll(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            var nextTimeCnt = 0;
            if (isready)
            {
                dic.Add(All + AllDayGraph.DisableTitle, 0);
                dic.Add(All + AllDayGraph.EnableTitle, 1);

                // Same layout as ExplainHalf. With startIndex 58 the levels are bytes 58 to 62 and
                // the times are at 63, 65, 67 and 69.
                for (var i = startIndex; i < startIndex + 5; i++)
                {
                    if (i == startIndex) //第一个时间设置，不读取
                    {
                        dic.Add(AllPre + (i - startIndex + 1).ToString() + HourSuf, 0);
                        dic.Add(AllPre + (i - startIndex + 1).ToString() + MinuteSuf, 0);
                        dic.Add(AllPre + (i - startIndex + 1).ToString() + LevelSuf, datas[i]);
                    }
                    else
                    {
                        var realIndex = i + 5 + nextTimeCnt - 1;
                        var val = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(datas, realIndex));
                        var hour = val / 60;
                        var minute = val % 60;

                        dic.Add(AllPre + (i - startIndex + 1).ToString() + HourSuf, hour);
                        dic.Add(AllPre + (i - startIndex + 1).ToString() + MinuteSuf, minute);
                        dic.Add(AllPre + (i - startIndex + 1).ToString() + LevelSuf, datas[i]);

                        nextTimeCnt++;
                    }
                }
            }
            else
            {
                // Writing is guarded by the DIS key and the All enable key; reads always store the
                // enable key as 1.
                if (dic[DIS_CHECKBOX] == 1 && dic[All + AllDayGraph.EnableTitle] == 1)
                {
                    for (var i = startIndex; i < startIndex + 5; i++)
                    {
                        var realIndex = i + 5 + nextTimeCnt - 2;
                        if ((i != startIndex) && nextTimeCnt <= 4)
                        {
                            var houritem = dic[AllPre + (i - startIndex + 1).ToString() + HourSuf];
                            var minuteitem = dic[AllPre + (i - startIndex + 1).ToString() + MinuteSuf];
                            var totalMin = (houritem * 60) + minuteitem;
                            var val = IPAddress.HostToNetworkOrder((short)totalMin);
                            var valarr = BitConverter.GetBytes(val);
                            datas[realIndex] = valarr[0];
                            // Pre-increment puts the second byte at realIndex+1, the same
                            // placement ExplainHalf uses.
                            datas[++realIndex] = valarr[1];
                        }

                        datas[i] = (byte)dic[AllPre + (i - startIndex + 1).ToString() + LevelSuf];
                        nextTimeCnt++;
                    }
                }
            }
        }

        #endregion

        #region "Channel1和Channel2，如果为1则只有chanel1频道"

        /// <summary>
        /// 解析：Channel1和Channel2，如果为1则只有chanel1频道
        /// </summary>
        /// <param name="datas">解析的数组</param>
        /// <param name="startIndex">开始位置</param>
        /// <param name="isready">是否是初始化值，从下位机读值进来。第一次导入文件值可以用.</param>
        private void ExplainChannel(byte[] datas, int startIndex, bool isready)
        {
            //保存Channel1和Channel2，如果为1则只有chanel1频道
            if (isready)
            {
                // Read only: the channel count byte is never written back. LoadByFirmware checks
                // ChannelType after the first pass to decide whether channel two is parsed.
                ChannelType = datas[startIndex];
                rbChannel2.Enabled = (ChannelType == 2);
            }
        }

        #endregion

        #region "Work Time"

        /// <summary>
        /// 解析：Work Time
        /// </summary>
        /// <param name="datas">解析的数组</param>
        /// <param name="startIndex">开始位置</param>
        /// <param name="dic">封装解析的参数</param>
        /// <param name="isready">是否是初始化值，从下位机读值进来。第一次导入文件值可以用.</param>
        private void ExplainWorkTime(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            //Work Time
            if (isready)
            {
                // There are four 5-byte records. Each holds a big-endian 32-bit value and a check
                // byte equal to the low eight bits of the sum of the four value bytes. Records
                // that fail the check are skipped.
                var timeitem = 0; //默认值0
                var timeList = new List<int>();
                for (var i = startIndex; i < startIndex + 20; i += 5) //int = 4 + sum_byte = 1;
                {
                    var j = i;
                    var curr = (int)datas[j++];
                    var pre = (int)datas[j++];
                    var next = (int)datas[j++];
                    var next2 = (int)datas[j++];
                    var reduce = curr + pre + next + next2;
                    // For example 6000 is 00 00 17 70, whose bytes sum to 0x87, so the fifth byte
                    // must be 0x87.
                    if (datas[j] == (byte)reduce)
                    {
                        timeList.Add(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(datas, i)));
                    }
                }

                // The largest valid record wins and is divided by 60 with truncation, so 6000
                // becomes 100. With no valid record the value stays 0.
                if (timeList.Count > 0)
                {
                    timeitem = timeList.Max();
                    timeitem /= 60;
                }

                dic.Add(SETMODULE_CHECKBOX, 1);
                dic.Add(lblSetModule.Text, timeitem);
            }
            else
            {
                if (dic[SETMODULE_CHECKBOX] == 1)
                {
                    // The same value goes into all four records. Multiplying by 60 turns 100 into
                    // 6000, and the check byte is computed as on read.
                    var timeitem = dic[lblSetModule.Text] * 60;
                    for (var i = startIndex; i < startIndex + 20; i += 5) //int = 4 + sum_byte = 1;
                    {
                        var j = i;
                        var val = IPAddress.HostToNetworkOrder(timeitem);
                        var valarr = BitConverter.GetBytes(val);
                        datas[j] = valarr[0];
                        datas[++j] = valarr[1];
                        datas[++j] = valarr[2];
                        datas[++j] = valarr[3];
                        var reduce = valarr[0] + valarr[1] + valarr[2] + valarr[3];
                        datas[++j] = (byte)reduce;
                    }
                }
            }
        }

        #endregion

        #region "是极限还是Half模式验证"

        /// <summary>
        /// 解析：极限还是Half模式验证
        /// </summary>
        /// <param name="datas">解析的数组</param>
        /// <param name="startIndex">开始位置</param>
        /// <param name="dic">封装解析的参数</param>
        /// <param name="isready">是否是初始化值，从下位机读值进来。第一次导入文件值可以用.</param>
        private void ExplainExtreme(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            //Midpoint Shift
            if (isready)
            {
                // Midpoint shift is a signed big-endian 16-bit value at bytes 245 and 246. Bytes
                // 0xFF 0xF6 give -10.
                var val = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(datas, startIndex));
                dic.Add(MIDPOINTSHIFT, val);
            }
            else
            {
                // It is written only when both DIS and Half are enabled. The short cast keeps the
                // low 16 bits.
                if (dic[DIS_CHECKBOX] == 1 && dic[Half + HalfDayGraph.EnableTitle] == 1)
                {
                    var val = (short)dic[MIDPOINTSHIFT];
                    var midval = IPAddress.HostToNetworkOrder(val);
                    var valarr = BitConverter.GetBytes(midval);
                    datas[startIndex] = valarr[0];
                    datas[++startIndex] = valarr[1];
                }
            }
        }

        #endregion

        #region "Location Enable或者Disable"

        /// <summary>
        /// 解析：Location Enable或者Disable
        /// </summary>
        /// <param name="datas">解析的数组</param>
        /// <param name="startIndex">开始位置</param>
        /// <param name="dic">封装解析的参数</param>
        /// <param name="isready">是否是初始化值，从下位机读值进来。第一次导入文件值可以用.</param>
        private void ExplainLocation(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            //Location Disable或者Enable
            if (isready)
            {
                // A single byte, stored at 248 for both channels and written back under the same
                // Half condition as the midpoint shift.
                dic.Add(HalfDayGraph.LocationTitle, datas[startIndex]);
            }
            else
            {
                if (dic[DIS_CHECKBOX] == 1 && dic[Half + HalfDayGraph.EnableTitle] == 1)
                {
                    datas[startIndex] = (byte)dic[HalfDayGraph.LocationTitle];
                }
            }
        }

        #endregion

        #region "定义全局变量"

        /// <summary>
        /// 读取的EEPROM全部数据
        /// </summary>
        public byte[] ReadBytes { get; set; }

        #endregion

        #region "从中取出字典保存的数据"

        /// <summary>
        /// 从中取出字典保存的数据
        /// </summary>
        public void LoadByFirmware(byte[] datas)
        {
            byte deviceId = (byte)GetDeviceId();
            //用于保存解析的数据

            var portcom = lblPortSet.Text;
            var snData = new byte[20];
            // The new 20-byte array is replaced by the flash read's result. The serial number read
            // here is used only for the log line.
            snData = ClkRWManager.ReadFlashSerialNumberData(portcom, deviceId);
            var snString = string.Empty;
            if (snData != null)
            {
                var len = 20;
                // Only the first 20 bytes are decoded as ASCII. A null or shorter result logs an
                // empty string.
                if (snData.Count() >= len)
                {
                    var sntmp = new byte[len];
                    Array.Copy(snData, 0, sntmp, 0, sntmp.Length);
                    snString = Encoding.ASCII.GetString(sntmp);
                }
            }

            //打印日志
            Common.WriteLog(datas, "From firmware:", snString);

            // Each channel gets a fresh dictionary because the Explain* methods use Add, which
            // throws on duplicate keys.
            var dicFirmware = new Dictionary<string, int>();

            var startIndex = 0;

            // The first pass also sets ChannelType from byte 160, and the check below depends on
            // that.
            ExplainBytes(datas, startIndex, dicFirmware, true);

            //最后保存为文件
            SaveChannel(ChannelOneConfig, DataSource.Other, dicFirmware);

            if (ChannelType == 2)
            {
                // Channel two reuses the layout shifted by 80 bytes for every offset derived from
                // startIndex. The absolute offsets set in ExplainBytes (86, 160, 245 onward) are
                // shared by both channels.
                startIndex += 80;
                var dicFirmware2 = new Dictionary<string, int>();
                ExplainBytes(datas, startIndex, dicFirmware2, true);

                //最后保存为文件
                SaveChannel(ChannelTwoConfig, DataSource.Other, dicFirmware2);
            }

            //最后加载到ui
            LoadChannel();
        }

        /// <summary>
        /// 解析字节数组流
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="startIndex"></param>
        /// <param name="dicFirmware"></param>
        /// <param name="isready"></param>
        private void ExplainBytes(byte[] datas, int startIndex, Dictionary<string, int> dicFirmware, bool isready)
        {
            // Channel one offsets: flags 0, AOC 1-2, DIS 3, dim level 4-5 and 71-72, Half 6-18,
            // CLO 19-50, MTP NTC 51-54, AST 56, FT 87, All 58-70, channel count 160, work time
            // 161-180 (channel two 198-217), midpoint 245-246, location 248, default flag 249, PWM
            // 250. In write mode the same calls fill datas in place from dicFirmware.
            int oldStartIndex = startIndex;
            //MTP----CLO DIS
            ExplainMTPAndCLO(datas, startIndex, dicFirmware, isready);
            startIndex++;

            //AOC
            ExplainAOC(datas, startIndex, dicFirmware, isready);
            startIndex += 1;
            // AOC takes bytes 1 and 2, so DIS starts at 3.
            startIndex += 1; //跳过AOC Current Range

            //DIS和单选按钮
            ExplainDISRbAndChk(datas, startIndex, dicFirmware, isready);
            startIndex += 1;

            //保存Dim level
            ExplainDimLevel(datas, startIndex, dicFirmware, isready);
            // Two dim-level bytes. Their x partners at +67 and +68 are handled inside
            // ExplainDimLevel.
            startIndex += 2;

            //Half Day
            ExplainHalf(datas, startIndex, dicFirmware, isready);
            // 13 bytes are skipped: five levels plus four 2-byte times, so 6 becomes 19.
            startIndex += 65 - 52; //offset 13

            //CLO Level&time
            ExplainCLO(datas, startIndex, dicFirmware, isready);
            // 32 bytes are skipped: sixteen times plus sixteen levels, so 19 becomes 51.
            startIndex += 96 - 64;

            //MTP NTC
            ExplainMTPNTC(datas, startIndex, dicFirmware, isready);
            // The index is now 55; ExplainAST adds one more itself.
            startIndex += 4;

            //AST
            ExplainAST(datas, startIndex, dicFirmware, isready);

            //FT, 双通道时87为通道2的数据
            if (isready || ChannelType != 2)
            {
                // Reading always takes FT from the fixed byte 87, so channel two's dictionary gets
                // the same byte. When writing a two-channel image this step is skipped.
                ExplainFT(datas, 86, dicFirmware, isready);
            }

            //All Day
            startIndex = startIndex + 2 + 1;
            // 55 plus 3 gives 58, past AST's two bytes and one more.
            ExplainAll(datas, startIndex, dicFirmware, isready);

            //保存Channel1和Channel2，如果为1则只有chanel1频道
            startIndex = 160;
            // The channel count is at absolute offset 160, after the earlier fields' indices are
            // discarded.
            ExplainChannel(datas, startIndex, isready);

            //Work Time
            if (oldStartIndex >= 80)
            {
                // Channel two's records start at 198. Channel one's start at 161, right after the
                // count byte.
                startIndex = 198;
                ExplainWorkTime(datas, startIndex, dicFirmware, isready);
            }
            else
            {
                startIndex += 1;
                ExplainWorkTime(datas, startIndex, dicFirmware, isready);
            }

            //Midpoint Shift
            startIndex = 245;
            ExplainExtreme(datas, startIndex, dicFirmware, isready);

            //Midpoint Shift和这个字节
            startIndex += 2 + 1;
            // 245 plus 3 gives 248: the two midpoint bytes and one more.
            ExplainLocation(datas, startIndex, dicFirmware, isready);

            //Set Default
            startIndex += 1;
            // Byte 249 is overwritten in both modes, including in a freshly read buffer. Barcode
            // mode stores whether IsTestModel[TimeUnit] is positive (0 if the key is absent).
            // Otherwise it stores 1 for non-publish builds and 0 for publish builds.
            var unusedflag = (byte)0;
            if (IsBarcode)
            {
                if (IsTestModel.ContainsKey(TimeUnit))
                {
                    unusedflag = (byte)(IsTestModel[TimeUnit] > 0 ? 1 : 0);
                }

                datas[startIndex] = unusedflag;
            }
            else
            {
                if (!IsPublishVersion)
                {
                    unusedflag = 1;
                }

                datas[startIndex] = unusedflag;
            }

            //PWM L
            startIndex += 1;
            ExplainPWML(datas, startIndex, dicFirmware, isready);

            //AOC
            try
            {
                // Read only. This fills the serial number and AOC power and maximum boxes, either
                // from the image or from flash. Errors are only logged, so the parsed dictionary
                // is kept.
                if (isready)
                {
                    var serialnumbers = new byte[20];
                    // Image bytes 212 to 231 hold the serial number. Array.Copy throws if datas
                    // has fewer than 232 bytes, and the catch below handles that.
                    Array.Copy(datas, 212, serialnumbers, 0, serialnumbers.Length);
                    // The bytes are reordered so power (210-211) comes first and the maximum
                    // (208-209) second, the order the parsing below expects.
                    var aocvalue = new byte[] { datas[210], datas[211], datas[208], datas[209] };
                    // For these two driver types both values come from separate flash reads that
                    // replace the image copies. A null result skips the matching text box.
                    if (GetDriverType() == DriverType[1] || GetDriverType() == DriverType[2])
                    {
                        byte deviceId = (byte)GetDeviceId();
                        string portcom = lblPortSet.Text;
                        serialnumbers = ClkRWManager.ReadFlashSerialNumberData(portcom, deviceId);
                        aocvalue = ClkRWManager.ReadFlashCurrAndPowerData(portcom, deviceId);

                        //DTN
                        try
                        {
                            // A DTN failure is logged on its own, so the serial number and AOC
                            // values are still shown.
                            var dtn = ClkRWManager.ReadDriverTypeNumber(portcom, deviceId);
                            var newdtn = ToolboxPackage.ExplainToolboxPackage(dtn);
                            if (newdtn != null)
                            {
                                txtDTN.Text = Encoding.ASCII.GetString(newdtn);
                            }
                        }
                        catch (Exception ex)
                        {
                            TraceUtils.Info("ReadDriverTypeNumber error:" + ex);
                        }
                    }

                    if (serialnumbers != null)
                    {
                        //SerialNumbers
                        var len = 20;
                        // The first 20 bytes are decoded as ASCII. A shorter result leaves the
                        // text box unchanged.
                        if (serialnumbers.Count() >= len)//初值为0等问题
                        {
                            var sntmp = new byte[len];
                            Array.Copy(serialnumbers, 0, sntmp, 0, sntmp.Length);
                            txtSerialNumber.Text = Encoding.ASCII.GetString(sntmp);
                        }
                    }
                    if (aocvalue != null)
                    {
                        var start = 0;
                        // Power needs more than two bytes, and is read as big-endian: 0x00 0x64
                        // shows 100.
                        if (aocvalue.Count() > start + 2)
                        {
                            var aocpowerarr = new byte[2];
                            Array.Copy(aocvalue, start, aocpowerarr, 0, aocpowerarr.Length);
                            // The value goes through ToUInt16 and then a short cast, so values of
                            // 0x8000 and above display as negative.
                            var aocpower = IPAddress.NetworkToHostOrder((short)BitConverter.ToUInt16(aocpowerarr, 0));
                            txtAOCPower.Text = aocpower.ToString();
                        }

                        start += 2;
                        // The maximum is the next two bytes, also big-endian.
                        if (aocvalue.Count() > start)
                        {
                            var aocmaxarr = new byte[2];
                            Array.Copy(aocvalue, start, aocmaxarr, 0, aocmaxarr.Length);
                            var aocmax = IPAddress.NetworkToHostOrder((short)BitConverter.ToUInt16(aocmaxarr, 0));
                            txtAOCMax.Text = aocmax.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceUtils.Info("read i and v error:" + ex);
            }

            //最后附加时间
            int timeTlvIndex = 80;
            // Six bytes are stored: year modulo 1000, month, day, hour, minute and second.
            var now = DateTime.Now;
            int year = now.Year % 1000;
            int month = now.Month;
            int day = now.Day;
            int hour = now.Hour;
            int minute = now.Minute;
            int second = now.Second;
            var timeTlvArrays = new byte[] { (byte)year, (byte)month, (byte)day, (byte)hour, (byte)minute, (byte)second };
            // The time stamp goes at 80 only when writing a single-channel image, because on
            // two-channel devices byte 80 onward belongs to channel two.
            if (!isready && ChannelType != 2) Array.Copy(timeTlvArrays, 0, datas, timeTlvIndex, timeTlvArrays.Length);//双通道时80起为通道2
        }

        #endregion

        #region "单开线程读取当前版本数据"

        /// <summary>
        /// 单开线程读取当前版本数据
        /// </summary>
        /// <param name="ir"></param>
        private void ReadBarWithDataCallBack(IAsyncResult ir)
        {
            // This runs on a pool thread when ReadEEPROMData finishes. UI work goes through
            // Invoke, which waits until the UI thread has run it, so msg is set before the finally
            // block reads it.
            ProgressForm pf = null;
            Common.SetThreadCulture(Thread.CurrentThread);
            string msg = string.Empty;
            try
            {
                //加载ui
                if (ir.IsCompleted && readHandler != null)
                {
                    // EndInvoke rethrows any exception from the reader, and the catch turns it
                    // into Fail.
                    ReadBytes = readHandler.EndInvoke(ir);
                    this.Invoke(new Action(() =>
                    {
                        // The bytes are summed as ints, so the total is zero only when every byte
                        // is zero; that case counts as a failed read.
                        int readCnt = ReadBytes.ToList().Sum(p => p);
                        if (readCnt > 0)
                        {
                            //出错会记录数据
                            LoadByFirmware(ReadBytes);
                            // Called with null sender and args only to refresh the dependent
                            // controls.
                            chkAll_CheckedChanged(null, null);

                            //读取成功，可以下载，否则不能下载
                            tsBtnProgram.Enabled = true;
                            SetVersionValue();

                            lblMessage.Text = Success;
                            msg = Success;
                            // Save becomes available only after a successful read.
                            tsBtnSave.Enabled = true;
                        }
                        else
                        {
                            TraceUtils.Info("Read all 0");
                            lblMessage.Text = Fail;
                            msg = Fail;
                        }
                    }));
                }

            }
            catch (Exception ex)
            {
                // Exceptions from EndInvoke or from the marshalled UI work end up here.
                TraceUtils.Info(ex.Message);
                this.Invoke(new Action(() => lblMessage.Text = Fail));
                msg = Fail;
            }
            finally
            {
                //Close progress
                pf = (ProgressForm)ir.AsyncState;

                // pf is the state object passed in Read. Closing it ends the ShowDialog call
                // waiting there.
                if (pf != null)
                {
                    this.Invoke(new Action<Form>(CloseProgress), pf);
                }

                // The message box always appears. msg stays empty when the result was not complete
                // or readHandler was null.
                this.Invoke(new Action(() =>
                {
                    using (ClkMessage cm = new ClkMessage() { Title = "Read", Content = msg })
                    {
                        cm.ShowDialog(this);
                    }
                }));
            }
        }

        #endregion

        #region "读取程序和Default公用方法"

        /// <summary>
        /// 窗体加载后单开一个线程读取下位机数据，保证界面不会假死，下位机未启动也不会假死
        /// </summary>
        private void tsBtnRead_Click(object sender, EventArgs e)
        {
            // The read runs on a worker thread, so a device that does not answer does not freeze
            // the form.
            Read();
        }

        public void Read()
        {
            var readStr = MessageTips.MainReadMsg; //读取
            try
            {
                ProgressForm pf = new ProgressForm();

                // readHandler is a form field so the callback can call EndInvoke on the same
                // delegate.
                readHandler = new Func<int, int, string, byte, byte[]>(ClkRWManager.ReadEEPROMData);

                //具体执行方法为ReadEEPROMData
                byte deviceId = (byte)GetDeviceId();
                // Delegate BeginInvoke queues ReadEEPROMData on a pool thread; it is a .NET
                // Framework feature and throws PlatformNotSupportedException on .NET Core. The
                // arguments 0 and 0x100 match GetDefault, and pf travels as the async state.
                readHandler.BeginInvoke(0, 0x100, lblPortSet.Text, deviceId, new AsyncCallback(ReadBarWithDataCallBack), pf);
                //BeginInvoke可以设置第一个参数为callback回调(名称ReadBarWithDataCallBack),pf为状态传递的参数
                pf.ShowDialog(this);
                // ShowDialog above blocks until the callback closes the progress form through
                // CloseProgress, and the form is disposed only then.
                pf.Dispose();
                Application.DoEvents(); //刷新进度条，及时显示弹出框和进度条

            }
            catch (Exception ex)
            {
                // Only a failure to start the read lands here. Read errors are handled in the
                // callback.
                lblMessage.Text = readStr + " " + Fail;
                TraceUtils.Info(ex.Message);
            }
        }

        public void GetDefault()
        {
            byte deviceId = (byte)GetDeviceId();
            // This runs synchronously on the calling thread and blocks until the device answers.
            // It only stores ReadBytes: nothing is parsed and the UI is not updated.
            ReadBytes = ClkRWManager.ReadEEPROMData(0, 0x100, lblPortSet.Text, deviceId);
        }

        #endregion
    }
}
