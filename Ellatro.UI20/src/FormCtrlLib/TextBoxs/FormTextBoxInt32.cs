/*
 * Text box restricted to Int32 values between Min and Max, which default to the full Int32 range.
 * Its ValidateText override feeds the base revert-on-invalid logic, and Int32Value converts the
 * text for the value interfaces.
 */
using Ellatro.Common20;
using Ellatro.Common20.BaseClass;

namespace Ellatro.UI20.FormCtrlLib.TextBoxs
{
	/// <summary>
	/// 只能接受Int32值的文本框
	/// </summary>
	public class FormTextBoxInt32 : FormTextBoxBase,
		ISetControlValue, IValueControl, IQueryConditionControl,
		IGetControlValue
	{
		#region 自定义属性

		/// <summary>
		/// 最大值
		/// </summary>
		public int Max
		{
			get;
			set;
		}

		/// <summary>
		/// 最小值
		/// </summary>
		public int Min
		{
			get;
			set;
		}

		/// <summary>
		/// 10进制Int32值
		/// </summary>
		public int Int32Value
		{
			get
			{
				// Empty text and a lone minus sign both read as 0; any other text goes to
				// int.Parse, which throws on non-numeric input.
				return !HasValue || Text == "-" ? 0 : int.Parse(Text);
			}
		}

		#endregion /自定义属性

		#region 事件处理函数
		/// <summary>
		/// 构造函数
		/// </summary>
		public FormTextBoxInt32()
		{
			DataType = ControlDataType.Int32;
			Max = int.MaxValue;
			Min = int.MinValue;
		}
		#endregion /事件处理函数

		/// <summary>
		/// 验证, 逐键输入时只拦再输也回不到范围内的值, 小于Min的正数在取值时(ValidateUtils)检查
		/// </summary>
		protected override bool ValidateText(string text)
		{
			int result;
			if (text == "-")
			{
				return Min < 0;
			}
			// Negatives are checked only against Min and non-negatives only against Max, so
			// partial input stays typeable. With Min 10 and Max 100, typing 5 on the way to 50
			// passes, while 150 fails.
			return int.TryParse(text, out result)
				&& (result < 0 ? Min <= result : result <= Max);
		}

		#region IValueControl 成员

		string IValueControl.BindPropertyName
		{
			get;
			set;
		}

		#endregion IValueControl 成员

		#region ISetControlValue 成员

		object ISetControlValue.Value
		{
			set
			{
				Text = StringUtils.ToString(value);
			}
		}

		#endregion ISetControlValue 成员

		#region IQueryConditionControl 成员

		DataLogicRelation IQueryConditionControl.LogicRelation
		{
			get;
			set;
		}

		string IQueryConditionControl.FieldName
		{
			get;
			set;
		}

		#endregion IQueryConditionControl 成员

		#region IGetControlValue 成员

		object IGetControlValue.Value
		{
			get
			{
				return Int32Value;
			}
		}

		#endregion IGetControlValue 成员
	}
}
