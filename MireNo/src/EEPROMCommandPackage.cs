/*
 * Builds the byte frames sent to a device for flash reads, binary and EEPROM writes, burn mode,
 * baud changes and a few command-254 requests. Most public builders wrap their payload in a
 * handler that writes big-endian fields. CreatePackageByPackageType puts the package type and
 * device id in front of that payload. CreatePackage then lays out a fixed 40-byte frame: two head
 * bytes, a 34-byte zero-padded content block, a 16-bit CRC of that block, and either the 66 99
 * tail or a 16-bit offset. The command-254 builders instead go through a list-based CreatePackage
 * that emits a variable-length frame with an explicit length byte.
 */
using System;
using System.Linq;
using Ellatro.Common20;
using Ellatro.Common20.CRC;
using Ellatro.Common20.Serialization;

namespace MireNo
{
    /// <summary>
    /// EEPROM指令包
    /// 
    /// 一个指令包的结构
    /// 0-1 包头    33 cc 
    /// 2   包类型
    /// 3 数据长度
    /// 4~36 数据内容，按包类型解析
    /// 37~38 CRC校验
    /// 39~40 包尾  66 99
    /// </summary>
    public class EEPROMCommandPackage
    {
        /// <summary>
        /// 包头
        /// </summary>
        private static readonly byte[] PackageHead = new byte[] { 0x33, 0xCC };

        /// <summary>
        /// 包的最大数据包长度
        /// </summary>
        public const short ByteCountPerDataPackage = 32;
        /// <summary>
        /// 包尾部
        /// </summary>
        private static readonly byte[] PackageTail = new byte[] { 0x66, 0x99 };
        /// <summary>
        /// pic16f1826 
        /// </summary>
        private const byte DeviceType_PIC16f1826 = 5; // 0x5;
        /// <summary>
        /// 指令包长度
        /// </summary>
        private const byte TotalPackageSize = 40;

        /// <summary>
        /// 每包数据的最大长度
        /// </summary>
        public const int ByteCountPerWriteEEPROMDataPackage = 32 - 8;

        /// <summary>
        /// 每读一个块都回复的字节数
        /// </summary>
        public const int ByteCountPerReadEEPROMDataPackage = 64;

        /// <summary>
        /// 进入二进制文件写入模式
        /// </summary>
        public const byte PackageType_EnterBinaryFileWriteMode = 0x08;
        /// <summary>
        /// 写二进制
        /// </summary>
        public const byte PackageType_BinaryWrite = 0x09;

        /// <summary>
        /// Package type sent by ToBinaryWrite14400Bytes. That frame is otherwise built exactly like
        /// a PackageType_BinaryWrite frame.
        /// </summary>
        public const byte PackageType_BinaryWrite14400 = 0x17;

        /// <summary>
        /// 新的固件中，0x08同时当作进入二进制写入模式和二进制写入
        /// </summary>
        public const byte PackageType_BinaryWriteNew = 0x08;

        /// <summary>
        /// 退出二进制文件写入模式
        /// </summary>
        public const byte PackageType_ExitBinaryFileWriteMode = 0x0A;
        //读 flash 数据
        public const int PackageTypeReadFlashData = 5;

        //序列号
        public const int PackageTypeFlashSerialNumberData = 16;

        //当前的flash 值
        public const int PackageTypeFlashCurrAndPowerData = 17;
        /// <summary>
        /// 获得当前设备的固件系统版本信息。
        /// </summary>
        private const byte PackageType_GetBurnDeviceVersionnew = 0x20;
        /// <summary>
        /// 进入烧录模式
        /// </summary>
        private const byte PackageType_EnterBurnMode = 0x01;
        /// <summary>
        /// 退出烧录模式
        /// </summary>
        private const byte PackageType_ExitBurnMode = 0x02;
        /// <summary>
        /// 修改波特率
        /// </summary>
        private const byte PackageType_ChangeBaud = 0x12;

        #region 未使用的指令

        /// <summary>
        /// 进入EEPROM删除模式
        /// </summary>
        private const byte PackageType_EnterDeleteEEPROMMode = 0xB;
        /// <summary>
        /// 获得当前设备的固件系统版本信息。
        /// </summary>
        private const byte PackageType_GetBurnDeviceVersion = 0x15;
        /// <summary>
        /// 读取烧录模式的ID
        /// </summary>
        private const byte PackageType_GetBurnDeviceId = 0x0D;
        /// <summary>
        /// EEPROM写数据
        /// </summary>
        private const byte PackageType_EEPROMWrite = 0x06;
        /// <summary>
        /// 读取EEPROM数据
        /// </summary>
        private const byte PackageType_ReadEEPROMData = 0x07;

