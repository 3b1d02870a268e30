using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ImageLib;
using BelriniaUI;
using BelriniaLib;
using BelriniaLib.MultiLanguage;
using dalnoZa.Tools;

namespace dalnoZa.Tools.ImageProcess
{
	/// <summary>
	/// Summary description for PhotoCropViewer.
	/// </summary>
	public partial class PhotoCropViewer : PhotoViewer
	{
        /// <summary>
        /// Runs once before any instance is built, so library startup has happened before the base
        /// viewer is used.
        /// </summary>
        static PhotoCropViewer()
        {
            global::BelriniaSoft.Startup();
        }

        public PhotoCropViewer(IContainer container)
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            blCropChanged = true;
            blShowCrop = false;
            cropBmp = null;
            
            // init2 runs before InitializeComponent, so designer code sees the crop defaults.
            init2();
            // Registers with the designer container so the viewer is disposed along with it.
            container.Add(this);

            InitializeComponent();

            ToolName = "crop";
        }

        public PhotoCropViewer()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            blCropChanged = true;
            blShowCrop = false;
            cropBmp = null;

            init2();
            InitializeComponent();
            
            ToolName = "crop";
        }

        FormCropPage vfCropPage;

        public void SetFormCropPage(FormCropPage fcp)
        {
            this.vfCropPage = fcp;
        }

        /// <summary>
        /// Passes straight through to CropMode, which switches cropping on or off.
        /// </summary>
        public void SetCropMode(Boolean bl)
        {
            CropMode = bl;
        }

	}
}
