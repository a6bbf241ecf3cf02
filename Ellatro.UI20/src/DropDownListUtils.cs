/*
 * Binds FormComboBox drop-downs to text/value pairs and selects or reads items by value, item,
 * text or index. Every binding path ends in one private BindDropDownList. That method optionally
 * inserts a default item at position 0, sets Text/Value as the display and value members, binds
 * the list and selects the first entry. The default item carries a localized "all" caption for
 * query forms or a "please select" caption for edit forms. Its value depends on ValueFieldType:
 * empty for strings, "-1" for Int32, and GetSelectedValue maps an empty selection back to "-1".
 */
using System.Windows.Forms;
using Ellatro.Common20;
using Ellatro.Common20.StringResources;
using Ellatro.UI20.FormCtrlLib.ComboBoxs;

namespace Ellatro.UI20
{
    public static class DropDownListUtils
    {
        /// <summary>
        /// Public and writable, so changing them affects every later binding and GetSelectedValue.
        /// </summary>
        public static string DefaultValue_String = string.Empty;
        public static string DefaultValue_Int32 = "-1";

        /// <summary>
        /// Looked up on each read, so the caption follows the current language; the second argument
        /// is the fallback text.
        /// </summary>
        public static string ConditionDesc_Full
        {
            get { return StringResourceValues.GetStringResource("DropdownListDesc.All", "[不限]"); }
        }

        public static string ConditionDesc_None
        {
            get { return StringResourceValues.GetStringResource("DropdownListDesc.Select", "[请选择]"); }
        }

        /// <summary>
        /// Any type other than String and Int32 falls back to the string default.
        /// </summary>
        public static string GetDefaultValue(ValueFieldType valueType)
        {
            switch (valueType)
            {
                case ValueFieldType.String:
                    return DefaultValue_String;
                case ValueFieldType.Int32:
                    return DefaultValue_Int32;
                default:
                    return DefaultValue_String;
            }
        }

        /// <summary>
        /// 按VALUE选择项
        /// </summary>
        /// <param name="ddl"></param>
        /// <param name="value"></param>
        public static void SelecteByValue(FormComboBox ddl, object value)
        {
            // A null combo box or value does nothing; otherwise the value is turned into text and
            // matched against item values.
            if (ddl == null || value == null)
            {
                return;
            }
            SelectByIndex(ddl, ddl.FindByValue(StringUtils.ToString(value)));
        }

        /// <summary>
        /// 按ITEM选择项
        /// </summary>
        /// <param name="ddl"></param>
        /// <param name="item"></param>
        public static void SelecteByItem(FormComboBox ddl, FormComboBoxItem item)
        {
            if (ddl == null || item == null)
            {
                return;
            }
            SelectByIndex(ddl, ddl.Items.IndexOf(item));
        }

        /// <summary>
        /// 按TEXT选择项
        /// </summary>
        /// <param name="ddl"></param>
        /// <param name="text"></param>
        public static void SelecteByText(FormComboBox ddl, string text)
        {
            // FindStringExact returns -1 when no item text matches, which SelectByIndex then
            // ignores.
            SelectByIndex(ddl, ddl.FindStringExact(text));
        }

        public static void SelectByIndex(FormComboBox ddl, int itemIndex)
        {
            if (ddl == null)
            {
                return;
            }
            // Out-of-range indexes, including the -1 from a failed lookup, leave the current
            // selection unchanged.
            if (0 <= itemIndex && itemIndex < ddl.Items.Count)
            {
                ddl.SelectedIndex = itemIndex;
            }
        }

        public static string GetSelectedValue(FormComboBox ddl)
        {
            return GetSelectedValue(ddl.SelectedValue);
        }

        public static string GetSelectedValue(object value)
        {
            // Null or blank after trimming maps to DefaultValue_Int32 whatever the list's value
            // type; any other value comes back trimmed.
            string myValue = StringUtils.Trim(value);
            if (string.IsNullOrEmpty(myValue))
            {
                return DefaultValue_Int32;
            }
            return myValue;
        }


        private static void SetMembers(FormComboBox ddl)
        {
            // Items are shown by their Text property and SelectedValue reads their Value property;
            // these are set before DataSource so the binding uses them from the start.
            ddl.DisplayMember = "Text";
            ddl.ValueMember = "Value";
        }




        private static void InsertDefaultValue(FormComboBoxItemCollection list,
            ValueFieldType valueType, bool fullFlag, string fullDesc )
        {
            if(fullFlag)
            {
                // Inserts into the caller's collection, so the same collection gains another
                // default item if it is bound again with fullFlag set.
                list.Insert(0, new FormComboBoxItem(fullDesc, GetDefaultValue(valueType)));
            }
        }

