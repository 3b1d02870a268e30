namespace dalnoZa.Tools.ImageProcess {
    partial class PhotoCropViewer {
        /// <summary>The viewer has no designed parts of its own.</summary>
        private void InitializeComponent() {
        }
    }
}
