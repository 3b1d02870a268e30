using _galviVio.Manager;
using iTunes;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Exportppt
{
    public partial class FormProgress3 : FormBaseSmall
    {
        private Thread nowThreadId;
        private CreatePPT f;
        private bool backBool;
        private string whatPath;
        private string[] nameImage;
        private string[] outName;
        private int maximumImage1;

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

        /// <summary>
        /// Starts the export on the worker thread; each slide moves the progress bar, and the
        /// window closes when the export ends.
        /// </summary>
        private void FormProgress3_Load(object sender, EventArgs e)
        {
            progressBar1.Maximum = maximumImage1;
            f.FinallyASlide += delegate { BeginInvoke(new MethodInvoker(progressBar1.PerformStep)); };
            nowThreadId = new Thread(delegate ()
            {
                f.CreatePresentation(whatPath, nameImage);
                BeginInvoke(new MethodInvoker(Close));
            });
            nowThreadId.Start();
        }

        /// <summary>
        /// Stops the export before its next slide, and waits for it while the window can still
        /// take its messages.
        /// </summary>
        private void FormProgress3_FormClosed(object sender, EventArgs e)
        {
            f.Close();
            nowThreadId.Join();
        }
    }
}
