using _galviVio.Manager;
using iTunes;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Exportppt
{
    public partial class FormProgress3 : FormBaseSmall
    {
        private Thread exportThread;
        private CreatePPT createPPT;
        private bool backBool;
        private string pptName;
        private string[] imageNames;
        private string[] outName;
        private int imageCount;

        static FormProgress3()
        {
            LanvaRia.Startup();
        }

        public FormProgress3()
        {
            exportThread = null;
            createPPT = new CreatePPT();
            backBool = false;
            InitializeComponent();

        }
        /// <summary>
        /// pptName becomes both the shown path and the export's path, so the two start out equal.
        /// </summary>
        public FormProgress3(string pptName, string[] imageNames)
        {
            exportThread = null;
            createPPT = new CreatePPT();

            backBool = false;
            InitializeComponent();
            textboxPath.Text = pptName;
            this.pptName = pptName;
            this.imageNames = imageNames;
            // outName has one slot per image name, so its indexes line up with imageNames.
            outName = new string[imageNames.Length];
            // imageCount holds the picture count, which is zero for an empty array.
            imageCount = imageNames.Length;
        }

        /// <summary>
        /// Starts the export on the worker thread; each slide moves the progress bar, and the
        /// window closes when the export ends.
        /// </summary>
        private void FormProgress3_Load(object sender, EventArgs e)
        {
            progressBar1.Maximum = imageCount;
            createPPT.FinallyASlide += delegate { BeginInvoke(new MethodInvoker(progressBar1.PerformStep)); };
            exportThread = new Thread(delegate ()
            {
                createPPT.CreatePresentation(pptName, imageNames);
                BeginInvoke(new MethodInvoker(Close));
            });
            exportThread.Start();
        }

        /// <summary>
        /// Stops the export before its next slide, and waits for it while the window can still
        /// take its messages.
        /// </summary>
        private void FormProgress3_FormClosed(object sender, EventArgs e)
        {
            createPPT.Close();
            exportThread.Join();
        }
    }
}
