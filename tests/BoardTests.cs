// MireNo.ClkRWManager against stubs/BoardStandIn over a pty. The test process needs
// LD_PRELOAD=<repo>/stubs/libptyioctl.so (.ci/run exports it) and mono on PATH.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using MireNo;
using Xunit;

namespace Tests
{
    public sealed class BoardFixture : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "board-" + Guid.NewGuid().ToString("N"));
        public string Port { get { return Path.Combine(Dir, "COM7"); } }
        readonly Process standIn;

        public BoardFixture()
        {
            if ((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").IndexOf("libptyioctl") < 0)
                throw new InvalidOperationException("run with LD_PRELOAD=<repo>/stubs/libptyioctl.so (see .ci/run)");
            Directory.CreateDirectory(Dir);
            var exe = typeof(BoardStandIn).Assembly.Location;
            standIn = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + Port + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            for (int i = 0; i < 100 && !File.Exists(Port); i++) Thread.Sleep(100);
        }

        public void Dispose()
        {
            standIn.Kill();
            standIn.WaitForExit();
            Directory.Delete(Dir, true);
        }
    }

    public class BoardTests : IClassFixture<BoardFixture>
    {
        const byte Id = 5;
        readonly BoardFixture board;

        public BoardTests(BoardFixture board) { this.board = board; }

        [Fact]
        public void GetBurnDeviceId_ReturnsChipId()
        {
            Assert.Equal(new byte[] { 0x27, 0x80 }, ClkRWManager.GetBurnDeviceId(board.Port, Id));
        }

        [Fact]
        public void GetBurnDeviceVersion_ReturnsBurnVersion()
        {
            Assert.Equal(new byte[] { 0x21 }, ClkRWManager.GetBurnDeviceVersion(board.Port, Id));
        }

        [Fact]
        public void WriteEEPROMData_ReadsBackTheSame()
        {
            var image = new byte[256];
            new Random(1).NextBytes(image);
            ClkRWManager.WriteEEPROMData(image, board.Port, Id);
            Assert.Equal(image, ClkRWManager.ReadEEPROMData(0, 256, board.Port, Id));
        }

        [Fact]
        public void BurnFireware_ReachesHundredAndDeliversTheImage()
        {
            var firmware = new byte[1000];
            new Random(2).NextBytes(firmware);
            int progress = 0;
            ClkRWManager.BurnFireware(firmware, board.Port, Id, p => progress = p);
            Assert.Equal(100, progress);
            Assert.Equal(firmware, File.ReadAllBytes(board.Port + ".fw"));
        }

        [Fact]
        public void PortWithoutBoard_Throws()
        {
            Assert.Throws<InvalidOperationException>(() => ClkRWManager.GetBurnDeviceVersion(Path.Combine(board.Dir, "COM99"), Id));
        }
    }
}