        #endregion

        /// <summary>
        /// Toolbox指令
        /// </summary>
        private const byte ToolboxCommand = 254;

        #region 指令包生成方法

        #region 操作Flash

        /// <summary>
        /// 需要读FLASH的数据
        /// </summary>
        /// <returns></returns>
        public static byte[] ToReadFlashDataBytes(byte deviceId)
        {
            // 8128 + 32 = 8160 is the start address and 32 is the byte count. Both go out as int
            // fields in big-endian order, so the payload is 8 bytes.
            return ToReadFlashDataBytes(8128 + 32, 32, deviceId);
        }

        /// <summary>
        /// The payload is the start address followed by the count. With the type and device id in
        /// front, it takes 10 of the 34 content bytes, and the remaining 24 are zero padding.
        /// </summary>
        private static byte[] ToReadFlashDataBytes(int startAddress, int count, byte deviceId)
        {
            Action<IBinaryWrite> handler = writer =>
            {
                writer.Write(ByteUtils.HostToBigEndian(startAddress));
                writer.Write(ByteUtils.HostToBigEndian(count));
            };
            return CreatePackageByPackageType(PackageTypeReadFlashData, deviceId, handler);
        }

        /// <summary>
        /// 获取序列号
        /// </summary>
        /// <returns></returns>
        public static byte[] ToReadFlashSerialNumberBytes(byte deviceId)
        {
            // writer表示IBinaryWriter
            // startAddress表示开始索引
            // count表示length，具体含义见协议。
            Action<IBinaryWrite> handler = writer =>
            {
                // Both fields are zero, so the byte-order conversion leaves them unchanged. The
                // request is package type 16 with an all-zero address and count.
                writer.Write(ByteUtils.HostToBigEndian(0));
                writer.Write(ByteUtils.HostToBigEndian(0));
            };
            // 包类型，设备id，读数据的委托
            return CreatePackageByPackageType(PackageTypeFlashSerialNumberData, deviceId, handler);
        }

        /// <summary>
        /// 读取电流和动力矩条目
        /// </summary>
        /// <returns></returns>
        public static byte[] ToReadFlashCurrAndPowerBytes(byte deviceId)
        {
            Action<IBinaryWrite> handler = writer =>
            {
                // Uses the same zeroed address/count layout as the serial-number request and
                // differs only in package type 17.
                writer.Write(ByteUtils.HostToBigEndian(0));
                writer.Write(ByteUtils.HostToBigEndian(0));
            };
            return CreatePackageByPackageType(PackageTypeFlashCurrAndPowerData, deviceId, handler);
        }

        #endregion

        /// <summary>
        /// 发送进入二进制文件写模式的指令包
        /// </summary>
        /// <param name="fileLength">即将写的二进制文件长度</param>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public static byte[] ToEnterBinaryFileWriteModeBytes(int fileLength, byte deviceId)
        {
            Action<IBinaryWrite> handler = writer =>
            {
                // The file length is the only payload field. It takes 4 bytes in big-endian order
                // right after the type and device id.
                writer.Write(ByteUtils.HostToBigEndian(fileLength));
            };

            return CreatePackageByPackageType(PackageType_EnterBinaryFileWriteMode, deviceId, handler);
        }

        /// <summary>
        /// 发送二进制写入指令包
        /// </summary>
        /// <param name="data"></param>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public static byte[] ToBinaryWriteBytes(byte[] data, byte deviceId)
        {
            Action<IBinaryWrite> handler = (writer) =>
            {
                // data is copied as-is after the type and device id. 32 bytes
                // (ByteCountPerDataPackage) fill the 34-byte content block exactly, and shorter
                // chunks are zero-padded by CreatePackage.
                writer.Write(data);
            };
            return CreatePackageByPackageType(PackageType_BinaryWrite, deviceId, handler);
        }

