namespace Ellatro.UI20.MessageBox
{
    partial class AskForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AskForm));
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.cb_StopAsk = new System.Windows.Forms.CheckBox();
            this.lbl_Image = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lb_Text = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OK.Location = new System.Drawing.Point(245, 91);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "是";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(326, 91);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "否";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // cb_StopAsk
            // 
            this.cb_StopAsk.AutoSize = true;
            this.cb_StopAsk.Location = new System.Drawing.Point(14, 94);
            this.cb_StopAsk.Name = "cb_StopAsk";
            this.cb_StopAsk.Size = new System.Drawing.Size(72, 16);
            this.cb_StopAsk.TabIndex = 3;
            this.cb_StopAsk.Text = "不再提示";
            this.cb_StopAsk.UseVisualStyleBackColor = true;
            this.cb_StopAsk.CheckedChanged += new System.EventHandler(this.cb_StopAsk_CheckedChanged);
            // 
            // lbl_Image
            // 
            this.lbl_Image.ImageIndex = 1;
            this.lbl_Image.ImageList = this.imageList1;
            this.lbl_Image.Location = new System.Drawing.Point(12, 9);
            this.lbl_Image.Name = "lbl_Image";
            this.lbl_Image.Size = new System.Drawing.Size(40, 40);
            this.lbl_Image.TabIndex = 10;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            // 
            // lb_Text
            // 
            this.lb_Text.Location = new System.Drawing.Point(58, 9);
            this.lb_Text.Name = "lb_Text";
            this.lb_Text.Size = new System.Drawing.Size(312, 72);
            this.lb_Text.TabIndex = 11;
            this.lb_Text.Text = "内容";
            this.lb_Text.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AskForm
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 122);
            this.Controls.Add(this.lb_Text);
            this.Controls.Add(this.lbl_Image);
            this.Controls.Add(this.cb_StopAsk);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AskForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提示信息";
            this.Load += new System.EventHandler(this.AskForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.CheckBox cb_StopAsk;
        private System.Windows.Forms.Label lbl_Image;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lb_Text;
    }
}
