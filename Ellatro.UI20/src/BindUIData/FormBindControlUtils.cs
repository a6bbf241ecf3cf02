/*
 * Binds data onto a form or container by passing its direct child controls to the inherited
 * BindValues. Controls inside nested containers are not visited, because only parent.Controls is
 * copied.
 */
using System.Windows.Forms;
using Ellatro.Common20;

namespace Ellatro.UI20.BindUIData
{
    public abstract class FormBindControlUtils : BindControlUtils   //FormHelper
    {
        /// <summary>
        /// 将数据绑定在form.
        /// </summary>
        /// <param name="parent">窗体或容器控件</param>
        /// <param name="data">数据源</param> 
        public static void BindValues(Control parent, object data)
        {
            if (parent == null || data == null)
            {
                return;
            }

            // 获取原始控件列表
            Control[] controls = new Control[parent.Controls.Count];
            // Copying the children into an array lets the params overload receive each control as
            // a separate element.
            parent.Controls.CopyTo(controls, 0);
            BindValues(data, controls);
        }
    }
}
