/*
 * ListView that turns on double buffering in its constructor to reduce flicker.
 */
using System.Windows.Forms;

namespace LordaNia
{
  public class DoubleBufferListView : ListView
  {
    static DoubleBufferListView() => LanvaRia.Startup();

    public DoubleBufferListView() => this.DoubleBuffered = true;
  }
}
