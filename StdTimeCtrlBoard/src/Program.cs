/*
 * Starts the application: sets up logging, routes unhandled exceptions from the UI thread and from
 * other threads to handlers that log and show the message, applies configuration, then runs one
 * main window picked by the Custom app setting.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Ellatro.Common20;

namespace StdTimeCtrlBoard
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            EnvironmentUtils.Logger = ConfigBase.InitLogConfigAndGetDefaultLogger(null);

            #region Exception handling setup
            // Exception handling is set up before any form exists, because
            // SetUnhandledExceptionMode throws once a window has been created; CatchException
            // sends UI-thread exceptions to Application_ThreadException.
            Application.ThreadException += Application_ThreadException;
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            #endregion
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Helper.Configure config = new Helper.Configure();
            config.SetConfigFile();
            BaseForm form = null;
            // The comparison is exact and case-sensitive; a missing key gives null and falls
            // through to MainConstantPower.
            if (System.Configuration.ConfigurationSettings.AppSettings["Custom"] == "quavilor")
            {
                form = new QuavilorMain();
            }
            else {
                form = new MainConstantPower();
            }
         
            
            Application.Run(form);

            
        }

        #region Exception handlers
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // The empty catch keeps a failure while logging or showing the message from escaping
            // the handler.
            try
            {
                TraceUtils.Error("Unhandled exception in ui thread.", e.Exception);

                MessageBox.Show(e.Exception.Message);
            }
            catch
            { }
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // The same guard applies here, for exceptions raised outside the UI message loop.
            try
            {
                TraceUtils.Error("Unhandled exception in application.", (Exception)e.ExceptionObject);

                MessageBox.Show(((Exception)e.ExceptionObject).Message);
            }
            catch
            { }
        }
        #endregion
    }
}
