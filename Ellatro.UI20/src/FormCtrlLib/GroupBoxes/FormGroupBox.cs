/*
 * A GroupBox that carries an arbitrary Data object, hidden from the property grid, with typed
 * accessors. Like FormButton, it stores a resource key and takes its text through explicit title
 * interfaces.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Ellatro.Common20.BaseClass;

namespace Ellatro.UI20.FormCtrlLib.GroupBoxes
{
    /// <summary>
    /// 带Title的Group
    /// </summary>
    public class FormGroupBox : GroupBox, ITitleControl, ISetControlTitle
    {
        /// <summary>
        /// 绑定数据用
        /// </summary>
        [Browsable(false)]
        public object Data { get; set; }

        public T GetData<T>() where T : class
        {
            // Returns null when Data is null or not a T.
            return Data as T;
        }

        public bool DataIs<T>()
        {
            // Returns false when Data is null.
            return Data is T;
        }

        string ITitleControl.StringResourceKey { get; set; }

        string ISetControlTitle.Title
        {
            set { this.Text = value; }
        }
    }
}
