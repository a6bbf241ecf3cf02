/*
 * A modal message dialog whose height switches between two marker labels. Collapsed, it shows the
 * icon, message and buttons; expanded, it also shows a read-only details text box. Every
 * constructor chains to the parameterless one, then collapses the form, sets the caption through
 * SetCaptionByMessageType, maps the message type to an icon index and fills in the texts. The
 * save button writes the message and details to a file the user chooses.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ellatro.UI20.FormCtrlLib.Buttons;

namespace Ellatro.UI20.MessageBox
{
    /// <summary> 
    /// 显示模式下提示对话窗口，
    /// 1.有错误详细信息的窗口，
    /// 2.可保存信息的窗口，
    /// 3.没有错误详细信息的窗口，
    /// </summary> 
    public sealed class MessageBox : MessageBoxBase
    {
        #region Constructor
        /// <summary>
        /// OK is both the cancel button and, in the designer, the accept button, so Esc and Enter
        /// both close the dialog the same way.
        /// </summary>
        public MessageBox()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.CancelButton = this.btn_OK;
        }

        /// <summary>
        /// 根据Titile
        /// </summary>
        /// <param name="title"></param>
        /// <param name="messageType">MessageTypeYpe: MessageBoxIcon</param>
        /// <param name="CanSave"></param>
        /// <param name="message"></param>
        public MessageBox(string title, MessageType messageType, bool CanSave, string message)
            : this(title, messageType, message)
        {
            // Runs after the title constructor, so the save button's visibility overrides the
            // designer's hidden default.
            this.btn_Save.Visible = CanSave;
        }

        /// <summary>
        /// 显示消息，根据Title
        /// </summary>
        /// <param name="title"></param>
        /// <param name="messageType"></param>
        /// <param name="message"></param>
        public MessageBox(string title, MessageType messageType, string message)
            : this()
        {
            // The dialog starts collapsed with no details button; only Error brings the button
            // back below. In that case the details box is still empty, because this constructor
            // never fills it.
            this.DisEnableErrDetail(); //先去掉详细信息
            this.btn_ErrDetail.Visible = false;//先去掉详细信息
            this.SetCaptionByMessageType(messageType);
            this.Text = title;
            if (messageType == MessageType.Error)//ERROR显示按钮详细信息 
            {
                this.btn_ErrDetail.Visible = true;
            }
            if (messageType == MessageType.Info) //MessageBoxIcon.Information
            {
                this.btn_ErrDetail.Visible = false;
            }
            if (messageType == MessageType.Warning )
            {
                this.btn_ErrDetail.Visible = false;
            }
            // Info, Warning and Error (2, 4, 6) map to the image list's three entries (0–2).
            this.lbl_Image.ImageIndex = (int)messageType / 2 - 1;
            this.lbl_Message.Text = message;
        }

        /// <summary>
        ///  显示消息，没有Title，根据MessageType获取Title
        /// </summary>
        /// <param name="messageType"></param>
        /// <param name="message"></param>
        /// <param name="errDetail"></param>
        public MessageBox(MessageType messageType, string message, string errDetail)
            : this()
        {
            // Unlike the title constructor, this one always shows the details button, whatever the
            // message type.
            this.DisEnableErrDetail();
            this.btn_ErrDetail.Visible = true;

            this.SetCaptionByMessageType(messageType);
            this.lbl_Image.ImageIndex = (int)messageType / 2 - 1;
            this.lbl_Message.Text = message;
            this.txt_ErrDetail.Text = errDetail;
        }

        public MessageBox(MessageType messageType, string message, bool CanSave, string errDetail)
            : this()
        {
            this.DisEnableErrDetail();
            this.btn_ErrDetail.Visible = true;

            this.SetCaptionByMessageType(messageType);
            this.lbl_Image.ImageIndex = (int)messageType / 2 - 1;
            this.lbl_Message.Text = message;
            this.txt_ErrDetail.Text = errDetail;
            this.btn_Save.Visible = CanSave;
        }

        public MessageBox(MessageType messageType, string message)
            : this()
        {
            // Collapses the dialog and hides the details button, leaving only the icon, message
            // and OK.
            this.DisEnableErrDetail();
            this.btn_ErrDetail.Visible = false;//先去掉详细信息
            this.SetCaptionByMessageType(messageType);
            this.lbl_Image.ImageIndex = (int)messageType / 2 - 1;
            this.lbl_Message.Text = message;
        }

        /// <summary>
        /// 以Info的形式显示一条信息的窗口
        /// </summary>
        /// <param name="message"></param>
        public MessageBox(string message)
            : this(MessageType.Info, message)
        {

        }

        #endregion

        #region 函数

        /// <summary>
        /// 让详细信息不显示
        /// </summary>
        private void DisEnableErrDetail()
        {
            // lbl_HeightStart sits at Y 136, so the collapsed height is 156.
            this.Height = lbl_HeightStart.Location.Y + 20;
            this.btn_ErrDetail.Text = DetailMoreTitle;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion 函数

        #region 事件
        private void btn_OK_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btn_ErrDetail_Click(object sender, System.EventArgs e)
        {
            // With lbl_HeightEnd at Y 239, a height of 239 or more collapses the dialog to 156;
            // anything shorter expands it to 259. The button text flips between DetailMoreTitle
            // and DetailLessTitle to match.
            if (Height >= this.lbl_HeightEnd.Location.Y)
            {
                this.Height = this.lbl_HeightStart.Location.Y + 20;
                btn_ErrDetail.Text = DetailMoreTitle;
            }
            else
            {
                Height = this.lbl_HeightEnd.Location.Y + 20;
                btn_ErrDetail.Text = DetailLessTitle;
            }
        }
        #endregion
        private void btn_Save_Click(object sender, EventArgs e)
        {
            // The saved text is the message, a blank line, then the details and a closing newline.
            string strContent = this.lbl_Message.Text + Environment.NewLine + Environment.NewLine + txt_ErrDetail.Text + Environment.NewLine;
            SaveFile("info.txt", strContent);
        }

        private void SaveFile(string fileName, string fileContent)
        {
            using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
            {
                saveFileDialog1.OverwritePrompt = true;//If the file name that you select already exists, a message box appears, requesting confirmation to overwrite the file. The default value is true. 
                saveFileDialog1.FileName = fileName;
                // The dialog opens in the process's current directory.
                saveFileDialog1.InitialDirectory = System.Environment.CurrentDirectory;
                // The filter comes from the default name's extension: "info.txt" gives ".txt|*.txt".
                // The name must contain a '.', otherwise Substring receives -1 and throws.
                int index = fileName.LastIndexOf('.');
                string index2 = fileName.Substring(index);
                saveFileDialog1.Filter = index2 + "|*" + index2;
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(saveFileDialog1.FileName))
                    {
                        try
                        {
                            // Overwrites any existing file; a write failure is reported in a plain
                            // system message box.
                            System.IO.File.WriteAllText(saveFileDialog1.FileName, fileContent);
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        }
                    }
                }
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageBox));
            this.lbl_Message = new System.Windows.Forms.Label();
            this.btn_OK = new FormButton();
            this.btn_ErrDetail = new FormButton();
            this.lbl_Image = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lbl_HeightStart = new System.Windows.Forms.Label();
            this.txt_ErrDetail = new System.Windows.Forms.TextBox();
            this.lbl_HeightEnd = new System.Windows.Forms.Label();
            this.btn_Save = new FormButton();
            this.SuspendLayout();
            // 
            // lbl_Message
            // 
            this.lbl_Message.Location = new System.Drawing.Point(63, 14);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new System.Drawing.Size(304, 76);
            this.lbl_Message.TabIndex = 1;
            this.lbl_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(310, 95);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_ErrDetail
            // 
            this.btn_ErrDetail.Location = new System.Drawing.Point(227, 95);
            this.btn_ErrDetail.Name = "btn_ErrDetail";
            this.btn_ErrDetail.Size = new System.Drawing.Size(75, 23);
            this.btn_ErrDetail.TabIndex = 3;
            this.btn_ErrDetail.Text = "详细信息>>";
            this.btn_ErrDetail.Click += new System.EventHandler(this.btn_ErrDetail_Click);
            // 
            // lbl_Image
            // 
            this.lbl_Image.ImageIndex = 0;
            this.lbl_Image.ImageList = this.imageList1;
            this.lbl_Image.Location = new System.Drawing.Point(16, 16);
            this.lbl_Image.Name = "lbl_Image";
            this.lbl_Image.Size = new System.Drawing.Size(40, 40);
            this.lbl_Image.TabIndex = 5;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            // 
            // lbl_HeightStart
            // 
            this.lbl_HeightStart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_HeightStart.Location = new System.Drawing.Point(-199, 136);
            this.lbl_HeightStart.Name = "lbl_HeightStart";
            this.lbl_HeightStart.Size = new System.Drawing.Size(800, 2);
            this.lbl_HeightStart.TabIndex = 27;
            this.lbl_HeightStart.Text = "label5";
            // 
            // txt_ErrDetail
            // 
            this.txt_ErrDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_ErrDetail.Location = new System.Drawing.Point(8, 143);
            this.txt_ErrDetail.Multiline = true;
            this.txt_ErrDetail.Name = "txt_ErrDetail";
            this.txt_ErrDetail.ReadOnly = true;
            this.txt_ErrDetail.Size = new System.Drawing.Size(376, 88);
            this.txt_ErrDetail.TabIndex = 28;
            // 
            // lbl_HeightEnd
            // 
            this.lbl_HeightEnd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_HeightEnd.Location = new System.Drawing.Point(-184, 239);
            this.lbl_HeightEnd.Name = "lbl_HeightEnd";
            this.lbl_HeightEnd.Size = new System.Drawing.Size(800, 2);
            this.lbl_HeightEnd.TabIndex = 29;
            this.lbl_HeightEnd.Text = "label5";
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(18, 95);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 23);
            this.btn_Save.TabIndex = 30;
            this.btn_Save.Text = "保存信息";
            this.btn_Save.Visible = false;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // MessageBox
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(402, 271);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.lbl_HeightEnd);
            this.Controls.Add(this.txt_ErrDetail);
            this.Controls.Add(this.lbl_HeightStart);
            this.Controls.Add(this.lbl_Image);
            this.Controls.Add(this.btn_ErrDetail);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.lbl_Message);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MessageBox";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Component Designer generated code

        private System.Windows.Forms.Label lbl_Message;
        private FormButton btn_OK;
        private FormButton btn_ErrDetail;
        private System.Windows.Forms.Label lbl_Image;
        private ImageList imageList1;
        private System.Windows.Forms.TextBox txt_ErrDetail;
        /// <summary>
        /// Only this label's Y position is used, as the bottom edge of the collapsed dialog.
        /// </summary>
        private System.Windows.Forms.Label lbl_HeightStart;
        /// <summary>
        /// Only this label's Y position is used, as the bottom edge of the expanded dialog that
        /// reveals the details box.
        /// </summary>
        private System.Windows.Forms.Label lbl_HeightEnd;
        private FormButton btn_Save;
        private System.ComponentModel.IContainer components;
    }
}//Ellatro.UI20.MessageBox
