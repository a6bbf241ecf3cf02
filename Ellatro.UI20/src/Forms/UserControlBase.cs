/*
 * Base user control that adds runtime language switching and external painting. Derived controls
 * register which control or property maps to which string-resource key via SetStringResourceKey.
 * When the language changes, IUpdateStringResource.UpdateStringResource reaches the virtual
 * OnUpdateStringResource, which asks the control's TitleControlManager to refresh every registered
 * title. Disposal runs the OnDisposing hook only at run time, using a broader design-mode test
 * than the base property.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Ellatro.Common20;
using Ellatro.Common20.Drawing;
using Ellatro.Common20.StringResources;

namespace Ellatro.UI20.Forms
{
    /// <summary>
    /// 常用用户控件基类
    /// </summary>
    public class UserControlBase : UserControl, IUpdateStringResource, IPaintSelfAndChildren
    {
        private readonly TitleControlManager _titleControlManager = new TitleControlManager();

        protected override void Dispose(bool disposing)
        {
            // Both conditions are required: disposal with disposing false and designer instances
            // skip the hook.
            if (disposing && RunMode)
            {
                OnDisposing();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 当被处置是被调用的方法
        /// </summary>
        protected virtual void OnDisposing()
        {
        }

        /// <summary>
        /// 是否运行模式
        /// </summary>
        protected bool RunMode
        {
            get { return !DesignMode; }
        }

        /// <summary>
        /// 是否设计模式(设计期间)
        /// </summary>
        protected bool DesignMode
        {
            // Any one of the four checks marks design time; the designer-host service and the
            // license usage mode cover cases where the base property alone reports false, such as
            // during construction.
            get
            {
                //条件1：指定的标志
                return EnvironmentUtils.DesignMode
                       //条件2：Control本身的DesignMode
                       || base.DesignMode
                       //条件3：Control属性设计器向DesignerHost寻求DesignMode
                       || base.GetService(typeof(IDesignerHost)) != null
                       //条件4：License表明了DesignMode
                       || LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            }
        }


        #region IUpdateStringResource 成员

        void IUpdateStringResource.UpdateStringResource()
        {
            OnUpdateStringResource();
        }
        
        #endregion


        #region 资源字符串

        /// <summary>
        /// 改变语言
        /// 基类控件（UserControlBase）将调用这个方法然后UpdateStringResource，
        /// 实现全体动态改变语言。
        /// </summary>
        protected virtual void OnUpdateStringResource()
        {
            // Overrides should call this base so registered titles keep refreshing.
            _titleControlManager.UpdateStringResource(this);
        }

        /// <summary>
        /// 设置控件属性对应的资标名
        /// </summary>
        /// <param name="control">控件或者控件属性，基类Control和BindingSource效果最佳</param>
        /// <param name="stringResourceKey">资标名</param>
        protected virtual void SetStringResourceKey(object control, string stringResourceKey)
        {
            _titleControlManager.SetStringResourceKey(control, stringResourceKey);
        }

        /// <summary>
        /// 设置控件属性对应的资标名
        /// </summary>
        /// <param name="control2StringResourceKey">控件或者控件属性和资源管理器资标名对</param>
        protected void SetStringResourceKey(IDictionary<object, string> control2StringResourceKey)
        {
            // Each pair is passed to the two-argument overload, so an override of that overload
            // also sees these registrations.
            ForUtils.ForEach(control2StringResourceKey, SetStringResourceKey);
        }

        #endregion

        #region 绘制

        public void DrawSelf(PaintEventArgs e)
        {
            // Exposes the protected OnPaint so another object can draw this control onto its own
            // surface.
            OnPaint(e);
        }

        public void DrawChild(Control control, PaintEventArgs e)
        {
            // Background first, then foreground, so the child's content is painted over its
            // background.
            InvokePaintBackground(control, e);
            InvokePaint(control, e);
        }
        #endregion
    }
}
