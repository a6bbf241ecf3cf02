using System.Drawing;
using System.Windows.Forms;
using Ellatro.Common20;

namespace Ellatro.UI20
{
	/// <summary>
	/// 鼠标工具类
	/// </summary>
	public static class MouseUtils
	{
		#region 自定义变量

		/// <summary>
		/// 左键掩码
		/// </summary>
		public const int LeftButtonMask = 0x0001;

		/// <summary>
		/// 右键掩码
		/// </summary>
		public const int RightButtonMask = 0x0002;

		/// <summary>
		/// 中键掩码
		/// </summary>
		public const int MiddleButtonMask = 0x0004;

		#endregion /自定义变量

		#region 便捷函数
		/// <summary>
		/// 通过键和坐标创建MouseEventArgs对象
		/// </summary>
		/// <param name="button">按键</param>
		/// <param name="x">x</param>
		/// <param name="y">y</param>
		/// <returns>结果</returns>
		public static MouseEventArgs CreateMouseEventArgsByButtonAndLocation(int button, int x, int y)
		{
			return new MouseEventArgs(CreateMouseButtonsByButton(button)
				, 1  // clicks
				, x
				, y
				, 0  //delta
				);
		}

		/// <summary>
		/// 通过整数创建按键对象
		/// </summary>
		public static MouseButtons CreateMouseButtonsByButton(int button)
		{
			var result = MouseButtons.None;
			if (0 < (LeftButtonMask & button))
			{
				result |= MouseButtons.Left;
			}

			if (0 < (RightButtonMask & button))
			{
				result |= MouseButtons.Right;
			}

			if (0 < (MiddleButtonMask & button))
			{
				result |= MouseButtons.Middle;
			}

			return result;
		}


		/// <summary>
		/// 是否单独按下了左键或者右键
		/// </summary>
		/// <param name="mouseButtons">按键</param>
		/// <returns>true是</returns>
		public static bool IsLeftOrRightButton(MouseButtons mouseButtons)
		{
			return mouseButtons == MouseButtons.Left || mouseButtons == MouseButtons.Right;
		}
		#endregion /便捷函数

		#region 便捷属性

		/// <summary>
		/// 获取当前按键
		/// </summary>
		public static MouseButtons CurrentMouseButtons { get { return Control.MouseButtons; } }

		/// <summary>
		/// 当前鼠标坐标
		/// </summary>
		public static Point CurrentMousePosition { get { return Control.MousePosition; } }

		#endregion /便捷属性
	}
}
