namespace FileBox
{
    partial class FormPhoto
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listViewPhotos = new System.Windows.Forms.ListView();
            this.imageListPhotos = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // listViewPhotos
            // 
            this.listViewPhotos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewPhotos.LargeImageList = this.imageListPhotos;
            this.listViewPhotos.Name = "listViewPhotos";
            // 
            // imageListPhotos
            // 
            this.imageListPhotos.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListPhotos.ImageSize = new System.Drawing.Size(128, 128);
            // 
            // FormPhoto
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.listViewPhotos);
            this.Name = "FormPhoto";
            this.Text = "FileBox";
            this.Load += new System.EventHandler(this.FormPhoto_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView listViewPhotos;
        private System.Windows.Forms.ImageList imageListPhotos;
    }
}
