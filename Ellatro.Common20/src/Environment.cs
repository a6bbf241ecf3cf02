using System;
using Ellatro.Log;

namespace Ellatro.Common20
{
    public static class EnvironmentUtils
    {
        /// <summary>Global "running in the designer" flag.</summary>
        public static bool DesignMode { get; set; }

        /// <summary>Current string table; a missing key reads as null.</summary>
        public static HashDictionary<string, string> StringResource { get; set; } = new HashDictionary<string, string>();

        /// <summary>Logger used by TraceUtils; null disables tracing.</summary>
        public static ILogNet Logger { get; set; }
    }

    public class ConfigBase
    {
        public const string DefaultLoggerName = "Default";

        /// <summary>Loads the log4net configuration (app.config when configFile is null) and returns the default logger.</summary>
        public static ILogNet InitLogConfigAndGetDefaultLogger(string configFile)
        {
            LogNet.LoadConfig(configFile);
            return new LogNet { LoggerName = DefaultLoggerName };
        }
    }

    /// <summary>Writes to EnvironmentUtils.Logger; does nothing without a logger and never throws.</summary>
    public static class TraceUtils
    {
        public static void Debug(string message)
        {
            Write(l => l.Debug(message));
        }

        public static void Info(string message)
        {
            Write(l => l.Info(message));
        }

        public static void Error(string message, Exception ex)
        {
            Write(l => l.Error(message, ex));
        }

        private static void Write(Action<ILogNet> handler)
        {
            var logger = EnvironmentUtils.Logger;
            if (logger == null) return;
            try
            {
                handler(logger);
            }
            catch (Exception)
            {
            }
        }
    }
}
