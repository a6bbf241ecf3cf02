// The jobs of the default window, MainConstantPower, created as Program creates it and pressed through its toolbar
// against the board stand-in (BoardFixture); the dialogs they open are answered by Dialogs. Each test starts from the
// shipped Configure.dat and the stand-in's first EEPROM image.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MireNo;
using StdTimeCtrlBoard;
using StdTimeCtrlBoard.Helper;
using Xunit;

namespace Tests
{
    public class MainConstantPowerTests : BoardWindowTests<MainConstantPower>
    {
        public MainConstantPowerTests(BoardFixture board) : base(board) { }

        [Fact]
        public void Connection_ShowsBurnVersionAndEnablesToolbar_OrReportsNoBoard()
        {
            Assert.Equal("Connection Check: Success", Connect());
            Ui.Run(() =>
            {
                Assert.Equal("Burn Version:2.1", Get<Label>("lblBurnVersion").Text);
                Assert.True(Get<ToolStripButton>("tsBtnRead").Enabled && Get<ToolStripButton>("tsBtnLoad").Enabled && Get<ToolStripButton>("tsBtnFirmwareUpgrade").Enabled);
                Get<Label>("lblPortSet").Text = Path.Combine(board.Dir, "COM99");
            });
            Assert.Equal("Connection Check: Fail", Connect());
        }

        [Fact]
        public void Read_FillsEveryFieldAndEnablesProgramAndSave()
        {
            Connect();
            Assert.Equal(new[] { "Read: Success" }, Press("tsBtnRead", 1));
            Ui.Run(() =>
            {
                // Each expected text pairs by position with the control name below it, e.g. 700
                // for txtAOCMax and 1.3 for lblDv.
                Assert.Equal(new[] { "500", "0", "500", "100", "SN-FLASH-00000000001", "700", "40", "4529222000535", "1.3" },
                    new[] { "txtAOC", "txtSetModule", "txtCLOHour2", "txtCLOLev1", "txtSerialNumber", "txtAOCMax", "txtAOCPower", "txtDTN", "lblDv" }.Select(n => Get<Control>(n).Text));
                // Read also chooses the 1-10V and CP radios and sets the 1-10V graph's Y range to
                // 10-100.
                Assert.True(Get<RadioButton>("rbDIS1_10v").Checked && Get<RadioButton>("rbCP").Checked);
                Assert.Equal(new[] { 10, 100 }, new[] { win.DimLevelGraph.DimLevelYMin, win.DimLevelGraph.DimLevelYMax });
                Assert.Equal("0", Get<ComboBox>("cbAST").Text);
                Assert.True(Get<ToolStripButton>("tsBtnProgram").Enabled && Get<ToolStripButton>("tsBtnSave").Enabled);
            });
        }

        [Fact]
        public void Program_WritesTheScreenAndRefusesOutOfRange()
        {
            Connect();
            Press("tsBtnRead", 1);
            // CLO is enabled so that its level 90 is programmed as well.
            Ui.Run(() => { Get<TextBox>("txtAOC").Text = "600"; Get<RadioButton>("rbCLOEnable").Checked = true; Get<TextBox>("txtCLOLev1").Text = "90"; });
            Assert.Equal(new[] { "Program: Success" }, Press("tsBtnProgram", 1));
            var image = ClkRWManager.ReadEEPROMData(0, 256, board.Port, 5);
            // 600 goes out big-endian as 2 and 88 (2 × 256 + 88 = 600) in bytes 1 and 2, and the
            // CLO level 90 lands in byte 35.
            Assert.Equal(new byte[] { 3, 2, 88, 90 }, new[] { image[0], image[1], image[2], image[35] });
            // Spoiling the box before a second Read shows that the 600 seen afterwards came from
            // the board, not from the screen.
            Ui.Run(() => Get<TextBox>("txtAOC").Text = "1");
            Press("tsBtnRead", 1);
            Ui.Run(() => Assert.Equal("600", Get<TextBox>("txtAOC").Text));

            Ui.Run(() => Get<TextBox>("txtAOC").Text = "5000");
            Assert.StartsWith("Invalid input:AOC Current", Press("tsBtnProgram", 1)[0]);
            // 3000000000 is above int.MaxValue (2147483647), so an overflowing entry must get the
            // same refusal as a merely too large one rather than an exception.
            Ui.Run(() => Get<TextBox>("txtAOC").Text = "3000000000");
            Assert.StartsWith("Invalid input:AOC Current", Press("tsBtnProgram", 1)[0]);
        }

