/*
 * A borderless message form whose labels receive Title and Content only in the Load handler, so
 * both must be set before the form is shown; the close button just closes the form.
 */
using System;
using System.Windows.Forms;

namespace StdTimeCtrlBoard
{
    public partial class ClkMessage : Form
    {
        public ClkMessage()
        {
            InitializeComponent();
        }
        public string Title { get; set; }
        public string Content { get; set; }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ClkMessage_Load(object sender, EventArgs e)
        {
            lblContent.Text = Content;
            lblTitle.Text = Title;
        }
    }
}
