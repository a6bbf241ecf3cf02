/*
 * Broadcasts an IME mode for a form through a static event that controls such as FormTextBox
 * subscribe to.
 */
using System.Windows.Forms;
using Ellatro.Common20;

namespace Ellatro.UI20.Forms
{
	/// <summary>
	/// ImeMode工具类
	/// </summary>
	public static class ImeModeUtils
	{
		/// <summary>
		/// 引发InputLanguageChanged时
		/// </summary>
		public static event Action20<Form, ImeMode> InputLanguageChanged;

		/// <summary>
		/// 触发InputLanguageChanged
		/// </summary>
		public static void FireInputLanguageChanged(Form form, ImeMode imeMode)
		{
			EventUtils.FireEvent(InputLanguageChanged, form, imeMode);
		}

		/// <summary>
		/// 处理Control的InputLanguageChanged事件
		/// </summary>
		public static void HandleInputLanguageChanged(Control control, Form form, ImeMode imeMode)
		{
			// NoControl is ignored, the mode is set only when it differs from the current one, and
			// the form check limits the change to controls on the form that raised it.
			if (imeMode != ImeMode.NoControl && imeMode != control.ImeMode && form == control.FindForm())
			{
				control.ImeMode = imeMode;
			}
		}
	}
}
