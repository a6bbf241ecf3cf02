/*
 * Writes a log4net XML configuration with a single file appender into a fresh temp folder, builds
 * the logger from it, logs through TraceUtils and reads the log file back.
 */
using System;
using System.IO;
using Ellatro.Common20;
using Xunit;

namespace Tests
{
    public class LogTests
    {
        [Fact]
        public void TraceReachesTheConfiguredAppender()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string log = Path.Combine(dir, "app.log"), config = Path.Combine(dir, "log4net.config");
            // MinimalLock opens the file only while writing, so File.ReadAllText can read it while
            // the appender stays configured; the pattern "%level %message" gives lines such as
            // "INFO board connected".
            File.WriteAllText(config, "<log4net><appender name=\"f\" type=\"log4net.Appender.FileAppender\"><file value=\"" + log +
                "\"/><lockingModel type=\"log4net.Appender.FileAppender+MinimalLock\"/><layout type=\"log4net.Layout.PatternLayout\"><conversionPattern value=\"%level %message%newline\"/></layout></appender>" +
                "<root><level value=\"ALL\"/><appender-ref ref=\"f\"/></root></log4net>");
            EnvironmentUtils.Logger = ConfigBase.InitLogConfigAndGetDefaultLogger(config);
            try
            {
                TraceUtils.Info("board connected");
                TraceUtils.Error("read failed", new TimeoutException("no reply"));
                string text = File.ReadAllText(log);
                Assert.Contains("INFO board connected", text);
                Assert.Contains("ERROR read failed", text);
                Assert.Contains("no reply", text);
            }
            finally
            {
                // Resetting log4net and clearing the logger keeps later tests from writing into
                // this temp file.
                log4net.LogManager.ResetConfiguration();
                EnvironmentUtils.Logger = null;
            }
        }
    }
}
