/*
 * Static helpers that toggle tool strip check states, lay out a control's children in an equal
 * grid, and read trimmed text box values and ordered date ranges.
 */
using System;
using System.Windows.Forms;
using Ellatro.Common20;
using Ellatro.UI20.FormCtrlLib.TextBoxs;

namespace Ellatro.UI20
{
	/// <summary>
	/// 各类UI工具类
	/// </summary>
	public static class FormUIUtils
	{
		#region ToggleChecked

		/// <summary>
		/// 菜单项的Checked属性取反
		/// </summary>
		public static bool ToggleMenuChecked(object sender)
		{
			// sender must be a ToolStripMenuItem; the method returns the new Checked state.
			var menu = sender as ToolStripMenuItem;
			return menu.Checked = !menu.Checked;
		}

		/// <summary>
		/// 按钮的Checked属性取反
		/// </summary>
		/// <param name="sender"></param>
		/// <returns></returns>
		public static bool ToggleButtonChecked(object sender)
		{
			var button = sender as ToolStripButton;
			return button.Checked = !button.Checked;
		}

		#endregion

		#region VerticalLayout

		/// <summary>
		/// 竖直方向的布局，即控件的宽度都相同
		/// </summary>
		public static void VerticalLayout(Control control)
		{
			// One control per row: each child spans the full width and gets an equal share of the
			// height.
			VerticalLayout(control.Width, control.Height, 1, control.Controls);
		}

		/// <summary>
		/// 竖直方向的布局，即控件的宽度都相同
		/// </summary>
		public static void VerticalLayout(int width, int height, int countPerRow, Control.ControlCollection controls)
		{
			System.Collections.IEnumerator enumerator = controls.GetEnumerator();

			int count = controls.Count;  // 控件个数

			if (count == 0)
			{
				return;
			}

			// Example: 5 controls at 2 per row in a 200 x 300 area give remainder 1, 3 rows and
			// 100 x 100 cells. The short last row's single control is widened to 200 / 1 = 200.
			int remainder = count % countPerRow;
			bool hasRemainder = remainder != 0;

			int rowCount = count / countPerRow;
			if (hasRemainder)
			{
				rowCount++;
			}

			int eachWidth = width / countPerRow;
			int eachHeight = height / rowCount;

			int left = 0;  //设置递增的左边框
			int top = 0;  //设置递增的上边框

			// This loop fills every row except the last. The last row, full or short, is placed by
			// the while loop below with whatever controls remain.
			for (int i = 0; i < rowCount - 1; i++)
			{
				for (int j = 0; j < countPerRow; j++)
				{
					enumerator.MoveNext();
					(enumerator.Current as Control).SetBounds(left, top, eachWidth, eachHeight);
					left += eachWidth;
				}
				left = 0;
				top += eachHeight;
			}

			if (hasRemainder)
			{
				eachWidth = width / remainder;
			}
			while (enumerator.MoveNext())
			{
				(enumerator.Current as Control).SetBounds(left, top, eachWidth, eachHeight);
				left += eachWidth;
			}
		}
		#endregion /VerticalLayout

		#region 获取值

		/// <summary>
		/// 获取文本框的值
		/// </summary>
		public static string GetValue(FormTextBoxBase textBox)
		{
			return StringUtils.Trim(textBox.Text);
		}

		/// <summary>
		/// 获取DateTimePicker的值
		/// </summary>
		public static System.DateTime GetValue(DateTimePicker dateTime)
		{

			return dateTime.Value;
		}

		/// <summary>
		/// 获取2个DateTimePicker的范围
		/// </summary>
		public static void GetTimeRange(DateTimePicker beginCtl, DateTimePicker endCtl, out System.DateTime beginTime, out System.DateTime endTime)
		{
			// The swap makes beginTime <= endTime whichever picker holds the earlier value.
			beginTime = GetValue(beginCtl);
			endTime = GetValue(endCtl);

			if (endTime < beginTime)
			{
				System.DateTime temp = beginTime;
				beginTime = endTime;
				endTime = temp;
			}
		}
		#endregion
	}
}