        /// <summary>
        /// 绑定下拉列表-不增加默认项
        /// </summary>
        /// <typeparam name="T">数值类型泛型参数，只支持string和int32</typeparam>
        /// <param name="ddl">列表框</param>
        /// <param name="texts">要显示的文字列表</param>
        /// <param name="values">要显示的文字对用的值列表</param>
        public static void BindDropDownList<T>(FormComboBox ddl, string[] texts, T[] values)
        {
            BindDropDownList(ddl, texts, values, false, string.Empty);
        }

        /// <summary>
        /// 绑定下拉列表 - 需要增加ALL--查询使用
        /// </summary>
        /// <typeparam name="T">数值类型泛型参数，只支持string和int32</typeparam>
        /// <param name="ddl">列表框</param>
        /// <param name="texts">要显示的文字列表</param>
        /// <param name="values">要显示的文字对用的值列表</param>
        public static void BindQueryDropDownList<T>(FormComboBox ddl, string[] texts, T[] values, bool fullFlag)
        {
            // Example: texts {"A","B"}, values {1,2} and fullFlag true give the items
            // ConditionDesc_Full/"-1", A/1 and B/2, with the first one selected.
            BindDropDownList(ddl, texts, values, fullFlag, ConditionDesc_Full);
        }

        /// <summary>
        /// 绑定下拉列表-不需要增加ALL--新增、修改使用
        /// </summary>
        /// <typeparam name="T">数值类型泛型参数，只支持string和int32</typeparam>
        /// <param name="ddl">列表框</param>
        /// <param name="texts">要显示的文字列表</param>
        /// <param name="values">要显示的文字对用的值列表</param>
        public static void BindSetDropDownList<T>(FormComboBox ddl, string[] texts, T[] values, bool fullFlag)
        {
            BindDropDownList(ddl, texts, values, fullFlag, ConditionDesc_None);
        }

        /// <summary>
        /// 绑定下拉列表 - 需要增加ALL--查询使用
        /// </summary>
        /// <param name="ddl">列表框</param>
        /// <param name="valueType">值类型, 只支持String和Int32</param>
        /// <param name="list">要显示的选项列表</param>
        public static void BindQueryDropDownList(FormComboBox ddl, ValueFieldType valueType, FormComboBoxItemCollection list, bool fullFlag)
        {
            BindDropDownList(ddl, valueType, list, fullFlag, ConditionDesc_Full);
        }

        /// <summary>
        /// 绑定下拉列表-不需要增加ALL--新增、修改使用
        /// </summary>
        /// <param name="ddl">列表框</param>
        /// <param name="valueType">值类型, 只支持String和Int32</param>
        /// <param name="list">要显示的选项列表</param>
        public static void BindSetDropDownList(FormComboBox ddl, ValueFieldType valueType, FormComboBoxItemCollection list, bool fullFlag)
        {
            BindDropDownList(ddl, valueType, list, fullFlag, ConditionDesc_None);
        }

        private static void BindDropDownList<T> (FormComboBox ddl,string[] texts, T[] values, bool fullFlag, string fullDesc)
        {
            ValueFieldType valueType = ValueFieldType.Int32;
            // Runtime check on the array type: string[] and char[] count as strings, while every
            // other element type, such as long[] or double[], is treated as Int32 and gets "-1" as
            // its default value.
            if( values is string[] || values is char[] )
            {
                valueType = ValueFieldType.String;
            }
            BindDropDownList(ddl, valueType, FormComboBoxItemCollection.Create(texts, values), fullFlag, fullDesc);
        }

        /// <summary>
        /// 绑定下拉列表
        /// </summary>
        /// <param name="ddl">列表框</param>
        /// <param name="valueType">值类型, 只支持String和Int32</param>
        /// <param name="list">要显示的选项列表</param>
        /// <param name="fullFlag">是否插入默认项</param>
        /// <param name="fullDesc">默认项的文字</param>
        private static void BindDropDownList(FormComboBox ddl, ValueFieldType valueType, FormComboBoxItemCollection list, bool fullFlag, string fullDesc)
        {
            // Inserted before binding so it sits at index 0, which is what the selection below
            // picks; with no default item the first real entry is selected, and an empty list
            // selects nothing.
            InsertDefaultValue (list, valueType, fullFlag, fullDesc);

            SetMembers(ddl);
            ddl.DataSource = list;
            SelectByIndex(ddl, 0);
        }
    }
}
