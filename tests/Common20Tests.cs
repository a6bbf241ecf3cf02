using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ellatro.Common20;
using Ellatro.Common20.CRC;
using Ellatro.Common20.Serialization;
using Xunit;

namespace Tests
{
    public class Common20Tests
    {
        [Fact]
        public void Crc16_2_GivesModbusCheckValue()
        {
            var crc = new CRC16_2();
            crc.Crc(Encoding.ASCII.GetBytes("123456789"));
            Assert.Equal(0x4B37, crc.Value);
        }

        [Fact]
        public void ByteArrayWriter_WritesOneBytePerByteAndBigEndianAfterSwap()
        {
            using (var w = ByteArrayWriter.CreateByArrayLength(8))
            {
                w.Write((byte)0xAB);
                Assert.Equal(1, w.BaseStream.Length);
                w.Write(ByteUtils.HostToBigEndian(0x01020304));
                w.Write(ByteUtils.HostToBigEndian((short)0x0506));
                Assert.Equal(new byte[] { 0xAB, 1, 2, 3, 4, 5, 6, 0 }, w.Buffer);
            }
        }

        [Fact]
        public void HashDictionary_MissingKeyIsNullThroughIndexerAndInterface()
        {
            var d = new HashDictionary<string, string> { { "ButtonTitle_OK", "OK" } };
            Assert.Null(d["missing"]);
            Assert.Null(((IDictionary<string, string>)d)["missing"]);
            Assert.Equal("OK", ((IDictionary<string, string>)d)["ButtonTitle_OK"]);
        }

        [Fact]
        public void EncryptUtils_RoundTrips()
        {
            const string plain = "data source=db;user id=u;password=p";
            string cipher = EncryptUtils.EncryptString(plain, "k3y!abcd");
            Assert.NotEqual(plain, cipher);
            Assert.Equal(plain, EncryptUtils.DecryptString(cipher, "k3y!abcd"));
        }

        [Fact]
        public void ConvertUtils_GetInt32Value_NullAndMessageOnBadInput()
        {
            var messages = new List<string>();
            Assert.Equal(42, ConvertUtils.GetInt32Value(" 42 ", "Level", false, 0, 100, messages));
            Assert.Empty(messages);
            Assert.Null(ConvertUtils.GetInt32Value("4x", "Level", false, 0, 100, messages));
            Assert.Null(ConvertUtils.GetInt32Value("101", "Level", false, 0, 100, messages));
            Assert.Null(ConvertUtils.GetInt32Value("", "Level", false, 0, 100, messages));
            Assert.Equal(3, messages.Count(m => m.Contains("Level")));
        }

        [Fact]
        public void StringUtils_SplitsAndJoinsDottedAddress()
        {
            string[] parts = StringUtils.Split("10.0.12.255", StringUtils.Point);
            byte[] bytes = parts.Select(byte.Parse).ToArray();
            Assert.Equal(new byte[] { 10, 0, 12, 255 }, bytes);
            Assert.Equal("10.0.12.255", StringUtils.Join(bytes, StringUtils.Point));
        }
    }
}
