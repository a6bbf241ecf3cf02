/*
 * DataGridView text column that joins runtime language switching: it stores a string-resource key,
 * and the title assigned through ISetControlTitle becomes its header text.
 */
using System.Windows.Forms;
using Ellatro.Common20.BaseClass;

namespace Ellatro.UI20.FormCtrlLib.DataGridView
{
    /// <summary>
    /// 支持多语言的文本列
    /// </summary>
    public class FormDataGridViewTextBoxColumn : DataGridViewTextBoxColumn, ITitleControl, ISetControlTitle
    {

        #region ITitleControl Members

        string ITitleControl.StringResourceKey { get; set; }

        string ISetControlTitle.Title
        {
            set { HeaderText = value; }
        }

        #endregion
    }
}
