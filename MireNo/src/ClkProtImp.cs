/*
 * Drives a device over a serial byte protocol: it puts the device into burn mode, streams a
 * firmware image in fixed-size packages, reads and writes EEPROM and flash fields, and queries
 * device id and version. Commands go out either through SendAndCheckReturnCode, which reads a
 * two-byte reply of 0x55 and a status byte, or through SendAndReceivePackage, which reads a framed
 * reply: head 0x55 0xCC, status byte, length field, payload, two-byte CRC and tail 0xAA 0x66. Many
 * public operations first call ChangeBaud and then exit and re-enter burn mode. Several send the
 * exit-burn-mode command in a catch or finally block, so an operation ends with that command sent
 * even when it fails. A nonzero status byte becomes an ArgumentOutOfRangeException through
 * CheckErrorCode, and callers must send commands in the order BurnFireware uses: enter burn mode,
 * enter binary write mode with a length, data packages, exit binary write mode, exit burn mode.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using Ellatro.Common20;
using Ellatro.Common20.ProtocolImplements;

namespace MireNo
{
    /// <summary>
    /// Uses SendBytes_PackageSize, ReceiveBytes and ProtocolToHostInt32/Int16 for raw I/O and for
    /// turning received bytes into numbers; every reply is consumed strictly in order from the
    /// stream.
    /// </summary>
    public class ClkProtImp : ByteProtocolImplementBase
    {
        /// <summary>
        /// Maps nonzero status bytes to messages for CheckErrorCode; any code not listed here
        /// produces an "unknown code" exception instead.
        /// </summary>
        private static readonly Dictionary<byte, string> UpgradeFirewareErrorCode2Description = new Dictionary<byte, string>
                                                                                                   {
                                                                                                       {1, "CRC error"},
                                                                                                       {2, "Do command error"},
                                                                                                   };

        /// <summary>
        /// Declared with new, so it hides any base member of the same name; ChangeBaud touches the
        /// port only when this is non-null, so leaving it unset skips all baud switching.
        /// </summary>
        public new SerialPort SerialPort { get; set; }

       /// <summary>
       /// Runs the full burn: switch baud, exit and re-enter burn mode, announce the image length,
       /// read the version byte, optionally run the power-type steps, stream the image and exit
       /// binary write mode. The finally block sends exit burn mode on every path, and callback
       /// receives a percentage after each package.
       /// </summary>
       public void BurnFireware(byte[] firewareBytes, byte deviceId, Action<int> callback)
        {
            var len = firewareBytes.Length;
                // Holds the power-type reply; it starts as two zero bytes, so the str[0] checks in
                // the try body and in finally see zero when that write was skipped or threw.
                var str = new byte[2];
            try

            {
           
                // 7 is the device-side baud selector; ChangeBaud also sets the host port rate
                // itself.
                ChangeBaud(7, deviceId);
                // Exiting first means the enter command below starts with burn mode off, whatever
                // state an earlier run left.
                SendAndCheckReturnCode(EEPROMCommandPackage.ToExitBurnModeBytes(deviceId));
         
                SendAndCheckReturnCode(EEPROMCommandPackage.ToEnterBurnModeBytes(deviceId));
                // The whole image length is sent before any data package.
                SendAndCheckReturnCode(EEPROMCommandPackage.ToEnterBinaryFileWriteModeBytes(len, deviceId));

                // Read with Handle, so the reply's length field is a single byte.
                var dminfo = this.SendAndReceivePackage(EEPROMCommandPackage.GetBurnDeviceVersion(deviceId), Handle);

                // Keeps the upper four bits of the first payload byte, e.g. 0x2A >> 4 = 2.
                int intdriver = dminfo[0] >> 4;
               

                // Power-type steps run only for values 2 to 14: 0x3? gives 3 and runs them, 0xF?
                // gives 15 and 0x1? gives 1, and both skip them.
                if (intdriver >= 2 && intdriver != 15)
                {
                    var feeprom14400 = ToolboxPackage.WritePowerType(new byte[0]);

                    DateTime star = System.DateTime.Now;
                    TimeSpan star2 = new TimeSpan(star.Ticks);
                   
                    // Any failure of this write is caught and ignored, so burning continues; str
                    // then stays zero and both the chained steps and the write in finally are
                    // skipped.
                    try
                    {
                        str = SendAndReceivePackage(EEPROMCommandPackage.WritePowerType(deviceId, feeprom14400), Handle);

                    }
                    catch(Exception)
                    {
                     
                    }
                  
                    System.DateTime end = System.DateTime.Now;
                    TimeSpan end2 = new TimeSpan(end.Ticks);

                    var result = end2.Subtract(star2).Duration();
                  

                    // A nonzero first reply byte starts a chain where each step runs only if the
                    // previous one succeeded: SetSLType with 10, whose reply must have zero at
                    // index 3, then Write14400Content, then a power-type read.
                    if (str[0] > 0)
                    {
                        var feeprom14402 = SetSLType(deviceId, new byte[] { 10 });
                        if (feeprom14402[3] == 0)
                        {
                            var feeprom14404 = Write14400Content(deviceId);
                            // Write14400Content returns {0} whenever it returns at all; on failure
                            // it throws after trying to exit binary write mode.
                            if (feeprom14404[0] == 0)
                            {
                                var feeprom14406 = ReadPowerTypeNew2(deviceId, new byte[0]);

                                var powertype = feeprom14406[1];
                            }
                        }
                    }
                }

                // Ceiling division: if ByteCountPerDataPackage were 128 and len 300, 300/128 = 2
                // with remainder 44, so packageCount becomes 3.
                var packageCount = len/EEPROMCommandPackage.ByteCountPerDataPackage;
                if (0 < len%EEPROMCommandPackage.ByteCountPerDataPackage)
                {
                    packageCount++;
                }
                int remainLen = len;
                int sourceOffset = 0;

                // One full-size buffer is reused for every package, so every data package is sent
                // at full length.
                var tmpBuffer = new byte[EEPROMCommandPackage.ByteCountPerDataPackage];
                int progress = 0;
                for (int packageCursor = 0; packageCursor < packageCount; packageCursor++)
                {
                    var lenTmp = Math.Min(remainLen, EEPROMCommandPackage.ByteCountPerDataPackage);
                    // Clearing before each copy pads the short final package with zeros instead of
                    // bytes left over from the previous package.
                    tmpBuffer.SetArrayValue((byte)0);
                    Array.Copy(firewareBytes, sourceOffset, tmpBuffer, 0, lenTmp);
                    SendAndCheckReturnCode(EEPROMCommandPackage.ToBinaryWriteBytes(tmpBuffer, deviceId));

                    // Integer percentage of packages sent; with 3 packages the callback gets 33,
                    // 66 and 100, and it runs synchronously on this thread.
                    progress = (packageCursor+1) * 100 / packageCount;
                    callback(progress);

                    remainLen -= lenTmp;
                    sourceOffset += lenTmp;
                }
                SendAndCheckReturnCode(EEPROMCommandPackage.ToExitBinaryFileWriteModeBytes(deviceId));
        
           }
            catch (Exception)
            {
               
               
                // Rethrows with the original stack; the finally block below still runs first.
                throw ;
            }
            finally
            {
            

                // Runs after success or failure, gated on the power-type reply captured earlier.
                if (str[0] > 0)
                {
                    // Fixed 22-byte block, identical to the one Write1200Content sends through the
                    // same 14400 write command.
                    var feeprom14406 = new byte[] { 0xF4, 0x47, 0xB1, 0xDF, 0xFE, 0x67, 0x02, 0xD0, 0x04, 0xFB, 0x01, 0xD6, 0x04, 0x60, 0x01, 0x17, 0x02, 0x22, 0x00, 0x81, 0x01, 0xDA };

                    SendAndCheckReturnCode(EEPROMCommandPackage.ToBinaryWrite14400Bytes(feeprom14406, deviceId));


                }
                // Exit burn mode is the last command on every path.
                SendAndCheckReturnCode(EEPROMCommandPackage.ToExitBurnModeBytes(deviceId));
              
               
              
            }
        }

        /// <summary>
        /// Enters binary write mode with the given length; returns {0} on success, or {1} after
        /// trying to exit binary write mode, and that exit can itself throw out of the catch.
        /// </summary>
        public byte[] WriteEnterhexwritemode(byte deviceId,  int content)
        {
            var returnbyte = new byte[1];
            try
            {

                SendAndCheckReturnCode(EEPROMCommandPackage.ToEnterBinaryFileWriteModeBytes(content, deviceId));
           
                returnbyte[0] = 0;
                return returnbyte;
            }
            catch (Exception)
            {
                returnbyte[0] = 1;
               
                SendAndCheckReturnCode(EEPROMCommandPackage.ToExitBinaryFileWriteModeBytes(deviceId));
                return returnbyte;
            }
        }

        /// <summary>
        /// Wraps content with ToolboxPackage.WriteSLType and sends it through the power-type
        /// command, reading a one-byte length; on any failure it exits burn mode and rethrows.
        /// </summary>
        public byte[] SetSLType(byte deviceId, byte[] content)
        {
         
            try
            {
               

                var sltypebuffer = ToolboxPackage.WriteSLType(content);

                return SendAndReceivePackage(EEPROMCommandPackage.WritePowerType(deviceId, sltypebuffer), Handle);

              
              
            }
            catch (Exception)
            {

                SendAndCheckReturnCode(EEPROMCommandPackage.ToExitBurnModeBytes(deviceId));
              
                throw;
            }
        }


        /// <summary>
        /// Same as SetSLType but builds the request with WriteSLType3d.
        /// </summary>
        public byte[] SetSLType3D(byte deviceId, byte[] content)
        {
            try
            {


              var write3Dbuffer = ToolboxPackage.WriteSLType3d(content);

                return SendAndReceivePackage(EEPROMCommandPackage.WritePowerType(deviceId, write3Dbuffer), Handle);
            }
            catch (Exception)
            {

                SendAndCheckReturnCode(EEPROMCommandPackage.ToExitBurnModeBytes(deviceId));

                throw;
            }
        }

        /// <summary>
        /// Writes a fixed 22-byte block through the 14400 write command; on failure it exits binary
        /// write mode and rethrows, so callers only ever receive {0}.
        /// </summary>
        public byte[] Write14400Content(byte deviceId)
        {
            var returnbyte = new byte[1];
            try
            {

                var feeprom14404 = new byte[] { 0xFE, 0x0B, 0xEC, 0x77, 0xFF, 0xCC, 0x00, 0x50, 0x00, 0xAA, 0x00, 0x50, 0x00, 0xAA, 0x00, 0x14, 0x00, 0x46, 0x00, 0x14, 0x00, 0x46 };

                SendAndCheckReturnCode(EEPROMCommandPackage.ToBinaryWrite14400Bytes(feeprom14404, deviceId));
            
                returnbyte[0] = 0;
                return returnbyte;
            }
            catch (Exception)
            {
                returnbyte[0] = 1;
            
                SendAndCheckReturnCode(EEPROMCommandPackage.ToExitBinaryFileWriteModeBytes(deviceId));
                throw;
            }
          
        }

        /// <summary>
        /// Standalone sequence: switch baud, exit and re-enter burn mode, then write the fixed
        /// block also used in BurnFireware's finally; on success it leaves the device in burn mode,
        /// and ExitBurnModeEnd sends the exit.
        /// </summary>
        public byte[] Write1200Content(byte deviceId)
        {
            var returnbyte = new byte[1];
            try
            {
           

            
                ChangeBaud(7, deviceId);
                SendAndCheckReturnCode(EEPROMCommandPackage.ToExitBurnModeBytes(deviceId));

            
                SendAndCheckReturnCode(EEPROMCommandPackage.ToEnterBurnModeBytes(deviceId));
                var feeprom14400 = new byte[] { 0xF4, 0x47, 0xB1, 0xDF, 0xFE, 0x67, 0x02, 0xD0, 0x04, 0xFB, 0x01, 0xD6, 0x04, 0x60, 0x01, 0x17, 0x02, 0x22, 0x00, 0x81, 0x01, 0xDA };

                SendAndCheckReturnCode(EEPROMCommandPackage.ToBinaryWrite14400Bytes(feeprom14400, deviceId));
                
                returnbyte[0] = 0;
                return returnbyte;
            }
            catch (Exception)
            {
                returnbyte[0] = 1;
              
                SendAndCheckReturnCode(EEPROMCommandPackage.ToExitBinaryFileWriteModeBytes(deviceId));
                throw;
            }
            
        }

        /// <summary>
        /// Sends exit burn mode; any exception reaches the caller unchanged.
        /// </summary>
        public void ExitBurnModeEnd(byte deviceId)
        {
            try
            {

                SendAndCheckReturnCode(EEPROMCommandPackage.ToExitBurnModeBytes(deviceId));
              
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Exits binary write mode and reports the outcome as {0} or {1}; exceptions from the send
        /// are caught, not thrown.
        /// </summary>
        public byte[] WritemodeEnd(byte deviceId)
        {
            var returnbyte = new byte[1];
            try
            {
                SendAndCheckReturnCode(EEPROMCommandPackage.ToExitBinaryFileWriteModeBytes(deviceId));
                returnbyte[0] = 0;
                return returnbyte;
            }
            catch (Exception)
            {
                returnbyte[0] = 1;
              
                return returnbyte;
              
            }
           
        }

        /// <summary>
        /// Sends one data package at the given offset, matching one loop pass of BurnFireware, for
        /// callers that drive WriteEnterhexwritemode, repeated calls here and WritemodeEnd
        /// themselves; on failure it tries to exit binary write mode and returns {1}.
        /// </summary>
        public byte[] Writehexcontent(byte deviceId,byte[] firewareBytes, int offset)
        {
            var returnbyte = new byte[1];
            try
            {





                SendAndCheckReturnCode(EEPROMCommandPackage.ToBinaryWriteBytes(firewareBytes, deviceId,offset));
                returnbyte[0] = 0;
                return returnbyte;
            }
            catch (Exception)
            {
                returnbyte[0] = 1;

                SendAndCheckReturnCode(EEPROMCommandPackage.ToExitBinaryFileWriteModeBytes(deviceId));
                return returnbyte;

            }

        }




        /// <summary>
        /// baud is the device's selector code, not a rate. The command is first tried with the host
        /// at 115200; if any part of that throws, it is resent at 19200 and the host returns to
        /// 115200. If the 19200 attempt also throws, the exception escapes with the port left at
        /// 19200.
        /// </summary>
        public void ChangeBaud(byte baud, byte deviceId)
        {
            
                if (SerialPort != null)
                {
                    try
                    {
            
                        // The host rate is set before sending so the command itself goes out at
                        // 115200.
                        SerialPort.BaudRate = 115200;
                    

                        SendAndCheckReturnCode(EEPROMCommandPackage.ToChangeBaud(baud, deviceId));
                       
                    }
                    catch
                    {
                        SerialPort.BaudRate = 19200;
                    
                        SendAndCheckReturnCode(EEPROMCommandPackage.ToChangeBaud(baud, deviceId));
                      
                        // After the command succeeds at 19200, later traffic uses 115200 again.
                        SerialPort.BaudRate = 115200;
           
                        
                    }

                }

           
        }

        /// <summary>
        /// Erases the EEPROM, then writes the data in packages of
        /// ByteCountPerWriteEEPROMDataPackage, each tagged with its package index. It sends no
        /// burn-mode commands of its own, and any exception stops the loop partway and propagates.
        /// </summary>
        public void WriteEEPROMData(byte[] firewareBytes, byte deviceId)
        {
            int len = firewareBytes.Length;

            SendAndCheckReturnCode(EEPROMCommandPackage.ToDeleteEEPROM(deviceId));

            int packageCount = len/EEPROMCommandPackage.ByteCountPerWriteEEPROMDataPackage;
            if (0 < len%EEPROMCommandPackage.ByteCountPerWriteEEPROMDataPackage)
            {
                packageCount++;
            }

            int remainLen = len;
            int sourceOffset = 0;

            var tmpBuffer = new byte[EEPROMCommandPackage.ByteCountPerWriteEEPROMDataPackage];
            for (int packageCursor = 0; packageCursor < packageCount; packageCursor++)
            {
                var lenTmp = Math.Min(remainLen, EEPROMCommandPackage.ByteCountPerWriteEEPROMDataPackage);
                // Unlike BurnFireware, a short final package is sent at its real length: with a
                // package size of 16 and 40 bytes, the packages are 16, 16 and 8 bytes, and only
                // the last one gets a new 8-byte buffer.
                if (lenTmp < EEPROMCommandPackage.ByteCountPerWriteEEPROMDataPackage)
                {
                    tmpBuffer = new byte[lenTmp];
                }
                tmpBuffer.SetArrayValue((byte)0);
                Array.Copy(firewareBytes, sourceOffset, tmpBuffer, 0, lenTmp);
                // The package index is passed, not a byte offset.
                SendAndCheckReturnCode(EEPROMCommandPackage.ToEEPROMWriteBytes(tmpBuffer,packageCursor, deviceId));

                remainLen -= lenTmp;
                sourceOffset += lenTmp;
            }

            
        }

        /// <summary>
        /// Exits and re-enters burn mode with a 500 ms pause, then reads the id reply through the
        /// variant that takes a four-byte length and includes the header in the CRC; finally always
        /// exits burn mode.
        /// </summary>
        public byte[] GetBurnDeviceId(byte deviceId)
        {
            try
            {
                ChangeBaud(7, deviceId);
                SendAndCheckReturnCode(EEPROMCommandPackage.ToExitBurnModeBytes(deviceId));
                Thread.Sleep(500);
                SendAndCheckReturnCode(EEPROMCommandPackage.ToEnterBurnModeBytes(deviceId));

                return SendAndReceiveDeviceIdPackage(EEPROMCommandPackage.GetBurnDeviceId(deviceId),DeviceIdHandle);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                SendAndCheckReturnCode(EEPROMCommandPackage.ToExitBurnModeBytes(deviceId));
            }
        }

        /// <summary>
        /// Reads four bytes that SendAndReceiveDeviceIdPackage uses directly as the length field.
        /// </summary>
        private Func<byte[]> DeviceIdHandle
        {
            get
            {
                return () =>
                           {
                               var result = new byte[4];
                               ReceiveBytes(result);
                               return result;
                           };
            }
        }

        /// <summary>
        /// Reads a one-byte length, which SendAndReceivePackage places in the last of four length
        /// bytes with the others zero, so payloads are limited to 0 to 255 bytes.
        /// </summary>
        private Func<byte[]> Handle
        {
            get
            {
                return () =>
                {
                    var result = new byte[1];
                    ReceiveBytes(result);
                    return result;
                };

            }

        }

        /// <summary>
        /// Sends only the version query with no baud or mode changes; BurnFireware reads its upper
        /// nibble from the same reply.
        /// </summary>
        public byte[] GetBurnDeviceVersion(byte deviceId)
        {
            try
            {
               return SendAndReceivePackage(EEPROMCommandPackage.GetBurnDeviceVersion(deviceId),Handle);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Switches baud, waits 20 ms, exits and re-enters burn mode with a 500 ms pause, then
        /// queries the version; finally always exits burn mode.
        /// </summary>
        public byte[] GetBurnDeviceVersionNew(byte deviceId)
        {

            
            try
            {
                ChangeBaud(7, deviceId);
                Thread.Sleep(20);
                SendAndCheckReturnCode(EEPROMCommandPackage.ToExitBurnModeBytes(deviceId));
                Thread.Sleep(500);
                SendAndCheckReturnCode(EEPROMCommandPackage.ToEnterBurnModeBytes(deviceId));
               
                return SendAndReceivePackage(EEPROMCommandPackage.GetBurnDeviceVersion(deviceId), Handle);
                
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                SendAndCheckReturnCode(EEPROMCommandPackage.ToExitBurnModeBytes(deviceId));
            }
        }


        /// <summary>
        /// Reads count bytes in chunks starting at startAddress, then appends the version byte as
        /// an extra last element, so the result has count + 1 bytes. That last byte stays 0 when
        /// the version reply has no payload. Exit burn mode is sent on success and before
        /// rethrowing.
        /// </summary>
        public byte[] ReadEEPROMDataNew(int startAddress,int count, byte deviceId)
        {
            try
            {
                var result = new byte[count + 1];
                var memBuff = new byte[count];

                var packageCount = count/EEPROMCommandPackage.ByteCountPerReadEEPROMDataPackage;
                if (0 < count%EEPROMCommandPackage.ByteCountPerReadEEPROMDataPackage)
                {
                    packageCount++;
                }
                int remainLen = count;
                int srouceOffset = startAddress;

                for (int packageCursor = 0; packageCursor < packageCount; packageCursor++)
                {
                    var tmpCount = Math.Min(remainLen, EEPROMCommandPackage.ByteCountPerReadEEPROMDataPackage);
                    // No handler, so four reply bytes are skipped and the length is read as four
                    // bytes.
                    var tmp = SendAndReceivePackage(
                        EEPROMCommandPackage.ToReadEEPROMDataBytes(srouceOffset, tmpCount, deviceId));

                    // Position is relative to startAddress: with startAddress 100 and 32-byte
                    // chunks, the second chunk lands at index 32.
                    Array.Copy(tmp, 0, memBuff, srouceOffset - startAddress, tmpCount);

                    remainLen -= tmpCount;
                    srouceOffset += tmpCount;
                }
                Array.Copy(memBuff, result, count);

                var dminfo = this.SendAndReceivePackage(EEPROMCommandPackage.GetBurnDeviceVersion(deviceId), Handle);
                // SendAndReceivePackage returns null when the reply length is zero.
                if (dminfo != null)
                {
                    result[count] = dminfo[0];
                }
                

                SendAndCheckReturnCode(EEPROMCommandPackage.ToExitBurnModeBytes(deviceId));
                
                return result;

            }
            catch (Exception)
            { 
                SendAndCheckReturnCode(EEPROMCommandPackage.ToExitBurnModeBytes(deviceId));
                throw;
            }

        }

        /// <summary>
        /// Like the other WriteFlash helpers below: the content is wrapped by a ToolboxPackage
        /// builder, sent with the WriteFlash command, and read back with a one-byte length.
        /// </summary>
        public byte[] WriteFlashMaxCurrent(byte deviceId, byte[] content)
        {
            try
            {
                var buffer = content;
                var flashBuffer = ToolboxPackage.WriteMaxCurrent(buffer);

                return SendAndReceivePackage(EEPROMCommandPackage.WriteFlash(deviceId, flashBuffer),Handle);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public byte[] WriteFlashMaxPower(byte deviceId, byte[] content)
        {
            try
            {
                var buffer = content;
                var flashBuffer = ToolboxPackage.WriteMaxPower(buffer);
                return SendAndReceivePackage(EEPROMCommandPackage.WriteFlash(deviceId, flashBuffer),Handle);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The request comes from ToolboxPackage.ReadDriverTypeNumber but still goes out through
        /// the WriteFlash command.
        /// </summary>
        public byte[] ReadDriverTypeNumber(byte deviceId)
        {
            try
            {
                var flashBuffer = ToolboxPackage.ReadDriverTypeNumber();

                return SendAndReceivePackage(EEPROMCommandPackage.WriteFlash(deviceId, flashBuffer), Handle);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public byte[] WriteFlashSerialNumber(byte deviceId, byte[] content)
        {
            try
            {
                var buffer = content;
                var flashBuffer = ToolboxPackage.WriteSerialNumber(buffer);
                return SendAndReceivePackage(EEPROMCommandPackage.WriteFlash(deviceId, flashBuffer),Handle);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Switches baud and re-enters burn mode before the power-type command, and exits burn mode
        /// on neither success nor failure.
        /// </summary>
        public byte[] ReadPowerType(byte deviceId, byte[] content)
        {
            try
            {

                
                ChangeBaud(7, deviceId);
                SendAndCheckReturnCode(EEPROMCommandPackage.ToExitBurnModeBytes(deviceId));

                
                Thread.Sleep(500);
                SendAndCheckReturnCode(EEPROMCommandPackage.ToEnterBurnModeBytes(deviceId));

               
                var buffer = content;
                var flashBuffer = ToolboxPackage.WritePowerType(buffer);
          
                return SendAndReceivePackage(EEPROMCommandPackage.WritePowerType(deviceId, flashBuffer),Handle);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sends the power-type command with no setup and exits burn mode only on failure.
        /// </summary>
        public byte[] ReadPowerTypeNew(byte deviceId, byte[] content)
        {
            try
            {
                var buffer = content;
                var flashBuffer = ToolboxPackage.WritePowerType(buffer);
                return SendAndReceivePackage(EEPROMCommandPackage.WritePowerType(deviceId, flashBuffer),Handle);
            }
            catch (Exception)
            {
                SendAndCheckReturnCode(EEPROMCommandPackage.ToExitBurnModeBytes(deviceId));


                throw;
            }
        }

        /// <summary>
        /// Same steps as ReadPowerTypeNew; BurnFireware calls this one.
        /// </summary>
        public byte[] ReadPowerTypeNew2(byte deviceId, byte[] content)
        {
            try
            {
                var buffer = content;
                var flashBuffer = ToolboxPackage.WritePowerType(buffer);
                return SendAndReceivePackage(EEPROMCommandPackage.WritePowerType(deviceId, flashBuffer), Handle);
            }
            catch (Exception)
            {
                SendAndCheckReturnCode(EEPROMCommandPackage.ToExitBurnModeBytes(deviceId));


              throw;
            }
        }


        /// <summary>
        /// These Read helpers pass no handler, so the reply uses the four skipped bytes and a
        /// four-byte length.
        /// </summary>
        public byte[] ReadFlashSerialNumberData(byte deviceId)
        {
            try
            {
                return SendAndReceivePackage(EEPROMCommandPackage.ToReadFlashSerialNumberBytes(deviceId));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public byte[] ReadFlashCurrAndPowerData(byte deviceId)
        {
            try
            {
                return SendAndReceivePackage(EEPROMCommandPackage.ToReadFlashCurrAndPowerBytes(deviceId));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public byte[] ReadFlashData(byte deviceId)
        {
            try
            {
                return SendAndReceivePackage(EEPROMCommandPackage.ToReadFlashDataBytes(deviceId));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same chunked read as ReadEEPROMDataNew but without the version byte or any burn-mode
        /// command; count 0 gives zero packages and an empty array.
        /// </summary>
        public byte[] ReadEEPROMData(int startAddress, int count, byte deviceId)
        {
            var result = new byte[count];
            
            var packageCount = count/EEPROMCommandPackage.ByteCountPerReadEEPROMDataPackage;
            if (0 < count%EEPROMCommandPackage.ByteCountPerReadEEPROMDataPackage)
            {
                packageCount++;
            }
            int remainLen = count;
            int srouceOffset = startAddress;

            for (int packageCursor = 0; packageCursor < packageCount; packageCursor++)
            {
                var tmpCount = Math.Min(remainLen, EEPROMCommandPackage.ByteCountPerReadEEPROMDataPackage);
                var tmp = SendAndReceivePackage(EEPROMCommandPackage.ToReadEEPROMDataBytes(srouceOffset, tmpCount,deviceId));
                Array.Copy(tmp, 0, result, srouceOffset - startAddress, tmpCount);

                remainLen -= tmpCount;
                srouceOffset += tmpCount;
            }

            return result;
        }

        /// <summary>
        /// The first byte must be 0x55, or the whole reply is reported in hex; the second byte is
        /// the status checked by CheckErrorCode.
        /// </summary>
        private static void CheckReturnCode(byte[] codes)
        {
            if (codes[0] != ErrorPackageFirstByte)
            {
                throw new ArgumentOutOfRangeException(string.Format("unknown code ({0})", codes.ToHex()));
            }
            CheckErrorCode(codes[1]);
        }

        private const byte ErrorPackageFirstByte = 0x55;

        /// <summary>
        /// Zero means success; every other value throws.
        /// </summary>
        private static void CheckErrorCode(byte code)
        {
            if (code == 0)
            {
                return;
            } 

            if (UpgradeFirewareErrorCode2Description.ContainsKey(code))
            {
                throw new ArgumentOutOfRangeException(string.Format("error code ({0}, {1})", code, UpgradeFirewareErrorCode2Description[code]));
            }
            else
            {
                throw new ArgumentOutOfRangeException(string.Format("unknown code({0})", code));
            }
        }

      

        /// <summary>
        /// Reads the framed reply in a fixed order, because each ReceiveBytes consumes the next
        /// bytes from the stream. The CRC covers only the payload, so a zero or negative length
        /// reads no payload, checks the CRC of an empty list and returns null.
        /// </summary>
        private byte[] SendAndReceivePackage(byte[] buffer, Func<byte[]> handler = null)
        {
            var firstBuffer = SendReceive(buffer, 2);

            // SendReceive catches its own read failures and still returns its buffer, so a missing
            // reply shows up here as a head mismatch.
            if(!firstBuffer.Equal(new byte[] { 0x55,0xCC }))
            {
                throw new System.Exception("Package error:receive head " + firstBuffer.ToHex());
              
            }

            var returnCode = new byte[1];
            ReceiveBytes(returnCode);
            CheckErrorCode(returnCode[0]);


            var dataLen = new byte[4];
            if (handler == null)
            {
                // Without a handler, four bytes are read and discarded before the four-byte
                // length.
                var remainChars = new byte[4];
                ReceiveBytes(remainChars);
                ReceiveBytes(dataLen);
            }
            else
            {
                var handled = handler();
                // The handler's bytes go into the last positions of dataLen with the leading bytes
                // left zero; a four-byte result fills it entirely.
                Array.Copy(handled, 0, dataLen, dataLen.Length - handled.Length, handled.Length);
            }

            byte[] memBuffer = null;
            var tmpLen = ProtocolToHostInt32(dataLen, 0);
            if (0 < tmpLen)
            {
                memBuffer = new byte[tmpLen];
                ReceiveBytes(memBuffer);
            }

            var crcBytes = new byte[2];
            ReceiveBytes(crcBytes);
            var crcValue = ProtocolToHostInt16(crcBytes, 0);


            var lstSum = new List<byte>();

            if (memBuffer != null)
            {
                lstSum.AddRange(memBuffer);
            }
         

            var crcInstance = EEPROMCommandPackage.CreateCRC();
            crcInstance.Crc(lstSum.ToArray());
            // Cast to short so it compares with the signed value from ProtocolToHostInt16.
            var calcCrc = (short)crcInstance.Value;

            if (crcValue != calcCrc)
            {
                throw new ArgumentOutOfRangeException(string.Format("Check sum error, crcValue({0}) != calcCrc({1})", crcValue, calcCrc));
            }

            var lastBuffer = new byte[2];
            ReceiveBytes(lastBuffer);

            if(!lastBuffer.Equal(new byte[] { 0xAA,0x66 }))
            {
                throw new ArgumentOutOfRangeException(string.Format("package tail error ({0})",lastBuffer.ToHex()));
            }

            return memBuffer;
        }

        /// <summary>
        /// Same frame as SendAndReceivePackage, but the handler's result is used as the length
        /// array itself, and the CRC covers head, status, length and payload; with no handler, the
        /// four skipped bytes are not in the CRC.
        /// </summary>
        private byte[] SendAndReceiveDeviceIdPackage(byte[] buffer, Func<byte[]> handler = null)
        {

            var firstBuffer = SendReceive(buffer, 2);

            if (!firstBuffer.Equal(new byte[] { 0x55, 0xCC }))
            {
                throw new System.Exception("Package error:receive head " + firstBuffer.ToHex());

            }

            var returnCode = new byte[1];
            ReceiveBytes(returnCode);
            CheckErrorCode(returnCode[0]);

            
            var dataLen = new byte[4];
            if (handler == null)
            {
                var remainChars = new byte[4];
                ReceiveBytes(remainChars);
                ReceiveBytes(dataLen);
            }
            else
            {
                // DeviceIdHandle returns exactly four bytes, which become the length field as they
                // are.
                dataLen = handler();
            }

            byte[] memBuffer = null;
            var tmpLen = ProtocolToHostInt32(dataLen, 0);
            if (0 < tmpLen)
            {
                memBuffer = new byte[tmpLen];
                ReceiveBytes(memBuffer);
            }

            var crcBytes = new byte[2];
            ReceiveBytes(crcBytes);
            var crcValue = ProtocolToHostInt16(crcBytes, 0);

            var lstSum = new List<byte>();
            lstSum.AddRange(firstBuffer);
            lstSum.AddRange(returnCode);
            lstSum.AddRange(dataLen);
            if (memBuffer != null)
            {
                lstSum.AddRange(memBuffer);
            }

            var crcInstance = EEPROMCommandPackage.CreateCRC();
            crcInstance.Crc(lstSum.ToArray());
            var calcCrc = (short)crcInstance.Value;

            if (crcValue != calcCrc)
            {
                throw new ArgumentOutOfRangeException(string.Format("Check sum error, crcValue({0}) != calcCrc({1})", crcValue, calcCrc));
            }

            var lastBuffer = new byte[2];
            ReceiveBytes(lastBuffer);

            if (!lastBuffer.Equal(new byte[] { 0xAA, 0x66 }))
            {
                throw new ArgumentOutOfRangeException(string.Format("package tail error ({0})", lastBuffer.ToHex()));
            }

            return memBuffer;
        }

        /// <summary>
        /// Expects a two-byte reply of 0x55 and a status byte; any other reply throws.
        /// </summary>
        private void SendAndCheckReturnCode(byte[] buffer)
        {
            CheckReturnCode(SendReceive(buffer, 2));
        }

        /// <summary>
        /// Sends the package and reads size reply bytes; size 0 returns null without reading. A
        /// read failure is only written to the console, and the buffer is returned anyway, so
        /// callers detect it by checking its content.
        /// </summary>
        private byte[] SendReceive(byte[] buffer,  int size)
        {
            SendBytes_PackageSize(buffer);

            if (size == 0) return null;

            var sendBuffer = new byte[size];
            try
            {
                ReceiveBytes(sendBuffer);
            }
            catch (Exception)
            {    
                Console.WriteLine("fail read buffer");
            }
            return sendBuffer;
        }
    }
}
