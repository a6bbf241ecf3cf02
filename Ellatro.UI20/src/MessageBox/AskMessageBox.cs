/*
 * Message dialog whose click handlers record the user's choice in ReturnValue instead of relying
 * on DialogResult. Both designer buttons carry DialogResult OK, so a click closes the form, and
 * closing by any route that yields Cancel rewrites ReturnValue to Cancel. The constructors chain
 * down to the parameterless one, then set the caption, icon and message text.
 */
using System.Windows.Forms;

namespace Ellatro.UI20.MessageBox
{
    public sealed partial class AskMessageBox : MessageBoxBase
    {
        private bool _visiableCue;

        public AskMessageBox()
        {
            InitializeComponent();
        }

        public AskMessageBox(string title, MessageType messageType, string message)
            : this(messageType, message)
        {
            // Runs after the chained constructor, so this title replaces the one chosen by
            // SetCaptionByMessageType.
            Text = title;
        }

        public AskMessageBox(MessageType messageType, string message)
            : this()
        {
            SetCaptionByMessageType(messageType);
            // Info, Warning and Error (2, 4, 6) map to the three images of imageList1 (0, 1, 2).
            lbl_Image.ImageIndex = (int) messageType / 2 - 1;
            lbl_Message.Text = message;
        }

        public AskMessageBox(string message)
            : this()
        {
            Text = InfoTitle;
            lbl_Image.ImageIndex = (int) MessageType.Info / 2 - 1;
            lbl_Message.Text = message;
        }


        public ResultType ReturnValue { get; set; }

        public int ButtonsType { get; set; }

        public bool VisiableCue
        {
            get { return _visiableCue; }
            set { chk_Cue.Visible = _visiableCue = value; }
        }

        public bool IfCue { get; set; }


        private void btn_OK_Click(object sender, System.EventArgs e)
        {
            ReturnValue = ResultType.Yes;
            // IfCue is true when the checkbox is left clear, meaning the question should be asked
            // again; only the OK path updates it.
            IfCue = !chk_Cue.Checked;
        }

        private void btn_OKAll_Click(object sender, System.EventArgs e)
        {
            ReturnValue = ResultType.YesAll;
        }

        private void btn_Cancel_Click(object sender, System.EventArgs e)
        {
            ReturnValue = ResultType.Cancel;
        }

        private void btn_CancelAll_Click(object sender, System.EventArgs e)
        {
            ReturnValue = ResultType.CancelAll;
            Close();
        }

        private void AskMessageBox_Closed(object sender, System.EventArgs e)
        {
            if (DialogResult == DialogResult.Cancel)
            {
                ReturnValue = ResultType.Cancel;
            }
        }

        private void AskMessageBox_Load(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.None;

            // ButtonsType 0 places the pair at x 226 and 320; any other value places it at 60 and
            // 226.
            if (ButtonsType == 0)
            {
                btn_OK.Location = new System.Drawing.Point(226, 120);
                btn_Cancel.Location = new System.Drawing.Point(320, 120);
            }
            else
            {
                btn_OK.Location = new System.Drawing.Point(60, 120);
                btn_Cancel.Location = new System.Drawing.Point(226, 120);
            }
        }
    }
}
