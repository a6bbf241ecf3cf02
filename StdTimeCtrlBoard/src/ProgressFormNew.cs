/*
 * Firmware upgrade progress window: the caller sets progressBar1 (Maximum 100) and label1 ("n%")
 * from the download callback and closes the window when the upgrade ends.
 */
using System.Drawing;
using System.Windows.Forms;

namespace StdTimeCtrlBoard
{
    public class ProgressFormNew : Form
    {
        public ProgressBar progressBar1;
        public Label label1;

        public ProgressFormNew()
        {
            progressBar1 = new ProgressBar { Location = new Point(12, 18), Size = new Size(290, 18) };
            label1 = new Label { Location = new Point(310, 20), Size = new Size(40, 15), Text = "0%" };
            ClientSize = new Size(360, 53);
            Controls.Add(progressBar1);
            Controls.Add(label1);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Firmware Upgrade";
        }
    }
}
