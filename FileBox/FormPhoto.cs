/*
 * Shows a set of picture files as a list of thumbnails, each labelled with its file name, inside a
 * small window. The constructor only stores the paths and the caption, and the files are read
 * later in the Load handler. That handler first switches the labels' language and then fills the
 * image list and list view together, one picture at a time.
 */
using FileBox;
using iTunes;
using MultiLanguage;
using System;
using System.Resources;
using System.Windows.Forms;

namespace FileBox
{
    public partial class FormPhoto : FormBaseSmall
    {
        private string[] pictures;
        private PhotoBox photoBox;
        private bool isLoaded;

        /// <summary>
        /// Runs once, before the first FormPhoto is created.
        /// </summary>
        static FormPhoto()
        {
            LanvaRia.Startup();
        }

        public FormPhoto()
        {
            this.components = null;
            this.isLoaded = false;
            this.InitializeComponent();
        }

        public FormPhoto(string[] pictures, PhotoBox photoBox, string caption)
        {
            this.components = null;
            this.isLoaded = false;
            this.InitializeComponent();
            this.pictures = pictures;
            this.photoBox = photoBox;
            // An empty caption keeps the title set by InitializeComponent.
            if (caption != "")
            {
                base.Text = caption;
            }
        }

        private void FormPhoto_Load(object sender, EventArgs e)
        {
            // Runs on Load rather than in the constructor, so labels switch language just before
            // the window first shows.
            MyLang.ShowLanguage(this, null);
            foreach (string picture in this.pictures)
            {
                // Image.FromFile throws if a path is missing or is not a readable image, which
                // stops loading the remaining pictures.
                this.imageListPhotos.Images.Add(System.Drawing.Image.FromFile(picture));
                // Count - 1 is the index of the image just added, so each item is paired with its
                // own thumbnail; for example, the third picture gets index 2.
                this.listViewPhotos.Items.Add(System.IO.Path.GetFileName(picture), this.imageListPhotos.Images.Count - 1);
            }
        }
    }
}
