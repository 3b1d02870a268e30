/*
 * Sets up a crop page: once its controls are built, it links the crop viewer back to this page and
 * turns on crop mode, which gives the viewer a cross cursor. The radio buttons store the chosen
 * shape in cropShapeMode, and the action button closes the page.
 */
using System;
using System.Windows.Forms;
using dalnoZa.Tools;

namespace dalnoZa.Tools.ImageProcess
{
	/// <summary>
	/// Summary description for FormCropPage.
	/// 
	/// cropShapeMode:0~custom, 1~portrait 2~landscape
	/// </summary>
	public partial class FormCropPage : FormPageBase
	{
        int cropShapeMode;

        static FormCropPage()
        {
            global::LanvaRia.Startup();
        }

        public FormCropPage()
        {
            cropShapeMode = 0;    //custom
            cropViewer = null;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            pictureScrollPanel1.BringToFront();
            pictureScrollPanel1.SetActionButtonVisible(true);
            // This must run after InitializeComponent, because cropViewer was set to null above.
            cropViewer.SetFormCropPage(this);
            cropViewer.SetCropMode(true);
        }

        PhotoCropViewer cropViewer;

        private void buttonAction_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void rbCustom_CheckedChanged(object sender, EventArgs e) {
            cropShapeMode = 0;
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e) {
            // 1 selects the portrait shape.
            cropShapeMode = 1;
        }
    }
}
