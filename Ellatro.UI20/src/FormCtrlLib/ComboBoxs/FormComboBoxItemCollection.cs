using System.Collections.Generic;
using Ellatro.Common20;

namespace Ellatro.UI20.FormCtrlLib.ComboBoxs
{
	/// <summary>
	/// 组合框项集合
	/// </summary>
	public class FormComboBoxItemCollection : CollectionBase<FormComboBoxItem, FormComboBoxItemCollection>
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public FormComboBoxItemCollection()
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="items">项集合</param>
		public FormComboBoxItemCollection(IEnumerable<FormComboBoxItem> items)
			: base(items)
		{
		}

		#region 创建函数

		/// <summary>
		/// 创建
		/// </summary>
		/// <param name="texts">文本集合</param>
		/// <param name="values">值集合</param>
		public static FormComboBoxItemCollection Create<T>(string[] texts, T[] values)
		{
			var result = new FormComboBoxItemCollection();

			for (int i = 0; texts.Length > i; i++)
			{
				result.Add(new FormComboBoxItem(texts[i], values[i].ToString()));
			}

			return result;
		}

		#endregion /创建函数
	}
}
