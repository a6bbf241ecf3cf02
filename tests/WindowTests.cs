// The main window as Program.Main picks it by the app setting Custom (run in an AppDomain of its own, with its own config
// file), and a channel's values through an EEPROM image and back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using StdTimeCtrlBoard;
using StdTimeCtrlBoard.Helper;
using Xunit;

namespace Tests
{
    public class WindowTests
    {
        public WindowTests()
        {
            var config = new Configure();
            config.SetConfigFile();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configure.dat"), config.ConfigFilePath, true);
        }

        [Theory]
        [InlineData("", "MainConstantPower")]
        [InlineData("quavilor", "QuavilorMain")]
        public void ProgramMain_ShowsTheMainWindowThatCustomPicks(string custom, string window)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory, config = Path.GetTempFileName();
            File.WriteAllText(config, Regex.Replace(File.ReadAllText(Path.Combine(dir, "StdTimeCtrlBoard.exe.config")),
                "key=\"Custom\" value=\"[^\"]*\"", "key=\"Custom\" value=\"" + custom + "\""));
            var domain = AppDomain.CreateDomain(window, null, new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = config });
            domain.DoCallBack(WatchIdle);
            var main = new Thread(() => domain.ExecuteAssembly(Path.Combine(dir, "StdTimeCtrlBoard.exe"))) { IsBackground = true };
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            for (int i = 0; i < 100 && string.IsNullOrEmpty((string)domain.GetData("shown")); i++) Thread.Sleep(200);
            Assert.Equal(window, domain.GetData("shown"));
            domain.DoCallBack(CloseShown);
            Assert.True(main.Join(10000)); // the domain is left loaded: unloading one that ran WinForms now and then corrupted Mono's heap
            File.Delete(config);
        }

        // The message loop goes idle once the window is up and its Load has ended (Application.DoEvents does not idle).
        static void WatchIdle() { Application.Idle += (s, e) => AppDomain.CurrentDomain.SetData("shown", string.Join(",", Application.OpenForms.Cast<Form>().Where(f => f.Visible).Select(f => f.GetType().Name))); }

        static void CloseShown() { var f = Application.OpenForms[0]; f.BeginInvoke((MethodInvoker)f.Close); }

        [Fact]
        public void SaveChannel_ThroughAnEepromImage_LoadsTheScreenBack()
        {
            Ui.Run(() =>
            {
                using (var win = new MainConstantPower())
                {
                    win.Show();
                    Call(win, "tabControl_Click", null, EventArgs.Empty); // the NTC tab takes its ranges when first clicked
                    Dialogs.Get<TextBox>(win, "txtAOCMax").Text = "700"; // as a Read fills it
                    Dialogs.Get<RadioButton>(win, "radioButton2").Checked = Dialogs.Get<RadioButton>(win, "rbCLOEnable").Checked = true; // NTC and CLO go into the image
                    Dictionary<string, int> screen = new Dictionary<string, int>(), read = new Dictionary<string, int>(), back = new Dictionary<string, int>();
                    var image = new byte[256];
                    Call(win, "SaveChannel", screen, DataSource.UI, null);
                    Call(win, "ExplainBytes", image, 0, screen, false);
                    Call(win, "ExplainBytes", image, 0, read, true);
                    Call(win, "LoadChannel", read);
                    Call(win, "SaveChannel", back, DataSource.UI, null);
                    Assert.Equal(screen, back);
                }
            });
        }

        static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).Single(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
        }
    }
}
