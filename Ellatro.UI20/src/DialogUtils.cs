using System.Windows.Forms;
using Ellatro.Common20;

namespace Ellatro.UI20
{
	/// <summary>
	/// 对话框工具类
	/// </summary>
	public static class DialogUtils
	{
		/// <summary>
		/// 显示自定义的对话框
		/// </summary>
		public static void ShowDialog(Form dialog)
		{
			using (dialog)
			{
				dialog.ShowDialog();
			}
		}
	}
}
