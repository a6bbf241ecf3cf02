// Ellatro.UI20: typed text boxes filled from an object, then a question through ECSMessage.
// "--auto" closes the question after a second, so the example ends by itself.
using System;
using System.Linq;
using System.Windows.Forms;
using Ellatro.Common20.BaseClass;
using Ellatro.UI20.BindUIData;
using Ellatro.UI20.FormCtrlLib.TextBoxs;
using Ellatro.UI20.MessageBox;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        var form = new Form { Text = "UI20 example" };
        var name = new FormTextBox { Top = 10 };
        var count = new FormTextBoxInt32 { Top = 40, Min = 0, Max = 99 };
        var ratio = new FormTextBoxDouble { Top = 70, Min = 0, Max = 1 };
        form.Controls.AddRange(new Control[] { name, count, ratio });
        BindControlUtils.SetValueControlKey(new IValueControl[] { name, count, ratio }, new[] { "Name", "Count", "Ratio" });
        FormBindControlUtils.BindValues(form, new { Name = "Lamp", Count = 3, Ratio = 0.5 });

        form.Shown += (s, e) =>
        {
            if (args.Contains("--auto"))
            {
                var timer = new Timer { Interval = 1000, Enabled = true };
                timer.Tick += (t, a) => Application.OpenForms.OfType<AskMessageBox>().ToList().ForEach(f => f.Close());
            }
            var answer = ECSMessage.ShowAsk("UI20 example", MessageType.Info,
                string.Format("Save {0} x{1} at {2}?", name.TextValue, count.Int32Value, ratio.DoubleValue));
            Console.WriteLine("answer: " + answer);
            form.Close();
        };
        Application.Run(form);
    }
}
