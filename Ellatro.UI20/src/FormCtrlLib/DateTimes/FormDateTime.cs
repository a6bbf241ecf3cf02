/*
 * Date-time picker that plugs into the library's value-binding and query-condition interfaces,
 * reporting its value as a DateTime and switching its display pattern through the write-only
 * TimeFormat property.
 */
using System;
using System.Windows.Forms;
using Ellatro.Common20;
using Ellatro.Common20.BaseClass;

namespace Ellatro.UI20.FormCtrlLib.DateTimes
{
    /// <summary>
    /// 新增日期时间控件
    /// </summary>
    public class FormDateTime : DateTimePicker, IValueControl, ISetControlValue, IQueryConditionControl,
                                IGetControlValue
    {
        private TimeFormat _timeFormat;

        public FormDateTime()
        {
            DataType = ControlDataType.DateTime;
        }

        #region IValueControl Members

        string IValueControl.BindPropertyName { get; set; }

        object ISetControlValue.Value
        {
            // The unboxing cast throws on null or on any boxed type other than DateTime.
            set { Value = (DateTime)value; }
        }

        DataLogicRelation IQueryConditionControl.LogicRelation { get; set; }

        string IQueryConditionControl.FieldName { get; set; }

        object IGetControlValue.Value
        {
            get { return Value; }
        }

        public ControlDataType DataType { get; set; }

        #endregion

        public TimeFormat TimeFormat
        {
            set
            {
                // Values outside the three handled cases leave Format and CustomFormat unchanged
                // but are still stored.
                switch (value)
                {
                    case TimeFormat.yMdHms:
                        Format = DateTimePickerFormat.Custom;
                        CustomFormat = "yyyy-MM-dd HH:mm:ss";
                        break;
                    case TimeFormat.yMd:
                        Format = DateTimePickerFormat.Custom;
                        CustomFormat = "yyyy-MM-dd";
                        break;
                    case TimeFormat.Hms:
                        Format = DateTimePickerFormat.Custom;
                        CustomFormat = "HH:mm:ss";
                        break;
                }
                _timeFormat = value;
            }
        }
    }
}
