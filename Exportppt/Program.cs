using System.Windows.Forms;

namespace Exportppt
{
    static class Program
    {
        /// <summary>
        /// The static constructor runs LanvaRia.Startup once, before Program is first used.
        /// </summary>
        static Program()
        {
            LanvaRia.Startup();
        }

        [System.STAThread]
        static void Main(string[] args)
        {
            Application.Run(new FormMainForPPT(args));
        }
    }
}
