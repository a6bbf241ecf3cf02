// Runs WinForms test code on one long-lived STA thread that pumps messages, as the program runs its windows on one UI
// thread. Wait for worker-thread jobs outside Run, so that their Invoke calls reach the UI thread.
using System;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public static class Ui
    {
        static Control invoker;

        public static void Run(Action action)
        {
            lock (typeof(Ui))
            {
                if (invoker == null)
                {
                    var ready = new ManualResetEvent(false);
                    var t = new Thread(() => { invoker = new Control(); invoker.CreateControl(); ready.Set(); Application.Run(); }) { IsBackground = true };
                    t.SetApartmentState(ApartmentState.STA);
                    t.Start();
                    ready.WaitOne();
                }
            }
            Exception error = null;
            invoker.Invoke((MethodInvoker)(() => { try { action(); } catch (Exception e) { error = e; } }));
            if (error != null) throw new Exception(error.Message, error);
        }
    }
}
