/*
 * A check box that carries a caller-supplied object and can be retitled from a string resource:
 * TitleControlManager sets its Text through ISetControlTitle.Title, and its key is kept through
 * ITitleControl.
 */
namespace Ellatro.UI20.FormCtrlLib.CheckBoxes
{
    using Ellatro.Common20.BaseClass;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class FormCheckBox : CheckBox, ISetControlTitle, ITitleControl
    {
        string ITitleControl.StringResourceKey { get; set; }

        string ISetControlTitle.Title
        {
            set
            {
                this.Text = value;
            }
        }

        public bool DataIs<T>()
        {
            return (this.Data is T);
        }

        public T GetData<T>() where T: class
        {
            return (this.Data as T);
        }

        [Browsable(false)]
        public object Data { get; set; }
    }
}
