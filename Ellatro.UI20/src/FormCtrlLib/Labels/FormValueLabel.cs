/*
 * A Label usable by the binding helpers: it stores a bind name through IValueControl and shows any
 * value assigned through ISetControlValue as text via StringUtils.ToString.
 */
using System.Windows.Forms;
using Ellatro.Common20;
using Ellatro.Common20.BaseClass;

namespace Ellatro.UI20.FormCtrlLib.Labels
{
    /// <summary>
    /// Label显示值，重写Label，实现IValueControl接口，支持绑定数据
    /// </summary>
    public class FormValueLabel : Label, IValueControl, ISetControlValue
    {
        string IValueControl.BindPropertyName { get; set; }

        object ISetControlValue.Value
        {
            set
            {
                this.Text = StringUtils.ToString(value);
            }
        }
    }
}
