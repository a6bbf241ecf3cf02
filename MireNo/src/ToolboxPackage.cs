/*
 * Builds and parses short frames that end in a one-byte additive checksum. Outgoing frames are
 * 0xAA, target address 0, a data length byte, a package type and the data, followed by the low
 * byte of the sum of everything before it. Each public writer passes its data array and that
 * array's length to CreatePackage; ReadDriverTypeNumber sends no data. Replies start with 0x55.
 * CheckAck reads them as head, source, type, length, while ExplainToolboxPackage reads them as
 * head, length, type, data, checksum and returns the data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ellatro.Common20;
using Ellatro.Common20.Serialization;

namespace MireNo
{
    /// <summary>
    /// 协议地址
    /// </summary>
    public class ToolboxPackage
    {
        /// <summary>
        /// Toolbox 协议头
        /// </summary>
        public const byte WritePackageHead = 0xAA;
        /// <summary>
        /// 下位机返回协议头
        /// </summary>
        public const byte ReadPackageHead = 0x55;
        /// <summary>
        /// 写功率类型
        /// </summary>
        public const byte PackageType_PowerType = 0x35;

        /// <summary>
        /// Package type sent by WriteSLType3d.
        /// </summary>
        public const byte PackageType_PowerType3d = 0x3d;
        /// <summary>
        /// 写功率类型新
        /// </summary>
        public const byte PackageType_PowerTypeNew = 0x20;
        /// <summary>
        /// Each of these types is sent by the writer method of matching name below.
        /// </summary>
        public const byte PackageType_WriteMaxCurrent = 0x31;
        public const byte PackageType_WriteMaxPower = 0x32;
        public const byte PackageType_WriteMode = 0x08;
        public const byte PackageType_WriteSerialNumber = 0x33;

        /// <summary>
        /// Package type for the data-less ReadDriverTypeNumber request.
        /// </summary>
        public const byte PackageType_ReadDriverTypeNumber = 0x36;

        /// <summary>
        /// Every outgoing frame is addressed to 0; no writer takes a target argument.
        /// </summary>
        public const byte TargetAddress = 0;
        /// <summary>
        /// Package type sent by WriteSLType.
        /// </summary>
        private const byte PackageType_SetSLTypeData = 0x3C;

        /// <summary>
        /// 写功率类型（14n/23n，功率等对应的数据）
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static byte[] WritePowerType(byte[] datas)
        {
            // With datas {0x01, 0x02} the frame is AA 00 02 35 01 02 E4. The last byte is (0xAA +
            // 0x00 + 0x02 + 0x35 + 0x01 + 0x02) & 0xFF = 228 = 0xE4.
            return CreatePackage(TargetAddress, (byte)datas.Length, PackageType_PowerType, datas);
        }

        /// <summary>
        /// 写功率类型（14n/23n，功率等对应的数据）
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static byte[] WritePowerTypeNew(byte[] datas)
        {
            return CreatePackage(TargetAddress, (byte)datas.Length, PackageType_PowerTypeNew, datas);
        }

        /// <summary>
        /// 写3D(专用)功率类型
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static byte[] WriteSLType3d(byte[] datas)
        {
            return CreatePackage(TargetAddress, (byte)datas.Length, PackageType_PowerType3d, datas);
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static byte[] WriteSLType(byte[] datas)
        {
            return CreatePackage(TargetAddress, (byte)datas.Length, PackageType_SetSLTypeData, datas);
        }
        

        /// <summary>
        /// 写最大电流
        /// </summary>
        /// <param name="datas">数据：最大电流</param>
        /// <returns></returns>
        public static byte[] WriteMaxCurrent(byte[] datas)
        {
            return CreatePackage(TargetAddress, (byte)datas.Length, PackageType_WriteMaxCurrent, datas);
        }

        /// <summary>
        /// 写最大动力矩
        /// </summary>
        /// <param name="datas">数据：最大动力矩</param>
        /// <returns></returns>
        public static byte[] WriteMaxPower(byte[] datas)
        {
            return CreatePackage(TargetAddress, (byte)datas.Length, PackageType_WriteMaxPower, datas);
        }

        /// <summary>
        /// 写电机自定义模式：
        /// </summary>
        /// <param name="datas">数据：电机模式．0x00:默认模式, 0x05:3D打印专用模式</param>
        /// <returns></returns>
        public static byte[] WriteMode(byte[] datas)
        {
            return CreatePackage(TargetAddress, (byte)datas.Length, PackageType_WriteMode, datas);
        }

        /// <summary>
        /// 写驱动器的序列号
        /// </summary>
        /// <param name="datas">数据：序列号</param>
        /// <returns></returns>
        public static byte[] WriteSerialNumber(byte[] datas)
        {
            return CreatePackage(TargetAddress, (byte)datas.Length, PackageType_WriteSerialNumber, datas);
        }

        /// <summary>
        /// 读取驱动器型号
        /// </summary>
        /// <returns></returns>
        public static byte[] ReadDriverTypeNumber()
        {
            // Null content and length 0 give a 5-byte frame AA 00 00 36 E0, where 0xE0 is the low
            // byte of 0xAA + 0x36.
            return CreatePackage(TargetAddress, 0x00, PackageType_ReadDriverTypeNumber, null);
        }

        /// <summary>
        /// 包生成方法
        /// </summary>
        /// <param name="target">目标地址</param>
        /// <returns></returns>
        private static byte[] CreatePackage(byte target, byte dataLength, byte packageType, byte[] content)
        {
            // Size is 4 header bytes, plus the larger of content.Length and dataLength (or
            // dataLength alone when content is null), plus 1 checksum byte. The public writers
            // pass dataLength = content.Length, so the size is 5 + data length.
            int length = 4;
            if (content != null && dataLength > 0)
            {
                length += (content.Length > dataLength) ? content.Length : dataLength;
            }
            else if (content == null)
            {
                length += dataLength;
            }
            length++; //8位校验
            using (var writer = ByteArrayWriter.CreateByArrayLength(length))
            {
                writer.Write(WritePackageHead);
                writer.Write(target);
                writer.Write(dataLength);
                writer.Write(packageType);
                if (content != null && dataLength > 0)
                {
                    // Leading zero bytes fill any gap between dataLength and content.Length. The
                    // public writers pass equal values, so nothing is added for them.
                    writer.Write(new byte[Math.Abs(dataLength - content.Length)]);
                }
                if (content != null && content.Length > 0)
                {
                    writer.Write(content);
                }
                else
                {
                    // With no content, dataLength zero bytes are sent in its place, so the frame
                    // size still matches the length byte.
                    writer.Write(new byte[dataLength]);
                }

                // The checksum is the low 8 bits of the sum over the writer's buffer at this
                // point: head, target, length, type and data.
                var crc = Crc(writer.Buffer);
                writer.Write(crc);
                return writer.Buffer;
            }
        }
        /// <summary>
        /// Reads an acknowledgement. Byte 0 must be 0x55, or ArgumentOutOfRangeException is thrown.
        /// A zero byte 1 returns false; otherwise the result is true only when byte 3 is 0. The
        /// type byte is read but does not affect the result, the checksum is not compared, and a
        /// buffer shorter than 4 bytes throws IndexOutOfRangeException.
        /// </summary>
        public static bool CheckAck(byte[] buffer)
        {
            //头
            int startIndex = 0;
            var headBytes = new byte[] { buffer[startIndex] };
            if (!ArrayUtils.Equal(headBytes, new byte[] { ReadPackageHead }))
            {
                throw new ArgumentOutOfRangeException(string.Format("package head error ({0})", StringUtils.ToHex(headBytes)));
            }

            //错误的包地址
            startIndex = startIndex + 1;
            var source = buffer[startIndex];
            if (source ==0)
            {
                return false;
            }

            startIndex = startIndex + 1;
            //包类型
            var packageType = buffer[startIndex];

            //没有数据
            startIndex = startIndex + 1;
            var length = buffer[startIndex];
            return length == 0;
        }


        # region 数据解析方法

        private static byte Crc(byte[] content)
        {
            if (content == null)
            {
                throw new Exception("Crc sum: invalid parameter");
            }
            // Sum adds the bytes as int, and the byte cast keeps only the low 8 bits.
            return (byte)content.Sum(t => t);
        }

        /// <summary>
        /// 数据解析
        /// </summary>
        /// <returns></returns>
        public static byte[] ExplainToolboxPackage(byte[] buffer)
        {
            //头
            int startIndex = 0;
            // Reads the layout head 0x55, length, type, length data bytes, checksum. The buffer
            // must hold at least 4 + length bytes or the indexing or copy throws.
            var headBytes = new byte[] { buffer[startIndex] };
            if (!ArrayUtils.Equal(headBytes, new byte[] { ReadPackageHead }))
            {
                throw new ArgumentOutOfRangeException(string.Format("package head error ({0})", StringUtils.ToHex(headBytes)));
            }

            //数据长度
            startIndex = startIndex + 1;
            var length = buffer[startIndex];

            //包类型
            startIndex = startIndex + 1;
            var packageType = buffer[startIndex];

            //读取数据
            startIndex = startIndex + 1;
            byte[] content = null;
            // A length of 0 leaves content null, so callers receive null rather than an empty
            // array.
            if (length > 0)
            {
                content = new byte[length];
                Array.Copy(buffer, startIndex, content, 0, content.Length);
            }

            startIndex = startIndex + length;
            //校验码
            var crcValue = buffer[startIndex];


            var source = new List<byte>();
            source.AddRange(headBytes);
            source.Add(length);
            source.Add(packageType);
            if (content != null)
            {
                source.AddRange(content);
            }

            // The sum is recomputed over head, length, type and data. For 55 02 10 AA BB it is
            // 460, whose low byte 0xCC must equal the next byte; a mismatch throws
            // ArgumentOutOfRangeException.
            var calcCrc = (byte)source.Sum(p => p);
            if (calcCrc != crcValue)
            {
                throw new ArgumentOutOfRangeException(string.Format("Check sum error, crcValue({0}) != calcCrc({1})", crcValue, calcCrc));
            }
            return content;
        }

        #endregion
    }
}
