/*
 * Translates between the controller's 256-byte EEPROM image and a dictionary of named settings,
 * and runs the background read that fetches that image. Each Explain method works in one of two
 * directions chosen by isready. When true it decodes bytes at fixed offsets into the dictionary
 * with Add. When false it encodes dictionary values back into the array, in most cases only when
 * the matching checkbox key is 1. ExplainBytes calls those methods in layout order for one
 * channel. LoadByFirmware first decodes the channel type, which several branches depend on, then
 * runs ExplainBytes at 0x00 and, for a dual-channel device, again at 0x50. tsBtnRead_Click and
 * Read start the read; its callback moves onto the UI thread to adjust tabs and controls and then
 * decodes the result.
 */
using MireNo;
using Ellatro.Common20;
using StdTimeCtrlBoard.Graph;
using StdTimeCtrlBoard.Helper;
using StdTimeCtrlBoard.Properties;
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using System.Collections.Generic;
using System.Text;

namespace StdTimeCtrlBoard
{
    public partial class MainConstantPower : BaseForm
    {
        /// <summary>
        /// Decoding adds DIS_CHECKBOX as 1 and all five dimming-mode radio keys as 0, then sets the
        /// key matching the mode byte to 1. Because it uses Add, none of these keys may already be
        /// in the dictionary.
        /// </summary>
        private void ExplainDISRbAndChk(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            if (isready)
            {
                dic.Add(DIS_CHECKBOX, 1);
                dic.Add(rbDIS1_10v.Text, 0);
                dic.Add(rbDISPWM.Text, 0);
                dic.Add(rbDISID.Text, 0);
                dic.Add(rbDISIDTB.Text, 0);
                dic.Add(rbDISNoDim.Text, 0);
                // Codes 0x00 to 0x04 each select one radio key. Any other value leaves all five
                // keys at 0.
                switch (datas[startIndex])
                {
                    case 0x00:
                        dic[rbDIS1_10v.Text] = 1;
                        break;
                    case 0x01:
                        dic[rbDISPWM.Text] = 1;
                        break;
                    case 0x02:
                        dic[rbDISID.Text] = 1;
                        break;
                    case 0x03:
                        dic[rbDISNoDim.Text] = 1;
                        break;
                    case 0x04:
                        dic[rbDISIDTB.Text] = 1;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Encoding maps the flagged key back to its code. The checks run in a fixed order,
                // so if several keys are 1 the last match wins, and rbDISNoDim (0x03) overrides
                // the rest. With none set, the result is 0x00. The byte is written only when
                // DIS_CHECKBOX is 1.
                int dis = 0;
                if (dic[rbDIS1_10v.Text] == 1)
                {
                    dis = 0x00;
                }
                if (dic[rbDISPWM.Text] == 1)
                {
                    dis = 0x01;
                }
                if (dic[rbDISID.Text] == 1)
                {
                    dis = 0x02;
                }
                if (dic[rbDISIDTB.Text] == 1)
                {
                    dis = 0x04;
                }
                if (dic[rbDISNoDim.Text] == 1)
                {
                    dis = 0x03;
                }
                if (dic[DIS_CHECKBOX] == 1)
                {
                    datas[startIndex] = (byte)dis;
                }
            }
        }

        /// <summary>
        /// The two y levels sit at startIndex and startIndex+1, and their x values 0x43 bytes
        /// further on. For channel one (startIndex 4), min is read from 4 and 0x47 and max from 5
        /// and 0x48. The emergency level is at absolute 0xf2, so both channels decode the same
        /// byte. Encoding is gated by DIS_CHECKBOX, not by a checkbox of its own.
        /// </summary>
        private void ExplainDimLevel(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            if (isready)
            {
                dic.Add(DimLevelGraph.DimLevelXMinTitle + "_x", datas[startIndex + 0x43]);
                dic.Add(DimLevelGraph.DimLevelXMinTitle + "_y", datas[startIndex]);
                dic.Add(DimLevelGraph.DimLevelXMAXTitle + "_x", datas[startIndex + 0x44]);
                dic.Add(DimLevelGraph.DimLevelXMAXTitle + "_y", datas[startIndex + 0x01]);
                dic.Add(DimLevelGraph.EmergencyModeLevelTitle, datas[0xf2]);
            }
            else
            {
                if (dic[DIS_CHECKBOX] == 1)
                {
                    datas[startIndex] = (byte)dic[DimLevelGraph.DimLevelXMinTitle + "_y"];
                    datas[startIndex + 0x01] = (byte)dic[DimLevelGraph.DimLevelXMAXTitle + "_y"];
                    datas[startIndex + 0x43] = (byte)dic[DimLevelGraph.DimLevelXMinTitle + "_x"];
                    datas[startIndex + 0x44] = (byte)dic[DimLevelGraph.DimLevelXMAXTitle + "_x"];
                    datas[0xf2] = (byte)dic[DimLevelGraph.EmergencyModeLevelTitle];
                }
            }
        }

        /// <summary>
        /// Decodes a five-point schedule. Levels occupy startIndex to startIndex+4. The times for
        /// points 2 to 5 are big-endian 16-bit minute counts at +5, +7, +9 and +11, so the block
        /// spans 13 bytes, matching the step in ExplainBytes. Point 1 has no stored time and is
        /// always given 0:00.
        /// </summary>
        private void ExplainHalf(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            int halfSecStart = 0;
            if (isready)
            {
                dic.Add(Half + HalfDayGraph.DisableTitle, 0);
                dic.Add(Half + HalfDayGraph.EnableTitle, 1);
                for (int i = startIndex; i < startIndex + 5; i++)
                {
                    if (startIndex == i)
                    {
                        dic.Add(HalfPre + (i - startIndex + 1).ToString() + HourSuf, 0);
                        dic.Add(HalfPre + (i - startIndex + 1).ToString() + MinuteSuf, 0);
                        dic.Add(HalfPre + (i - startIndex + 1).ToString() + LevelSuf, datas[i]);
                    }
                    else
                    {
                        // halfSecStart counts the times already decoded, so for i = startIndex+1
                        // to +4 this gives startIndex+5, +7, +9 and +11. A stored 0x01 0x5E is 350
                        // minutes, split into hour 5 and minute 50.
                        int nextIndex = i + 5 + halfSecStart - 1;
                        short time = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(datas, nextIndex));
                        int hour = time / 60;
                        int min = time % 60;
                        dic.Add(HalfPre + (i - startIndex + 1).ToString() + HourSuf, hour);
                        dic.Add(HalfPre + (i - startIndex + 1).ToString() + MinuteSuf, min);
                        dic.Add(HalfPre + (i - startIndex + 1).ToString() + LevelSuf, datas[i]);
                        halfSecStart++;
                    }
                }
            }
            else
            {
                // Encoding needs both DIS_CHECKBOX and the half-day enable key set to 1. Here
                // halfSecStart is incremented on every pass, point 1 included, which is why the
                // offset subtracts 2 instead of 1 and still lands on +5, +7, +9 and +11. The
                // halfSecStart <= 4 test holds on every pass of this loop.
                if (dic[DIS_CHECKBOX] == 1 && dic[Half + HalfDayGraph.EnableTitle] == 1)
                {
                    for (int i = startIndex; i < startIndex + 5; i++)
                    {
                        int nextIndex = i + 5 + halfSecStart - 2;
                        if (startIndex != i && halfSecStart <= 4)
                        {
                            int hour = dic[HalfPre + (i - startIndex + 1).ToString() + HourSuf];
                            int min = dic[HalfPre + (i - startIndex + 1).ToString() + MinuteSuf];
                            // Hour and minute fold back into one minute count, so 5:50 becomes
                            // 350, which is then stored big-endian. A total above 32767 wraps in
                            // the short cast.
                            min = hour * 60 + min;
                            byte[] minBytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)min));
                            datas[nextIndex] = minBytes[0];
                            datas[nextIndex + 1] = minBytes[1];
                        }
                        datas[i] = (byte)dic[HalfPre + (i - startIndex + 1).ToString() + LevelSuf];
                        halfSecStart++;
                    }
                }
            }
        }

        /// <summary>
        /// Holds sixteen steps. Step k's hour byte is at startIndex+k-1 and its level 16 bytes
        /// later, so the table spans 32 bytes. Stored hours are in units of 500, so a byte of 6
        /// decodes to 3000.
        /// </summary>
        private void ExplainCLO(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            string preLevel = PreLevel;
            string preHour = PreHour;
            if (isready)
            {
                dic.Add(CLO_CHECKBOX, 1);
                for (int i = startIndex; i < startIndex + 16; i++)
                {
                    int hour = datas[i] * 500;
                    byte level = datas[i + 16];
                    dic.Add(preLevel + (i - startIndex + 1).ToString(), level);
                    dic.Add(preHour + (i - startIndex + 1).ToString(), hour);
                }
            }
            else
            {
                // Encoding needs CLO_CHECKBOX and a 1 under rbCLOEnable.Text. This method never
                // adds that key, so it must already be in the dictionary. The division truncates:
                // 1250 is stored as 2 and reads back as 1000. Values of 128000 or more overflow
                // the byte cast.
                if (dic[CLO_CHECKBOX] == 1 && dic[rbCLOEnable.Text] == 1)
                {
                    for (int i = startIndex; i < startIndex + 16; i++)
                    {
                        datas[i] = (byte)(dic[preHour + (i - startIndex + 1).ToString()] / 500);
                        datas[i + 16] = (byte)dic[preLevel + (i - startIndex + 1).ToString()];
                    }
                }
            }
        }

        /// <summary>
        /// Reads two big-endian 16-bit temperatures from four consecutive bytes; each ++startIndex
        /// changes only the local copy. The warm value is the high byte times 256 plus the low
        /// byte, so 0x01 0x2C gives 300.
        /// </summary>
        private void ExplainMTPNTC(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            if (isready)
            {
                dic.Add(MTP_CHECKBOX, 1);
                int mtpMaxTemperature = datas[startIndex] * 256 + datas[++startIndex];
                int mtpStartWarmTemperature = datas[++startIndex] * 256;
                int mtpEndWarmTemperature = mtpStartWarmTemperature + datas[++startIndex];
                // Bytes 78 and 79 are absolute, so both channels decode the same NTC type and
                // minimum. Byte 78 is stored under two keys, and only "NTCTYPE" is used when
                // encoding.
                dic.Add(NTC_VALUE, datas[78]);
                dic.Add(lblMTPMax.Text, mtpMaxTemperature);
                dic.Add(lblMTPWarm.Text, mtpEndWarmTemperature);
                dic.Add(lblMTPMin.Text, datas[79]);
                dic.Add("NTCTYPE", datas[78]);
                if (ChannelType == 2) return;//双通道时104-107为通道2的数据
                // The "zz" keys hold a second max/warm pair from bytes 104 to 107, big-endian like
                // the first pair.
                dic.Add(lblMTPMax.Text + "zz", datas[104] * 256 + datas[105]);
                dic.Add(lblMTPWarm.Text + "zz", datas[106] * 256 + datas[107]);
            }
            else
            {
                // Encoding requires MTP_CHECKBOX and Enable_MTP and writes each value high byte
                // first. For a dual-channel device it stops before bytes 104 to 107, just as
                // decoding does.
                if (dic[MTP_CHECKBOX] == 1 && dic[Enable_MTP] == 1)
                {
                    datas[startIndex] = (byte)(dic[lblMTPMax.Text] >> 8);
                    datas[++startIndex] = (byte)(dic[lblMTPMax.Text]);
                    datas[++startIndex] = (byte)(dic[lblMTPWarm.Text] >> 8);
                    datas[++startIndex] = (byte)(dic[lblMTPWarm.Text]);
                    datas[79] = (byte)(dic[lblMTPMin.Text]);
                    datas[78] = (byte)(dic["NTCTYPE"]);
                    if (ChannelType == 2) return;//双通道时104-107为通道2的数据
                    datas[106] = (byte)(dic[lblMTPWarm.Text + "zz"] >> 8);
                    datas[107] = (byte)(dic[lblMTPWarm.Text + "zz"]);
                    datas[104] = (byte)(dic[lblMTPMax.Text + "zz"] >> 8);
                    datas[105] = (byte)(dic[lblMTPMax.Text + "zz"]);
                }
            }
        }

        /// <summary>
        /// Uses the byte after startIndex, which is 56 for channel one. When IsASTEnable is false,
        /// the decoded value is 0 whatever the device holds. Encoding writes the dictionary value
        /// back when AST_CHECKBOX is 1.
        /// </summary>
        private void ExplainAST(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            if (isready)
            {
                dic.Add(AST_CHECKBOX, 1);
                byte ast = datas[++startIndex];
                if (!IsASTEnable)
                {
                    ast = 0x00;
                }
                dic.Add(lblAST.Text, ast);
            }
            else
            {
                if (dic[AST_CHECKBOX] == 1)
                {
                    datas[++startIndex] = (byte)dic[lblAST.Text];
                }
            }
        }

        /// <summary>
        /// Same shape as ExplainAST, with IsFTEnable and FT_CHECKBOX. ExplainBytes passes 0x56, so
        /// the value lives at 0x57 for both channels.
        /// </summary>
        private void ExplainFT(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            if (isready)
            {
                dic.Add(FT_CHECKBOX, 1);
                byte ft = datas[++startIndex];
                if (!IsFTEnable)
                {
                    ft = 0x00;
                }
                dic.Add(lblFT.Text, ft);
            }
            else
            {
                if (dic[FT_CHECKBOX] == 1)
                {
                    datas[++startIndex] = (byte)dic[lblFT.Text];
                }
            }
        }

        /// <summary>
        /// One byte at startIndex, which is 0xfa in the ExplainBytes layout, stored under the PWM
        /// title key.
        /// </summary>
        private void ExplainPWML(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            if (isready)
            {
                dic.Add(PWML_CHECKBOX, 1);
                byte pwmLv = datas[startIndex];
                dic.Add(Labels.TXTPWMTitle, pwmLv);
            }
            else
            {
                if (dic[PWML_CHECKBOX] == 1)
                {
                    datas[startIndex] = (byte)dic[Labels.TXTPWMTitle];
                }
            }
        }

        /// <summary>
        /// Uses the same five-level, four-time layout and minute encoding as ExplainHalf, under the
        /// all-day key prefix. Encoding is gated by DIS_CHECKBOX and the all-day enable key.
        /// </summary>
        private void ExplainAll(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            int allSecStart = 0;
            if (isready)
            {
                dic.Add(All + AllDayGraph.DisableTitle, 0);
                dic.Add(All + AllDayGraph.EnableTitle, 1);
                for (int i = startIndex; i < startIndex + 5; i++)
                {
                    if (startIndex == i)
                    {
                        dic.Add(AllPre + (i - startIndex + 1).ToString() + HourSuf, 0);
                        dic.Add(AllPre + (i - startIndex + 1).ToString() + MinuteSuf, 0);
                        dic.Add(AllPre + (i - startIndex + 1).ToString() + LevelSuf, datas[i]);
                    }
                    else
                    {
                        int nextIndex = i + 5 + allSecStart - 1;
                        short time = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(datas, nextIndex));
                        int hour = time / 60;
                        int min = time % 60;
                        dic.Add(AllPre + (i - startIndex + 1).ToString() + HourSuf, hour);
                        dic.Add(AllPre + (i - startIndex + 1).ToString() + MinuteSuf, min);
                        dic.Add(AllPre + (i - startIndex + 1).ToString() + LevelSuf, datas[i]);
                        allSecStart++;
                    }
                }
            }
            else
            {
                if (dic[DIS_CHECKBOX] == 1 && dic[All + AllDayGraph.EnableTitle] == 1)
                {
                    for (int i = startIndex; i < startIndex + 5; i++)
                    {
                        // As in ExplainHalf, allSecStart grows on every pass, so subtracting 2
                        // gives startIndex+5, +7, +9 and +11 for points 2 to 5.
                        int nextIndex = i + 5 + allSecStart - 2;
                        if (startIndex != i && allSecStart <= 4)
                        {
                            int hour = dic[AllPre + (i - startIndex + 1).ToString() + HourSuf];
                            int min = dic[AllPre + (i - startIndex + 1).ToString() + MinuteSuf];
                            int totalMin = hour * 60 + min;
                            short shortmin = IPAddress.HostToNetworkOrder((short)totalMin);
                            byte[] minBytes = BitConverter.GetBytes(shortmin);
                            datas[nextIndex] = minBytes[0];
                            datas[++nextIndex] = minBytes[1];
                        }
                        datas[i] = (byte)dic[AllPre + (i - startIndex + 1).ToString() + LevelSuf];
                        allSecStart++;
                    }
                }
            }
        }

        /// <summary>
        /// Decode only. It sets ChannelType from the byte at startIndex; other methods check this
        /// value to skip bytes that belong to channel two. The second-channel option is enabled
        /// only for type 2. With isready false it does nothing, so encoding never changes the
        /// stored type.
        /// </summary>
        private void ExplainChannel(byte[] datas, int startIndex, bool isready)
        {
            if (isready)
            {
                ChannelType = datas[startIndex];
                rbChannel2.Enabled = ChannelType == 2;
            }
        }

        /// <summary>
        /// The 20-byte area holds four 5-byte records. Each record is a big-endian 32-bit value
        /// followed by a checksum byte equal to the low 8 bits of the value's four bytes summed.
        /// Setting i to the checksum index lets the loop's increment move on to the next record at
        /// +5, +10 and +15.
        /// </summary>
        private void ExplainWorkTime(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            if (isready)
            {
                int setmodule = 0;
                List<int> setmodulelst = new List<int>();
                for (int i = startIndex; i < startIndex + 20; i++)
                {
                    int nextIndex = i;
                    int sum = datas[nextIndex] + datas[++nextIndex] + datas[++nextIndex] + datas[++nextIndex];
                    byte sumOK = datas[++nextIndex];
                    // Records whose checksum fails are skipped. The largest valid value is kept,
                    // and 0 is used when none pass. For example, 00 00 01 2C with checksum 0x2D
                    // decodes to 300.
                    if (sumOK == (byte)sum)
                    {
                        setmodulelst.Add(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(datas, i)));
                    }
                    i = nextIndex;
                }
                if (setmodulelst.Count > 0)
                {
                    setmodule = setmodulelst.Max();
                }
                dic.Add(SETMODULE_CHECKBOX, 1);
                dic.Add(lblSetModule.Text, setmodule);
            }
            else
            {
                // Encoding writes the same value and its checksum into all four records.
                if (dic[SETMODULE_CHECKBOX] == 1)
                {
                    int souce = dic[lblSetModule.Text];
                    for (int i = startIndex; i < startIndex + 20; i++)
                    {
                        int nextIndex = i;
                        int hostd = IPAddress.HostToNetworkOrder(souce);
                        byte[] sumIntByte = BitConverter.GetBytes(hostd);
                        datas[nextIndex] = sumIntByte[0];
                        datas[++nextIndex] = sumIntByte[1];
                        datas[++nextIndex] = sumIntByte[2];
                        datas[++nextIndex] = sumIntByte[3];
                        int sum = sumIntByte[0] + sumIntByte[1] + sumIntByte[2] + sumIntByte[3];
                        datas[++nextIndex] = (byte)sum;
                        i = nextIndex;
                    }
                }
            }
        }

        /// <summary>
        /// A signed big-endian 16-bit value at startIndex (0xf5), so 0xFF 0xF6 decodes to -10.
        /// Encoding uses the same gate as the half-day schedule, and the short cast truncates
        /// values outside -32768 to 32767.
        /// </summary>
        private void ExplainExtreme(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            if (isready)
            {
                short midPoint = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(datas, startIndex));
                dic.Add(MIDPOINTSHIFT, midPoint);
            }
            else
            {
                if (dic[DIS_CHECKBOX] == 1 && dic[Half + HalfDayGraph.EnableTitle] == 1)
                {
                    short value = (short)dic[MIDPOINTSHIFT];
                    short mid = IPAddress.HostToNetworkOrder(value);
                    byte[] bytemid = BitConverter.GetBytes(mid);
                    datas[startIndex] = bytemid[0];
                    datas[++startIndex] = bytemid[1];
                }
            }
        }

        /// <summary>
        /// One byte at startIndex (0xf8). For single-channel devices it also covers the sixteen
        /// bytes 0x58 to 0x67, each keyed "LocationName" plus its absolute index. Encoding needs
        /// DIS_CHECKBOX and the half-day enable key.
        /// </summary>
        private void ExplainLocation(byte[] datas, int startIndex, Dictionary<string, int> dic, bool isready)
        {
            if (isready)
            {
                dic.Add(HalfDayGraph.LocationTitle, datas[startIndex]);
                if (ChannelType == 2) return;//双通道时0x58-0x67为通道2的数据
                for (int i = 0x58; i <= 0x67; i++)
                {
                    dic.Add("LocationName" + i, datas[i]);
                }
            }
            else
            {
                if (dic[DIS_CHECKBOX] == 1 && dic[Half + HalfDayGraph.EnableTitle] == 1)
                {
                    datas[startIndex] = (byte)dic[HalfDayGraph.LocationTitle];
                    if (ChannelType == 2) return;//双通道时0x58-0x67为通道2的数据
                    for (int i = 0x58; i <= 0x67; i++)
                    {
                        datas[i] = (byte)dic["LocationName" + i];
                    }
                }
            }
        }
        /// <summary>
        /// Raw image from the most recent EEPROM read, set by the read callback and by GetDefault.
        /// </summary>
        public byte[] ReadBytes { get; set; }

        /// <summary>
        /// Decodes a freshly read image. It logs the image with the device serial, then decodes
        /// each channel into a new dictionary; the Explain methods use Add and would throw on keys
        /// already present.
        /// </summary>
        public void LoadByFirmware(byte[] datas)
        {
            byte deviceId = (byte)GetDeviceId();
            string devicePort = lblPortSet.Text;
            byte[] serialnumbers = new byte[20];
            serialnumbers = ClkRWManager.ReadFlashSerialNumberData(devicePort, deviceId);
            string serialnumber = string.Empty;
            // The serial is the first 20 flash bytes read as ASCII. A null or shorter reply leaves
            // it empty and affects only the log line.
            if (serialnumbers != null)
            {
                int serialnumberLength = 20;
                if (serialnumbers.Count() >= serialnumberLength)
                {
                    byte[] readSerialNumberBytes = new byte[serialnumberLength];
                    Array.Copy(serialnumbers, 0, readSerialNumberBytes, 0, readSerialNumberBytes.Length);
                    serialnumber = Encoding.ASCII.GetString(readSerialNumberBytes);
                }
            }
            Common.WriteLog(datas, "From firmware:", serialnumber);

            Dictionary<string, int> dicFirmware = new Dictionary<string, int>();
            int startIndex = 0x00;
            // The channel type must be known before ExplainBytes runs, because the FT, MTP,
            // location and timestamp handling branch on it.
            ExplainChannel(datas, 0xa0, true);//先取通道类型
            ExplainBytes(datas, startIndex, dicFirmware, true);
            SaveChannel(ChannelOneConfig, DataSource.Other, dicFirmware);
            // A dual-channel device stores channel two's block 0x50 bytes after channel one's.
            // Each channel's dictionary is saved to its own config before LoadChannel runs.
            if (ChannelType == 2)
            {
                startIndex = startIndex + 0x50;
                Dictionary<string, int> dicFirmware2 = new Dictionary<string, int>();
                ExplainBytes(datas, startIndex, dicFirmware2, true);
                SaveChannel(ChannelTwoConfig, DataSource.Other, dicFirmware2);
            }
            LoadChannel();
        }

        /// <summary>
        /// Walks one channel's settings in layout order, and each increment moves startIndex to the
        /// next field. For channel one (startIndex 0) the fields fall at AOC 1, DIS 3, dim level 4,
        /// half-day 6, CLO 19, MTP 51, AST 55 and all-day 58. From 0xa0 on, the offsets are
        /// absolute. The same sequence encodes when isready is false. When rb_50WDCDC is checked,
        /// CLO and MTP are skipped but their bytes are still stepped over.
        /// </summary>
        private void ExplainBytes(byte[] datas, int startIndex, Dictionary<string, int> dicFirmware, bool isready = false)
        {
            int startIndexold = startIndex;
            if (!rb_50WDCDC.Checked)
            {
                ExplainMTPAndCLO(datas, startIndex, dicFirmware, isready);
            }
            else
            {
                ExplainAstAndFt(datas, startIndex, dicFirmware, isready);
            }

            startIndex += 1; ExplainAOC(datas, startIndex, dicFirmware, isready);
            // The byte at startIndex+2 is stepped over with no decoder.
            startIndex += 1;
            startIndex += 1; ExplainDISRbAndChk(datas, startIndex, dicFirmware, isready);
            startIndex += 1; ExplainDimLevel(datas, startIndex, dicFirmware, isready);
            startIndex += 2; ExplainHalf(datas, startIndex, dicFirmware, isready);
            startIndex += 13; if (!rb_50WDCDC.Checked)
            {
                ExplainCLO(datas, startIndex, dicFirmware, isready);
            }
            startIndex += 32; if (!rb_50WDCDC.Checked)
            {
                ExplainMTPNTC(datas, startIndex, dicFirmware, isready);
            }
            startIndex += 4; ExplainAST(datas, startIndex, dicFirmware, isready);
            // FT sits at a fixed address. For a dual-channel device it is decoded with each
            // channel but encoded by neither.
            if (isready || ChannelType != 2) ExplainFT(datas, 0x56, dicFirmware, isready);//双通道时87为通道2的数据
            startIndex += 2; startIndex += 1; ExplainAll(datas, startIndex, dicFirmware, isready);
            startIndex = 0xa0; ExplainChannel(datas, startIndex, isready);
            // Channel two's run, which starts at 0x50, uses the work-time block at 0xc6. Channel
            // one's block starts just after the channel byte, at 0xa1.
            if (startIndexold >= 0x50)
            {
                startIndex = 0xc6; ExplainWorkTime(datas, startIndex, dicFirmware, isready);
            }
            else
            {
                startIndex += 1; ExplainWorkTime(datas, startIndex, dicFirmware, isready);
            }
            startIndex = 0xf5; ExplainExtreme(datas, startIndex, dicFirmware, isready);
            startIndex += 2; startIndex += 1; ExplainLocation(datas, startIndex, dicFirmware, isready);
            // The byte at 0xf9 is only ever written. In barcode mode it is 1 when IsTestModel
            // holds a positive TimeUnit entry and 0 otherwise. In other modes it is 1 unless
            // IsPublishVersion is set.
            startIndex += 1; byte unitValue = 0;
            if (IsBarcode)
            {
                if (IsTestModel.ContainsKey(TimeUnit))
                {
                    unitValue = (byte)(IsTestModel[TimeUnit] > 0 ? 1 : 0);
                }
                if (!isready) datas[startIndex] = unitValue;
            }
            else
            {
                if (!IsPublishVersion)
                {
                    unitValue = 1;
                }
                if (!isready) datas[startIndex] = unitValue;
            }

            startIndex += 1; ExplainPWML(datas, startIndex, dicFirmware, isready);
            // The rest of the decode path fills device identity fields. Errors here are logged and
            // swallowed, so the settings already decoded are kept.
            try
            {
                if (isready)
                {
                    byte[] readSerialNumberBytes = new byte[20];
                    Array.Copy(datas, 212, readSerialNumberBytes, 0, readSerialNumberBytes.Length);
                    // The image keeps power at 210 and 211 and current at 208 and 209. They are
                    // reordered so the parsing below reads power from the first pair and current
                    // from the second, whichever source supplies the bytes.
                    byte[] readCurrAndPowerBytes = new byte[] { datas[210], datas[211], datas[208], datas[209] };
                    // For these driver types, the image values are replaced by direct flash reads
                    // from the device. A failing driver-type-number read has its own catch, so it
                    // does not stop the serial and power display.
                    if (GetDriverType() == DriverType[1] || GetDriverType() == DriverType[2] || GetDriverType() == DriverType[3])
                    {
                        byte deviceId = (byte)GetDeviceId();
                        string devicePort = lblPortSet.Text;
                        readSerialNumberBytes = ClkRWManager.ReadFlashSerialNumberData(devicePort, deviceId);
                        readCurrAndPowerBytes = ClkRWManager.ReadFlashCurrAndPowerData(devicePort, deviceId);
                        try
                        {
                            byte[] readDriverTypeNumberBytes = ToolboxPackage.ExplainToolboxPackage(ClkRWManager.ReadDriverTypeNumber(devicePort, deviceId));
                            if (readDriverTypeNumberBytes != null)
                            {
                                txtDTN.Text = (Encoding.ASCII.GetString(readDriverTypeNumberBytes));
                            }
                        }
                        catch (Exception ex)
                        {
                            TraceUtils.Info("ReadDriverTypeNumber error:" + ex);
                        }
                    }
                    if (readSerialNumberBytes != null)
                    {
                        int serialnumberLength = 20;
                        if (readSerialNumberBytes.Count() >= serialnumberLength)
                        {
                            byte[] readSerialNumberBytesCut = new byte[serialnumberLength];
                            Array.Copy(readSerialNumberBytes, 0, readSerialNumberBytesCut, 0, readSerialNumberBytesCut.Length);
                            txtSerialNumber.Text = Encoding.ASCII.GetString(readSerialNumberBytesCut);
                        }
                    }
                    if (readCurrAndPowerBytes != null)
                    {
                        int i = 0;
                        // Each pair is big-endian, so 0x00 0x96 is shown as 150.
                        if (readCurrAndPowerBytes.Count() > i + 2)
                        {
                            byte[] powerBytes = new byte[2];
                            Array.Copy(readCurrAndPowerBytes, i, powerBytes, 0, powerBytes.Length);
                            short power = IPAddress.NetworkToHostOrder((short)BitConverter.ToUInt16(powerBytes, 0));
                            txtAOCPower.Text = power.ToString();
                        }
                        i += 2;
                        if (readCurrAndPowerBytes.Count() > i)
                        {
                            byte[] curBytes = new byte[2];
                            Array.Copy(readCurrAndPowerBytes, i, curBytes, 0, curBytes.Length);
                            short cur = IPAddress.NetworkToHostOrder((short)BitConverter.ToUInt16(curBytes, 0));
                            txtAOCMax.Text = cur.ToString();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                TraceUtils.Info("read i and v error:" + exp);
            }
            // In encode mode the current local time is stamped at 0x50 to 0x55, one byte each:
            // year modulo 1000, month, day, hour, minute and second. The byte cast keeps only the
            // low 8 bits of the year value.
            startIndex = 0x50;
            DateTime nowTime = DateTime.Now;
            int nowYear = nowTime.Year % 1000;
            int nowMonth = nowTime.Month;
            int nowDay = nowTime.Day;
            int nowHour = nowTime.Hour;
            int nowMin = nowTime.Minute;
            int nowSecond = nowTime.Second;
            byte[] nowValue = { (byte)nowYear, (byte)nowMonth, (byte)nowDay, (byte)nowHour, (byte)nowMin, (byte)nowSecond };
            if (!isready && ChannelType != 2) System.Array.Copy(nowValue, 0, datas, startIndex, nowValue.Length);//双通道时0x50起为通道2
        }


        /// <summary>
        /// Runs on a worker thread when the background EEPROM read completes, so every control
        /// change is passed to the UI thread with Invoke. ReadSuccess and ReadFail count the
        /// outcomes against ReadCount.
        /// </summary>
        private void ReadBarWithDataCallBack(IAsyncResult ir)
        {
            ProgressForm progressFrm = null; Action act = null;
            Common.SetThreadCulture(System.Threading.Thread.CurrentThread);
            string msg = string.Empty;
            try
            {
                if (ir.IsCompleted)
                {
                    if (readHandler != null)
                    {
                        ReadBytes = readHandler.EndInvoke(ir);
                        if (act == null)
                            act = () =>
                            {
                                // Bytes are non-negative, so the sum is 0 only for an all-zero
                                // image, which is treated as a failed read.
                                int sum = ReadBytes.ToList().Sum(p => p);
                                if (sum > 0)
                                {
                                    ReadSuccess++;

                                    #region NTC
                                    // The NTC tab first follows the driver-type number. The
                                    // rb_50WDCDC block below runs afterwards and sets the final
                                    // state of both the CLO and NTC tabs.
                                    if (!AttributeSupport.SupportNTC(txtDTN.Text, true))
                                    {
                                        if (tabControl.Controls.Contains(tpNtc))
                                        {
                                            tabControl.Controls.Remove(tpNtc);
                                        }
                                    }
                                    else
                                    {
                                        if (!tabControl.Controls.Contains(tpNtc))
                                        {
                                            tabControl.Controls.Add(tpNtc);
                                        }
                                    }
                                    #endregion NTC

                                    Common.WriteLogCount("Read bytes:", true, ReadCount, ReadSuccess, ReadFail);
                                    if (rb_50WDCDC.Checked)
                                    {
                                        if (tabControl.Controls.Contains(tpCLO))
                                        {
                                            tabControl.Controls.Remove(tpCLO);
                                        }

                                        if (tabControl.Controls.Contains(tpNtc))
                                        {
                                            tabControl.Controls.Remove(tpNtc);
                                        }
                                    }
                                    else
                                    {
                                        if (!tabControl.Controls.Contains(tpCLO))
                                        {
                                            tabControl.Controls.Add(tpCLO);
                                        }

                                        if (!tabControl.Controls.Contains(tpNtc))
                                        {
                                            tabControl.Controls.Add(tpNtc);
                                        }
                                    }
                                    // With rb_50WDCDC checked, only the 1-10V mode stays visible
                                    // and selected, and the dim graph switches to emergency. This
                                    // runs before LoadByFirmware, so decoding sees the same
                                    // selection.
                                    rbDISID.Visible = !rb_50WDCDC.Checked;
                                    rbDISIDTB.Visible = !rb_50WDCDC.Checked;
                                    rbDISNoDim.Visible = !rb_50WDCDC.Checked;
                                    rbDISPWM.Visible = !rb_50WDCDC.Checked;
                                    rbDIS1_10v.Checked = rb_50WDCDC.Checked;
                                    DimLevelGraph.Emergency = rb_50WDCDC.Checked;
                                    LoadByFirmware(ReadBytes);
                                    chkAll_CheckedChanged(null, null);
                                    tsBtnProgram.Enabled = true;
                                    SetVersionValue();
                                    lblMessage.Text = this.Success;
                                    msg = this.Success;
                                    tsBtnSave.Enabled = true;
                                }
                                else
                                {
                                    ReadFail++;
                                    TraceUtils.Info("Read all 0");
                                    lblMessage.Text = this.Fail;
                                    msg = this.Fail;
                                    Common.WriteLogCount("Read bytes:", false, ReadCount, ReadSuccess, ReadFail);
                                }
                            };
                        Invoke(act);
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception from EndInvoke or from the UI work counts as a failed read, and
                // the failure message is shown.
                ReadFail++;
                TraceUtils.Info(exp.Message);
                Invoke(new Action(() => lblMessage.Text = this.Fail));
                msg = this.Fail;
                Common.WriteLogCount("Read bytes:", false, ReadCount, ReadSuccess, ReadFail);
            }
            finally
            {
                #region Finally
                // Whatever the outcome, this block takes the device out of burn mode, with the
                // extra SL and 1200 calls when TcpVis is checked. It then hands the progress form,
                // passed in as AsyncState, to CloseProgress, and shows the result dialog. Device
                // errors here are only logged.
                progressFrm = ir.AsyncState as ProgressForm;
                try
                {
                    if (TcpVis.Checked)
                    {
                        ClkRWManager.SetSLType(lblPortSet.Text, 5, new byte[1]);
                        ClkRWManager.Set1200Type(lblPortSet.Text, 5);
                    }
                    ClkRWManager.ExitBurnModeEnd(lblPortSet.Text, 5);
                }
                catch (Exception exp)
                {
                    TraceUtils.Info(exp.Message);
                }
                if (progressFrm != null)
                    Invoke(new Action<Form>(CloseProgress), progressFrm);
                // This pause blocks the worker thread, not the UI, before the result dialog is
                // shown.
                Thread.Sleep(200);
                Invoke(new Action(() =>
                {
                    using (ClkMessage mesFrm = new ClkMessage())
                    {
                        mesFrm.Title = "Read";
                        mesFrm.Content = msg;
                        mesFrm.ShowDialog(this);
                    }
                }));
                #endregion
            }
        }



        /// <summary>
        /// Counts the attempt and runs SL14400 behind a modeless progress form, then performs the
        /// read. Read returns only once its modal progress form closes, which the callback requests
        /// after decoding. The dim graph minimum then takes the AOC scale as a percentage, so a
        /// scale of 0.25 becomes 25.
        /// </summary>
        private void tsBtnRead_Click(object sender, EventArgs e)
        {
            ReadCount++;
            ProgressForm progressFrm = new ProgressForm();
            progressFrm.StartPosition = FormStartPosition.CenterScreen;
            progressFrm.Show(this);
            SL14400();
            progressFrm.Close();
            Read();
            double aocMinScale = GetAocMinScale() * 100;
            if (DimLevelGraph != null)
            {
                DimLevelGraph.RefreshDimDevelMin((int)aocMinScale);
            }
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Starts ReadEEPROMData for 256 bytes from address 0 through the delegate's BeginInvoke.
        /// It passes the progress form as the async state so the callback can close it, then blocks
        /// the UI in that modal dialog. If starting the read throws, the device is taken out of
        /// burn mode here, because the callback's cleanup will not run.
        /// </summary>
        public void Read()
        {
            string opname = MessageTips.MainReadMsg;
            ProgressForm progressFrm = new ProgressForm();
            try
            {
                readHandler = ClkRWManager.ReadEEPROMData;      
                byte address = (byte)GetDeviceId();
                readHandler.BeginInvoke(0, 256, lblPortSet.Text, address, new AsyncCallback(ReadBarWithDataCallBack), progressFrm);
                progressFrm.ShowDialog(this);
                progressFrm.Dispose();
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception exp)
            {
                progressFrm.Close();
                if (TcpVis.Checked)
                {
                    ClkRWManager.Set1200Type(lblPortSet.Text, 5);
                }
                ClkRWManager.ExitBurnModeEnd(lblPortSet.Text, 5);
                lblMessage.Text = opname + " " + this.Fail;
                TraceUtils.Info(exp.Message);
            }
        }

        /// <summary>
        /// A synchronous 256-byte read into ReadBytes, with no decoding, progress form or burn-mode
        /// exit.
        /// </summary>
        public void GetDefault()
        {
            byte address = (byte)GetDeviceId();
            ReadBytes = ClkRWManager.ReadEEPROMData(0, 256, lblPortSet.Text, address);
        }
    }
}
