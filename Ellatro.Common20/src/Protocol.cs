using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using Ellatro.Common20.Communications;

namespace Ellatro.Common20.Serialization
{
    /// <summary>The BinaryWriter writes used by package builders (host byte order, like BinaryWriter).</summary>
    public interface IBinaryWrite
    {
        void Write(byte value);
        void Write(byte[] buffer);
        void Write(short value);
        void Write(int value);
    }

    /// <summary>BinaryWriter over an in-memory buffer of a given length.</summary>
    public class ByteArrayWriter : BinaryWriter, IBinaryWrite
    {
        private readonly MemoryStream _stream;
        private readonly int _length;

        private ByteArrayWriter(MemoryStream stream, int length) : base(stream)
        {
            _stream = stream;
            _length = length;
        }

        /// <summary>A writer whose Buffer has the given length; BaseStream.Length counts the bytes written.</summary>
        public static ByteArrayWriter CreateByArrayLength(int length)
        {
            return new ByteArrayWriter(new MemoryStream(length), length);
        }

        /// <summary>Copy of the written bytes, zero-filled up to the array length.</summary>
        public byte[] Buffer
        {
            get
            {
                var written = (int)_stream.Length;
                var result = new byte[Math.Max(_length, written)];
                Array.Copy(_stream.GetBuffer(), result, written);
                return result;
            }
        }
    }
}

namespace Ellatro.Common20.CRC
{
    public interface ICRC
    {
        /// <summary>Adds the bytes to the running CRC.</summary>
        void Crc(byte[] data);

        ushort Value { get; }
    }

    /// <summary>
    /// CRC-16/MODBUS: reflected polynomial 0xA001 (0x8005), init 0xFFFF, no final XOR; "123456789" gives 0x4B37.
    /// Nothing in the calling code fixes the polynomial; this is one standard CRC-16 and must match the device firmware.
    /// </summary>
    public class CRC16_2 : ICRC
    {
        private ushort _value = 0xFFFF;

        public ushort Value
        {
            get { return _value; }
        }

        public void Crc(byte[] data)
        {
            foreach (var b in data)
            {
                _value ^= b;
                for (int i = 0; i < 8; i++)
                {
                    _value = (ushort)((_value & 1) != 0 ? (_value >> 1) ^ 0xA001 : _value >> 1);
                }
            }
        }
    }
}

namespace Ellatro.Common20.Communications
{
    /// <summary>A byte stream to a device.</summary>
    public interface IByteCommunication : IDisposable
    {
        /// <summary>Read timeout in milliseconds (negative: infinite).</summary>
        int ReadTimeout { get; }

        void Send(byte[] buffer, int offset, int count);

        /// <summary>Reads at least one byte, waiting at most timeout ms; throws TimeoutException otherwise.</summary>
        int Receive(byte[] buffer, int offset, int count, int timeout);
    }

    public class ByteCommunicationBySerialPort : IByteCommunication
    {
        private readonly SerialPort _port;
        private readonly bool _closeOnDispose;
        private bool _disposed;

        /// <param name="closeOnDispose">true: Dispose closes the port.</param>
        public ByteCommunicationBySerialPort(SerialPort port, bool closeOnDispose)
        {
            _port = port;
            _closeOnDispose = closeOnDispose;
            ReadTimeout = port.ReadTimeout;
        }

        public int ReadTimeout { get; private set; }

        public void Send(byte[] buffer, int offset, int count)
        {
            _port.Write(buffer, offset, count);
        }

        public int Receive(byte[] buffer, int offset, int count, int timeout)
        {
            _port.ReadTimeout = timeout;
            return _port.Read(buffer, offset, count);
        }

        public void Dispose()
        {
            if (_disposed) return;
            _disposed = true;
            if (_closeOnDispose) _port.Close();
        }
    }

    /// <summary>Labelled wrapper around a communication; disposing it disposes the inner one once.</summary>
    public class ByteCommunicationWrapper : IByteCommunication
    {
        private readonly IByteCommunication _inner;
        private bool _disposed;

        public ByteCommunicationWrapper(IByteCommunication inner)
        {
            _inner = inner;
        }

        public string Title { get; set; }

        public int ReadTimeout
        {
            get { return _inner.ReadTimeout; }
        }

        public void Send(byte[] buffer, int offset, int count)
        {
            _inner.Send(buffer, offset, count);
        }

        public int Receive(byte[] buffer, int offset, int count, int timeout)
        {
            return _inner.Receive(buffer, offset, count, timeout);
        }

        public void Dispose()
        {
            if (_disposed) return;
            _disposed = true;
            _inner.Dispose();
        }
    }
}

namespace Ellatro.Common20.ProtocolImplements
{
    /// <summary>Base of byte protocols: whole-frame send, exact-length receive, big-endian numbers.</summary>
    public class ByteProtocolImplementBase
    {
        public IByteCommunication Communication { get; set; }

        /// <summary>Writes the whole frame.</summary>
        protected void SendBytes_PackageSize(byte[] buffer)
        {
            Communication.Send(buffer, 0, buffer.Length);
        }

        /// <summary>Fills the whole buffer, or throws TimeoutException once the read timeout has passed.</summary>
        protected void ReceiveBytes(byte[] buffer)
        {
            int timeout = Communication.ReadTimeout;
            var watch = Stopwatch.StartNew();
            int offset = 0;
            while (offset < buffer.Length)
            {
                int remaining = timeout - (int)watch.ElapsedMilliseconds;
                if (timeout >= 0 && remaining <= 0)
                {
                    throw new TimeoutException(string.Format("received {0} of {1} bytes", offset, buffer.Length));
                }
                offset += Communication.Receive(buffer, offset, buffer.Length - offset, timeout < 0 ? timeout : remaining);
            }
        }

        protected int ProtocolToHostInt32(byte[] b, int offset)
        {
            return (b[offset] << 24) | (b[offset + 1] << 16) | (b[offset + 2] << 8) | b[offset + 3];
        }

        protected short ProtocolToHostInt16(byte[] b, int offset)
        {
            return (short)((b[offset] << 8) | b[offset + 1]);
        }
    }
}
