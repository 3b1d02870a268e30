using System.Windows.Forms;

namespace FileBox {
    static class Program {
        /// <summary>
        /// Runs once, before Program's static members are first used.
        /// </summary>
        static Program() { BelriniaSoft.Startup();
        }
    }
}
