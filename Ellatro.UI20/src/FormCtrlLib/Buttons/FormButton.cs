/*
 * A Button that stores a resource key through ITitleControl and takes its text through
 * ISetControlTitle; both are explicit, so they are reachable only through those interfaces.
 */
using System.Windows.Forms;
using Ellatro.Common20.BaseClass;

namespace Ellatro.UI20.FormCtrlLib.Buttons
{
    /// <summary>
    /// 按钮，Button的文本为国际资源的key
    /// </summary>
    public class FormButton : Button, ITitleControl, ISetControlTitle
    {
        string ITitleControl.StringResourceKey { get; set; }

        string ISetControlTitle.Title
        {
            set { this.Text = value; }
        }
    }
}
