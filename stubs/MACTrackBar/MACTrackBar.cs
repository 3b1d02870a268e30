// Replacement for the outside MACTrackBar control: WinForms' TrackBar does the work, and the
// colours and sizes that only change its look are kept but not drawn.
using System.Drawing;
using System.Windows.Forms;

namespace EConTech.Windows.MACUI
{
    public delegate void ValueChangedHandler(object sender, decimal value);

    public class MACTrackBar : TrackBar
    {
        public MACTrackBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color BorderColor { get; set; }
        public int IndentHeight { get; set; }
        public TickStyle TextTickStyle { get; set; }
        public Color TickColor { get; set; }
        public int TickHeight { get; set; }
        public Color TrackerColor { get; set; }
        public Size TrackerSize { get; set; }
        public Color TrackLineColor { get; set; }
        public int TrackLineHeight { get; set; }

        /// <summary>Raised with the new value whenever Value changes.</summary>
        public new event ValueChangedHandler ValueChanged;

        protected override void OnValueChanged(System.EventArgs e)
        {
            base.OnValueChanged(e);
            if (ValueChanged != null)
            {
                ValueChanged(this, Value);
            }
        }
    }
}
