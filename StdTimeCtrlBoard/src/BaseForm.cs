/*
 * Lets derived forms set their window icon from the embedded favicon.ico resource, keeping the
 * default icon when that resource is absent.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using StdTimeCtrlBoard.Properties;

namespace StdTimeCtrlBoard
{
    public class BaseForm : Form
    {
        protected void SetIcon() {
            Assembly a = this.GetType().Assembly;
            Stream stream = a.GetManifestResourceStream("StdTimeCtrlBoard.favicon.ico");
            if (stream != null)
            {
                using (stream)
                {
                    this.Icon = new Icon(stream);
                }
            }
        }
    }
}
