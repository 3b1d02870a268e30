// Replacements for the outside scroll bars CustomControls.CustomScrollbar (vertical) and
// CustomControls.HScrollbar (horizontal): WinForms' own scroll bars do the work.
namespace CustomControls
{
    public class CustomScrollbar : System.Windows.Forms.VScrollBar
    {
    }

    public class HScrollbar : System.Windows.Forms.HScrollBar
    {
    }
}