        /// <summary>
        /// 发送二进制写入指令包
        /// </summary>
        /// <param name="data"></param>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public static byte[] ToBinaryWriteBytes(byte[] data, byte deviceId, int offset)
        {
            Action<IBinaryWrite> handler = (writer) =>
            {
                writer.Write(data);
            };
            // The payload is the same as in the two-argument overload, but the frame ends with the
            // 16-bit offset instead of the 66 99 tail.
            return CreatePackageByPackageType(PackageType_BinaryWrite, deviceId, handler, offset);
        }

        /// <summary>
        /// Builds a frame identical to ToBinaryWriteBytes(data, deviceId) except that the package
        /// type is 0x17.
        /// </summary>
        public static byte[] ToBinaryWrite14400Bytes(byte[] data, byte deviceId)
        {
            Action<IBinaryWrite> handler = (writer) =>
            {
                writer.Write(data);
            };
            return CreatePackageByPackageType(PackageType_BinaryWrite14400, deviceId, handler);
        }

        public static byte[] GetBurnDeviceVersionNew(byte deviceId)
        {
            // Unlike the other builders, this uses the variable-length frame. It is head, 0x20,
            // device id, a length of 0, the CRC and the tail: 9 bytes with no padding.
            return CreatePackage(PackageType_GetBurnDeviceVersionnew, deviceId, 0x00, null);
        }

        /// <summary>
        /// 发送退出二进制写模式的指令包
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public static byte[] ToExitBinaryFileWriteModeBytes(byte deviceId)
        {
            // No payload handler is supplied, so the content block holds only the type and device
            // id followed by zero padding.
            return CreatePackageByPackageType(PackageType_ExitBinaryFileWriteMode, deviceId, null);
        }

        /// <summary>
        /// 发送进入烧录模式的指令包
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public static byte[] ToEnterBurnModeBytes(byte deviceId)
        {
            return CreatePackageByPackageType(PackageType_EnterBurnMode, deviceId, null);
        }

        /// <summary>
        /// 发送退出烧录模式的指令包
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public static byte[] ToExitBurnModeBytes(byte deviceId)
        {
            return CreatePackageByPackageType(PackageType_ExitBurnMode, deviceId, null);
        }

        public static byte[] ToChangeBaud(byte baud, byte deviceId)
        {
            Action<IBinaryWrite> handler = (writer) =>
            {
                // The baud argument is written as one raw byte after the device id, with no
                // conversion.
                writer.Write(baud);
            };
            return CreatePackageByPackageType(PackageType_ChangeBaud, deviceId, handler);
        }

        /// <summary>
        /// 发送删除EEPROM数据的指令包
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public static byte[] ToDeleteEEPROM(byte deviceId)
        {
            // Builds a type-only frame with package type 0x0B and no payload.
            return CreatePackageByPackageType(PackageType_EnterDeleteEEPROMMode, deviceId, null);
        }

        /// <summary>
        /// 发送获取驱动器固件版本的指令包
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public static byte[] GetBurnDeviceVersion(byte deviceId)
        {
            // Builds a type-only frame with package type 0x15, the older of the two version
            // requests.
            return CreatePackageByPackageType(PackageType_GetBurnDeviceVersion, deviceId, null);
        }

        /// <summary>
        /// 发送获取设备ID的指令包
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public static byte[] GetBurnDeviceId(byte deviceId)
        {
            // Builds a type-only frame with package type 0x0D.
            return CreatePackageByPackageType(PackageType_GetBurnDeviceId, deviceId, null);
        }

        /// <summary>
        /// 发送EEPROM写操作
        /// </summary>
        /// <returns></returns>
        public static byte[] ToEEPROMWriteBytes(byte[] data, int index, byte deviceId)
        {
            //判断是第几片。
            var startAddress = ByteUtils.HostToBigEndian(ByteCountPerWriteEEPROMDataPackage * index);

            //写入数据的长度
            var dataLength = ByteUtils.HostToBigEndian(data.Length);

            // startAddress is index × 24 (ByteCountPerWriteEEPROMDataPackage), so index 3 gives
            // address 72 and each index addresses the next 24-byte chunk. Type, device id, two
            // 4-byte fields and 24 data bytes add up to exactly the 34-byte content block.
            Action<IBinaryWrite> handler = (writer) =>
            {
                //数据的开始地址
                //数据长度
                //从写的起始地址到写的数据长度的数据
                writer.Write(startAddress);
                //写入数据的长度
                writer.Write(dataLength);
                // The length field is data.Length, so a final chunk shorter than 24 bytes reports
                // its real size while the frame is still zero-padded.
                writer.Write(data);
            };
            return CreatePackageByPackageType(PackageType_EEPROMWrite, deviceId, handler);
        }

