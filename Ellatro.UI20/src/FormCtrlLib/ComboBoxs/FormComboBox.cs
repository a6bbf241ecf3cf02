/*
 * A combo box of FormComboBoxItem entries that exposes its selection through the value interfaces.
 * Its string DataType names the fill routine that DropDownListBindUtils runs, and it is separate
 * from the explicitly implemented IGetControlValue.DataType.
 */
namespace Ellatro.UI20.FormCtrlLib.ComboBoxs
{
    using Ellatro.Common20;
    using Ellatro.Common20.BaseClass;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class FormComboBox : ComboBox, ISetControlValue, IValueControl, IQueryConditionControl, IGetControlValue
    {
        /// <summary>
        /// Returns the index of the first item whose Value equals the text exactly, or -1 if none
        /// does; an item of any other type throws InvalidCastException in the loop.
        /// </summary>
        public int FindByValue(string value)
        {
            int num = 0;
            foreach (FormComboBoxItem item in this.Items)
            {
                if (item.Value == value)
                {
                    return num;
                }
                num++;
            }
            return -1;
        }

        string IValueControl.BindPropertyName { get; set; }

        object ISetControlValue.Value
        {
            set
            {
                DropDownListUtils.SelecteByValue(this, value);
            }
        }

        DataLogicRelation IQueryConditionControl.LogicRelation { get; set; }

        string IQueryConditionControl.FieldName { get; set; }

        ControlDataType IGetControlValue.DataType { get; set; }

        object IGetControlValue.Value
        {
            get
            {
                return this.SelectedValue;
            }
        }

        [Browsable(false)]
        public string DataType { get; set; }

        [Browsable(false)]
        public bool IsQuery { get; set; }

        [Browsable(false)]
        public object[] BindParameters { get; set; }
    }
}
