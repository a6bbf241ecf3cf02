// Stand-in for the LED driver board that MireNo (ClkRWManager) talks to over a serial port; replaces the
// real board for Linux runs and tests. It makes a pseudo-terminal, links its slave at the given path (e.g. <dir>/COM7,
// which Mono's SerialPort opens as a relative path) and answers the frames that MireNo sends
// from state kept in a text file. CRC: CRC-16/MODBUS, sent high byte first.
// Build: mcs -out:BoardStandIn.exe stubs/BoardStandIn.cs   (or: dotnet build stubs/BoardStandIn.csproj)
// Run:   mono BoardStandIn.exe <link> [--state FILE] [--fw FILE] [--two-channel] [-v]
//        defaults: <link>.state, <link>.fw (last committed firmware image)
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

public static class BoardStandIn
{
    [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
    [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
    [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
    [DllImport("libc")] static extern IntPtr ptsname(int fd);
    [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
    [DllImport("libc", SetLastError = true)] static extern int tcgetattr(int fd, byte[] termios);
    [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
    [DllImport("libc", SetLastError = true)] static extern int tcsetattr(int fd, int when, byte[] termios);
    [DllImport("libc", SetLastError = true)] static extern int symlink(string target, string link);
    [DllImport("libc")] static extern int unlink(string path);
    [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buf, IntPtr n);
    [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buf, IntPtr n);
    const int O_RDWR = 2, O_NOCTTY = 0x100, EINTR = 4;

    // Persisted state. row = flash row at 8160..8191: serial[20], power BE16, max current BE16, 8 x FF.
    static byte[] ee = new byte[256], row = new byte[32], powerType = { 2, 1 }, chipId = { 0x27, 0x80 };
    static byte[] link = { 0xF4, 0x47, 0xB1, 0xDF, 0xFE, 0x67, 0x02, 0xD0, 0x04, 0xFB, 0x01, 0xD6, 0x04, 0x60, 0x01, 0x17, 0x02, 0x22, 0x00, 0x81, 0x01, 0xDA };
    static byte[] sl3d = new byte[4], dtn = Encoding.ASCII.GetBytes("4529222000535");
    static byte burnVersion = 0x21, slType, baud;
    // Volatile (lost on restart, like RAM)
    static bool burnMode, binMode;
    static int expected;
    static List<byte> upload = new List<byte>();
    static string statePath, fwPath;
    static bool verbose;

    static readonly byte[] AckTypes = { 0x01, 0x02, 0x06, 0x08, 0x09, 0x0A, 0x0B, 0x12, 0x17 };
    static readonly byte[] DataTypes = { 0x05, 0x07, 0x0D, 0x10, 0x11, 0x15, 0xFE };

    public static int Main(string[] args)
    {
        string linkPath = null; bool two = false;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--state") statePath = args[++i];
            else if (args[i] == "--fw") fwPath = args[++i];
            else if (args[i] == "--two-channel") two = true;
            else if (args[i] == "-v") verbose = true;
            else linkPath = Path.GetFullPath(args[i]);
        }
        if (linkPath == null) { Console.Error.WriteLine("usage: BoardStandIn <link> [--state FILE] [--fw FILE] [--two-channel] [-v]"); return 2; }
        statePath = statePath ?? linkPath + ".state";
        fwPath = fwPath ?? linkPath + ".fw";
        if (File.Exists(statePath)) Load(); else { Init(two); Save(); }

        int master = posix_openpt(O_RDWR | O_NOCTTY);
        if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0) throw new IOException("pty: errno " + Marshal.GetLastWin32Error());
        string slaveName = Marshal.PtrToStringAnsi(ptsname(master));
        int slave = open(slaveName, O_RDWR | O_NOCTTY); // kept open so the pty survives the host's closes
        var tio = new byte[256];
        if (slave < 0 || tcgetattr(slave, tio) != 0) throw new IOException("pty slave: errno " + Marshal.GetLastWin32Error());
        cfmakeraw(tio);
        tcsetattr(slave, 0, tio);
        unlink(linkPath);
        if (symlink(slaveName, linkPath) != 0) throw new IOException("symlink: errno " + Marshal.GetLastWin32Error());
        Console.WriteLine("BoardStandIn: " + linkPath + " -> " + slaveName + ", state " + statePath);

        var buf = new List<byte>();
        var chunk = new byte[4096];
        while (true)
        {
            long r = (long)read(master, chunk, (IntPtr)chunk.Length);
            if (r < 0 && Marshal.GetLastWin32Error() == EINTR) continue;
            if (r <= 0) return 1;
            for (int i = 0; i < r; i++) buf.Add(chunk[i]);
            while (true)
            {
                while (buf.Count > 0 && (buf[0] != 0x33 || (buf.Count > 1 && buf[1] != 0xCC))) buf.RemoveAt(0);
                if (buf.Count < 5) break;
                int len = (buf[2] == 0xFE || buf[2] == 0x20) ? buf[4] + 9 : 40;
                if (buf.Count < len) break;
                byte[] frame = buf.GetRange(0, len).ToArray();
                buf.RemoveRange(0, len);
                byte[] reply = Handle(frame);
                if (verbose) Console.WriteLine(Hex(frame) + " -> " + Hex(reply));
                for (int off = 0; off < reply.Length;)
                {
                    var part = new byte[reply.Length - off];
                    Array.Copy(reply, off, part, 0, part.Length);
                    long w = (long)write(master, part, (IntPtr)part.Length);
                    if (w < 0 && Marshal.GetLastWin32Error() != EINTR) return 1;
                    if (w > 0) off += (int)w;
                }
            }
        }
    }

    static byte[] Handle(byte[] f)
    {
        byte type = f[2];
        int n = f.Length;
        bool isAck = Array.IndexOf(AckTypes, type) >= 0;
        if (!isAck && Array.IndexOf(DataTypes, type) < 0) return new byte[] { 0x55, 2 };
        ushort crc = Crc16(f, 2, n - 6);
        bool tailOk = f[n - 2] == 0x66 && f[n - 1] == 0x99;
        if (f[n - 4] != (byte)(crc >> 8) || f[n - 3] != (byte)crc || !(tailOk || type == 0x09)) // 0x09 offset variant: offset in the tail
            return isAck ? new byte[] { 0x55, 1 } : new byte[] { 0x55, 0xCC, 1 };
        if (type == 0xFE) return Toolbox(f);
        int a = Be32(f, 4), b = Be32(f, 8);
        switch (type)
        {
            case 0x01: burnMode = true; return Ack(0);
            case 0x02: burnMode = false; binMode = false; return Ack(0);
            case 0x12: baud = f[4]; Save(); return Ack(0);
            case 0x08:
                if (!burnMode || a < 0) return Ack(2);
                expected = a; upload.Clear(); binMode = true; return Ack(0);
            case 0x09:
                if (!binMode) return Ack(2);
                if (tailOk) { for (int i = 4; i < 36; i++) upload.Add(f[i]); }
                else
                {
                    int at = (f[38] << 8) | f[39];
                    while (upload.Count < at + 32) upload.Add(0);
                    for (int i = 0; i < 32; i++) upload[at + i] = f[4 + i];
                }
                return Ack(0);
            case 0x0A:
                if (!binMode) return Ack(2);
                binMode = false;
                if (upload.Count < expected || upload.Count >= expected + 32) return Ack(2);
                File.WriteAllBytes(fwPath, upload.GetRange(0, expected).ToArray());
                return Ack(0);
            case 0x0B:
                for (int i = 0; i < ee.Length; i++) ee[i] = 0xFF;
                Save(); return Ack(0);
            case 0x06:
                if (b < 0 || b > 24 || a < 0 || a + b > ee.Length) return Ack(2);
                Array.Copy(f, 12, ee, a, b);
                Save(); return Ack(0);
            case 0x07:
                if (b < 0 || b > 64 || a < 0 || a + b > ee.Length) return Err(2);
                return Long(Slice(ee, a, b), a);
            case 0x05:
                if (b < 0 || a < 8160 || a - 8160 + b > row.Length) return Err(2);
                return Long(Slice(row, a - 8160, b), a);
            case 0x10: return Long(Slice(row, 0, 20), a);
            case 0x11: return Long(Slice(row, 20, 4), a);
            case 0x15: return Short(new[] { burnVersion });
            case 0x0D: return DeviceId(chipId);
            default: link = Slice(f, 4, 22); Save(); return Ack(0); // 0x17
        }
    }

    // 0xFE pass-through: f[5..] = AA 00 len type data sum8; reply data = 55 len type content sum8
    static byte[] Toolbox(byte[] f)
    {
        int n = f[4];
        if (n < 5 || f[5] != 0xAA || f[7] + 5 != n || Sum8(f, 5, n - 1) != f[5 + n - 1]) return Err(1);
        byte type = f[8];
        byte[] d = Slice(f, 9, f[7]), content = { 0 };
        switch (type)
        {
            case 0x35: if (d.Length > 0) powerType = d; content = powerType; break;
            case 0x36: content = dtn; break;
            case 0x3C: if (d.Length != 1) return Err(2); slType = d[0]; break;
            case 0x3D: if (d.Length != 4) return Err(2); sl3d = d; break;
            case 0x31: if (d.Length != 2) return Err(2); Array.Copy(d, 0, row, 22, 2); break;
            case 0x32: if (d.Length != 2) return Err(2); Array.Copy(d, 0, row, 20, 2); break;
            case 0x33:
                if (d.Length > 20) return Err(2);
                for (int i = 0; i < 20; i++) row[i] = i < d.Length ? d[i] : (byte)0;
                break;
            default: return Err(2);
        }
        Save();
        var r = new List<byte> { 0x55, (byte)content.Length, type };
        r.AddRange(content);
        r.Add(Sum8(r.ToArray(), 0, r.Count));
        return Short(r.ToArray());
    }

    static byte[] Ack(byte rc) { return new byte[] { 0x55, rc }; }
    static byte[] Err(byte rc) { return new byte[] { 0x55, 0xCC, rc }; }

    static byte[] Long(byte[] data, int word)
    {
        var r = new List<byte> { 0x55, 0xCC, 0 };
        r.AddRange(Be32Bytes(word)); r.AddRange(Be32Bytes(data.Length)); r.AddRange(data);
        return Finish(r, Crc16(data, 0, data.Length));
    }

    static byte[] Short(byte[] data)
    {
        var r = new List<byte> { 0x55, 0xCC, 0, (byte)data.Length };
        r.AddRange(data);
        return Finish(r, Crc16(data, 0, data.Length));
    }

    static byte[] DeviceId(byte[] data)
    {
        var r = new List<byte> { 0x55, 0xCC, 0 };
        r.AddRange(Be32Bytes(data.Length)); r.AddRange(data);
        return Finish(r, Crc16(r.ToArray(), 0, r.Count));
    }

    static byte[] Finish(List<byte> r, ushort crc)
    {
        r.Add((byte)(crc >> 8)); r.Add((byte)crc); r.Add(0xAA); r.Add(0x66);
        return r.ToArray();
    }

    static ushort Crc16(byte[] b, int off, int n)
    {
        ushort c = 0xFFFF;
        for (int i = off; i < off + n; i++)
        {
            c ^= b[i];
            for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? (ushort)((c >> 1) ^ 0xA001) : (ushort)(c >> 1);
        }
        return c;
    }

    static byte Sum8(byte[] b, int off, int n) { int s = 0; for (int i = off; i < off + n; i++) s += b[i]; return (byte)s; }
    static int Be32(byte[] b, int o) { return (b[o] << 24) | (b[o + 1] << 16) | (b[o + 2] << 8) | b[o + 3]; }
    static byte[] Be32Bytes(int v) { return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }; }
    static void Be16(byte[] b, int o, int v) { b[o] = (byte)(v >> 8); b[o + 1] = (byte)v; }
    static byte[] Slice(byte[] b, int o, int n) { var r = new byte[n]; Array.Copy(b, o, r, 0, n); return r; }
    static string Hex(byte[] b) { return BitConverter.ToString(b).Replace("-", ""); }

    static byte[] Unhex(string s)
    {
        var r = new byte[s.Length / 2];
        for (int i = 0; i < r.Length; i++) r[i] = Convert.ToByte(s.Substring(2 * i, 2), 16);
        return r;
    }

    // Single-channel CP board (protocol.md §4.3); --two-channel copies channel 1 to 0x50 and sets [160] = 2.
    static void Init(bool two)
    {
        byte[] lv = { 100, 80, 60, 80, 100 };
        ee[0] = 1; Be16(ee, 1, 500); ee[4] = 10; ee[5] = 100;
        lv.CopyTo(ee, 6); Be16(ee, 11, 120); Be16(ee, 13, 300); Be16(ee, 15, 480); Be16(ee, 17, 600);
        for (int i = 0; i < 16; i++) { ee[19 + i] = (byte)i; ee[35 + i] = 100; }
        ee[52] = 70; ee[53] = 90; ee[54] = 40;
        lv.CopyTo(ee, 58); Be16(ee, 63, 60); Be16(ee, 65, 120); Be16(ee, 67, 180); Be16(ee, 69, 240);
        ee[71] = 10; ee[72] = 100; ee[79] = 40;
        ee[160] = 1;
        Be16(ee, 208, 700); Be16(ee, 210, 40);
        Encoding.ASCII.GetBytes("SN-EEPROM-0000000001").CopyTo(ee, 212);
        ee[241] = 2; ee[242] = 30; ee[247] = 0x13; ee[248] = 1; ee[250] = 1;
        if (two)
        {
            Array.Copy(ee, 0, ee, 0x50, 73);
            ee[87] = 10; // channel 2's level 2 is also the FT code at 87: 10 fits both
            ee[160] = 2;
        }
        Encoding.ASCII.GetBytes("SN-FLASH-00000000001").CopyTo(row, 0);
        Be16(row, 20, 40); Be16(row, 22, 700);
        for (int i = 24; i < 32; i++) row[i] = 0xFF;
    }

    static void Save()
    {
        File.WriteAllText(statePath, "ee=" + Hex(ee) + "\nrow=" + Hex(row) + "\npowerType=" + Hex(powerType)
            + "\nchipId=" + Hex(chipId) + "\ndtn=" + Hex(dtn) + "\nburnVersion=" + burnVersion.ToString("X2")
            + "\nslType=" + slType.ToString("X2") + "\nlink=" + Hex(link) + "\nsl3d=" + Hex(sl3d) + "\nbaud=" + baud.ToString("X2") + "\n");
    }

    static void Load()
    {
        var v = new Dictionary<string, byte[]>();
        foreach (var line in File.ReadAllLines(statePath))
        {
            int eq = line.IndexOf('=');
            if (eq > 0) v[line.Substring(0, eq)] = Unhex(line.Substring(eq + 1).Trim());
        }
        ee = v["ee"]; row = v["row"]; powerType = v["powerType"]; chipId = v["chipId"]; dtn = v["dtn"];
        burnVersion = v["burnVersion"][0]; slType = v["slType"][0]; link = v["link"]; sl3d = v["sl3d"]; baud = v["baud"][0];
    }
}
