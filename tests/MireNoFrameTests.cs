// Request frames built by EEPROMCommandPackage/ToolboxPackage (protocol.md §1-2); expected CRCs are CRC-16/MODBUS values computed separately.
using System;
using System.Linq;
using MireNo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Compares whole request frames from EEPROMCommandPackage and ToolboxPackage, byte by byte,
    /// with frames built here.
    /// </summary>
    public class MireNoFrameTests
    {
        /// <summary>
        /// Int arguments are cast to bytes, so that literals such as 0xCC need no casts.
        /// </summary>
        static byte[] Bytes(params int[] b) { return b.Select(x => (byte)x).ToArray(); }

        /// <summary>
        /// Lays out the fixed 40-byte frame: 33 CC, then type, id and payload from byte 2, zeros up
        /// to byte 35, CRC high and low at 36-37, and 66 99 at 38-39.
        /// </summary>
        static byte[] Fixed(byte[] typeIdPayload, int crcHi, int crcLo)
        {
            var frame = new byte[40];
            frame[0] = 0x33; frame[1] = 0xCC;
            typeIdPayload.CopyTo(frame, 2);
            frame[36] = (byte)crcHi; frame[37] = (byte)crcLo; frame[38] = 0x66; frame[39] = 0x99;
            return frame;
        }

        [Fact]
        public void FixedFrame_Is40BytesWithBigEndianPayloadCrcAndTail()
        {
            Assert.Equal(Fixed(Bytes(0x02, 5), 0xA4, 0xDD), EEPROMCommandPackage.ToExitBurnModeBytes(5));
            // The frame puts the second argument (5) before the first (7).
            Assert.Equal(Fixed(Bytes(0x12, 5, 7), 0xB0, 0xD8), EEPROMCommandPackage.ToChangeBaud(7, 5));
            // Each 64 appears as four big-endian bytes, 00 00 00 40.
            Assert.Equal(Fixed(Bytes(0x07, 5, 0, 0, 0, 0x40, 0, 0, 0, 0x40), 0x98, 0x8B), EEPROMCommandPackage.ToReadEEPROMDataBytes(64, 64, 5));
        }

        [Fact]
        public void PassThroughFrame_WrapsToolboxPacketWithSumByte()
        {
            // The pass-through frame has no fixed size: 33 CC, FE, id 5, the toolbox packet's
            // length (5 here, 7 below), the packet, CRC and 66 99; the packet ends with the low
            // byte of its sum, AA+00+00+35 = DF.
            Assert.Equal(Bytes(0x33, 0xCC, 0xFE, 5, 5, 0xAA, 0, 0, 0x35, 0xDF, 0x46, 0xD5, 0x66, 0x99),
                EEPROMCommandPackage.WritePowerType(5, ToolboxPackage.WritePowerType(new byte[0])));
            // WriteMaxCurrent adds the content length 2 and the content 02 BC; AA+02+31+02+BC =
            // 0x19B, kept as 9B.
            Assert.Equal(Bytes(0x33, 0xCC, 0xFE, 5, 7, 0xAA, 0, 2, 0x31, 0x02, 0xBC, 0x9B, 0x1A, 0x87, 0x66, 0x99),
                EEPROMCommandPackage.WriteFlash(5, ToolboxPackage.WriteMaxCurrent(Bytes(0x02, 0xBC))));
        }

        [Fact]
        public void ExplainToolboxPackage_ReturnsContentOrRejectsBadPacket()
        {
            // The reply 55 01 35 02 ends with its sum, 55+01+35+02 = 8D, and yields the content
            // 02; a wrong last byte or an AA lead byte throws.
            Assert.Equal(Bytes(0x02), ToolboxPackage.ExplainToolboxPackage(Bytes(0x55, 1, 0x35, 0x02, 0x8D)));
            Assert.Throws<ArgumentOutOfRangeException>(() => ToolboxPackage.ExplainToolboxPackage(Bytes(0x55, 1, 0x35, 0x02, 0x8E)));
            Assert.Throws<ArgumentOutOfRangeException>(() => ToolboxPackage.ExplainToolboxPackage(Bytes(0xAA, 1, 0x35, 0x02, 0x8D)));
        }
    }
}
