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
            this.ClientSize = new System.Drawing.Size(304, 226);
            this.Controls.Add(this.picImage);
            this.Controls.SetChildIndex(this.picImage, 0);
            this.Name = "frmLoginImg";
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picImage;
    }
}
