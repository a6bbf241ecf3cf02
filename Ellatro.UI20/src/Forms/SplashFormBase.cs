/*
 * Shows one splash form at a time on its own background STA thread with its own message loop, so
 * it stays responsive while the main form loads. ShowSplash stores the factory and starts the
 * thread, which creates the form and runs it. CloseSplash marshals onto that thread to end its
 * loop and clear the shared static fields.
 */
using System.Threading;
using System.Windows.Forms;
using Ellatro.Common20;

namespace Ellatro.UI20.Forms
{
    /// <summary>
    /// 带Splash窗口的窗口的基类.
    /// </summary> 
    public class SplashFormBase : Form
    {
        public SplashFormBase()
        {
            this.TopMost = true;
        }

        //splash窗体实例.
        private static Form _splashScreen = null;

        //SplashScreen显示的线程.
        private static Thread _splashLaunchThread = null;

        //创建SplashScreen的回调函数
        private static Func20<System.Windows.Forms.Form> _createFormHandler = null;

        //splash窗体句柄创建完成的信号
        private static ManualResetEvent _splashReady = null;

        /// <summary>
        /// 用新线程加载Splash窗体
        /// </summary>
        public static void ShowSplash(Func20<System.Windows.Forms.Form> createFormHandler)
        {
            _createFormHandler = createFormHandler;
            _splashReady = new ManualResetEvent(false);

            //new thread, so the SplashScreen can finish loading while the main Form loads.
            _splashLaunchThread = new Thread(LaunchSplash);
            // As a background thread, the splash thread does not keep the process alive after the
            // main thread exits.
            _splashLaunchThread.IsBackground = true;

            // Windows Forms requires the single-threaded apartment on any thread that creates
            // forms.
            _splashLaunchThread.SetApartmentState(ApartmentState.STA);
            _splashLaunchThread.Start();
        }

        //由线程启动splashscreen,当fromclose后end此线程。
        private static void LaunchSplash()
        {
            ManualResetEvent ready = _splashReady;
            if (_createFormHandler != null)
            {
                // The form is created on the splash thread, so its handle belongs there, and the
                // factory is cleared after a single use.
                _splashScreen = _createFormHandler();
                _createFormHandler = null;
                _splashScreen.ShowInTaskbar = false;
                _splashScreen.HandleCreated += delegate(object sender, System.EventArgs e) { ready.Set(); };
                if (_splashScreen.IsHandleCreated)
                    ready.Set();
                Application.Run(_splashScreen);
            }
            else
            {
                ready.Set();
            }
        }

        /// <summary>
        /// 关闭Splash窗口
        /// </summary>
        public static void CloseSplash()
        {
            ManualResetEvent ready = _splashReady;
            if (ready != null)
                ready.WaitOne();
            if (_splashScreen != null)
            {
                // Waits above until the splash thread has created the form and its handle.
                Ellatro.Common20.EventUtils.Invoke(_splashScreen, new MethodInvoker(CloseSplashDown));
            }
        }

        private static void CloseSplashDown()
        {
            // ExitThread ends the message loop of the calling thread, which is the splash thread
            // because the call arrives through Invoke.
            Application.ExitThread();
            _splashScreen = null;
            _splashLaunchThread = null;
        }
    }
}
