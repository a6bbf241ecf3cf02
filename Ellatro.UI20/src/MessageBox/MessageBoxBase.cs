/*
 * Base form for message boxes that supplies localized captions and button texts. Every title is
 * read from EnvironmentUtils.StringResource or StringResourceValues on each access.
 * SetCaptionByMessageType maps a MessageType to the error, info or warning title and uses it as
 * the window caption.
 */
using System.Windows.Forms;
using Ellatro.Common20;
using Ellatro.Common20.StringResources;
using Ellatro.UI20.FormCtrlLib.Labels;
using Ellatro.UI20.FormCtrlLib.TextBoxs;
using Ellatro.Common20.Drawing;

namespace Ellatro.UI20.MessageBox
{
	/// <summary>
	/// 消息框基类
	/// </summary>
	public class MessageBoxBase : Form
	{
		#region 自定义属性

		/// <summary>
		/// 获取错误标题
		/// </summary>
		protected static string ErrorTitle
		{
			get
			{
				// The key is looked up on each access, so a change of the active string resource
				// shows up on the next dialog.
				return EnvironmentUtils.StringResource["CommonMsg.GetErrorMsg"];
			}
		}

		/// <summary>
		/// 获取信息标题
		/// </summary>
		protected static string InfoTitle
		{
			get
			{
				return EnvironmentUtils.StringResource["CommonMsg.GetInfoMsg"];
			}
		}

		/// <summary>
		/// 获取警告标题
		/// </summary>
		protected static string WarningTitle
		{
			get
			{
				return EnvironmentUtils.StringResource["CommonMsg.GetWaringMsg"];
			}
		}

		// 详细

		/// <summary>
		/// 详细Title
		/// </summary>
		protected static string DetailTitle
		{
			get
			{
				return EnvironmentUtils.StringResource["CommonMsg.Detail"];
			}
		}

		/// <summary>
		/// 详细>>
		/// </summary>
		protected static string DetailMoreTitle
		{
			get
			{
				// Built from DetailTitle, so the expand and collapse texts share the same
				// localized word; a DetailTitle of Detail gives Detail>> here and <<Detail below.
				return DetailTitle + ">>";
			}
		}

		/// <summary>
		/// <<详细
		/// </summary>
		protected static string DetailLessTitle
		{
			get
			{
				return "<<" + DetailTitle;
			}
		}

		/// <summary>
		/// 否
		/// </summary>
		protected static string NoTitle
		{
			get { return StringResourceValues.No; }
		}

		/// <summary>
		/// 是
		/// </summary>
		protected static string YesTitle
		{
			get { return StringResourceValues.Yes; }
		}

		/// <summary>
		/// 不再询问
		/// </summary>
		protected static string StopAskTitle
		{
			get
			{
				return EnvironmentUtils.StringResource["CommonMsg.StopAsk"];
			}
		}

		#endregion /自定义属性

		#region 成员函数

		/// <summary>
		/// 根据枚举值设置标题
		/// </summary>
		protected void SetCaptionByMessageType(
			MessageType messageType)
		{
			Text = GetTitleByMessageType(messageType);
		}

		/// <summary>
		/// 根据值创建标题
		/// </summary>
		/// <param name="messageType"></param>
		/// <returns></returns>
		protected string GetTitleByMessageType(
			MessageType messageType)
		{
			switch (messageType)
			{
				case MessageType.Info:
					return InfoTitle;
				case MessageType.Warning:
					return WarningTitle;
				case MessageType.Error:
					return ErrorTitle;
			}

			// Any other MessageType yields null, which SetCaptionByMessageType assigns to Text as
			// is.
			return null;
		}

		#endregion /成员函数


	}
}
