namespace Ellatro.UI20.FormCtrlLib.ComboBoxs
{
	/// <summary>
	/// 组合框项
	/// </summary>
	public class FormComboBoxItem
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="text">文本</param>
		/// <param name="value">值</param>
		public FormComboBoxItem(string text, string value)
		{
			Text = text;

			Value = value;
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="text">文本</param>
		/// <param name="value">值</param>
		public FormComboBoxItem(string text, int value)
		{
			Text = text;

			Value = value.ToString();
		}

		/// <summary>
		/// 文本
		/// </summary>
		public string Text
		{
			get;
			set;
		}

		/// <summary>
		/// 值
		/// </summary>
		public string Value
		{
			get;
			set;
		}
	}
}
