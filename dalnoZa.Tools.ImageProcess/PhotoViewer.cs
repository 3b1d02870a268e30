using System.Windows.Forms;

namespace dalnoZa.Tools.ImageProcess {
    /// <summary>
    /// Shows a tool page's picture; the tool that uses it names itself (ToolName) and may switch
    /// it into crop mode.
    /// </summary>
    public class PhotoViewer : PictureBox {
        private bool cropMode;

        public string ToolName { get; set; }

        /// <summary>In crop mode the viewer takes the cross cursor, to draw the crop with.</summary>
        public bool CropMode {
            get { return cropMode; }
            set {
                cropMode = value;
                Cursor = value ? Cursors.Cross : Cursors.Default;
            }
        }

        protected void init2() {
            Dock = DockStyle.Fill;
            SizeMode = PictureBoxSizeMode.Zoom;
        }
    }
}
