/*
 * Text box base that rejects any edit failing validation by restoring the last accepted text and
 * caret position. OnClick, OnKeyUp and OnTextChanged record the caret. OnTextChanged checks new
 * text through ValidateTextHandler when one is set, and otherwise through the virtual
 * ValidateText(string) that subclasses override. Only accepted changes reach base.OnTextChanged,
 * so rejected text does not reach TextChanged handlers.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Ellatro.Common20;

namespace Ellatro.UI20.FormCtrlLib.TextBoxs
{
	/// <summary>
	/// 自定义数据类型文本框基类
	/// </summary>
	public abstract class FormTextBoxBase : TextBox
	{
		#region 公共属性

		/// <summary>
		/// 获取或设置 是否允许空值
		/// </summary>
		[DefaultValue(false)]
		[Category("自定义信息区")]
		[Browsable(true)]
		[Description("是否允许空值")]
		public bool AllowEmpty
		{
			get;
			set;
		}

		/// <summary>
		/// 用于数据库的数据类型
		/// </summary>
		[Browsable(false)]
		public ControlDataType DataType
		{
			get;
			set;
		}

		/// <summary>
		/// 返回是否有值
		/// </summary>
		public virtual bool HasValue
		{
			get
			{
				return !string.IsNullOrEmpty(this.Text);
			}
		}

		/// <summary>
		/// 指示是否等待改变值
		/// </summary>
		private bool InvertingText;

		/// <summary>
		/// 最后一次光标位置
		/// </summary>
		private int _lastSelectionStart;

		/// <summary>
		/// 最后一次正确的值
		/// </summary>
		private string _lastText;

		/// <summary>
		/// 获取或设置 验证文本的处理函数
		/// </summary>
		public System.Predicate<string> ValidateTextHandler
		{
			private get;
			set;
		}

		#endregion /公共属性

		#region 事件处理函数

		/// <summary>
		/// 记录光标
		/// </summary>
		private void LogCaretPosition()
		{
			_lastSelectionStart = this.SelectionStart;
		}

		/// <summary>
		/// 鼠标点击
		/// </summary>
		protected override void OnClick(System.EventArgs e)
		{
			base.OnClick(e);

			LogCaretPosition();
		}

		/// <summary>
		/// 键盘点击
		/// </summary>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);

			switch (e.KeyCode)
			{
				// Up and Down leave the recorded caret unchanged; only the navigation and deletion
				// keys listed below update it.
				case Keys.Up:
					//Up键作为光标的移动，只有改变Text值是继续记录光标位置
					//上
					break;
				case Keys.Down:
					//下
					break;
				case Keys.Back:
				case Keys.End:
				case Keys.Home:
				case Keys.Left:
				case Keys.Right:
				case Keys.Delete:
					LogCaretPosition();
					break;
			}
		}

		/// <summary>
		/// 文本改变
		/// </summary>
		protected override void OnTextChanged(System.EventArgs e)
		{
			if (InvertingText)
			{
				InvertingText = false;
				return;
			}
			if (!ValidateText())
			{
				// Rejected edit: with DataType Int32, typing a after 12 gives 12a, which fails
				// int.TryParse, so the text goes back to 12 and the caret to its logged position.
				InvertingText = true;
				this.Text = _lastText;
				this.SelectionStart = _lastSelectionStart;
				return;
			}
			_lastText = this.Text;
			LogCaretPosition();
			base.OnTextChanged(e);
		}

		#endregion /事件处理函数

		#region 验证函数

		/// <summary>
		/// 验证
		/// </summary>
		private bool ValidateText()
		{
			string text = this.Text;

			// Empty text always passes, so a field can be cleared whatever the data type or
			// handler.
			if (string.IsNullOrEmpty(text))
			{
				return true;
			}

			var handler = this.ValidateTextHandler;
			if (null != handler)
			{
				return handler(text);
			}
			else
			{
				return ValidateText(text);
			}
		}

		/// <summary>
		/// 验证文本的数据类型
		/// </summary>
		protected virtual bool ValidateText(string text)
		{
			switch (this.DataType)
			{
				case ControlDataType.Int32:
					int intResult;
					return int.TryParse(text, out intResult);
				case ControlDataType.Int64:
					long longResult;
					return long.TryParse(text, out longResult);
				case ControlDataType.Float:
					float floatResult;
					return float.TryParse(text, out floatResult);
				case ControlDataType.Double:
					double doubleResult;
					return double.TryParse(text, out doubleResult);
			}
			return true;
		}

		#endregion /验证函数
	}
}
