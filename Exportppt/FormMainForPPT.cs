using System;
using System.Windows.Forms;
using iTunes;

namespace Exportppt
{
    public partial class FormMainForPPT : FormBaseSmall
    {
        private string[] images;

        /// <summary>
        /// LanvaRia.Startup runs once, before the first FormMainForPPT is created.
        /// </summary>
        static FormMainForPPT()
        {
            LanvaRia.Startup();
        }

        public FormMainForPPT()
        {
             InitializeComponent();
             images = new string [2];
             images[0] = @"d:\1.jpg";
             images[1] = @"d:\2.jpg";
             // The suggested file is Myppt.ppt in the user's documents folder, joined with a
             // backslash.
             textboxPath.Text = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + "Myppt.ppt";
            
        }
        /// <summary>
        /// imageNames must not be null, because its Length is read for the count label.
        /// </summary>
        public FormMainForPPT(string[] imageNames)
        {
             InitializeComponent();
             images = imageNames;
             textboxPath.Text = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + "Myppt.ppt";
             // The label shows the picture count followed by localized text, for example "3," plus
             // entry c041.
             labelNum.Text = imageNames.Length + "," + MultiLanguage.MyLang.ReadEntry("c041","Common1");
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Exports the pictures to the presentation at the path in the box, showing the progress.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            using (FormProgress3 progress = new FormProgress3(textboxPath.Text, images))
            {
                progress.ShowDialog(this);
            }
        }

        private void FormMainForPPT_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void FormMainForPPT_Load(object sender, EventArgs e)
        {
            // Localized text is applied on Load, after InitializeComponent has built the controls.
            MultiLanguage.MyLang.ShowLanguage(this, null);
        }
    }
}
