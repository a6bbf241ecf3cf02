/*
 * Remembers which string resource key titles each control and reapplies those titles when the
 * language changes. Registration applies a title at once. A later update walks the control tree,
 * lets controls that handle their own strings do so, and then rewrites every registered title from
 * the current string table.
 */
namespace Ellatro.UI20.Forms
{
    using Ellatro.Common20;
    using Ellatro.Common20.BaseClass;
    using Ellatro.Common20.StringResources;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class TitleControlManager
    {
        private readonly HashDictionary<object, string> _control2StringResourceKey = new HashDictionary<object, string>();

        public void SetStringResourceKey(object control, string stringResourceKey)
        {
            // Registering the same control again replaces its key.
            this._control2StringResourceKey[control] = stringResourceKey;
            this.SetTitle(control, stringResourceKey);
        }

        public void UpdateStringResource(Control control)
        {
            this.UpdateStringResource(control.Controls);
            this.UpdateStringResource();
        }

        /// <summary>
        /// Registered controls are skipped here because the final pass over the table retitles
        /// them; a UserControl that does not handle its own strings is not entered.
        /// </summary>
        public void UpdateStringResource(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (!this._control2StringResourceKey.ContainsKey(control))
                {
                    if (control is IUpdateStringResource)
                    {
                        (control as IUpdateStringResource).UpdateStringResource();
                    }
                    else if (!(control is UserControl) && (0 < control.Controls.Count))
                    {
                        this.UpdateStringResource(control.Controls);
                    }
                }
            }
        }

        public void UpdateStringResource()
        {
            foreach (KeyValuePair<object, string> pair in this._control2StringResourceKey)
            {
                this.SetTitle(pair.Key, pair.Value);
            }
        }

        /// <summary>
        /// Unknown control types, null controls, empty keys and empty looked-up titles all leave
        /// the text as it was. A control that implements ITitleControl must also implement
        /// ISetControlTitle, or the cast throws InvalidCastException.
        /// </summary>
        private void SetTitle(object control, string stringResourceKey)
        {
            if ((control != null) && !string.IsNullOrEmpty(stringResourceKey))
            {
                string title = ((IDictionary<string, string>)EnvironmentUtils.StringResource)[stringResourceKey];
                if (!string.IsNullOrEmpty(title))
                {
                    if (control is ITitleControl)
                    {
                        ((ISetControlTitle)(control as ITitleControl)).Title = title;
                    }
                    else if (control is ToolStripItem)
                    {
                        (control as ToolStripItem).Text = title;
                    }
                    else if (control is Label)
                    {
                        (control as Label).Text = title;
                    }
                }
            }
        }
    }
}
