// Every window of the program opens under Xvfb: the main window as Program.Main picks it by the app setting Custom (run in
// an AppDomain of its own, with its own config file), the dialogs, and the graphs drawn without an exception.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using StdTimeCtrlBoard;
using StdTimeCtrlBoard.Graph;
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
        public void PortForm_OpensWithTheSavedPort()
        {
            Ui.Run(() => { using (var f = new PortForm()) { f.Show(); Assert.Equal("COM7", Dialogs.Get<ComboBox>(f, "cbPortName").Text); } });
        }

        [Fact]
        public void DriverVersion_OpensWithTheSoftwareVersion()
        {
            Ui.Run(() => { using (var f = new DriverVersion()) { f.Show(); Assert.Equal("About us 2.7", f.Text + " " + Dialogs.Get<Label>(f, "lblSoftwareValue").Text); } });
        }

        [Fact]
        public void LocationCZ_OpensFromHalfDayDynamicsCustomizedLocation()
        {
            Ui.Run(() =>
            {
                using (var host = new Form())
                {
                    var graph = new HalfDayDynamic();
                    host.Controls.Add(graph);
                    host.Show();
                    graph.cbLocation.SelectedIndex = 0;
                    Application.OpenForms.OfType<LocationCZ>().Single(f => f.Visible).Close();
                }
            });
        }

        [Fact]
        public void ClkMessage_ShowsTitleAndContent()
        {
            Ui.Run(() =>
            {
                using (var f = new ClkMessage { Title = "Connection Check", Content = "Success" })
                {
                    f.Show();
                    Assert.Equal("Connection Check: Success", Dialogs.Get<Label>(f, "lblTitle").Text + ": " + Dialogs.Get<Label>(f, "lblContent").Text);
                }
            });
        }

        [Fact]
        public void Graphs_Draw()
        {
            Ui.Run(() =>
            {
                var clo = new CLOLine { Size = new Size(400, 300), CLOValues = new[] { new PointF(0, 85), new PointF(60000, 100) } };
                foreach (Control graph in new Control[] { new DimLevel(10), new PwmGraph(), new HalfDayDynamic(), new AllDayDynamic(), new ConstantPower(), clo })
                    using (var host = new Form { ClientSize = graph.Size })
                    {
                        host.Controls.Add(graph);
                        host.Show();
                        Draw(graph);
                    }
            });
        }

        // Mono's DrawToBitmap paints the control alone, so its children are drawn one by one.
        static void Draw(Control control)
        {
            using (var bitmap = new Bitmap(Math.Max(1, control.Width), Math.Max(1, control.Height)))
                control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
            foreach (Control child in control.Controls) Draw(child);
        }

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
