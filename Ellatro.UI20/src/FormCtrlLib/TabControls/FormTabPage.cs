/*
 * A tab page that carries a caller-supplied object and can be retitled from a string resource,
 * since ISetControlTitle.Title writes straight to its Text and ITitleControl keeps the key.
 */
namespace Ellatro.UI20.FormCtrlLib.TabControls
{
    using Ellatro.Common20.BaseClass;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class FormTabPage : TabPage, ISetControlTitle, ITitleControl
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
