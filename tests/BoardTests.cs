// The board stand-in (stubs/BoardStandIn) on a pty, for the window job tests. The test process needs
// LD_PRELOAD=<repo>/stubs/libptyioctl.so (.ci/run exports it) and mono on PATH.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the BoardStandIn program under mono on a pty at Port in a fresh temporary directory.
    /// Dispose kills it, waits for it to exit and deletes the directory.
    /// </summary>
    public sealed class BoardFixture : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "board-" + Guid.NewGuid().ToString("N"));
        public string Port { get { return Path.Combine(Dir, "COM7"); } }
        readonly Process standIn;

        public BoardFixture()
        {
            // This check only looks for the text libptyioctl anywhere in the variable.
            if ((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").IndexOf("libptyioctl") < 0)
                throw new InvalidOperationException("run with LD_PRELOAD=<repo>/stubs/libptyioctl.so (see .ci/run)");
            Directory.CreateDirectory(Dir);
            var exe = typeof(BoardStandIn).Assembly.Location;
            standIn = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + Port + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Polls up to 100 times at 100 ms, about ten seconds, for the port file to appear. If
            // it never appears, the constructor still returns without error.
            for (int i = 0; i < 100 && !File.Exists(Port); i++) Thread.Sleep(100);
        }

        public void Dispose()
        {
            standIn.Kill();
            standIn.WaitForExit();
            Directory.Delete(Dir, true);
        }
    }
}
