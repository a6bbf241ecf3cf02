namespace StdTimeCtrlBoard.Graph
{
    partial class DimLevel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary> 
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary> 
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support.
        /// </summary> 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DimLevel));
            this.lblMin = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.txtXMin = new System.Windows.Forms.TextBox();
            this.txtYMin = new System.Windows.Forms.TextBox();
            this.txtXMax = new System.Windows.Forms.TextBox();
            this.txtYMax = new System.Windows.Forms.TextBox();
            this.lblXMinUnit = new System.Windows.Forms.Label();
            this.lblMinYUnit = new System.Windows.Forms.Label();
            this.lblXMaxUnit = new System.Windows.Forms.Label();
            this.lblYMaxUnit = new System.Windows.Forms.Label();
            this.lbl_eml = new System.Windows.Forms.Label();
            this.lbl_emlUnit = new System.Windows.Forms.Label();
            this.txt_eml = new System.Windows.Forms.TextBox();
            this.vLine = new StdTimeCtrlBoard.Graph.VLine(this.components);
            this.SuspendLayout();
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(3, 31);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(113, 15);
            this.lblMin.TabIndex = 1;
            this.lblMin.Text = "1-10V Min dim level";
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Location = new System.Drawing.Point(3, 82);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(115, 15);
            this.lblMax.TabIndex = 2;
            this.lblMax.Text = "1-10V Max dim level";
            // 
            // txtXMin
            // 
            this.txtXMin.Location = new System.Drawing.Point(149, 28);
            this.txtXMin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtXMin.Name = "txtXMin";
            this.txtXMin.Size = new System.Drawing.Size(35, 21);
            this.txtXMin.TabIndex = 3;
            this.txtXMin.Text = "1";
            this.txtXMin.TextChanged += new System.EventHandler(this.txtDimLevel_TextChanged);
            this.txtXMin.Leave += new System.EventHandler(this.txtXMin_Leave);
            // 
            // txtYMin
            // 
            this.txtYMin.Location = new System.Drawing.Point(210, 28);
            this.txtYMin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtYMin.Name = "txtYMin";
            this.txtYMin.Size = new System.Drawing.Size(35, 21);
            this.txtYMin.TabIndex = 4;
            this.txtYMin.Text = "10";
            this.txtYMin.TextChanged += new System.EventHandler(this.txtDimLevel_TextChanged);
            this.txtYMin.Leave += new System.EventHandler(this.txtYMin_Leave);
            // 
            // txtXMax
            // 
            this.txtXMax.Location = new System.Drawing.Point(149, 79);
            this.txtXMax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtXMax.Name = "txtXMax";
            this.txtXMax.Size = new System.Drawing.Size(35, 21);
            this.txtXMax.TabIndex = 5;
            this.txtXMax.Text = "8.5";
            this.txtXMax.TextChanged += new System.EventHandler(this.txtDimLevel_TextChanged);
            this.txtXMax.Leave += new System.EventHandler(this.txtXMax_Leave);
            // 
            // txtYMax
            // 
            this.txtYMax.Location = new System.Drawing.Point(210, 79);
            this.txtYMax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtYMax.Name = "txtYMax";
            this.txtYMax.Size = new System.Drawing.Size(35, 21);
            this.txtYMax.TabIndex = 6;
            this.txtYMax.Text = "100";
            this.txtYMax.TextChanged += new System.EventHandler(this.txtDimLevel_TextChanged);
            this.txtYMax.Leave += new System.EventHandler(this.txtYMax_Leave);
            // 
            // lblXMinUnit
            // 
            this.lblXMinUnit.AutoSize = true;
            this.lblXMinUnit.Location = new System.Drawing.Point(190, 31);
            this.lblXMinUnit.Name = "lblXMinUnit";
            this.lblXMinUnit.Size = new System.Drawing.Size(14, 15);
            this.lblXMinUnit.TabIndex = 7;
            this.lblXMinUnit.Text = "V";
            // 
            // lblMinYUnit
            // 
            this.lblMinYUnit.AutoSize = true;
            this.lblMinYUnit.Location = new System.Drawing.Point(253, 31);
            this.lblMinYUnit.Name = "lblMinYUnit";
            this.lblMinYUnit.Size = new System.Drawing.Size(18, 15);
            this.lblMinYUnit.TabIndex = 8;
            this.lblMinYUnit.Text = "%";
            // 
            // lblXMaxUnit
            // 
            this.lblXMaxUnit.AutoSize = true;
            this.lblXMaxUnit.Location = new System.Drawing.Point(190, 86);
            this.lblXMaxUnit.Name = "lblXMaxUnit";
            this.lblXMaxUnit.Size = new System.Drawing.Size(14, 15);
            this.lblXMaxUnit.TabIndex = 9;
            this.lblXMaxUnit.Text = "V";
            // 
            // lblYMaxUnit
            // 
            this.lblYMaxUnit.AutoSize = true;
            this.lblYMaxUnit.Location = new System.Drawing.Point(251, 86);
            this.lblYMaxUnit.Name = "lblYMaxUnit";
            this.lblYMaxUnit.Size = new System.Drawing.Size(18, 15);
            this.lblYMaxUnit.TabIndex = 10;
            this.lblYMaxUnit.Text = "%";
            // 
            // lbl_eml
            // 
            this.lbl_eml.AutoSize = true;
            this.lbl_eml.Location = new System.Drawing.Point(6, 126);
            this.lbl_eml.Name = "lbl_eml";
            this.lbl_eml.Size = new System.Drawing.Size(131, 15);
            this.lbl_eml.TabIndex = 12;
            this.lbl_eml.Text = "emergency mode level";
            this.lbl_eml.Visible = false;
            // 
            // lbl_emlUnit
            // 
            this.lbl_emlUnit.AutoSize = true;
            this.lbl_emlUnit.Location = new System.Drawing.Point(190, 133);
            this.lbl_emlUnit.Name = "lbl_emlUnit";
            this.lbl_emlUnit.Size = new System.Drawing.Size(18, 15);
            this.lbl_emlUnit.TabIndex = 14;
            this.lbl_emlUnit.Text = "%";
            this.lbl_emlUnit.Visible = false;
            // 
            // txt_eml
            // 
            this.txt_eml.Location = new System.Drawing.Point(149, 126);
            this.txt_eml.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_eml.Name = "txt_eml";
            this.txt_eml.Size = new System.Drawing.Size(35, 21);
            this.txt_eml.TabIndex = 13;
            this.txt_eml.Text = "20";
            this.txt_eml.Visible = false;
            this.txt_eml.TextChanged += new System.EventHandler(this.txt_eml_TextChanged);
            this.txt_eml.Leave += new System.EventHandler(this.txt_eml_Leave);
            // 
            // vLine
            // 
            this.vLine.Datas = new System.Drawing.PointF[] {
        ((System.Drawing.PointF)(resources.GetObject("vLine.Datas"))),
        ((System.Drawing.PointF)(resources.GetObject("vLine.Datas1"))),
        ((System.Drawing.PointF)(resources.GetObject("vLine.Datas2"))),
        ((System.Drawing.PointF)(resources.GetObject("vLine.Datas3"))),
        ((System.Drawing.PointF)(resources.GetObject("vLine.Datas4")))};
            this.vLine.Location = new System.Drawing.Point(275, 4);
            this.vLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.vLine.Name = "vLine";
            this.vLine.Size = new System.Drawing.Size(373, 402);
            this.vLine.TabIndex = 11;
            this.vLine.Text = "vLine1";
            // 
            // DimLevel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_emlUnit);
            this.Controls.Add(this.txt_eml);
            this.Controls.Add(this.lbl_eml);
            this.Controls.Add(this.vLine);
            this.Controls.Add(this.lblYMaxUnit);
            this.Controls.Add(this.lblXMaxUnit);
            this.Controls.Add(this.lblMinYUnit);
            this.Controls.Add(this.lblXMinUnit);
            this.Controls.Add(this.txtYMax);
            this.Controls.Add(this.txtXMax);
            this.Controls.Add(this.txtYMin);
            this.Controls.Add(this.txtXMin);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.lblMin);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "DimLevel";
            this.Size = new System.Drawing.Size(662, 445);
            this.Load += new System.EventHandler(this.DimLevel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.TextBox txtXMin;
        private System.Windows.Forms.TextBox txtYMin;
        private System.Windows.Forms.TextBox txtXMax;
        private System.Windows.Forms.TextBox txtYMax;
        private System.Windows.Forms.Label lblXMinUnit;
        private System.Windows.Forms.Label lblMinYUnit;
        private System.Windows.Forms.Label lblXMaxUnit;
        private System.Windows.Forms.Label lblYMaxUnit;
        private VLine vLine;
        private System.Windows.Forms.Label lbl_eml;
        private System.Windows.Forms.Label lbl_emlUnit;
        private System.Windows.Forms.TextBox txt_eml;
    }
}
