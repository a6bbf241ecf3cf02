/*
 * Shows the assigned context menu whenever the button gets a mouse down, raising BeforePopupMenu
 * just before the menu appears.
 */
using Ellatro.Common20;
using System.Windows.Forms;
using System.Drawing;

namespace Ellatro.UI20.FormCtrlLib.Buttons
{
    public class FormMenuButton : FormButton
    {
        public ContextMenuStrip ContextMenuStrip
        {
            private get;
            set;
        }

        public event Action20 BeforePopupMenu;

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            ContextMenuStrip contextMenuStrip = ContextMenuStrip;
            if (contextMenuStrip != null)
            {
                EventUtils.FireEvent(BeforePopupMenu);
                // The point (Width, 0) converted to screen coordinates puts the menu's top-left
                // corner at the button's top-right corner.
                contextMenuStrip.Show(PointToScreen(new Point(Width, 0)));
            }
        }
    }
}
