namespace StdTimeCtrlBoard
{
    partial class DriverVersion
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
            this.lblBurnVersion = new System.Windows.Forms.Label();
            this.lblDriverVersion = new System.Windows.Forms.Label();
            this.lblSoftwareValue = new System.Windows.Forms.Label();
            this.lblSoftware = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.panelBGHead = new System.Windows.Forms.Panel();
            this.btnVersion = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBurnVersion
            // 
            this.lblBurnVersion.AutoSize = true;
            this.lblBurnVersion.Location = new System.Drawing.Point(177, 142);
            this.lblBurnVersion.Name = "lblBurnVersion";
            this.lblBurnVersion.Size = new System.Drawing.Size(97, 15);
            this.lblBurnVersion.TabIndex = 33;
            this.lblBurnVersion.Text = "Burn Version:1.0";
            // 
            // lblDriverVersion
            // 
            this.lblDriverVersion.AutoSize = true;
            this.lblDriverVersion.Location = new System.Drawing.Point(315, 141);
            this.lblDriverVersion.Name = "lblDriverVersion";
            this.lblDriverVersion.Size = new System.Drawing.Size(103, 15);
            this.lblDriverVersion.TabIndex = 32;
            this.lblDriverVersion.Text = "Driver Version:1.0";
            // 
            // lblSoftwareValue
            // 
            this.lblSoftwareValue.AutoSize = true;
            this.lblSoftwareValue.Location = new System.Drawing.Point(103, 142);
            this.lblSoftwareValue.Name = "lblSoftwareValue";
            this.lblSoftwareValue.Size = new System.Drawing.Size(24, 15);
            this.lblSoftwareValue.TabIndex = 20;
            this.lblSoftwareValue.Text = "1.2";
            // 
            // lblSoftware
            // 
            this.lblSoftware.AutoSize = true;
            this.lblSoftware.Location = new System.Drawing.Point(5, 142);
            this.lblSoftware.Name = "lblSoftware";
            this.lblSoftware.Size = new System.Drawing.Size(102, 15);
            this.lblSoftware.TabIndex = 19;
            this.lblSoftware.Text = "Software Version:";
            // 
            // pbLogo
            // 
            this.pbLogo.Image = global::StdTimeCtrlBoard.Properties.Resources.quavilor;
            this.pbLogo.Location = new System.Drawing.Point(225, 38);
            this.pbLogo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(157, 76);
            this.pbLogo.TabIndex = 18;
            this.pbLogo.TabStop = false;
            // 
            // panelBGHead
            // 
            this.panelBGHead.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelBGHead.Location = new System.Drawing.Point(0, 121);
            this.panelBGHead.Margin = new System.Windows.Forms.Padding(1);
            this.panelBGHead.Name = "panelBGHead";
            this.panelBGHead.Size = new System.Drawing.Size(645, 2);
            this.panelBGHead.TabIndex = 17;
            // 
            // btnVersion
            // 
            this.btnVersion.Location = new System.Drawing.Point(463, 134);
            this.btnVersion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnVersion.Name = "btnVersion";
            this.btnVersion.Size = new System.Drawing.Size(168, 29);
            this.btnVersion.TabIndex = 0;
            this.btnVersion.Text = "Read driver software version";
            this.btnVersion.UseVisualStyleBackColor = true;
            this.btnVersion.Click += new System.EventHandler(this.btnVersion_Click);
            // 
            // DriverVersion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(638, 168);
            this.Controls.Add(this.lblBurnVersion);
            this.Controls.Add(this.lblDriverVersion);
            this.Controls.Add(this.lblSoftwareValue);
            this.Controls.Add(this.lblSoftware);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.panelBGHead);
            this.Controls.Add(this.btnVersion);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DriverVersion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DriverVersion";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DriverVersion_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnVersion;
        private System.Windows.Forms.Panel panelBGHead;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Label lblSoftware;
        private System.Windows.Forms.Label lblSoftwareValue;
        private System.Windows.Forms.Label lblBurnVersion;
        private System.Windows.Forms.Label lblDriverVersion;
    }
}
