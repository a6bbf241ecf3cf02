/*
 * Reads typed values from the form text boxes. Each box's text, the field name, its empty rule and
 * its range or length limit are passed to ConvertUtils together with the messages list.
 */
namespace Ellatro.UI20.Validate
{
    using Ellatro.Common20;
    using Ellatro.UI20.FormCtrlLib.TextBoxs;
    using System.Collections.Generic;

    public static class ValidateUtils
    {
        /// <summary>
        /// Sets AllowEmpty to false on the box itself, and that setting stays after the call; if
        /// the conversion still returns null, reading Value throws InvalidOperationException.
        /// </summary>
        public static int GetInt32Value(FormTextBoxInt32 textBox, string name, IList<string> messages)
        {
            textBox.AllowEmpty = false;
            return GetNullInt32Value(textBox, name, messages).Value;
        }

        public static string GetStringValue(FormTextBox textBox, string name, DataType4Convert dataType, IList<string> messages)
        {
            // Passes 0 when the box allows empty text and 1 when it does not, next to the box's
            // MaxLength.
            return ConvertUtils.GetStringValue(FormUIUtils.GetValue((FormTextBoxBase)textBox), name, (textBox.AllowEmpty ? 0 : 1), textBox.MaxLength, dataType, messages);
        }

        public static double GetDoubleValue(FormTextBoxDouble textBox, string name, IList<string> messages)
        {
            textBox.AllowEmpty = false;
            return GetNullDoubleValue(textBox, name, messages).Value;
        }

        public static int? GetNullInt32Value(FormTextBoxInt32 textBox, string name, IList<string> messages)
        {
            return ConvertUtils.GetInt32Value(FormUIUtils.GetValue((FormTextBoxBase)textBox), name, textBox.AllowEmpty, textBox.Min, textBox.Max, messages);
        }

        public static double? GetNullDoubleValue(FormTextBoxDouble textBox, string name, IList<string> messages)
        {
            return ConvertUtils.GetDoubleValue(FormUIUtils.GetValue((FormTextBoxBase)textBox), name, textBox.AllowEmpty, textBox.Min, textBox.Max, messages);
        }
    }
}
