// Presses a window's buttons as a user would and answers what its jobs open: message windows (ClkMessage, MessageBox)
// are closed as they appear and their texts returned; file dialogs and other windows go to a handler.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using StdTimeCtrlBoard;
using Xunit;

namespace Tests
{
    public static class Dialogs
    {
        // Presses `win`'s button `name` (none: just waits) without waiting for it, gives other windows to `handle`,
        // closes message windows as they appear and returns their texts once `count` were closed and the window is idle.
        public static string[] Press(Form win, string name, int count, Func<Form, bool> handle = null)
        {
            if (name != null)
                win.BeginInvoke((MethodInvoker)(() => { var b = Get<object>(win, name); if (b is ToolStripButton t) t.PerformClick(); else ((Button)b).PerformClick(); }));
            var texts = new List<string>();
            var done = new HashSet<Form>();
            for (var end = DateTime.Now.AddSeconds(60); texts.Count < count || (handle != null && done.Count == 0); Thread.Sleep(100))
            {
                Assert.True(DateTime.Now < end, "waiting for dialogs, got: " + string.Join(" | ", texts));
                Ui.Run(() =>
                {
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f != win && f.Visible && f.IsHandleCreated && !done.Contains(f)).ToList())
                    {
                        string text = f is ClkMessage m ? m.Title + ": " + m.Content
                            : f.GetType().Name == "MessageBoxForm" ? Get<string>(f, "msgbox_text") : null;
                        if (text != null) { texts.Add(text); f.BeginInvoke((MethodInvoker)f.Close); done.Add(f); }
                        else if (handle != null && handle(f)) done.Add(f);
                    }
                });
            }
            Thread.Sleep(300);
            Ui.Run(() => { });
            return texts.ToArray();
        }

        // A handler that answers the file dialog `dialog` (Mono's own dialog window) with `path`.
        public static Func<Form, bool> Answer(FileDialog dialog, string path)
        {
            dialog.InitialDirectory = System.IO.Path.GetDirectoryName(path); // Mono's default folder, ~/Desktop, may be missing
            return f =>
            {
                if (f != Get<Form>(dialog, "form", typeof(CommonDialog))) return false;
                Get<ComboBox>(dialog, "fileNameComboBox", typeof(FileDialog)).Text = path;
                f.BeginInvoke((MethodInvoker)Get<Button>(dialog, "openSaveButton", typeof(FileDialog)).PerformClick); // a message it opens is closed by Press
                return true;
            };
        }

        // The field `field` of `o`, private or not, as declared by `type` (default: o's own type).
        public static T Get<T>(object o, string field, Type type = null)
        {
            return (T)(type ?? o.GetType()).GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }
    }
}
