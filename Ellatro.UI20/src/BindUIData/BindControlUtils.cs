/*
 * Copies values from a data source onto controls that implement IValueControl, and offers small
 * setters that configure controls before binding. The source is either a NameValueRow, read by
 * column name, or any other object, read through the public readable properties found by
 * reflection. Each control names its source through BindPropertyName, which is normalised with
 * CharCaseUtils.ToCase before lookup. A control receives a value only when a matching column or
 * property exists, so unmatched controls keep what they already show. The array setters pair
 * controls and keys by position.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Ellatro.Common20;
using Ellatro.Common20.BaseClass;
using Ellatro.Common20.QueryData;
using Ellatro.Common20.Reflection;

namespace Ellatro.UI20.BindUIData
{
    /// <summary> 
    /// 获取或设置控件值的工具类. 
    /// </summary> 
    public abstract class BindControlUtils
    {
        /// <summary>
        /// 将数据绑定到控件
        /// </summary>
        /// <param name="data"></param>
        /// <param name="controls"></param>
        public static void BindValues(object data, IList<object> controls)
        {
            // The list itself must not be null, since Count is read before anything else; an empty
            // list or null data binds nothing.
            if (controls.Count == 0 || data == null)
            {
                return;
            }

            // The list is turned into an array so that the params overload below does all the
            // work.
            BindValues(data, CollectionUtils.ToArray<object>(controls));
        }

        /// <summary> 
        /// 将数据绑定到控件.[ControlIOKeyAttribute.BindFieldName]
        /// </summary> 
        /// <param name="data">数据源</param> 
        /// <param name="controls">要显示的控件</param>  
        public static void BindValues(object data, params object[] controls)
        {
            if (controls == null || controls.Length == 0 || data == null)
            {
                return;
            }

            // A NameValueRow is read by column name; every other object goes through reflection
            // over its public readable properties.
            NameValueRow row = data as NameValueRow;
            bool isNameValue = (row != null);
            string[] nameValuePropertyNames = null;
            if (isNameValue)
            {
                nameValuePropertyNames = row.ColumnNames;
            }

            // 如果不是nameValue对象，则取对象的公开属性
            bool isBindFromObject = !isNameValue;
            PropertyInfoCollection properties = null;
            if (isBindFromObject)
            {
                // An object with no public readable properties can match no control, so the method
                // returns before walking the controls.
                properties = ReflectionUtils.GetPublicCanReadProperties(data.GetType());
                if (properties.Count == 0)
                {
                    return;
                }
            }

            // 遍历控件绑定,不区分大小写
            foreach (object o in controls)
            {
                // Items that do not implement IValueControl, such as plain containers, are skipped
                // silently.
                IValueControl control = o as IValueControl;
                if (control != null)
                {
                    string propertyName = CharCaseUtils.ToCase(control.BindPropertyName);

                    // 先获取属性的值，判断是否有值绑定，再把属性值与集合对应起来
                    bool hasBindingProperty = false;
                    object propertyValue = null;
                    if (isBindFromObject)
                    {
                        propertyValue = GetPropertyValue(propertyName, properties, data, out hasBindingProperty);
                    }
                    else if (isNameValue)
                    {
                        // The membership test tells a missing column apart from a column that
                        // holds null, so a present column with a null value still overwrites the
                        // control.
                        hasBindingProperty = CollectionUtils.Contains<string>(nameValuePropertyNames, propertyName);
                        if (hasBindingProperty)
                        {
                            propertyValue = row[propertyName];
                        }
                    }

                    // For example, a control bound to "Name" on an object without a Name property
                    // keeps its current value, while a Name property that returns null sets the
                    // control's value to null.
                    if (hasBindingProperty)
                    {
                        control.Value = propertyValue;
                    }
                }
            }
        }

        /// <summary>
        /// 得到指定对象的属性值
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="properties"></param>
        /// <param name="data"></param>
        /// <param name="foundProperty"></param>
        /// <returns></returns>
        private static object GetPropertyValue(
            string propertyName,
            IEnumerable<PropertyInfo> properties,
            object data,
            out bool foundProperty)
        {
            // A control with no bind name never matches anything, so it is left untouched by the
            // caller.
            if (String.IsNullOrEmpty(propertyName))
            {
                foundProperty = false;
                return null;
            }

            // 先取属性
            PropertyInfo property = CollectionUtils.FirstOrDefault<PropertyInfo>(properties, p =>
                    StringUtils.EqualIgnoreCase(p.Name, propertyName));
            // The first property whose name equals the bind name, ignoring case, wins; for
            // example, "userid" matches a property named "UserId".
            foundProperty = (property != null);
            if (!foundProperty)
            {
                return null;
            }
            return ReflectionUtils.GetPropertyValue(property, data);
        }

        /// <summary> 
        /// 设置控件Key. 用于标题控件 
        /// </summary> 
        /// <param name="control">控件</param> 
        /// <param name="key">多个Key图标</param> 
        public static void SetTitleControlKey(ITitleControl control, string key)
        {
            (control).StringResourceKey = key;
        }

        /// <summary> 
        /// 设置控件Key 用于标题控件 
        /// </summary> 
        /// <param name="controls">控件</param> 
        /// <param name="keys">多个Key图标</param> 
        public static void SetTitleControlKey(ITitleControl[] controls, string[] keys)
        {
            int index = 0;
            // Keys are taken by position through the captured index, which Array.ForEach advances
            // once per control in order. The keys array must be at least as long as the controls
            // array, and extra keys are ignored. For example, controls [a, b] with keys ["k1",
            // "k2", "k3"] give a "k1" and b "k2".
            Array.ForEach(controls, item => BindControlUtils.SetTitleControlKey(item, keys[index++]));
        }

        /// <summary> 
        /// 设置控件Key 值控件 
        /// </summary> 
        /// <param name="controls">控件</param> 
        /// <param name="key">多个Key图标</param> 
        public static void SetValueControlKey(IValueControl control, string key)
        {
            ((IValueControl)control).BindPropertyName = key;
        }

        /// <summary> 
        /// 设置控件Key 值控件 
        /// </summary> 
        /// <param name="controls">控件</param> 
        /// <param name="keys">多个Key图标</param> 
        public static void SetValueControlKey(IValueControl[] controls, string[] keys)
        {
            int index = 0;
            // Same positional pairing as for title controls: the value control at position i
            // receives keys[i] as its bind name.
            Array.ForEach(controls, item => BindControlUtils.SetValueControlKey(item, keys[index++]));
        }

        //*****************************************////最新为了定义属性方便化
        /// <summary>
        /// 查询控件设置FieldName,显示类型
        /// </summary>
        /// <param name="control"></param>
        /// <param name="fieldName"></param>
        public static void SetQueryConditionControl(IQueryConditionControl control, string fieldName)
        {
            control.FieldName = fieldName;
        }

        /// <summary>
        /// Sets the field name, data type and logic relation in one call; the other overloads each
        /// set only a subset of these.
        /// </summary>
        public static void SetQueryConditionControl(IQueryConditionControl control, string fieldName, ControlDataType dataType, DataLogicRelation logicRelation)
        {
            control.FieldName = fieldName;
            control.DataType = dataType;
            control.LogicRelation = logicRelation;
        }

        /// <summary>
        /// 设置控件的控件名称.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="fieldName">在存储过程里面对应的字段</param>
        public static void SetProcedureQueryConditionControl(IQueryConditionControl control, string fieldName)
        {
            // This only assigns FieldName, exactly as the single-argument SetQueryConditionControl
            // does.
            control.FieldName = fieldName;
        }


        /// <summary> 
        /// 查询控件设置FieldName,显示类型
        /// </summary> 
        /// <param name="control"></param> 
        public static void SetQueryConditionControl(IQueryConditionControl control, string fieldName, ControlDataType dataType)
        {
            control.FieldName = fieldName;
            control.DataType = dataType;
        }

        /// <summary> 
        /// 查询控件设置FieldName,显示类型
        /// </summary> 
        /// <param name="control"></param> 
        public static void SetQueryConditionControl(IQueryConditionControl control, string fieldName, DataLogicRelation logicRelation)
        {
            control.FieldName = fieldName;
            control.LogicRelation = logicRelation;
        }
    }
}
