/*
 * General-purpose text box typed as String, so the base validation accepts any text. It exposes
 * its raw, untrimmed Text through the value and query-condition interfaces. Each instance listens
 * to the static ImeModeUtils.InputLanguageChanged event so it follows IME changes for its own
 * form.
 */
using System.Windows.Forms;
using Ellatro.Common20;
using Ellatro.Common20.BaseClass;
using Ellatro.UI20.Forms;

namespace Ellatro.UI20.FormCtrlLib.TextBoxs
{
	/// <summary>
	/// 自定义数据类型文本框
	/// </summary>
	public class FormTextBox : FormTextBoxBase,
		IValueControl, ISetControlValue, IQueryConditionControl, IGetControlValue
	{
		#region 构造函数

		/// <summary>
		/// 构造函数
		/// </summary>
		public FormTextBox()
		{
			this.DataType = ControlDataType.String;

			// The static event keeps a reference to this box; the matching removal in Dispose lets
			// the box be collected after disposal.
			ImeModeUtils.InputLanguageChanged += InputLanguageChanged;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				ImeModeUtils.InputLanguageChanged -= InputLanguageChanged;
			}

			base.Dispose(disposing);
		}

		private void InputLanguageChanged(Form form, ImeMode imeMode)
		{
			ImeModeUtils.HandleInputLanguageChanged(this, form, imeMode);
		}

		#endregion /构造函数

		#region IGetControlValue Members

		string IValueControl.BindPropertyName
		{
			get;
			set;
		}

		object ISetControlValue.Value
		{
			set
			{
				this.Text = StringUtils.ToString(value);
			}
		}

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

		object IGetControlValue.Value
		{
			get
			{
				return this.Text;
			}
		}

		public string TextValue
		{
			get { return Text; }
		}

		#endregion IGetControlValue Members
	}
}