        [Fact]
        public void SaveThenLoad_GivesTheSameScreen_AndAWrongValueIsRefused()
        {
            string csv = Path.Combine(board.Dir, "profile.csv"), bad = Path.Combine(board.Dir, "bad.csv");
            Connect();
            Press("tsBtnRead", 1);
            // Save writes through saveFileDialog answered with the csv path; Screen() is the state
            // each later load must restore.
            Assert.Equal(new[] { "Configuration file saved" }, Press("tsBtnSave", 1, Answer("saveFileDialog", csv)));
            var saved = Screen();
            // Changing a box and the dimming choice after saving makes the reload visible.
            Ui.Run(() => { Get<TextBox>("txtAOC").Text = "300"; Get<RadioButton>("rbDISPWM").Checked = true; });
            Assert.Equal(new[] { "Configuration file loaded" }, Load(csv));
            Assert.Equal(saved, Screen());
            // The same file with LF-only line ends must load to the same screen.
            File.WriteAllText(bad, File.ReadAllText(csv).Replace("\r\n", "\n"));
            Ui.Run(() => Get<TextBox>("txtAOC").Text = "300");
            Assert.Equal(new[] { "Configuration file loaded" }, Load(bad));
            Assert.Equal(saved, Screen());

            // An edited driver type is taken from the file rather than refused.
            File.WriteAllText(bad, File.ReadAllText(csv).Replace("Driver Type,CP", "Driver Type,50WDCDC"));
            Assert.Equal(new[] { "Configuration file loaded" }, Load(bad));
            Ui.Run(() => Assert.True(Get<RadioButton>("rb_50WDCDC").Checked));
            // A non-numeric current, by contrast, makes the whole load fail.
            File.WriteAllText(bad, File.ReadAllText(csv).Replace("Module Current,500", "Module Current,5x0"));
            Assert.Equal(new[] { "Loading the configuration file failed" }, Load(bad));
        }

        [Fact]
        public void FirmwareUpgrade_SendsTheFileAndCountsTo100()
        {
            string bin = Path.Combine(board.Dir, "firmware.bin");
            var firmware = new byte[1000];
            new Random(3).NextBytes(firmware);
            File.WriteAllBytes(bin, firmware);
            Connect();
            Assert.Equal(new[] { "Firmware Upgrade: Success" }, Press("tsBtnFirmwareUpgrade", 1, Answer("openFirmwareFileDialog", bin)));
            Assert.Equal(firmware, File.ReadAllBytes(board.Port + ".fw"));
            // The upgrade's progress window must finish at 100.
            Ui.Run(() => Assert.Equal(100, Get<ProgressFormNew>("progressFormFireware").progressBar1.Value));
        }

        [Fact]
        public void AboutUs_ReadsBurnAndDriverVersion()
        {
            string[] versions = null;
            Connect();
            // With a count of 0 Press waits only until the handler takes a window; the handler
            // presses btnVersion itself, reads both labels and closes the DriverVersion window,
            // because Press closes only message windows.
            Press("tsBtnVersion", 0, f =>
            {
                if (!(f is DriverVersion)) return false;
                Get<Button>("btnVersion", f).PerformClick();
                versions = new[] { Get<Label>("lblBurnVersion", f).Text, Get<Label>("lblDriverVersion", f).Text };
                f.Close();
                return true;
            });
            Assert.Equal(new[] { "Burn Version:2.1", "Driver Version:1.3" }, versions);
        }

