/*
 * Busy window shown while the board is read or programmed: Ellatro.UI20's GifProgressWindow
 * (borderless, no taskbar entry, animated progress strip).
 */
namespace StdTimeCtrlBoard
{
    public class ProgressForm : Ellatro.UI20.Forms.ProgressWindows.GifProgressWindow
    {
    }
}
