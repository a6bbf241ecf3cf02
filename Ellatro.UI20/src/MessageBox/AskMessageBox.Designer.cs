namespace Ellatro.UI20.MessageBox
{
    partial class AskMessageBox
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AskMessageBox));
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.lbl_Message = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lbl_Image = new System.Windows.Forms.Label();
            this.chk_Cue = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(260, 120);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(74, 23);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "是";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Cancel.Location = new System.Drawing.Point(341, 120);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "否";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // lbl_Message
            // 
            this.lbl_Message.Location = new System.Drawing.Point(72, 16);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new System.Drawing.Size(312, 72);
            this.lbl_Message.TabIndex = 6;
            this.lbl_Message.Text = "这是消息";
            this.lbl_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            // 
            // lbl_Image
            // 
            this.lbl_Image.ImageIndex = 0;
            this.lbl_Image.ImageList = this.imageList1;
            this.lbl_Image.Location = new System.Drawing.Point(16, 16);
            this.lbl_Image.Name = "lbl_Image";
            this.lbl_Image.Size = new System.Drawing.Size(40, 40);
            this.lbl_Image.TabIndex = 7;
            // 
            // chk_Cue
            // 
            this.chk_Cue.AutoSize = true;
            this.chk_Cue.Location = new System.Drawing.Point(74, 91);
            this.chk_Cue.Name = "chk_Cue";
            this.chk_Cue.Size = new System.Drawing.Size(96, 16);
            this.chk_Cue.TabIndex = 8;
            this.chk_Cue.Text = "下次不再提示";
            this.chk_Cue.UseVisualStyleBackColor = true;
            this.chk_Cue.Visible = false;
            // 
            // AskMessageBox
            // 
            this.AcceptButton = this.btn_Cancel;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(446, 159);
            this.Controls.Add(this.chk_Cue);
            this.Controls.Add(this.lbl_Image);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.lbl_Message);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AskMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AskMesForm";
            this.Load += new System.EventHandler(this.AskMessageBox_Load);
            this.Closed += new System.EventHandler(this.AskMessageBox_Closed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label lbl_Message;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lbl_Image;
        private System.Windows.Forms.CheckBox chk_Cue;
    }
}
