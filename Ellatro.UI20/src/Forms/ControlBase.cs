/*
 * Plain Control base for runtime language switching: the explicit IUpdateStringResource call is
 * routed to a virtual hook, empty here, that derived controls override.
 */
using System.Windows.Forms;
using Ellatro.Common20.StringResources;

namespace Ellatro.UI20.Forms
{
    /// <summary>
    /// 常用控件基类
    /// </summary>
    public class ControlBase : Control,IUpdateStringResource
    {
        #region IUpdateStringResource 成员

        void IUpdateStringResource.UpdateStringResource()
        {
            OnUpdateStringResource();
        }

        protected virtual void OnUpdateStringResource()
        {
        }
        #endregion
    }
}
