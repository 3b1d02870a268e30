using System.Windows.Forms;

namespace iTunes
{
    /// <summary>The base of the program's small windows.</summary>
    public class FormBaseSmall : Form
    {
    }
}
