using _galviVio.Manager;
using iTunes;
using System;
using System.Windows.Forms;

namespace Exportppt
{
    public partial class FormProgress3 : FormBaseSmall
    {
        static FormProgress3()
        {
            LanvaRia.Startup();
        }

        public FormProgress3()
        {
            nowThreadId = null;
            f = new CreatePPT();
            backBool = false;
            InitializeComponent();

        }
        /// <summary>
        /// pptName becomes both the shown path and whatPath, so the two start out equal.
        /// </summary>
        public FormProgress3(string pptName, string[] imageNames)
        {
            nowThreadId = null;
            f = new CreatePPT();

            backBool = false;
            InitializeComponent();
            textboxPath.Text = pptName;
            whatPath = pptName;
            nameImage = imageNames;
            int charLen = imageNames.Length;
            // outName has one slot per image name, so its indexes line up with nameImage.
            outName = new string[charLen];
            // maximumImage1 holds the picture count, which is zero for an empty array.
            maximumImage1 = imageNames.Length;
        }

        private void FormProgress3_FormClosed(object sender, EventArgs e)
        {

        }
    }
}
