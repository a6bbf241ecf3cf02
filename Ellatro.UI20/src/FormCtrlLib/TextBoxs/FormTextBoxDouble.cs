/*
 * A text box that accepts only numbers within an inclusive Min to Max range and reports its value
 * as a double.
 */
namespace Ellatro.UI20.FormCtrlLib.TextBoxs
{
    using Ellatro.Common20;
    using Ellatro.Common20.BaseClass;
    using System;

    public class FormTextBoxDouble : FormTextBoxBase, ISetControlValue, IValueControl, IQueryConditionControl, IGetControlValue
    {
        /// <summary>
        /// The full double range lets any parsable number through until Min or Max is narrowed.
        /// </summary>
        public FormTextBoxDouble()
        {
            base.DataType = ControlDataType.Double;
            this.Max = double.MaxValue;
            this.Min = double.MinValue;
        }

        string IValueControl.BindPropertyName { get; set; }

        object ISetControlValue.Value
        {
            set
            {
                this.Text = StringUtils.ToString(value);
            }
        }

        DataLogicRelation IQueryConditionControl.LogicRelation { get; set; }

        string IQueryConditionControl.FieldName { get; set; }

        object IGetControlValue.Value
        {
            get
            {
                return this.DoubleValue;
            }
        }

        /// <summary>
        /// When the base reports no value, or only "-" is typed, this gives 0.0, the same as a typed zero.
        /// </summary>
        public double DoubleValue
        {
            get
            {
                if (!base.HasValue || this.Text == "-")
                {
                    return 0.0;
                }
                return double.Parse(this.Text);
            }
        }

        public double Max { get; set; }

        public double Min { get; set; }

        /// <summary>
        /// Both ends are inclusive: with Min 0 and Max 10, "10" passes and "10.5" fails. NaN fails
        /// every comparison and so is rejected. While typing, a lone "-" and a positive number under
        /// Min pass, as more keys may bring them into range; ValidateUtils checks Min when reading.
        /// </summary>
        protected override bool ValidateText(string text)
        {
            double value;
            if (text == "-")
            {
                return this.Min < 0;
            }
            return (double.TryParse(text, out value) && (value < 0 ? this.Min <= value : value <= this.Max));
        }
    }
}
