/*
 * Shows a borderless window that is kept out of the taskbar and centred on its parent; its only
 * content is an image from the form resources, stretched into a 296 by 15 pixel strip.
 */
namespace Ellatro.UI20.Forms.ProgressWindows
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class GifProgressWindow : Form
    {
        private IContainer components;
        private PictureBox picProgressBar;

        public GifProgressWindow()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(GifProgressWindow));
            this.picProgressBar = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picProgressBar)).BeginInit();
            this.SuspendLayout();
            this.picProgressBar.Image = ((System.Drawing.Image)(manager.GetObject("picProgressBar.Image")));
            this.picProgressBar.Location = new System.Drawing.Point(0x20, 0x13);
            this.picProgressBar.Name = "picProgressBar";
            this.picProgressBar.Size = new System.Drawing.Size(0x128, 15);
            this.picProgressBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picProgressBar.TabIndex = 1;
            this.picProgressBar.TabStop = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 0x35);
            this.Controls.Add(this.picProgressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "GifProgressWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GifProgressWindow";
            ((System.ComponentModel.ISupportInitialize)(this.picProgressBar)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
