/*
 * Runs a task on a worker thread while the calling thread blocks in a modal progress form. Start
 * creates the form, starts DoTask on a new thread and then shows the dialog. DoTask runs
 * TaskHandler and closes the form by marshalling through ParentForm. On success it then invokes
 * FinishHandler. An exception from the task is passed to ExceptionHandler. Once the dialog closes,
 * Start returns TaskSucceed.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Ellatro.Common20;

namespace Ellatro.UI20.Forms.ProgressWindows
{
    public class WaitProgressWrapper
    {
        public Form ParentForm
        {
            private get;
            set;
        }

        public Action20 TaskHandler
        {
            private get;
            set;
        }

        public Func20<Form> CreateProgressFormHandler
        {
            private get;
            set;
        }

        public Action20 FinishHandler
        {
            private get;
            set;
        }

        public Action<Exception> ExceptionHandler
        {
            private get;
            set;
        }

        private Form _progressForm;

        public bool TaskSucceed
        {
            get;
            private set;
        }

        private void DoTask()
        {
            TaskSucceed = false;

            // If the dialog is not yet shown, the worker pauses once for 20 ms to give the UI
            // thread a chance to show it; it does not wait for it to become visible.
            if(!_progressForm.Visible)
            {
                Thread.Sleep(20);
            }
            try
            {
                try
                {
                    EventUtils.FireEvent(TaskHandler);
                    TaskSucceed = true;
                    // The form is closed before FinishHandler runs, so the modal loop in Start
                    // ends.
                    CloseProgressWindow();
                    EventUtils.Invoke(ParentForm, FinishHandler);
                }
                finally
                {
                    // This also closes the form when the task throws; after a successful close it
                    // does nothing, because _progressForm is already null.
                    CloseProgressWindow();
                }
            }
            catch (Exception ex)
            {
                // Runs on ParentForm's thread; TaskSucceed stays false when TaskHandler threw.
                EventUtils.Invoke(ParentForm, ExceptionHandler, ex);
            }
        }

        private void CloseProgressWindow()
        {
            if (_progressForm != null)
            {
                Form formRemoveGarbage = _progressForm;
                // The field is cleared before Close is queued, so repeated calls close the form
                // only once.
                _progressForm = null;
                EventUtils.Invoke(ParentForm, new MethodInvoker(formRemoveGarbage.Close));
            }
        }

        private void ShowWaitProgress()
        {
            DialogUtils.ShowDialog(_progressForm);
        }

        /// <summary>
        /// 开始进度条任务
        /// </summary>
        /// <param name="parentForm">父窗口</param>
        /// <param name="taskHandler">任务方法</param>
        /// <param name="finishHandler">完成方法</param>
        /// <param name="exceptionHandler">异常方法</param>
        /// <param name="createProgressFormHandler">创建进度条窗口方法</param>
        /// <returns></returns>
        public static bool StartProgress(
            Form parentForm,
            Action20 taskHandler,
            Action20 finishHandler,
            Action<Exception> exceptionHandler,
            Func20<Form> createProgressFormHandler)
        {
            WaitProgressWrapper wpw = new WaitProgressWrapper();
            wpw.ParentForm = parentForm;
            wpw.TaskHandler = taskHandler;
            wpw.FinishHandler = finishHandler;
            wpw.ExceptionHandler = exceptionHandler;
            wpw.CreateProgressFormHandler = createProgressFormHandler;
            return wpw.Start();
        }

        public bool Start()
        {
            // Without a form creator or a task, nothing is shown and false is returned.
            if (CreateProgressFormHandler == null || TaskHandler == null)
            {
                return false;
            }
            _progressForm = CreateProgressFormHandler();
            new Thread(DoTask).Start();
            ShowWaitProgress();
            // Read after ShowDialog returns, so it reflects what the worker set before the form
            // closed.
            return TaskSucceed;
        }
    }
}
