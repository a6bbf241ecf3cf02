using System;

namespace Ellatro.UI20.FormCtrlLib.IPControls
{
    /// <summary>
    /// Provides data for the FieldChanged event.
    /// </summary>
    public class FieldChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Represents the value assigned to the Field property.
        /// </summary>
        private readonly int _field;

        /// <summary>
        /// Represents the value assigned to the Value property.
        /// </summary>
        private readonly int _value;

        /// <summary>
        /// Initializes a new instance of the FieldChangedEventArgs class.
        /// </summary>
        /// <param name="field">The field which had its value changed.</param>
        /// <param name="value">The new value assigned to the field.</param>
        public FieldChangedEventArgs(int field, int value)
        {
            _field = field;
            _value = value;
        }

        /// <summary>
        /// The field which got the new value. 
        /// </summary>
        public int Field
        {
            get { return _field; }
        }

        /// <summary>
        /// The new value assigned to the field.
        /// </summary>
        public int Value
        {
            get { return _value; }
        }
    }
}
