namespace TelveNix
{
    partial class frmLoginImg
    {
        private void InitializeComponent()
        {
            this.picImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // picImage
            // 
            this.picImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImage.Name = "picImage";
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage.TabStop = false;
            // 
            // frmLoginImg
            // 
            // frmLogin is already scaled for the font here: keep its width and add 120 for the image.
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height + 120);
            this.Controls.Add(this.picImage);
            this.Controls.SetChildIndex(this.picImage, 0);
            this.Name = "frmLoginImg";
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picImage;
    }
}