        [Fact]
        public void PortSet_SavesPortAndModulesAndTheWindowUsesThePort()
        {
            Press("tsBtnPortSet", 0, f =>
            {
                if (!(f is PortForm)) return false;
                // Setting SelectedItem from code does not raise SelectionChangeCommitted, which
                // WinForms raises only for user choices, so its handler is invoked by reflection.
                Get<ComboBox>("cbPortName", f).SelectedItem = "COM7";
                f.GetType().GetMethod("cbPortName_SelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, null });
                Get<CheckBox>("checkft", f).Checked = false;
                Get<Button>("btnOK", f).PerformClick();
                return true;
            });
            // A fresh Configure must show the saved port and module flags; PwmlEnable was left
            // alone and stays true.
            var config = new Configure();
            Assert.Equal("COM7", config.GetPortConfig().PortName);
            Assert.Equal(new[] { false, true }, new[] { config.GetModuleConfig().FtEnable, config.GetModuleConfig().PwmlEnable });
            Ui.Run(() => Assert.Equal("COM7", Get<Label>("lblPortSet").Text));
        }

        [Fact]
        public void RepeatedTest_ProgramsAndVerifiesEvery5sUntilEnd()
        {
            Connect();
            Press("tsBtnRead", 1);
            Ui.Run(() => Get<Button>("btnStart").Visible = Get<Button>("btnEnd").Visible = true); // as IsTest=true shows them
            Press("btnStart", 0);
            // Press(null, 2) presses nothing and just collects the messages of two test rounds.
            Assert.All(Press(null, 2), m => Assert.True(m == "Program: Success" || m.StartsWith("Invalid input:AOC Current"), m)); // a random AOC of 0..99
            Assert.Equal(new[] { "Test end" }, Press("btnEnd", 1));
            int count = 0;
            Thread.Sleep(1000); // the round under way ends
            Ui.Run(() => { count = Get<int>("TestCount"); Assert.Equal(0, Get<int>("ErrorCount")); });
            // Finding the same count after a further 6 s shows no round started after Test end; at
            // least two rounds and no errors are expected.
            Thread.Sleep(6000);
            Ui.Run(() => Assert.Equal(count, Get<int>("TestCount")));
            Assert.True(count >= 2);
        }

        [Fact]
        public void Editing_BoxesEnablePanels_AndTheGraphsFollowTheFields()
        {
            Connect();
            Press("tsBtnRead", 1);
            string[] panels = { "panelAOCEnable", "panelASTEnable", "panelFTEnable", "panelDISEnable" };
            Ui.Run(() =>
            {
                // Unticking chkAll disables all four setting panels, and ticking it enables them
                // again.
                Get<CheckBox>("chkAll").Checked = false;
                Assert.All(panels, p => Assert.False(Get<Panel>(p).Enabled));
                Get<CheckBox>("chkAll").Checked = true;
                Assert.All(panels, p => Assert.True(Get<Panel>(p).Enabled));
                // The AOC graph follows the box's text at once: 350 gives 50 %.
                Get<TextBox>("txtAOC").Text = "350";
                Assert.Equal(50, Get<StdTimeCtrlBoard.Graph.ConstantPower>("cpAOC").CurrentPercent);
                Get<TextBox>("txtCLOHour2").Text = "1000";
                // Setting Text does not raise Leave, so txtCLOHour_Leave is invoked directly with
                // the box as sender; the CLO graph's second point must then have X = 1000.
                win.GetType().GetMethod("txtCLOHour_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(win, new object[] { Get<TextBox>("txtCLOHour2"), EventArgs.Empty });
                Assert.Equal(1000, Get<StdTimeCtrlBoard.Graph.CLOLine>("pbCLO").CLOValues[1].X);
                win.GetType().GetMethod("tabControl_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(win, new object[] { null, EventArgs.Empty });
                Get<ComboBox>("cbmNTC").SelectedIndex = 1; // NTC1-15k: its own range and curve
                // 5382 is the MtpWarm.Max that NtcEntries_EachKeepTheirOwnValues expects of the
                // second NTC entry; the chart's first series must then hold 4 points.
                Assert.Equal(new[] { 5382, 4 }, new[] { Get<HScrollBar>("hsb_StartDim").Maximum, Get<System.Windows.Forms.DataVisualization.Charting.Chart>("chart1").Series[0].Points.Count });
            });
        }

        [Fact]
        public void DimmingInterfaces_ShowTheirGraph_AndTheirValuesReachTheEeprom()
        {
            Connect();
            Press("tsBtnRead", 1);
            // Each row holds a dimming radio, a change made directly on its graph object, and the
            // EEPROM address and byte that change must produce after Program.
            var dimming = new (string radio, Action set, int at, byte value)[]
            {
                ("rbDISPWM", () => win.PwmGraph.SetSelectIndex(0), 0xFA, 0),
                ("rbDISID", () => { win.HalfDayGraph.LevelOne = 90; win.HalfDayGraph.LocationName = "Amsterdam"; }, 6, 90),
                ("rbDISIDTB", () => win.AllDayGraph.LevelOne = 70, 0x3A, 70),
                ("rbDIS1_10v", () => win.DimLevelGraph.DimLevelYMin = 20, 4, 20),
            };
            foreach (var d in dimming)
            {
                Ui.Run(() =>
                {
                    Get<RadioButton>(d.radio).PerformClick();
                    // Single throws unless panelDISGraph holds exactly one control, and that
                    // control must be one of the four dimming graphs.
                    Assert.Contains(Get<Panel>("panelDISGraph").Controls.Cast<Control>().Single(), new Control[] { win.PwmGraph, win.HalfDayGraph, win.AllDayGraph, win.DimLevelGraph });
                    d.set();
                });
                Assert.Equal(new[] { "Program: Success" }, Press("tsBtnProgram", 1));
                var image = ClkRWManager.ReadEEPROMData(0, 256, board.Port, 5);
                // Byte 3 must hold the radio's position in this list, e.g. rbDISPWM gives 1 and
                // rbDISIDTB gives 4; the empty string only keeps index 3, which no row uses.
                Assert.Equal(new[] { (byte)Array.IndexOf(new[] { "rbDIS1_10v", "rbDISPWM", "rbDISID", "", "rbDISIDTB" }, d.radio), d.value }, new[] { image[3], image[d.at] });
                // The half-day interface also writes its location name as 9 ASCII bytes from 0x58.
                if (d.radio == "rbDISID") Assert.Equal("Amsterdam", System.Text.Encoding.ASCII.GetString(image, 0x58, 9));
            }
        }

        [Fact]
        public void DriverType_IsDetectedFromThePowerTypeReplyAndGuardsProgram()
        {
            Connect();
            Press("tsBtnRead", 1);
            Ui.Run(() => Get<RadioButton>("rbCLKS").Checked = true);
            // The CLKS choice on screen gives way to the board's power-type answer: CP is checked
            // and PowerType becomes 2.
            Press("tsBtnDriverType", 1);
            Ui.Run(() => Assert.True(Get<RadioButton>("rbCP").Checked && Get<int>("PowerType") == 2));
            var image = ClkRWManager.ReadEEPROMData(0, 256, board.Port, 5);
            image[241] = 1; // the EEPROM says CLKS, the board answers CP
            ClkRWManager.WriteEEPROMData(image, board.Port, 5);
            // Program then refuses, naming the type in the image as source and the board's answer
            // as target.
            Assert.Equal(new[] { "Target driver type error: Source:CLKS but target:CP!" }, Press("tsBtnProgram", 1));
        }

        [Fact]
        public void NtcEntries_EachKeepTheirOwnValues()
        {
            // The two entries must keep distinct warm-table maxima, 4161 and 5382, so no table is
            // shared between them.
            Ui.Run(() => Assert.Equal(new[] { 4161, 5382 }, ((List<NTC>)Get<ComboBox>("cbMTP").DataSource).Select(n => n.MtpWarm.Max)));
        }

        [Fact]
        public void CustomizedLocation_OpensTheLocationDialogEachTime()
        {
            Ui.Run(() =>
            {
                var location = Get<ComboBox>("cbLocation", win.HalfDayGraph);
                for (int i = 0; i < 2; i++)
                {
                    // Index 0 must open a single visible LocationCZ; switching back to 1 makes the
                    // next choice of 0 a change again, so the second pass checks that the dialog
                    // opens each time.
                    location.SelectedIndex = 0;
                    var dialog = Application.OpenForms.OfType<LocationCZ>().Single(f => f.Visible);
                    dialog.Close();
                    location.SelectedIndex = 1;
                }
            });
        }

        [Fact]
        public void Configure_OffersCustomizedWithNoLocationLeft_AndGivesEachNtcItsOwnTable()
        {
            var config = new Configure();
            config.GetPosition().ForEach(config.DeletePosition); // LocationCZ's Delete, for every location
            Assert.Equal(new[] { "Customized" }, config.GetPosition().Select(p => p.Name));
            // Two NTC entries, each with one mtpwarm point, are inserted before </Root>; each must
            // come back with its own temperature, 10 and 20.
            File.WriteAllText(config.ConfigFilePath, File.ReadAllText(config.ConfigFilePath).Replace("</Root>", "<ntctemps>" +
                "<ntctemp name=\"a\" val=\"v\" tag=\"1\"><mtpwarm ad=\"100\" temp=\"10\" /></ntctemp>" +
                "<ntctemp name=\"b\" val=\"v\" tag=\"2\"><mtpwarm ad=\"200\" temp=\"20\" /></ntctemp></ntctemps></Root>"));
            Assert.Equal(new[] { 10.0, 20.0 }, config.GetNTCTemp().Select(n => n.MtpWarm.Single().Temp));
        }

        [Fact]
        public void TwoChannelBoard_ChannelTwoReadsAndProgramsBackUnchanged()
        {
            var image = (byte[])freshBoard.Clone();
            // Channel 2's 73-byte block at 0x50 starts as a copy of bytes 0-72 (the ranges don't
            // overlap), so only the bytes set next tell the channels apart.
            Array.Copy(image, 0, image, 0x50, 73);
            image[0x51] = 0x01; image[0x52] = 0x2C; image[0x53] = 2; image[0x54] = 20; image[0x55] = 90; // 300 mA, Smart Midnight, 20-90 %
            image[160] = 2;
            ClkRWManager.WriteEEPROMData(image, board.Port, 5);
            Connect();
            int locations = 0;
            // LocationCount is taken before any Read; reading channel 2's block must leave it
            // unchanged.
            Ui.Run(() => locations = win.HalfDayGraph.LocationCount);
            // The second pass reads what the first one programmed, so the block must survive the
            // read-program round trip twice.
            for (int i = 0; i < 2; i++)
            {
                Assert.Equal(new[] { "Read: Success" }, Press("tsBtnRead", 1));
                Ui.Run(() => // no location name nor NTC Start/Stop Dim (1286, 1800) from channel 2's bytes; Dim level is byte 79
                {
                    var dim = new[] { "hsb_StartDim", "hSb_StopDim", "hSb_Dimlevel" }.Select(n => Get<HScrollBar>(n).Value).ToArray();
                    Assert.Equal(new[] { locations, 40 }, new[] { win.HalfDayGraph.LocationCount, dim[2] });
                    Assert.True(dim[0] != 1286 && dim[1] != 1800, string.Join(",", dim));
                });
                // ChannelTwoConfig holds channel 2's values by name: bytes 0x51-0x52 (0x012C) give
                // 300, and bytes 0x54-0x55 give the 20 and 90 levels.
                Ui.Run(() => Assert.Equal(new[] { 300, 1, 20, 90 }, new[] { "Module Current", "Smart Midnight ClockDIM", "1-10V Min dim level_y", "1-10V Max dim level_y" }.Select(k => win.ChannelTwoConfig[k])));
                Ui.Run(() => // the channel switch shows each channel; a click on the one shown changes nothing
                {
                    Get<RadioButton>("rbChannel1").PerformClick();
                    Get<RadioButton>("rbChannel2").PerformClick();
                    Assert.True(Get<TextBox>("txtAOC").Text == "300" && Get<RadioButton>("rbDISID").Checked);
                    Get<RadioButton>("rbChannel1").PerformClick();
                    Assert.True(Get<TextBox>("txtAOC").Text == "500" && Get<RadioButton>("rbDIS1_10v").Checked);
                });
                Assert.Equal(new[] { "Program: Success" }, Press("tsBtnProgram", 1));
                // Programming must write channel 2's block back byte for byte as it was set up.
                Assert.Equal(image.Skip(0x50).Take(73), ClkRWManager.ReadEEPROMData(0, 256, board.Port, 5).Skip(0x50).Take(73));
            }
        }

        /// <summary>
        /// Returns the first message text the connection button brings up, Success or Fail.
        /// </summary>
        string Connect() { return Press("tsBtnConnection", 1)[0]; }

        /// <summary>
        /// Loads a CSV by answering openFileDialog with its path and returns the messages, one
        /// expected.
        /// </summary>
        string[] Load(string csv) { return Press("tsBtnLoad", 1, Answer("openFileDialog", csv)); }

        /// <summary>
        /// Builds a Dialogs.Answer handler for the window's file dialog stored in the field named
        /// by field.
        /// </summary>
        Func<Form, bool> Answer(string field, string path) { return Dialogs.Answer(Get<FileDialog>(field), path); }
    }
}
