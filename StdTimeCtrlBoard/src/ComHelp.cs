/*
 * Reads and writes the ComName setting in the executable's appSettings, and lists COM port names
 * for devices found through the FTD2XX native library. The property getter reads through
 * ConfigurationManager. The setter rewrites the config file and refreshes the section, so the next
 * get returns the new value. GetConPort asks the library for a device count, opens each device by
 * index, reads its port number and appends "COM" plus that number to the caller's list.
 */
using Ellatro.Common20;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace StdTimeCtrlBoard
{
    public class ComHelp
    {
        #region 读取apppsetting
        public const string SectionName = "appSettings";
        public const string Key = "ComName";
        /// <summary>
        /// The getter returns null when the ComName key is absent from appSettings.
        /// </summary>
        public  static string ComName
        {
            get { return System.Configuration.ConfigurationManager.AppSettings[Key]; }

            set
            {
                try
                {
                    System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    // Removing and then adding leaves a single ComName entry holding only the new
                    // value.
                    config.AppSettings.Settings.Remove(Key);
                    config.AppSettings.Settings.Add(Key, value);/*写入*/
                    // Modified saves only changed settings. RefreshSection then discards the
                    // cached appSettings, so the getter reads the saved value rather than the one
                    // loaded at startup.
                    config.Save(System.Configuration.ConfigurationSaveMode.Modified);
                    System.Configuration.ConfigurationManager.RefreshSection(SectionName);
                }
                catch (Exception e)
                {
                    // The exception is not rethrown, so the caller gets no signal beyond the log
                    // line and the message box.
                    TraceUtils.Info("Save com name error:" + e);
                    MessageBox.Show(e.Message);
                }
            }  
        }
        #endregion


        #region 获取串口信息


  public const string ComPre = "COM";
        //
        // Summary:
        //     Return the number of the devices connected, don't use with Flags =  FT_LIST_ALL  |  FT_OPEN_BY_SERIAL_NUMBER:
        //     An exception will return
        public const uint FT_LIST_NUMBER_ONLY = 2147483648u;

        //
        // Summary:
        //     The parameter lpvBuffer is an pointer of one-dimensional array, for example,
        //     stringer pdwBuffer(numberofdevice - 1)
        public const uint FT_LIST_ALL = 536870912u;

        //
        // Summary:
        //     The parameter lpvBuffer must be index
        public const uint FT_LIST_BY_INDEX = 1073741824u;

        //
        // Summary:
        //     Open the device based on its serial number
        public const uint FT_OPEN_BY_SERIAL_NUMBER = 1u;

        //
        // Summary:
        //     Open the device based on its description
        public const uint FT_OPEN_BY_DESCRIPTION = 2u;

        protected uint dwListDescFlags;

        [DllImport("FTD2XX.dll", EntryPoint = "FT_ListDevices")]
        private static extern FT_STATUS FT_ListDevices(ref uint arg1, UIntPtr arg2, uint dwFlags);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_Open")]
        private static extern FT_STATUS FT_Open(int deviceIndex, ref uint ftHandle);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_Close")]
        private static extern FT_STATUS FT_Close(uint ftHandle);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_GetComPortNumber")]
        private static extern FT_STATUS FT_GetComPortNumber(uint fthandler, ref uint portNumber);

        /// <summary>
        /// Appends to comNames without clearing it, so calling twice with the same list repeats the
        /// entries. Returns true whenever no exception escapes, including when the count query
        /// fails or no device is found. It returns false only when an exception is thrown, for
        /// example when the native library cannot be loaded.
        /// </summary>
        public static bool GetConPort(ref List<string> comNames)
        {

            try
            {
                FT_STATUS fTStatus = FT_STATUS.FT_OTHER_ERROR;
                uint lpdwBuffer = 0;
                UIntPtr lpvBuffer = UIntPtr.Zero;
                // With FT_LIST_NUMBER_ONLY and a zero buffer pointer, the device count comes back
                // in lpdwBuffer, which bounds the loop below.
                fTStatus = FT_ListDevices(ref lpdwBuffer, lpvBuffer, FT_LIST_NUMBER_ONLY);
                if (fTStatus == 0)
                {
                    for (int i = 0; i < (long)lpdwBuffer; i++)
                    {
                        uint ftHandle = 0u;
                        fTStatus = FT_Open(i, ref ftHandle);
                        if (fTStatus != 0)  //win8 or win10 current user maybe fail open. open  again 
                        {
                            // If this second attempt also fails, the device is skipped and
                            // FT_Close is not called for it.
                            fTStatus = FT_Open(i, ref ftHandle);

                        }
                        if (fTStatus == 0)
                        {
                            uint portNumber = 0;
                            fTStatus = FT_GetComPortNumber(ftHandle, ref portNumber);
                            // A port number of 0 adds nothing; a port number of 3, for example,
                            // adds "COM3".
                            if (fTStatus == 0 && portNumber > 0)
                            {
                                comNames.Add(ComPre + portNumber);  //一个设备 添加一个
                            }
                            // Runs whether or not the port number was read, so each opened device
                            // is closed before the next index is tried.
                            FT_Close(ftHandle);
                        }
                    }
                }
            return true;
            }
            catch (Exception e )
	        {

                TraceUtils.Info("Get com error:" + e);


                return false;
	        
	        }
        
        }

        /// <summary>
        /// The code only compares against FT_OK (0); the other values are not told apart here.
        /// </summary>
        private enum FT_STATUS
        {
            FT_OK = 0,
            FT_INVALID_HANDLE = 1,
            FT_DEVICE_NOT_FOUND = 2,
            FT_DEVICE_NOT_OPENED = 3,
            FT_IO_ERROR = 4,
            FT_INSUFFICIENT_RESOURCES = 5,
            FT_INVALID_PARAMETER = 6,
            FT_INVALID_BAUD_RATE = 7,
            FT_DEVICE_NOT_OPENED_FOR_ERASE = 8,
            FT_DEVICE_NOT_OPENED_FOR_WRITE = 9,
            FT_FAILED_TO_WRITE_DEVICE = 10,
            FT_EEPROM_READ_FAILED = 11,
            FT_EEPROM_WRITE_FAILED = 12,
            FT_EEPROM_ERASE_FAILED = 13,
            FT_EEPROM_NOT_PRESENT = 14,
            FT_EEPROM_NOT_PROGRAMMED = 15,
            FT_INVALID_ARGS = 16,
            FT_OTHER_ERROR = 17
        }
        #endregion
    }
}
