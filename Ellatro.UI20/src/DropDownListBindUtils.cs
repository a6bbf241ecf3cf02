/*
 * Keeps a shared table that maps a data-type string to a fill routine and uses it to populate
 * FormComboBox lists. Handlers are registered once through SetHandler or SetHandlers. A form then
 * calls BindDropDownListsByContainer or BindDropDownLists, which looks up each box's DataType and
 * runs the matching routine on that box. Writes to the table take the lock, but lookups do not.
 */
namespace Ellatro.UI20
{
    using Ellatro.Common20;
    using Ellatro.UI20.FormCtrlLib.ComboBoxs;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public static class DropDownListBindUtils
    {
        private static readonly object _lock = new object();
        private static readonly HashDictionary<string, Action<FormComboBox>> _dataType2InitHandler = new HashDictionary<string, Action<FormComboBox>>();

        /// <summary>
        /// Scans only the direct children of parent, so combo boxes inside panels or group boxes
        /// need their own call.
        /// </summary>
        public static void BindDropDownListsByContainer(Control parent)
        {
            List<FormComboBox> ddls = new List<FormComboBox>();
            foreach (object obj2 in parent.Controls)
            {
                FormComboBox item = obj2 as FormComboBox;
                if ((item != null) && !string.IsNullOrEmpty(item.DataType))
                {
                    ddls.Add(item);
                }
            }
            BindDropDownLists(ddls.ToArray());
        }

        public static void BindDropDownLists(params FormComboBox[] ddls)
        {
            foreach (FormComboBox box in ddls)
            {
                // Boxes that already hold items are skipped, so a second call does not fill a list
                // twice; a null handler is skipped and its box stays empty.
                if ((0 >= box.Items.Count) && !string.IsNullOrEmpty(box.DataType))
                {
                    Action<FormComboBox> action = _dataType2InitHandler[box.DataType];
                    if (action != null)
                    {
                        action(box);
                    }
                }
            }
        }

        public static void SetHandler(string key, Action<FormComboBox> handler)
        {
            if ((key == null) || (handler == null))
            {
                throw new ArgumentException("键或代理为空！");
            }
            lock (_lock)
            {
                _dataType2InitHandler[key] = handler;
            }
        }

        public static void SetHandlers(string[] keys, Action<FormComboBox>[] handlers)
        {
            // A null or empty key array, or a null handler array, returns without any change.
            // Mismatched lengths throw before anything is stored, and a repeated key keeps the
            // later handler.
            if ((keys != null) && ((keys.Length != 0) && (handlers != null)))
            {
                if (keys.Length != handlers.Length)
                {
                    throw new ArgumentException("键集合与代理集合长度不等！");
                }
                int num = 0;
                lock (_lock)
                {
                    foreach (string str in keys)
                    {
                        _dataType2InitHandler[str] = handlers[num++];
                    }
                }
            }
        }
    }
}
