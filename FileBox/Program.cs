using System.Windows.Forms;

namespace FileBox {
    static class Program {
        /// <summary>
        /// Runs once, before Program's static members are first used.
        /// </summary>
        static Program() { LanvaRia.Startup();
        }

        [System.STAThread]
        static void Main(string[] args) {
            Application.Run(new FormPhoto(args, new PhotoBox(), ""));
        }
    }
}
