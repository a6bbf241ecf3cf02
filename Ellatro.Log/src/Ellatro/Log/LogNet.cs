/*
 * Implements the logging contract on top of log4net. Each call looks up the logger registered
 * under LoggerName and forwards the message only when that level is enabled. LoadConfig sets up
 * log4net from an XML file, or from the application's own configuration when no path is given. It
 * should run before logging so that the level checks reflect the intended settings.
 */
using System;
using System.IO;

using log4net;
using log4net.Config;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository;

namespace Ellatro.Log
{
    public class LogNet : ILogNet
    {
        /// <summary>
        /// The logger is looked up by this name on every call, so changing it sends later messages
        /// to a different logger.
        /// </summary>
        public string LoggerName { get; set; }
        
        private ILog Logger
        {
            // Not cached: LogManager is asked again on each access, so an instance holds no
            // log4net state of its own.
            get { return LogManager.GetLogger(LoggerName); }
        }

        public static void LoadConfig(string configFile)
        {
            if (!string.IsNullOrEmpty(configFile))
            {
                // ConfigureAndWatch also reloads the settings whenever this file changes on disk.
                XmlConfigurator.ConfigureAndWatch(new FileInfo(configFile));
            }
            else
            {
                // With a null or empty path, log4net reads its section from the application's
                // configuration file.
                XmlConfigurator.Configure();
            }
        }

        public void Debug(string message)
        {
            // Read once into a local so the level check and the write use the same logger.
            ILog iLog = Logger;
            // Checking the level first skips the log4net call entirely when debug output is off.
            if (iLog.IsDebugEnabled)
            {
                iLog.Debug(message);
            }
        }

        public void Error(string message)
        {
            ILog iLog = Logger;
            if(iLog.IsErrorEnabled)
            {
                iLog.Error(message);
            }
        }

        public void Error(string message, Exception ex)
        {
            ILog iLog = Logger;
            if (iLog.IsErrorEnabled)
            {
                iLog.Error(message, ex);
            }
        }

        public void Fatal(string message)
        {
            ILog iLog = Logger;
            if (iLog.IsFatalEnabled)
            {
                iLog.Fatal(message);
            }
        }

        public void Fatal(string message, Exception ex)
        {
            ILog iLog = Logger;
            if (iLog.IsFatalEnabled)
            {
                iLog.Fatal(message, ex);
            }
        }

        public void Info(string message)
        {
            ILog iLog = Logger;
            if (iLog.IsInfoEnabled)
            {
                iLog.Info(message);
            }
        }

        public void Warn(string message)
        {
            ILog iLog = Logger;
            if (iLog.IsWarnEnabled)
            {
                iLog.Warn(message);
            }
        }
    }
}