        /// <summary>
        /// EEPROM读操作
        /// </summary>
        /// <param name="startAddress"></param>
        /// <param name="count">读的数据长度</param>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public static byte[] ToReadEEPROMDataBytes(int startAddress, int count, byte deviceId)
        {
            Action<IBinaryWrite> handler = (writer) =>
            {
                writer.Write(ByteUtils.HostToBigEndian(startAddress));
                // Start address and count are sent big-endian exactly as given. Unlike the EEPROM
                // write builder, no chunk-index arithmetic is applied.
                writer.Write(ByteUtils.HostToBigEndian(count));
            };
            return CreatePackageByPackageType(PackageType_ReadEEPROMData, deviceId, handler);
        }

        #endregion

        /// <summary>
        /// 根据包类型和设备id创建包
        /// </summary>
        /// <param name="packageType"></param>
        /// <param name="deviceId"></param>
        /// <param name="handler"></param>
        /// <returns></returns>
        private static byte[] CreatePackageByPackageType(byte packageType, byte deviceId, Action<IBinaryWrite> handler)
        {
            // handler2 fixes the field order: package type at frame byte 2, device id at byte 3,
            // then the caller's payload from byte 4 onward.
            Action<IBinaryWrite> handler2 = (writer) =>
            {
                writer.Write(packageType);
                writer.Write(deviceId);
                EventUtils.FireEvent(handler, writer);
            };

            return CreatePackage(handler2);
        }

        /// <summary>
        /// 根据包类型和设备id创建包
        /// </summary>
        /// <param name="packageType"></param>
        /// <param name="deviceId"></param>
        /// <param name="handler"></param>
        /// <returns></returns>
        private static byte[] CreatePackageByPackageType(byte packageType, byte deviceId, Action<IBinaryWrite> handler, int offset)
        {
            Action<IBinaryWrite> handler2 = (writer) =>
            {
                writer.Write(packageType);
                writer.Write(deviceId);
                EventUtils.FireEvent(handler, writer);
            };

            // The prefix is the same as in the other overload. Passing offset selects the
            // CreatePackage variant that writes it where the tail would go.
            return CreatePackage(handler2, offset);
        }

        /// <summary>
        /// Frame layout is head (bytes 0-1), content (2-35), CRC (36-37) and offset (38-39), 40
        /// bytes in total, matching TotalPackageSize. The cast keeps only the low 16 bits of
        /// offset, so 70000 becomes 4464.
        /// </summary>
        private static byte[] CreatePackage(Action<IBinaryWrite> handler, int offset)
        {
            using (var writer = ByteArrayWriter.CreateByArrayLength(TotalPackageSize))
            {
                //包头
                writer.Write(PackageHead);

                byte[] content;
                //对应包类型的数据和序号
                using (var w = ByteArrayWriter.CreateByArrayLength(34))
                {
                    // The payload is built in its own 34-byte writer first, so it can be padded
                    // and checksummed before being copied into the frame.
                    EventUtils.FireEvent(handler, w);
                    //不足，则补足
                    var length = w.BaseStream.Length;
                    // Zero padding keeps the content block at exactly 34 bytes; for example, the
                    // 10-byte flash-read prefix gets 24 zero bytes. The padding is included in the
                    // CRC.
                    if (length < 34)
                    {
                        w.Write(new byte[(34 - length)]);
                    }
                    content = w.Buffer;
                }
               
                //计算Crc
                var crc = CreateCRC();
                // The CRC covers only the 34 content bytes, not the head. It is computed over the
                // same array that is then written, so the checksum and the written bytes always
                // agree.
                WriteAndCrc(writer, crc, content);
                // The CRC value is cast to short and put into big-endian order by GetInt16 before
                // it is written.
                writer.Write(GetInt16((short)crc.Value));
                writer.Write(GetInt16((short)offset));

                return writer.Buffer;
            }
        }

