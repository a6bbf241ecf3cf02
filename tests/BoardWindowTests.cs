// Shared setup of the window job tests: the window created as Program creates it (after SetConfigFile, from the
// shipped Configure.dat), its port pointed at the board stand-in, and the stand-in's first EEPROM image restored.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MireNo;
using StdTimeCtrlBoard;
using StdTimeCtrlBoard.Helper;
using Xunit;

namespace Tests
{
    public abstract class BoardWindowTests<TWindow> : IClassFixture<BoardFixture>, IDisposable where TWindow : Form, new()
    {
        protected static byte[] freshBoard;
        protected readonly BoardFixture board;
        protected TWindow win;

        protected BoardWindowTests(BoardFixture board)
        {
            this.board = board;
            var config = new Configure();
            config.SetConfigFile();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configure.dat"), config.ConfigFilePath, true);
            if (freshBoard == null) freshBoard = ClkRWManager.ReadEEPROMData(0, 256, board.Port, 5);
            ClkRWManager.WriteEEPROMData(freshBoard, board.Port, 5);
            Ui.Run(() => { win = new TWindow(); win.Show(); Get<Label>("lblPortSet").Text = board.Port; });
        }

        public void Dispose()
        {
            Ui.Run(() => win.Dispose());
            GC.Collect(); // libgdiplus frees fonts unsafely across threads: finalize them while no window works
            GC.WaitForPendingFinalizers();
        }

        // The screen's values as SaveChannel takes them from the controls.
        protected Dictionary<string, int> Screen()
        {
            var screen = new Dictionary<string, int>();
            Ui.Run(() => win.GetType().GetMethod("SaveChannel", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Dictionary<string, int>), typeof(DataSource), typeof(Dictionary<string, int>) }, null).Invoke(win, new object[] { screen, DataSource.UI, null }));
            return screen;
        }

        protected string[] Press(string name, int count, Func<Form, bool> handle = null) { return Dialogs.Press(win, name, count, handle); }

        protected T Get<T>(string field, object o = null) { return Dialogs.Get<T>(o ?? win, field); }
    }
}
