/*
 * Runs one device command per call over a serial port. Most public methods pass a lambda to
 * ExecProtocol, which opens the named port, wraps it for byte-level communication, builds a
 * ClkProtImp around it, runs the lambda and then disposes the communication. Methods that return
 * data capture the result by assigning to a local inside the lambda. The call is synchronous, so
 * that local is set before the method returns, and it stays null if the protocol call assigns
 * nothing. The static serialPort field is shared by all calls and always points at the port opened
 * most recently. TestPower differs from the rest: it only slices an already received response and
 * never touches the port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using Ellatro.Common20;
using Ellatro.Common20.Communications;

namespace MireNo
{
    public class ClkRWManager
    {
        /// <summary>
        /// Set by CreateCommunication and handed to ClkProtImp next to the wrapper. It is not
        /// cleared after disposal, so between calls it still refers to the last port used.
        /// </summary>
        private static SerialPort serialPort = null;
        #region 烧录   

        /// <summary>
        ///  固件更新程序烧录
        /// </summary>
        public static void BurnFireware(byte[] firewareBytes, string comName, byte deviceId, Action<int> callback)
        {
            // The progress callback is passed to the protocol object unchanged; when it is invoked
            // and with what int is decided there, not here.
            ExecProtocol(led => led.BurnFireware(firewareBytes, deviceId,callback), comName);
        }

        /// <summary>
        ///  写EEPROM数据
        /// </summary>
        public static void WriteEEPROMData(byte[] firewareBytes, string comName, byte deviceId)
        {
            // Nothing is returned; any failure reaches the caller as an exception rethrown by
            // ExecProtocol.
            ExecProtocol(led => led.WriteEEPROMData(firewareBytes, deviceId), comName);
        }
        /// <summary>
        /// 进入烧录指令写内容
        /// </summary>
        public static byte[] GetWriteMode(string comName, Int32 len, Byte deviceId)
        {
            byte[] ret = null;
            // ret is assigned inside the closure; if the protocol call throws, the exception
            // propagates and this method returns nothing.
            ExecProtocol(led => ret = led.WriteEnterhexwritemode(deviceId,len), comName);
            return ret;
        }
        /// <summary>
        /// 发送SL型写指令指令
        /// </summary>
        public static byte[] GetWritehexcontent(string comName, byte[] content, Byte deviceId, Int32 offset)
        {
            byte[] ret = null;
            // offset and content are forwarded as given; this layer does no bounds or length
            // checks on the chunk.
            ExecProtocol(led => ret = led.Writehexcontent(deviceId, content, offset), comName);
            return ret;
        }
        /// <summary>
        /// 进入烧录结束指令
        /// </summary>
        public static byte[] GetWriteModeEnd(string comName, Byte deviceId)
        {
            byte[] ret = null;
            ExecProtocol(led => ret = led.WritemodeEnd(deviceId), comName);
            return ret;
        }
        /// <summary>
        /// 写入14400指令
        /// </summary>
        public static byte[] Set14400Type(string comName, Byte deviceId)
        {
            byte[] ret = null;
            ExecProtocol(led => ret = led.Write14400Content(deviceId), comName);
            return ret;
        }
        /// <summary>
        /// 写入1200指令
        /// </summary>
        public static byte[] Set1200Type(string comName, byte deviceId)
        {
            byte[] ret = null;
            ExecProtocol(led => ret = led.Write1200Content(deviceId), comName);
            return ret;
        }

        /// <summary>
        /// 下发SL型电流与功率值
        /// </summary>
        public static byte[] SetSLType(string comName, byte deviceId, byte[] content)
        {
            byte[] ret = null;
            ExecProtocol(led => ret = led.SetSLType(deviceId, content), comName);
            return ret;
        }
        /// <summary>
        /// 设置多维双扫描电流和功率
        /// </summary>
        public static byte[] SetSLType3D(string comName, byte deviceId, byte[] content)
        {
            byte[] ret = null;
            ExecProtocol(led => ret = led.SetSLType3D(deviceId, content), comName);
            return ret;
        }
        /// <summary>
        /// 读取电流与功率
        /// </summary>
        public static byte[] TestPower(byte[] ret)
        {
            // The list copy allows index access; a null buffer throws here, and a buffer shorter
            // than 2 bytes throws at the next line.
            List<byte> vs = ret.ToList();
            // Byte 1 of the frame holds the payload length.
            Byte len = vs[1];
            // The payload starts at index 3. Example: [h, 4, c, p0, p1, p2, p3, x] gives [p0, p1,
            // p2, p3]. Take stops at the end of the buffer, so a short frame yields fewer bytes
            // than len without throwing.
            ret = vs.Skip(3).Take(len).ToArray();
            return ret;
        }
        /// <summary>
        /// 发送读电流与功率指令
        /// </summary>
        public static byte[] ReadPowerType(string comName, byte deviceId, byte[] content)
        {
            byte[] ret = null;
            ExecProtocol(led => ret = led.ReadPowerType(deviceId, content), comName);
            return ret;
        }
        /// <summary>
        /// 读取电流与功率（新版）
        /// </summary>
        public static byte[] ReadPowerTypeNew(string comName, byte deviceId, byte[] content)
        {
            byte[] ret = null;
            ExecProtocol(led => ret = led.ReadPowerTypeNew(deviceId, content), comName);
            return ret;
        }

        /// <summary>
        /// 读电流与功率202a
        /// </summary>
        public static byte[] ReadPowerTypeNew2(string comName, byte deviceId, byte[] content)
        {
            byte[] ret = null;
            ExecProtocol(led => ret = led.ReadPowerTypeNew2(deviceId, content), comName);
            return ret;
        }


        /// <summary>
        /// 修改完硬件后退出烧录模式
        /// </summary>
        public static void ExitBurnModeEnd(string comName, byte deviceId)
        {
            // A void command, so no response is captured for the caller.
            ExecProtocol(led => led.ExitBurnModeEnd(deviceId), comName);
        }

        /// <summary>
        /// 读flash序列码相关数据
        /// </summary>
        public static byte[] ReadFlashSerialNumberData(string comName, byte deviceId)
        {
            byte[] ret = null;
            ExecProtocol(led => ret = led.ReadFlashSerialNumberData(deviceId), comName);
            return ret;
        }

        /// <summary>
        /// 新修改的,读Flash数据
        /// </summary>
        public static byte[] ReadFlashCurrAndPowerData(string comName, byte deviceId)
        {
            byte[] ret = null;
            ExecProtocol(led => ret = led.ReadFlashCurrAndPowerData(deviceId), comName);
            return ret;
        }
        /// <summary>
        /// 读flash
        /// </summary>
        public static byte[] ReadFlashData(string comName, byte deviceId)
        {
            byte[] ret = null;
            ExecProtocol(led => ret = led.ReadFlashData(deviceId), comName);
            return ret;
        }
        /// <summary>
        ///  写flash数据:最大电流,最大功率,振镜类型ID
        /// </summary>
        public static byte[] WriteFlashMaxCurrent(string comName, byte deviceId, byte[] content)
        {
            byte[] ret = null;
            ExecProtocol(led => ret = led.WriteFlashMaxCurrent(deviceId, content), comName);
            return ret;
        }
        /// <summary>
        /// 设置最大功率参数
        /// </summary>
        public static byte[] WriteFlashMaxPower(string comName, byte deviceId, byte[] content)
        {
            byte[] ret = null;
            ExecProtocol(led => ret = led.WriteFlashMaxPower(deviceId, content), comName);
            return ret;
        }
        /// <summary>
        /// 设置序列码
        /// </summary>
        public static byte[] WriteFlashSerialNumber(string comName, byte deviceId, byte[] content)
        {
            byte[] ret = null;
            ExecProtocol(led => ret = led.WriteFlashSerialNumber(deviceId, content), comName);
            return ret;
        }

        /// <summary>
        /// 读取驱动器类型号
        /// </summary>
        public static byte[] ReadDriverTypeNumber(string comName, byte deviceId)
        {
            byte[] ret = null;
            ExecProtocol(led => ret = led.ReadDriverTypeNumber(deviceId), comName);
            return ret;
        }
        /// <summary>
        /// 读EEPROM数据
        /// </summary>
        public static byte[] ReadEEPROMData(int startAddress, int count, string comName, byte deviceId)
        {
            byte[] ret = null;
            // startAddress and count go to the protocol object unchanged; ranges are not validated
            // in this layer.
            ExecProtocol(led => ret = led.ReadEEPROMData(startAddress, count, deviceId), comName);
            return ret;
        }
        /// <summary>
        /// 读EEPROM数据（新版）
        /// </summary>
        public static byte[] ReadEEPROMDataNew(int startAddress, int count, string comName, byte deviceId)
        {
            byte[] ret = null;
            ExecProtocol(led => ret = led.ReadEEPROMDataNew(startAddress, count, deviceId), comName);
            return ret;
        }

        /// <summary>
        /// 进入烧录指令获取设备ID
        /// </summary>
        public static byte[] GetBurnDeviceId(string comName, byte deviceId)
        {
            byte[] ret = null;
            ExecProtocol(led => ret = led.GetBurnDeviceId(deviceId), comName);
            return ret;
        }

        /// <summary>
        /// 获取固件和硬件版本号
        /// </summary>
        public static byte[] GetBurnDeviceVersion(string comName, byte deviceId)
        {
            byte[] ret = null;
            ExecProtocol(led => ret = led.GetBurnDeviceVersion(deviceId), comName);
            return ret;
        }
        /// <summary>
        /// 获取固件和硬件版本号新方法
        /// </summary>
        public static byte[] GetBurnDeviceVersionNew(string comName, byte deviceId)
        {
            byte[] ret = null;
            ExecProtocol(led => ret = led.GetBurnDeviceVersionNew(deviceId), comName);
            return ret;
        }

        #endregion

        /// <summary>
        /// 创建通讯
        /// </summary>
        /// <param name="portName">com名称</param>
        static ByteCommunicationWrapper CreateCommunication(string portName)
        {
            // A new SerialPort is built on every call. Settings not listed keep the SerialPort
            // defaults, such as no parity.
            serialPort = new SerialPort
            {
                PortName = portName,
                BaudRate = 115200,
                DataBits = 8,
                StopBits = StopBits.One,
                ReadBufferSize = 8192,
                WriteBufferSize = 8192
            };
            // Both timeouts are 4000 ms. A read or write that waits longer raises a
            // TimeoutException inside the handler, which ExecProtocol rethrows.
            serialPort.WriteTimeout = serialPort.ReadTimeout = 4000;
            try
            {
                // Opening fails if the name is wrong or the port is already held, for example by
                // an earlier call whose communication is still alive.
                serialPort.Open();
            }
            catch (Exception e)
            {
                Console.Write(e.Message);
                // The message is written to the console, and `throw;` rethrows the original
                // exception with its stack trace.
                throw;
            }
            // Clearing both buffers right after opening keeps leftover bytes from earlier traffic
            // out of the first response read.
            serialPort.DiscardInBuffer();
            serialPort.DiscardOutBuffer();
            ByteCommunicationBySerialPort byteCommunication = new ByteCommunicationBySerialPort(serialPort, true);
            // The port name is used as the wrapper's title.
            var communication = new ByteCommunicationWrapper(byteCommunication)
            {
                Title = serialPort.PortName
            };
            return communication;
        }

        /// <summary>
        /// 创建led
        /// </summary>
        /// <param name="communication">通讯</param>
        static ClkProtImp CreateProtocolImplement(ByteCommunicationWrapper communication)
        {
            // The protocol object receives both the wrapper and the raw port, so it can use
            // either.
            return new ClkProtImp() { Communication = communication, SerialPort = serialPort };
        }


        /// <summary>
        /// Opens a fresh communication for comName, runs handler once against a new ClkProtImp and
        /// releases the communication afterward. Exceptions from opening or from the handler are
        /// rethrown to the caller unchanged.
        /// </summary>
        static void ExecProtocol(Action<ClkProtImp> handler, string comName)
        {
            ByteCommunicationWrapper communication = null;

            try
            {
                // If this throws, communication is still null because the assignment never
                // completed.
                communication = CreateCommunication(comName);
            }
            catch (Exception)
            {
                DisposeUtils.Dispose(communication);
                throw;
            }
            try
            {
                // The handler runs synchronously on the calling thread, so results written by its
                // closure are available as soon as ExecProtocol returns.
                handler(CreateProtocolImplement(communication));
            }
            catch (Exception)
            {
                DisposeUtils.Dispose(communication);
                throw;
            }
            finally
            {
                // Runs after both success and failure, so each call gives up its communication
                // before a later call can open the same port again.
                DisposeUtils.Dispose(communication);
            }
        }
    }
}
