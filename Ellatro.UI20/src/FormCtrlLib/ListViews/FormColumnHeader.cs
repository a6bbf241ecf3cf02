/*
 * Column header that carries an arbitrary Data object and takes its title through
 * ISetControlTitle, which writes the title to the header Text.
 */
using Ellatro.Common20.BaseClass;

namespace Ellatro.UI20.FormCtrlLib.ListViews
{
	/// <summary>
	/// 窗体上的ColumnHeader
	/// </summary>
	public class FormColumnHeader : System.Windows.Forms.ColumnHeader,
		ITitleControl,
		ISetControlTitle
	{
		#region 便捷属性
		/// <summary>
		/// 附加的信息
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public object Data
		{
			get;
			set;
		}

		/// <summary>
		/// 获取泛型类型的附加信息
		/// </summary>
		public T GetData<T>() where T : class
		{
			// Uses as, so it returns null both when Data is null and when Data is not a T.
			return Data as T;
		}

		/// <summary>
		/// 附加的信息是否是泛型
		/// </summary>
		public bool DataIs<T>()
		{
			return Data is T;
		}
		#endregion


		#region 接口实现
		#region ITitleControl 成员
		string ITitleControl.StringResourceKey
		{
			get;
			set;
		}
		#endregion ITitleControl 成员

		#region ISetControlTitle 成员

		string ISetControlTitle.Title
		{
			set
			{
				Text = value;
			}
		}

		#endregion ISetControlTitle 成员
		#endregion 接口实现
	}
}
