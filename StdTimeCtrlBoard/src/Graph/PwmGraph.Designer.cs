namespace StdTimeCtrlBoard.Graph {
    partial class PwmGraph {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PwmGraph));
            this.gbPWM = new System.Windows.Forms.GroupBox();
            this.panelPWMEnable = new System.Windows.Forms.Panel();
            this.cbPWM = new System.Windows.Forms.ComboBox();
            this.lblPWM = new System.Windows.Forms.Label();
            this.panelPWM = new RoundPanel(this.components);
            this.lblPWMHead = new System.Windows.Forms.Label();
            this.pwmLine1 = new PwmLine(this.components);
            this.gbPWM.SuspendLayout();
            this.panelPWMEnable.SuspendLayout();
            this.panelPWM.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPWM
            // 
            this.gbPWM.Controls.Add(this.panelPWM);
            this.gbPWM.Controls.Add(this.panelPWMEnable);
            this.gbPWM.Location = new System.Drawing.Point(5, 4);
            this.gbPWM.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.gbPWM.Name = "gbPWM";
            this.gbPWM.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.gbPWM.Size = new System.Drawing.Size(289, 85);
            this.gbPWM.TabIndex = 7;
            this.gbPWM.TabStop = false;
            // 
            // panelPWMEnable
            // 
            this.panelPWMEnable.Controls.Add(this.cbPWM);
            this.panelPWMEnable.Controls.Add(this.lblPWM);
            this.panelPWMEnable.Location = new System.Drawing.Point(3, 45);
            this.panelPWMEnable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelPWMEnable.Name = "panelPWMEnable";
            this.panelPWMEnable.Size = new System.Drawing.Size(279, 31);
            this.panelPWMEnable.TabIndex = 1;
            // 
            // cbPWM
            // 
            this.cbPWM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPWM.FormattingEnabled = true;
            this.cbPWM.Items.AddRange(new object[] {
            "-",
            "+"});
            this.cbPWM.Location = new System.Drawing.Point(205, 4);
            this.cbPWM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbPWM.Name = "cbPWM";
            this.cbPWM.Size = new System.Drawing.Size(63, 23);
            this.cbPWM.TabIndex = 13;
            this.cbPWM.SelectedIndexChanged += new System.EventHandler(this.cbPWM_SelectedIndexChanged);
            // 
            // lblPWM
            // 
            this.lblPWM.AutoSize = true;
            this.lblPWM.Location = new System.Drawing.Point(10, 8);
            this.lblPWM.Name = "lblPWM";
            this.lblPWM.Size = new System.Drawing.Size(150, 15);
            this.lblPWM.TabIndex = 2;
            this.lblPWM.Text = "Positive Or Negative Logic";
            // 
            // panelPWM
            // 
            this.panelPWM.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panelPWM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelPWM.Controls.Add(this.lblPWMHead);
            this.panelPWM.Location = new System.Drawing.Point(0, 7);
            this.panelPWM.Margin = new System.Windows.Forms.Padding(0);
            this.panelPWM.Name = "panelPWM";
            this.panelPWM.RoundRadius = 4;
            this.panelPWM.Size = new System.Drawing.Size(289, 30);
            this.panelPWM.TabIndex = 5;
            // 
            // lblPWMHead
            // 
            this.lblPWMHead.AutoSize = true;
            this.lblPWMHead.Location = new System.Drawing.Point(14, 8);
            this.lblPWMHead.Name = "lblPWMHead";
            this.lblPWMHead.Size = new System.Drawing.Size(111, 15);
            this.lblPWMHead.TabIndex = 3;
            this.lblPWMHead.Text = "PWM Logic(PWML)";
            // 
            // pwmLine1
            // 
            this.pwmLine1.Datas = new System.Drawing.PointF[] {
            ((System.Drawing.PointF)(resources.GetObject("pwmLine1.Datas"))),
            ((System.Drawing.PointF)(resources.GetObject("pwmLine1.Datas1"))),
            ((System.Drawing.PointF)(resources.GetObject("pwmLine1.Datas2"))),
            ((System.Drawing.PointF)(resources.GetObject("pwmLine1.Datas3"))),
            ((System.Drawing.PointF)(resources.GetObject("pwmLine1.Datas4"))),
            ((System.Drawing.PointF)(resources.GetObject("pwmLine1.Datas5")))};
            this.pwmLine1.DatasMax = ((System.Drawing.PointF)(resources.GetObject("pwmLine1.DatasMax")));
            this.pwmLine1.DatasMin = ((System.Drawing.PointF)(resources.GetObject("pwmLine1.DatasMin")));
            this.pwmLine1.Location = new System.Drawing.Point(5, 99);
            this.pwmLine1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pwmLine1.Name = "pwmLine1";
            this.pwmLine1.Size = new System.Drawing.Size(635, 309);
            this.pwmLine1.TabIndex = 0;
            this.pwmLine1.Text = "pwmLine1";
            // 
            // PwmGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbPWM);
            this.Controls.Add(this.pwmLine1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "PwmGraph";
            this.Size = new System.Drawing.Size(662, 440);
            this.Load += new System.EventHandler(this.PwmGraph_Load);
            this.gbPWM.ResumeLayout(false);
            this.panelPWMEnable.ResumeLayout(false);
            this.panelPWMEnable.PerformLayout();
            this.panelPWM.ResumeLayout(false);
            this.panelPWM.PerformLayout();
            this.ResumeLayout(false);

        }

        private PwmLine pwmLine1;
        private System.Windows.Forms.GroupBox gbPWM;
        private RoundPanel panelPWM;
        private System.Windows.Forms.Label lblPWMHead;
        private System.Windows.Forms.Panel panelPWMEnable;
        private System.Windows.Forms.ComboBox cbPWM;
        private System.Windows.Forms.Label lblPWM;
    }
}