        private static byte[] CreatePackage(Action<IBinaryWrite> handler)
        {
            // Standard 40-byte frame: head, 34 content bytes, CRC at bytes 36-37, then the 66 99
            // tail at bytes 38-39.
            using (var writer = ByteArrayWriter.CreateByArrayLength(TotalPackageSize))
            {
                //包头
                writer.Write(PackageHead);

                byte[] content;
                //对应包类型的数据和序号
                using (var w = ByteArrayWriter.CreateByArrayLength(34))
                {
                    EventUtils.FireEvent(handler, w);
                    //不足，则补足
                    var length = w.BaseStream.Length;
                    if (length < 34)
                    {
                        w.Write(new byte[(34 - length)]);
                    }
                    content = w.Buffer;
                }
                //计算Crc
                var crc = CreateCRC();
                WriteAndCrc(writer, crc, content);
                writer.Write(GetInt16((short)crc.Value));
                //包尾
                writer.Write(PackageTail);

                return writer.Buffer;
            }
        }


        #region 升级包

        /// <summary>
        /// 开启MCU的BootLoader
        /// </summary>
        /// <param name="deviceId">设备ID</param>
        /// <returns></returns>
        public static byte[] WriteFlash
            (byte deviceId, byte[] content)
        {
            // Wraps content in a command-254 frame. content must not be null because its Length is
            // read. The byte cast keeps only the low 8 bits of the length, so 300 is sent as 44.
            var bytes = CreatePackage(254, deviceId, (byte)content.Length, content);
            return bytes;
        }

        public static byte[] WriteMode
            (byte deviceId, byte[] content)
        {
            // Builds the same command-254 frame as WriteFlash. WritePowerType and
            // ReadDriverTypeNumber below are also identical apart from their names.
            var bytes = CreatePackage(254, deviceId, (byte)content.Length, content);
            return bytes;
        }

        public static byte[] WritePowerType
            (byte deviceId, byte[] content)
        {
            var bytes = CreatePackage(254, deviceId, (byte)content.Length, content);
            return bytes;
        }

        public static byte[] ReadDriverTypeNumber(byte deviceId, byte[] content)
        {
            var bytes = CreatePackage(254, deviceId, (byte)content.Length, content);
            return bytes;
        }

        /// <summary>
        /// 根据命令、设备ID、长度和内容创建包
        /// </summary>
        /// <param name="deviceId">设备ID</param>
        /// <returns></returns>
        private static byte[] CreatePackage(byte command, byte deviceId, byte length, byte[] content)
        {
            // Two lists are kept. source is the whole frame, and sourceForCrc holds only the bytes
            // the CRC covers: command, device id, length and content, without the head or tail.
            var source = new System.Collections.Generic.List<byte>();
            var sourceForCrc = new System.Collections.Generic.List<byte>();
            source.AddRange(PackageHead);

            source.Add(command);
            sourceForCrc.Add(command);

            source.Add(deviceId);
            sourceForCrc.Add(deviceId);

            source.Add(length);
            sourceForCrc.Add(length);

            // Null content gives a frame with only the three header fields;
            // GetBurnDeviceVersionNew relies on this. The length byte is written as given and is
            // not compared with content.
            if (content != null)
            {
                source.AddRange(content);
                sourceForCrc.AddRange(content);
            }

            var crcResult = CreateCRC();
            crcResult.Crc(sourceForCrc.ToArray());

            // The CRC bytes come from BitConverter applied to the GetInt16 result, so their final
            // order depends on host endianness combined with that swap. The frame is 9 bytes plus
            // the content length.
            source.AddRange(System.BitConverter.GetBytes(GetInt16((short)crcResult.Value)));
            source.AddRange(PackageTail);
            return source.ToArray();

        }

        #endregion



        #region CRC校验

        /// <summary>
        /// 创建CRC类
        /// </summary>
        /// <returns></returns>
        public static ICRC CreateCRC()
        {
            // Each call returns a new CRC16_2 object, so every frame gets its own checksum object.
            return new Ellatro.Common20.CRC.CRC16_2();
        }
        #endregion

        #region 用于包生成方法的工具类

        public static short GetInt16(short value)
        {
            // Converts a 16-bit value to big-endian order; used for the CRC and the offset fields.
            return ByteUtils.HostToBigEndian(value);
        }

        private static void WriteAndCrc(IBinaryWrite writer, ICRC crc, byte[] bytes)
        {
            // Feeds the bytes to the CRC before writing them, so the checksum reflects exactly the
            // bytes placed in the frame.
            crc.Crc(bytes);
            writer.Write(bytes);
        }

        #endregion
    }
}
