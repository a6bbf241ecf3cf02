/*
 * A TreeView subclass whose constructor only calls the base constructor, adding no behaviour.
 */
using System.Windows.Forms;

namespace Ellatro.UI20.FormCtrlLib.TreeViews
{
    /// <summary>
    /// 树型控件
    /// </summary>
    public class FormTreeView : TreeView
    {
         public FormTreeView()
             : base()
         {
         }
    }
}
