using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using dalnoZa.Tools.ImageProcess;


namespace dalnoZa.Tools.ImageProcess {
    /// <summary>
    /// Crop page form.
    /// </summary>
    public partial class FormCropPage: FormPageBase {
        /// <summary>
        /// Creates the crop page.
        /// </summary>
        public FormCropPage () {

            //
            // Required for Windows Form Designer support
            //
            int_crop = 0;
            // int_crop starts at 0 and no selection form is attached until one is assigned.
            imageselectionForm = null;
            InitializeComponent();
            // Brought to front so the scroll panel is not hidden behind other controls.
            pictureScrollPanel1.BringToFront ();
            pictureScrollPanel1.SetActionButtonVisible (true);
        }

        private void CropOk_Click (object sender, System.EventArgs e) {
            Close ();
        }

        private void Crop_help_Click (object sender, System.EventArgs e) {
            // Resets int_crop to 0.
            int_crop = 0;
        }

        private void Radiox_scroll_CheckedChanged (object sender, System.EventArgs e) {
            // Choosing the scroll option sets int_crop to 1.
            int_crop = 1;
        }
    }
}
