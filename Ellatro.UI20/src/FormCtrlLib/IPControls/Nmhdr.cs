using System;

namespace Ellatro.UI20.FormCtrlLib.IPControls
{
    public struct Nmhdr
    {
        /// <summary>
        /// The window handle of the control sending the message.
        /// </summary>
        public IntPtr HWndFrom;

        /// <summary>
        /// The identifier of the control sending the message.
        /// </summary>
        public UIntPtr IdFrom;

        /// <summary>
        /// The notification code. This member can be a control-specific notification code. 
        /// </summary>
        public int Code;
    }
}
