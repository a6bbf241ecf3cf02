/*
 * Keeps a shared list of tasks run from the WinForms Application.Idle event. The handler is
 * attached on the first add and detached at the first idle event that finds the list empty. At
 * each idle event every task with AutoRemove false runs, then the first one-shot task is removed
 * and run, so one-shot tasks run one per idle event. All list access and all task calls happen
 * inside _lock.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ellatro.Common20;
using Ellatro.Common20.Collections;

namespace Ellatro.UI20.ApplicationEvents
{
    public static class ApplicationIdleUtils
    {
        /// <summary>
        /// Tracks whether OnApplicationIdle is subscribed; it guards against a second subscription,
        /// which would run every task twice per idle event.
        /// </summary>
        private static bool _hasBindIdleEvent;

        private static readonly object _lock = new object();

        private static readonly Collection<ApplicationIdleTask> _idleItems = new Collection<ApplicationIdleTask>();

        public static void AddAutoRemoveIdleItem(Action20 task)
        {
            AddIdleItem(new ApplicationIdleTask { AutoRemove = true, Task = task });
        }

        public static void AddIdleItem(ApplicationIdleTask task)
        {
            lock (_lock)
            {
                if (!_hasBindIdleEvent)
                {
                    Application.Idle += OnApplicationIdle;
                    _hasBindIdleEvent = true;
                }

                _idleItems.Add(task);
            }
        }

        private static void OnApplicationIdle(object sender, EventArgs e)
        {
            lock (_lock)
            {
                if (_idleItems.Count == 0)
                {
                    // Unsubscribing stops idle callbacks while there is nothing to do; the next
                    // AddIdleItem subscribes again.
                    Application.Idle -= OnApplicationIdle;
                    _hasBindIdleEvent = false;
                    return;
                }

                foreach (var item in _idleItems.Where(item => !item.AutoRemove))
                {
                    EventUtils.FireEvent(item.Task);
                }

                var idleItem = _idleItems.FirstOrDefault(item => item.AutoRemove);
                if (idleItem != null)
                {
                    // The task is removed before it fires, so this path fires it at most once.
                    _idleItems.Remove(idleItem);
                    EventUtils.FireEvent(idleItem.Task);
                }
            }
        }

        public static void RemoveIdleItemByKey(string key)
        {
            lock (_lock)
            {
                // Only the first match is removed; a null key matches tasks with no Key, such as
                // those added by AddAutoRemoveIdleItem.
                var idleItem = _idleItems.FirstOrDefault(item => item.Key == key);
                if (idleItem != null)
                {
                    _idleItems.Remove(idleItem);
                }
            }
        }
    }
}
