/*
 * Reads the live modifier state from Control.ModifierKeys and tests any Keys value for Control,
 * Shift or Alt by bit masking. It also builds a KeyEventArgs from a key code plus a separate 1/2/4
 * modifier mask.
 */
using System.Windows.Forms;

namespace Ellatro.UI20
{
    /// <summary>
    /// 快捷键工具.
    /// </summary>
    public static class KeyboardUtils
    {
        /// <summary> 
        /// 当前组合键状态
        /// </summary>
        public static Keys CurrentModifierKeys
        {
            get { return Control.ModifierKeys; }
        }

        /// <summary> 
        /// 创建按键事件参数
        /// </summary> 
        public static KeyEventArgs CreateKeyEventArgsByKeyCodeAndMask(int keycode, int shift)
        {
            Keys key = Keys.None;

            // Each bit of the integer mask adds one modifier. For example, shift = 3 adds Shift
            // and Control but not Alt, and shift = 0 leaves the key code alone.
            if (0 < (ShiftMask & shift)) key |= Keys.Shift;
            if (0 < (ControlMask & shift)) key |= Keys.Control;
            if (0 < (AltMask & shift)) key |= Keys.Alt;

            // The modifier flags are OR-ed onto the raw key code, which is cast to Keys without
            // any check.
            return new KeyEventArgs(key | (Keys)keycode);
        }

        /// <summary>
        /// 当前Ctrl键是否按下
        /// </summary>
        public static bool ControlPressed
        {
            get { return IsControlPressed(CurrentModifierKeys); }
        }

        /// <summary>
        /// 当前Shift键是否按下
        /// </summary>
        public static bool ShiftPressed
        {
            get { return IsShiftPressed(CurrentModifierKeys); }
        }

        /// <summary>
        /// 当前Alt键是否按下
        /// </summary>
        public static bool AltPressed
        {
            get { return IsAltPressed(CurrentModifierKeys); }
        }

        /// <summary> 
        /// 指定的按键组合中是否包含Control键
        /// </summary> 
        public static bool IsControlPressed(Keys keys)
        {
            return IsModifierPressed(keys, Keys.Control);
        }

        /// <summary> 
        /// 指定的按键组合中是否包含 Shift 键
        /// </summary>  
        public static bool IsShiftPressed(Keys keys)
        {
            return IsModifierPressed(keys, Keys.Shift);
        }

        /// <summary> 
        /// 指定的按键组合中是否包含Alt 键
        /// </summary>  
        public static bool IsAltPressed(Keys keys)
        {
            return IsModifierPressed(keys, Keys.Alt);
        }


        /// <summary>  
        /// 指定的按键组合中是否包含Modifier,目前可用的Modifier,有Control, Shift and Alt
        /// </summary> 
        public static bool IsModifierPressed(Keys keys, Keys mask)
        {
            // All bits of the mask must be present, so passing Control|Shift as the mask returns
            // true only when both keys are held.
            return (keys & mask) == mask;
        }

        /// <summary>
        /// 向前向后跳转
        /// </summary>
        public static void TabAndShiftTab()
        {
            // Sends Tab then Shift+Tab and waits until they are processed, moving focus forward
            // one control and back again.
            SendKeys.SendWait("{TAB}+{TAB}");
        }

        /// <summary>
        /// 第一个组合键，按下Shift键
        /// </summary>
        public const int ShiftMask = 1;

        /// <summary>
        /// 第二个组合键，按下Ctrl键
        /// </summary>
        public const int ControlMask = 2;

        /// <summary>
        /// 第三个组合键，按下Alt键
        /// </summary>
        public const int AltMask = 4;
    }
}
