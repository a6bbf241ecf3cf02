namespace StdTimeCtrlBoard
{
    partial class LocationCZ
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbl_locationName = new System.Windows.Forms.Label();
            this.lbl_longitude = new System.Windows.Forms.Label();
            this.lbl_latitude = new System.Windows.Forms.Label();
            this.txt_locationName = new System.Windows.Forms.TextBox();
            this.txt_longitude = new System.Windows.Forms.TextBox();
            this.txt_latitude = new System.Windows.Forms.TextBox();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_edit = new System.Windows.Forms.Button();
            this.btn_delete = new System.Windows.Forms.Button();
            this.btn_plus = new System.Windows.Forms.Button();
            this.cmb_locationName = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lbl_locationName
            // 
            this.lbl_locationName.AutoSize = true;
            this.lbl_locationName.Location = new System.Drawing.Point(12, 13);
            this.lbl_locationName.Name = "lbl_locationName";
            this.lbl_locationName.Size = new System.Drawing.Size(83, 12);
            this.lbl_locationName.TabIndex = 0;
            this.lbl_locationName.Text = "Location Name";
            // 
            // lbl_longitude
            // 
            this.lbl_longitude.AutoSize = true;
            this.lbl_longitude.Location = new System.Drawing.Point(12, 46);
            this.lbl_longitude.Name = "lbl_longitude";
            this.lbl_longitude.Size = new System.Drawing.Size(59, 12);
            this.lbl_longitude.TabIndex = 1;
            this.lbl_longitude.Text = "Longitude";
            // 
            // lbl_latitude
            // 
            this.lbl_latitude.AutoSize = true;
            this.lbl_latitude.Location = new System.Drawing.Point(304, 46);
            this.lbl_latitude.Name = "lbl_latitude";
            this.lbl_latitude.Size = new System.Drawing.Size(53, 12);
            this.lbl_latitude.TabIndex = 2;
            this.lbl_latitude.Text = "Latitude";
            // 
            // txt_locationName
            // 
            this.txt_locationName.Location = new System.Drawing.Point(115, 10);
            this.txt_locationName.Name = "txt_locationName";
            this.txt_locationName.Size = new System.Drawing.Size(411, 21);
            this.txt_locationName.TabIndex = 3;
            // 
            // txt_longitude
            // 
            this.txt_longitude.Location = new System.Drawing.Point(115, 43);
            this.txt_longitude.Name = "txt_longitude";
            this.txt_longitude.Size = new System.Drawing.Size(173, 21);
            this.txt_longitude.TabIndex = 4;
            // 
            // txt_latitude
            // 
            this.txt_latitude.Location = new System.Drawing.Point(381, 43);
            this.txt_latitude.Name = "txt_latitude";
            this.txt_latitude.Size = new System.Drawing.Size(172, 21);
            this.txt_latitude.TabIndex = 5;
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(478, 94);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(75, 23);
            this.btn_save.TabIndex = 6;
            this.btn_save.Text = "Save";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.button1_Click);
            // 
            // btn_edit
            // 
            this.btn_edit.Location = new System.Drawing.Point(381, 94);
            this.btn_edit.Name = "btn_edit";
            this.btn_edit.Size = new System.Drawing.Size(75, 23);
            this.btn_edit.TabIndex = 7;
            this.btn_edit.Text = "Edit";
            this.btn_edit.UseVisualStyleBackColor = true;
            this.btn_edit.Click += new System.EventHandler(this.button2_Click);
            // 
            // btn_delete
            // 
            this.btn_delete.Location = new System.Drawing.Point(478, 94);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(75, 23);
            this.btn_delete.TabIndex = 9;
            this.btn_delete.Text = "Delete";
            this.btn_delete.UseVisualStyleBackColor = true;
            this.btn_delete.Click += new System.EventHandler(this.button3_Click);
            // 
            // btn_plus
            // 
            this.btn_plus.Location = new System.Drawing.Point(532, 10);
            this.btn_plus.Name = "btn_plus";
            this.btn_plus.Size = new System.Drawing.Size(21, 23);
            this.btn_plus.TabIndex = 10;
            this.btn_plus.Text = "+";
            this.btn_plus.UseVisualStyleBackColor = true;
            this.btn_plus.Click += new System.EventHandler(this.button4_Click);
            // 
            // cmb_locationName
            // 
            this.cmb_locationName.FormattingEnabled = true;
            this.cmb_locationName.Location = new System.Drawing.Point(453, 10);
            this.cmb_locationName.Name = "cmb_locationName";
            this.cmb_locationName.Size = new System.Drawing.Size(100, 20);
            this.cmb_locationName.TabIndex = 11;
            this.cmb_locationName.Visible = false;
            this.cmb_locationName.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // LocationCZ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 129);
            this.Controls.Add(this.cmb_locationName);
            this.Controls.Add(this.btn_plus);
            this.Controls.Add(this.btn_delete);
            this.Controls.Add(this.btn_edit);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.txt_latitude);
            this.Controls.Add(this.txt_longitude);
            this.Controls.Add(this.txt_locationName);
            this.Controls.Add(this.lbl_latitude);
            this.Controls.Add(this.lbl_longitude);
            this.Controls.Add(this.lbl_locationName);
            this.Name = "LocationCZ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Location";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_locationName;
        private System.Windows.Forms.Label lbl_longitude;
        private System.Windows.Forms.Label lbl_latitude;
        private System.Windows.Forms.TextBox txt_locationName;
        private System.Windows.Forms.TextBox txt_longitude;
        private System.Windows.Forms.TextBox txt_latitude;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_edit;
        private System.Windows.Forms.Button btn_delete;
        private System.Windows.Forms.Button btn_plus;
        private System.Windows.Forms.ComboBox cmb_locationName;
    }
}
