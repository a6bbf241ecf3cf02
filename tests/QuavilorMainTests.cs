// QuavilorMain's jobs (the window Program opens with Custom=quavilor), pressed through its toolbar against the board
// stand-in (BoardFixture); the dialogs they open are answered by Dialogs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MireNo;
using StdTimeCtrlBoard;
using StdTimeCtrlBoard.Helper;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Connection here only unlocks Driver Type, and reading the driver type unlocks Read, Load and
    /// Firmware Upgrade; Ready performs both steps in that order.
    /// </summary>
    public class QuavilorMainTests : BoardWindowTests<QuavilorMain>
    {
        public QuavilorMainTests(BoardFixture board) : base(board) { }

        [Fact]
        public void Connection_ShowsTheBurnVersionAndUnlocksDriverType()
        {
            Assert.Equal(new[] { "Connection Check: Success" }, Press("tsBtnConnection", 1));
            Ui.Run(() => Assert.True(Get<Label>("lblBurnVersion").Text == "Burn Version:2.1" && Get<ToolStripButton>("tsBtnDriverType").Enabled));
        }

        [Fact]
        public void DriverType_ReadsTheBoardsTypeAndLocksTheChoice()
        {
            Press("tsBtnConnection", 1);
            Assert.Empty(Press("tsBtnDriverType", 0));
            Ui.Run(() =>
            {
                // The board's reply selects CP and PowerType 2, and the driver type group is then
                // locked.
                Assert.True(Get<RadioButton>("rbCP").Checked && Get<int>("PowerType") == 2 && !Get<GroupBox>("gbDriverType").Enabled);
                // Unlike MainConstantPower, these three buttons are enabled only after the driver
                // type is read.
                Assert.True(Get<ToolStripButton>("tsBtnRead").Enabled && Get<ToolStripButton>("tsBtnLoad").Enabled && Get<ToolStripButton>("tsBtnFirmwareUpgrade").Enabled);
            });
        }

        [Fact]
        public void Read_FillsTheWindowAndEnablesProgramAndSave()
        {
            Ready();
            Assert.Equal(new[] { "Read: Success" }, Press("tsBtnRead", 1));
            Ui.Run(() =>
            {
                // Texts pair by position with the control names below; cbAST is compared by its
                // text too.
                Assert.Equal(new[] { "500", "700", "40", "SN-FLASH-00000000001", "4529222000535", "1.3", "0" },
                    new[] { "txtAOC", "txtAOCMax", "txtAOCPower", "txtSerialNumber", "txtDTN", "lblDv", "cbAST" }.Select(n => Get<Control>(n).Text));
                Assert.True(Get<RadioButton>("rbDIS1_10v").Checked && Get<ToolStripButton>("tsBtnProgram").Enabled && Get<ToolStripButton>("tsBtnSave").Enabled);
            });
        }

        [Fact]
        public void Program_WritesTheScreenAndReadsBack_AndRefusesAnotherDriverType()
        {
            Ready();
            Press("tsBtnRead", 1);
            // Besides AOC, cbAST and cbFT are set by index; the bytes at 56 and 87 and their texts
            // after re-reading are checked.
            Ui.Run(() => { Get<TextBox>("txtAOC").Text = "600"; Get<ComboBox>("cbAST").SelectedIndex = 3; Get<ComboBox>("cbFT").SelectedIndex = 2; });
            Assert.Equal(new[] { "Program: Success" }, Press("tsBtnProgram", 1));
            var image = ClkRWManager.ReadEEPROMData(0, 256, board.Port, 5);
            // 600 goes out as 2 and 88 (2 × 256 + 88) in bytes 1 and 2.
            Assert.Equal(new byte[] { 2, 88, 9, 8 }, new[] { image[1], image[2], image[56], image[87] });
            // Spoiling the box before Read shows the values come back from the board.
            Ui.Run(() => Get<TextBox>("txtAOC").Text = "1");
            Press("tsBtnRead", 1);
            Ui.Run(() => Assert.Equal(new[] { "600", "5", "2" }, new[] { "txtAOC", "cbAST", "cbFT" }.Select(n => Get<Control>(n).Text)));

            // No EEPROM change is needed here: choosing CLKS on screen against a board that
            // answered CP is enough to be refused.
            Ui.Run(() => Get<RadioButton>("rbCLKS").Checked = true);
            Assert.Equal(new[] { "Target driver type error: Source:CLKS but target:CP!" }, Press("tsBtnProgram", 1));
        }

        [Fact]
        public void SaveThenLoad_GivesTheSameScreen()
        {
            string csv = Path.Combine(board.Dir, "profile.csv");
            Ready();
            Press("tsBtnRead", 1);
            Assert.Equal(new[] { "Configuration file saved" }, Press("tsBtnSave", 1, Dialogs.Answer(Get<FileDialog>("saveFileDialog"), csv)));
            // From the line starting with Drawing, these three must be the last lines of the file.
            Assert.Equal(new[] { "Drawing Number,4529222000535", "Driver Version:,1.3", "Custom,1" }, File.ReadAllLines(csv).Skip(2).SkipWhile(l => !l.StartsWith("Drawing")));
            var saved = Screen();
            // Clearing txtDTN checks that loading restores the drawing number as well.
            Ui.Run(() => { Get<TextBox>("txtAOC").Text = "300"; Get<RadioButton>("rbDISNoDim").Checked = true; Get<TextBox>("txtDTN").Text = ""; });
            Assert.Equal(new[] { "Configuration file loaded" }, Press("tsBtnLoad", 1, Dialogs.Answer(Get<FileDialog>("openFileDialog"), csv)));
            Assert.Equal(saved, Screen());
            Ui.Run(() => Assert.Equal("4529222000535", Get<TextBox>("txtDTN").Text));
            // The same profile with LF-only line ends must load to the same screen.
            File.WriteAllText(csv, File.ReadAllText(csv).Replace("\r\n", "\n"));
            Ui.Run(() => Get<TextBox>("txtAOC").Text = "300");
            Assert.Equal(new[] { "Configuration file loaded" }, Press("tsBtnLoad", 1, Dialogs.Answer(Get<FileDialog>("openFileDialog"), csv)));
            Assert.Equal(saved, Screen());
        }

        [Fact]
        public void FirmwareUpgrade_SendsTheFileWithItsProgressShown()
        {
            string bin = Path.Combine(board.Dir, "firmware.bin");
            var firmware = new byte[8000];
            new Random(4).NextBytes(firmware);
            File.WriteAllBytes(bin, firmware);
            Ready();
            Form shown = null;
            var answer = Dialogs.Answer(Get<FileDialog>("openFirmwareFileDialog"), bin);
            // The handler records any progress window offered to it and passes every window on to
            // the file-dialog answer, which takes only the dialog.
            Assert.Equal(new[] { "Firmware Upgrade: Success" }, Press("tsBtnFirmwareUpgrade", 1, f => { shown = f is ProgressFormNew ? f : shown; return answer(f); }));
            Assert.Equal(firmware, File.ReadAllBytes(board.Port + ".fw"));
            // The progress window shown must be the window's own progressFormFireware and must
            // finish at 100.
            Ui.Run(() => Assert.True(shown == Get<ProgressFormNew>("progressFormFireware") && ((ProgressFormNew)shown).progressBar1.Value == 100));
        }

        [Fact]
        public void TwoChannelBoard_ChannelTwoIsReadProgrammedAndSavedApart()
        {
            string csv = Path.Combine(board.Dir, "two.csv");
            var image = (byte[])freshBoard.Clone();
            Array.Copy(image, 0, image, 0x50, 73);
            image[0x51] = 0x01; image[0x52] = 0x2C; image[160] = 2; // channel 2: 300 mA
            ClkRWManager.WriteEEPROMData(image, board.Port, 5);
            Ready();
            Press("tsBtnRead", 1);
            Ui.Run(() =>
            {
                Assert.True(Get<RadioButton>("rbChannel2").Enabled); // not inside the disabled driver type group
                Get<RadioButton>("rbChannel2").PerformClick();
                Assert.Equal("300", Get<TextBox>("txtAOC").Text);
                Get<TextBox>("txtAOC").Text = "400";
            });
            Assert.Equal(new[] { "Program: Success" }, Press("tsBtnProgram", 1));
            // 0x01 0x90 is 256 + 144 = 400.
            image[0x51] = 0x01; image[0x52] = 0x90; // channel 2 gets 400 mA, the rest of its block stays
            Assert.Equal(image.Skip(0x50).Take(73), ClkRWManager.ReadEEPROMData(0, 256, board.Port, 5).Skip(0x50).Take(73));
            Ui.Run(() => Get<TextBox>("txtAOC").Text = "1");
            Press("tsBtnRead", 1);
            Ui.Run(() =>
            {
                Assert.Equal("400", Get<TextBox>("txtAOC").Text);
                Get<RadioButton>("rbChannel1").PerformClick();
                Assert.Equal("500", Get<TextBox>("txtAOC").Text);
            });
            Press("tsBtnSave", 1, Dialogs.Answer(Get<FileDialog>("saveFileDialog"), csv));
            // Save writes both channels on one line, channel 1 first.
            Assert.Contains("Module Current,500,400", File.ReadAllLines(csv));
            // Emptying ChannelTwoConfig shows that the 400 seen after loading comes from the file.
            Ui.Run(() => win.ChannelTwoConfig.Clear());
            Assert.Equal(new[] { "Configuration file loaded" }, Press("tsBtnLoad", 1, Dialogs.Answer(Get<FileDialog>("openFileDialog"), csv)));
            Ui.Run(() => Assert.Equal(400, win.ChannelTwoConfig["Module Current"]));
        }

        /// <summary>
        /// Connection and then Driver Type, the order needed before Read, Load or Firmware Upgrade
        /// are enabled.
        /// </summary>
        void Ready() { Press("tsBtnConnection", 1); Press("tsBtnDriverType", 0); }
    }
}
