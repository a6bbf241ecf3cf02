/*
 * Channel dictionaries of the window (layout as QuavilorMain.ProgramValidate.cs/.BoardJobs.cs). SaveChannel fills one
 * with every key ExplainBytes writes, from the screen (DataSource.UI) or from a loaded CSV or a
 * board read (DataSource.Other; a key that dictionary lacks, e.g. MTP/CLO after a 50W read, is
 * taken from the screen). LoadChannel and the Load* methods put a channel back on the screen.
 * The NTC tab carries the MTP keys: Enable/Disable NTC, resistance type (NTCTYPE), Start/Stop Dim
 * resistances ("zz") and Dim level.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using StdTimeCtrlBoard.Helper;
using StdTimeCtrlBoard.Properties;

namespace StdTimeCtrlBoard
{
    public partial class MainConstantPower : BaseForm
    {
        /// <summary>
        /// 保存通道配置
        /// </summary>
        /// <param name="channel">通道</param>
        /// <param name="ds">数据来源</param>
        /// <param name="newItem">导入或读取的配置</param>
        private void SaveChannel(Dictionary<string, int> channel, DataSource ds, Dictionary<string, int> newItem = null)
        {
            // Clearing first leaves the dictionary holding only the keys this call writes. For
            // example, when HalfDayGraph is null, Half Day keys from an earlier fill are gone, and
            // LoadDIS skips them under the same null check.
            channel.Clear();
            // item stays null for DataSource.UI even when newItem is passed, so every value below
            // comes from its screen lambda. With DataSource.Other, a null newItem or a key missing
            // from it falls back to the screen the same way.
            Dictionary<string, int> item = ds == DataSource.Other ? newItem : null;

            //AOC
            SetChannelValue(channel, item, AOC_CHECKBOX, () => TrueToNumber(chkAOC.Checked));
            // Many keys are the current Text of a label or radio button, set from resources in
            // LoadStringResource, so these keys change whenever those texts change. A CSV saved
            // under other texts no longer matches, and those values come from the screen.
            SetChannelValue(channel, item, lblAOC.Text, () => StrToNumber(txtAOC.Text.Trim()));

            //MTP (NTC)
            SetChannelValue(channel, item, MTP_CHECKBOX, () => TrueToNumber(chkMTP.Checked));
            // MTP enable and disable are kept as two separate 0/1 keys, read from radioButton2 and
            // radioButton1. LoadMTP writes each key back to the same button, and ExplainMTPAndCLO
            // fills both keys from one bit of a board read.
            SetChannelValue(channel, item, Enable_MTP, () => TrueToNumber(radioButton2.Checked));
            SetChannelValue(channel, item, rbMTPDisable.Text, () => TrueToNumber(radioButton1.Checked));
            // Both combo positions are stored as raw SelectedIndex values, so a combo with nothing
            // selected stores -1. NTC_VALUE follows cbMTP, whose list is bound to the NTC tables
            // in SetDefaultNTC.
            SetChannelValue(channel, item, NTC_VALUE, () => cbMTP.SelectedIndex);
            SetChannelValue(channel, item, "NTCTYPE", () => cbmNTC.SelectedIndex);
            SetChannelValue(channel, item, lblMTPWarm.Text, () => StrToNumber(txtMTPWarm.Text.Trim()));
            SetChannelValue(channel, item, lblMTPMax.Text, () => StrToNumber(txtMTPMax.Text.Trim()));
            // Appending "zz" gives each label a second key. The Warm label's zz key holds the Stop
            // Dim scroll bar, and the Max label's zz key holds the Start Dim bar, alongside the
            // plain label keys that hold the text box values.
            SetChannelValue(channel, item, lblMTPWarm.Text + "zz", () => hSb_StopDim.Value);
            SetChannelValue(channel, item, lblMTPMax.Text + "zz", () => hsb_StartDim.Value);
            SetChannelValue(channel, item, lblMTPMin.Text, () => hSb_Dimlevel.Value);

            //AST FT
            SetChannelValue(channel, item, AST_CHECKBOX, () => TrueToNumber(chkAST.Checked));
            // GetASTValue and GetFTValue turn the combo text into a stored code; for example, "5"
            // becomes 9, and any text outside their table becomes 7. SetAST and SetFT turn the
            // code back into text when a channel is loaded.
            SetChannelValue(channel, item, lblAST.Text, GetASTValue);
            SetChannelValue(channel, item, FT_CHECKBOX, () => TrueToNumber(chkFT.Checked));
            SetChannelValue(channel, item, lblFT.Text, GetFTValue);

            //Set Module
            SetChannelValue(channel, item, SETMODULE_CHECKBOX, () => TrueToNumber(chkSetModule.Checked));
            SetChannelValue(channel, item, lblSetModule.Text, () => StrToNumber(txtSetModule.Text.Trim()));

            //PWM
            SetChannelValue(channel, item, PWML_CHECKBOX, () => TrueToNumber(chkPWML.Checked));
            //PwmGraph未显示过时没有选择, 按其Load的默认值"+"(1)
            SetChannelValue(channel, item, Labels.TXTPWMTitle, () => PwmGraph.GetSelectIndex() < 0 ? 1 : PwmGraph.GetSelectIndex());

            //CLO
            SetChannelValue(channel, item, CLO_CHECKBOX, () => TrueToNumber(chkCLO.Checked));
            SetChannelValue(channel, item, rbCLOEnable.Text, () => TrueToNumber(rbCLOEnable.Checked));
            SetChannelValue(channel, item, rbCLODisable.Text, () => TrueToNumber(rbCLODisable.Checked));
            // The 16 CLO points become CLOPROFILE_PERCENT_1..16 and CLOPROFILE_WORKINGHOURS_1..16,
            // each read from the txtCLOLev and txtCLOHour box with the same number.
            for (int i = 1; i <= 16; i++)
            {
                // Controls.Find searches nested controls as well, and indexing [0] throws
                // IndexOutOfRangeException when no control has that name. The boxes are looked up
                // even when item supplies both values.
                TextBox txtL = (TextBox)this.Controls.Find(PreTxtLevel + i, true)[0];
                TextBox txtH = (TextBox)this.Controls.Find(PreTxtHour + i, true)[0];
                SetChannelValue(channel, item, PreLevel + i, () => StrToNumber(txtL.Text.Trim()));
                SetChannelValue(channel, item, PreHour + i, () => StrToNumber(txtH.Text.Trim()));
            }

            //DIS (旧版CSV的名称: Integrated Dynadimmer / Integrated Dynadimmer Time Based)
            SetChannelValue(channel, item, DIS_CHECKBOX, () => TrueToNumber(chkDIS.Checked));
            SetChannelValue(channel, item, rbDIS1_10v.Text, () => TrueToNumber(rbDIS1_10v.Checked));
            SetChannelValue(channel, item, rbDISPWM.Text, () => TrueToNumber(rbDISPWM.Checked));
            // The last argument is an older key name. When item holds it, its value is taken ahead
            // of the key built from the radio button text, even if both are present.
            SetChannelValue(channel, item, rbDISID.Text, () => TrueToNumber(rbDISID.Checked), "Integrated Dynadimmer");
            SetChannelValue(channel, item, rbDISIDTB.Text, () => TrueToNumber(rbDISIDTB.Checked), "Integrated Dynadimmer Time Based");
            SetChannelValue(channel, item, rbDISNoDim.Text, () => TrueToNumber(rbDISNoDim.Checked));

            //DimLevel
            if (DimLevelGraph != null)
            {
                // These keys are the graph's title properties plus "_x" or "_y". When
                // DimLevelGraph is null none of them is written, and LoadDIS reads none of them.
                SetChannelValue(channel, item, DimLevelGraph.DimLevelXMinTitle + "_x", () => DimLevelGraph.DimLevelXMin);
                SetChannelValue(channel, item, DimLevelGraph.DimLevelXMinTitle + "_y", () => DimLevelGraph.DimLevelYMin);
                SetChannelValue(channel, item, DimLevelGraph.DimLevelXMAXTitle + "_x", () => DimLevelGraph.DimLevelXMax);
                SetChannelValue(channel, item, DimLevelGraph.DimLevelXMAXTitle + "_y", () => DimLevelGraph.DimLevelYMax);
                SetChannelValue(channel, item, DimLevelGraph.EmergencyModeLevelTitle, () => DimLevelGraph.EmergencyModeLevel);
            }

            //Half Day
            if (HalfDayGraph != null)
            {
                SetChannelValue(channel, item, Half + HalfDayGraph.DisableTitle, () => TrueToNumber(HalfDayGraph.Disable));
                SetChannelValue(channel, item, Half + HalfDayGraph.EnableTitle, () => TrueToNumber(HalfDayGraph.Enable));
                SetChannelValue(channel, item, HalfDayGraph.LocationTitle, () => HalfDayGraph.LocationIndex);
                // When the selected location has a nonzero latitude or longitude,
                // Extreme.GetExtreme computes the midpoint shift for one fixed date from those
                // coordinates. A location at exactly 0,0 keeps its own Extreme value. The lambda
                // runs only when item lacks MIDPOINTSHIFT.
                SetChannelValue(channel, item, MIDPOINTSHIFT, () =>
                {
                    DISLocation location = HalfDayGraph.HalfLocation;
                    if (location.Latitude != 0 || location.Longitude != 0)
                    {
                        return Extreme.GetExtreme(DateTime.Parse("2017-12-23"), location.Longitude, location.Latitude);
                    }
                    return location.Extreme;
                });
                // The name is encoded with Encoding.Default into a fixed 16-byte buffer: longer
                // encodings are cut at 16 bytes, and shorter ones are followed by zero bytes. For
                // example, a 5-byte name fills name[0..4] and leaves name[5..15] at 0, which
                // LoadDIS treats as the end of the name.
                byte[] name = new byte[16];
                byte[] nameBytes = Encoding.Default.GetBytes(HalfDayGraph.LocationName);
                Array.Copy(nameBytes, name, Math.Min(nameBytes.Length, name.Length));
                // i runs over 16 values and is appended as a decimal int, so the keys are
                // LocationName88 through LocationName103; index maps them onto name[0] through
                // name[15].
                for (int i = 0x58; i <= 0x67; i++)
                {
                    // index is a fresh variable in each pass, so each lambda captures its own byte
                    // position rather than the shared loop counter.
                    int index = i - 0x58;
                    SetChannelValue(channel, item, "LocationName" + i, () => name[index]);
                }

                // The first start time is fixed at 0, so step 1 always begins at minute 0.
                // MinuteOne to MinuteFour become the start times of steps 2 to 5, the same pairing
                // LoadDIS uses when reading them back.
                int[] minutes = { 0, HalfDayGraph.MinuteOne, HalfDayGraph.MinuteTwo, HalfDayGraph.MinuteThree, HalfDayGraph.MinuteFour };
                int[] levels = { HalfDayGraph.LevelOne, HalfDayGraph.LevelTwo, HalfDayGraph.LevelThree, HalfDayGraph.LevelFour, HalfDayGraph.LevelFive };
                SaveSteps(channel, item, HalfPre, minutes, levels);
            }

            //All Day
            if (AllDayGraph != null)
            {
                SetChannelValue(channel, item, All + AllDayGraph.DisableTitle, () => TrueToNumber(AllDayGraph.Disable));
                SetChannelValue(channel, item, All + AllDayGraph.EnableTitle, () => TrueToNumber(AllDayGraph.Enable));

                int[] minutes = { 0, AllDayGraph.MinuteOne, AllDayGraph.MinuteTwo, AllDayGraph.MinuteThree, AllDayGraph.MinuteFour };
                int[] levels = { AllDayGraph.LevelOne, AllDayGraph.LevelTwo, AllDayGraph.LevelThree, AllDayGraph.LevelFour, AllDayGraph.LevelFive };
                SaveSteps(channel, item, AllPre, minutes, levels);
            }
        }

        /// <summary>
        /// 时段i(1..5)的开始时间(时/分)与亮度
        /// </summary>
        private void SaveSteps(Dictionary<string, int> channel, Dictionary<string, int> item, string pre, int[] minutes, int[] levels)
        {
            // Each step i from 1 to 5 is stored as three keys: pre + i + _Hour, _Minute and
            // _DIMLEVEL. Total minutes are split by 60, so 135 becomes hour 2 and minute 15. Both
            // arrays need at least five entries.
            for (int i = 1; i <= 5; i++)
            {
                // step is copied in each pass so the lambdas below index with that pass's value.
                int step = i - 1;
                SetChannelValue(channel, item, pre + i + HourSuf, () => minutes[step] / 60);
                SetChannelValue(channel, item, pre + i + MinuteSuf, () => minutes[step] % 60);
                SetChannelValue(channel, item, pre + i + LevelSuf, () => levels[step]);
            }
        }

        /// <summary>
        /// 取item中的值(或旧名称oldKey的值), item为空或缺少该键时取界面值
        /// </summary>
        private void SetChannelValue(Dictionary<string, int> channel, Dictionary<string, int> item, string key, Func<int> uiValue, string oldKey = null)
        {
            // Lookup order is the old key name in item, then key in item, then the screen. uiValue
            // runs only in the last case, so no control is read for keys that item supplies.
            // Writing through the indexer replaces an existing key instead of throwing.
            if (item != null && oldKey != null && item.ContainsKey(oldKey))
            {
                channel[key] = item[oldKey];
            }
            else
            {
                channel[key] = item != null && item.ContainsKey(key) ? item[key] : uiValue();
            }
        }

        /// <summary>
        /// 加载当前显示的通道
        /// </summary>
        private RadioButton shownChannel; //the channel on screen

        /// <summary>
        /// shownChannel falls back to rbChannel2 whenever channel 1 is not checked, even when
        /// neither button is. The two if blocks are separate, so with neither checked no
        /// configuration is loaded.
        /// </summary>
        private void LoadChannel()
        {
            shownChannel = rbChannel1.Checked ? rbChannel1 : rbChannel2;
            if (rbChannel1.Checked)
            {
                LoadChannel(ChannelOneConfig);
            }
            if (rbChannel2.Checked)
            {
                LoadChannel(ChannelTwoConfig);
            }
        }

        /// <summary>
        /// The Load methods index items directly, so a key missing from items throws
        /// KeyNotFoundException. A dictionary filled by SaveChannel holds every key they read,
        /// apart from keys skipped for a null graph, which LoadDIS also skips.
        /// </summary>
        private void LoadAOC(Dictionary<string, int> items)
        {
            chkAOC.Checked = NumberToTrue(items[AOC_CHECKBOX]);
            txtAOC.Text = NumberToStr(items[lblAOC.Text]);
        }

        private void LoadMTP(Dictionary<string, int> items)
        {
            chkMTP.Checked = NumberToTrue(items[MTP_CHECKBOX]);
            txtMTPWarm.Text = NumberToStr(items[lblMTPWarm.Text]);
            txtMTPMax.Text = NumberToStr(items[lblMTPMax.Text]);
            cbMTP.SelectedIndex = items[NTC_VALUE];

            //NTC页: 先加载NTC列表, 类型改变会重置范围和默认值
            if (isload)
            {
                onLoad();
            }
            // The NTC type is chosen before any scroll bar value is set, because the bar ranges
            // that come with the type decide how InRange clamps the stored values below.
            cbmNTC.SelectedIndex = items["NTCTYPE"];
            hSb_StopDim.Value = hSb_StopDim.Minimum;
            //a board value outside the NTC range (e.g. an unset 0) shows as the nearest limit
            hsb_StartDim.Value = InRange(hsb_StartDim, items[lblMTPMax.Text + "zz"]);
            hSb_StopDim.Value = InRange(hSb_StopDim, items[lblMTPWarm.Text + "zz"]);
            hSb_Dimlevel.Value = InRange(hSb_Dimlevel, items[lblMTPMin.Text]);
            radioButton2.Checked = NumberToTrue(items[Enable_MTP]);
            radioButton1.Checked = NumberToTrue(items[rbMTPDisable.Text]);
        }

        /// <summary>
        /// Clamps value into the bar's Minimum..Maximum; with a range of 1 to 100, a stored 0 gives
        /// 1 and 250 gives 100. The ScrollBar.Value setter throws ArgumentOutOfRangeException for
        /// values outside that range.
        /// </summary>
        private static int InRange(ScrollBar bar, int value)
        {
            return Math.Max(bar.Minimum, Math.Min(bar.Maximum, value));
        }

        private void LoadAST(Dictionary<string, int> items)
        {
            chkAST.Checked = NumberToTrue(items[AST_CHECKBOX]);
            // SetAST leaves the combo as it is for a code outside its table, so an unknown stored
            // code shows the previous AST choice.
            SetAST(items[lblAST.Text]);
        }

        private void LoadFT(Dictionary<string, int> items)
        {
            // FT is loaded only when items has FT_CHECKBOX, so data without FT keys leaves the FT
            // controls as they were. When the checkbox key is present, the lblFT.Text key must be
            // present too.
            if (items.ContainsKey(FT_CHECKBOX))
            {
                chkFT.Checked = NumberToTrue(items[FT_CHECKBOX]);
                SetFT(items[lblFT.Text]);
            }
        }

        private void LoadSetModule(Dictionary<string, int> items)
        {
            chkSetModule.Checked = NumberToTrue(items[SETMODULE_CHECKBOX]);
            txtSetModule.Text = NumberToStr(items[lblSetModule.Text]);
        }

        private void LoadPWML(Dictionary<string, int> items)
        {
            chkPWML.Checked = NumberToTrue(items[PWML_CHECKBOX]);
            // The stored index is the one SaveChannel wrote, which is 1 when the graph had no
            // selection yet.
            PwmGraph.SetSelectIndex(items[Labels.TXTPWMTitle]);
        }

        private void LoadCLO(Dictionary<string, int> items)
        {
            chkCLO.Checked = NumberToTrue(items[CLO_CHECKBOX]);
            rbCLODisable.Checked = NumberToTrue(items[rbCLODisable.Text]);
            rbCLOEnable.Checked = NumberToTrue(items[rbCLOEnable.Text]);
            for (int i = 1; i <= 16; i++)
            {
                ((TextBox)this.Controls.Find(PreTxtLevel + i, true)[0]).Text = NumberToStr(items[PreLevel + i]);
                ((TextBox)this.Controls.Find(PreTxtHour + i, true)[0]).Text = NumberToStr(items[PreHour + i]);
            }
            // Runs after all 32 text boxes are filled, so the CLO chart is redrawn from the loaded
            // values.
            InitCLO();
        }

        private void LoadDIS(Dictionary<string, int> items)
        {
            chkDIS.Checked = NumberToTrue(items[DIS_CHECKBOX]);
            rbDIS1_10v.Checked = NumberToTrue(items[rbDIS1_10v.Text]);
            rbDISPWM.Checked = NumberToTrue(items[rbDISPWM.Text]);
            rbDISID.Checked = NumberToTrue(items[rbDISID.Text]);
            rbDISIDTB.Checked = NumberToTrue(items[rbDISIDTB.Text]);
            rbDISNoDim.Checked = NumberToTrue(items[rbDISNoDim.Text]);

            if (DimLevelGraph != null)
            {
                DimLevelGraph.DimLevelXMin = items[DimLevelGraph.DimLevelXMinTitle + "_x"];
                DimLevelGraph.DimLevelYMin = items[DimLevelGraph.DimLevelXMinTitle + "_y"];
                DimLevelGraph.DimLevelXMax = items[DimLevelGraph.DimLevelXMAXTitle + "_x"];
                DimLevelGraph.DimLevelYMax = items[DimLevelGraph.DimLevelXMAXTitle + "_y"];
                DimLevelGraph.EmergencyModeLevel = items[DimLevelGraph.EmergencyModeLevelTitle];
            }

            if (HalfDayGraph != null)
            {
                HalfDayGraph.Disable = NumberToTrue(items[Half + HalfDayGraph.DisableTitle]);
                HalfDayGraph.Enable = NumberToTrue(items[Half + HalfDayGraph.EnableTitle]);

                //驱动中的位置(名称与中点偏移)不在本机列表中时加入列表, 并按名称选中
                byte[] name = new byte[16];
                for (int i = 0x58; i <= 0x67; i++)
                {
                    // The cast keeps only the low 8 bits of each stored int, matching the single
                    // bytes SaveChannel wrote for these 16 keys.
                    name[i - 0x58] = (byte)items["LocationName" + i];
                }
                // The name ends at the first 0x00 or 0xFF byte. FindIndex returns -1 when neither
                // occurs, and then all 16 bytes are decoded. Two name bytes followed by 0 give
                // length 2, and a buffer starting with 0 gives an empty name.
                int length = Array.FindIndex(name, b => b == 0x00 || b == 0xFF);
                string locationName = Encoding.Default.GetString(name, 0, length < 0 ? name.Length : length).Trim();
                HalfDayGraph.locationnameread = locationName;
                // The read name and midpoint shift are handed to the graph before InitLocation
                // runs, so its location list can be built with them.
                HalfDayGraph.locationExtremeread = items[MIDPOINTSHIFT];
                HalfDayGraph.InitLocation();
                int locationIndex = items[HalfDayGraph.LocationTitle];
                // A non-empty name selects by name. An empty one falls back to the stored index,
                // with 0, negatives and any index at or past LocationCount replaced by 1.
                if (locationName != string.Empty)
                {
                    HalfDayGraph.LocationName = locationName;
                }
                else
                {
                    HalfDayGraph.LocationIndex = locationIndex <= 0 || locationIndex >= HalfDayGraph.LocationCount ? 1 : locationIndex;
                }

                // Reverses SaveSteps: step 1 contributes only its level, and the hour and minute
                // of step n + 1 rebuild start time n; for example, hour 2 and minute 15 give 135.
                HalfDayGraph.LevelOne = items[HalfPre + 1 + LevelSuf];
                HalfDayGraph.MinuteOne = items[HalfPre + 2 + HourSuf] * 60 + items[HalfPre + 2 + MinuteSuf];
                HalfDayGraph.LevelTwo = items[HalfPre + 2 + LevelSuf];
                HalfDayGraph.MinuteTwo = items[HalfPre + 3 + HourSuf] * 60 + items[HalfPre + 3 + MinuteSuf];
                HalfDayGraph.LevelThree = items[HalfPre + 3 + LevelSuf];
                HalfDayGraph.MinuteThree = items[HalfPre + 4 + HourSuf] * 60 + items[HalfPre + 4 + MinuteSuf];
                HalfDayGraph.LevelFour = items[HalfPre + 4 + LevelSuf];
                HalfDayGraph.MinuteFour = items[HalfPre + 5 + HourSuf] * 60 + items[HalfPre + 5 + MinuteSuf];
                HalfDayGraph.LevelFive = items[HalfPre + 5 + LevelSuf];
            }

            if (AllDayGraph != null)
            {
                AllDayGraph.Disable = NumberToTrue(items[All + AllDayGraph.DisableTitle]);
                AllDayGraph.Enable = NumberToTrue(items[All + AllDayGraph.EnableTitle]);

                AllDayGraph.LevelOne = items[AllPre + 1 + LevelSuf];
                AllDayGraph.MinuteOne = items[AllPre + 2 + HourSuf] * 60 + items[AllPre + 2 + MinuteSuf];
                AllDayGraph.LevelTwo = items[AllPre + 2 + LevelSuf];
                AllDayGraph.MinuteTwo = items[AllPre + 3 + HourSuf] * 60 + items[AllPre + 3 + MinuteSuf];
                AllDayGraph.LevelThree = items[AllPre + 3 + LevelSuf];
                AllDayGraph.MinuteThree = items[AllPre + 4 + HourSuf] * 60 + items[AllPre + 4 + MinuteSuf];
                AllDayGraph.LevelFour = items[AllPre + 4 + LevelSuf];
                AllDayGraph.MinuteFour = items[AllPre + 5 + HourSuf] * 60 + items[AllPre + 5 + MinuteSuf];
                AllDayGraph.LevelFive = items[AllPre + 5 + LevelSuf];
            }
            // Runs after every graph value is set, so the panel is rebuilt for whichever DIS radio
            // button is now checked.
            InitDIS();
        }
    }
}
