using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using dalnoZa;
using dalnoZa.Tools.ImageProcess;

namespace dalnoZa.Tools.ImageProcess {
    /// <summary>
    /// Image crop viewer.
    /// </summary>
    public partial class PhotoCropViewer : PhotoViewer {
        /// <summary>
        /// Runs once before any instance is built, so library startup has happened before the base
        /// viewer is used.
        /// </summary>
        static PhotoCropViewer()
        {
            global::LanvaRia.Startup();
        }

        bool blCropChanged;
        bool bCropping;
        Bitmap modifiedBmp;
        FormCropPage formcropPage;

        #region Public methods.
        /// <summary>
        /// Set the crop page form linked to this viewer.
        /// </summary>
        /// <param name="page">Form crop.</param>
        public void SetFormCropPage(FormCropPage page) {
            // Stores the page so the viewer is linked to its settings page; passing null clears
            // the link.
            formcropPage = page;
        }

        /// <summary>
        /// Switch crop mode on or off.
        /// </summary>
        /// <param name="bCrop">True to enable crop mode.</param>
        public void SetCropMode(bool bCrop) {
            CropMode = bCrop;
        }
        #endregion
        #region Constructor methods.
        /// <summary>
        /// Creates the viewer and adds it to the given container.
        /// </summary>
        /// <param name="container">Owning container.</param>
        public PhotoCropViewer (IContainer container)
            : base() {
                // Starts with the crop marked as changed, not cropping and with no modified
                // bitmap, before init2 and the designer code run.
                blCropChanged = true;
                bCropping = false;
                modifiedBmp = null;
                base.init2();
             // Adding the viewer to the container lets the container dispose it along with its
             // other components.
             container.Add(this);
          InitializeComponent ();
          // Set last, after the designer code.
          base.ToolName = "crop";
        }
        /// <summary>
        /// Creates the viewer.
        /// </summary>
        public PhotoCropViewer () : base() {
            
            // Same starting state as the container constructor, but the viewer is not added to any
            // container.
            blCropChanged = true;
            bCropping = false;
            modifiedBmp = null;
            base.init2();
            InitializeComponent ();

            base.ToolName = "crop";
        }
        
        #endregion
    }
}
