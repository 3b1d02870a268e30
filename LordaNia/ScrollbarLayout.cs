using System;
using System.Drawing;
using System.Windows.Forms;

namespace LordaNia
{
  /// <summary>
  /// Lays out a control that shows an inner control in a panel with its own scroll bars: the
  /// inner control is made larger than the panel by its native scroll bars, which the panel thus
  /// hides, and the own scroll bars stand in their place with the native bars' state.
  /// </summary>
  internal static class ScrollbarLayout
  {
    private const int SB_HORZ = 0;
    private const int SB_VERT = 1;

    /// <param name="scrollInfo">Gives the native bar's (SB_HORZ or SB_VERT) nMin, nMax, nPage and nPos.</param>
    public static void Apply(Control owner, Panel panel, Control inner, ScrollBar vScrollbar, ScrollBar hScrollbar, bool showV, bool showH, Func<int, int[]> scrollInfo)
    {
      int width = owner.ClientSize.Width - (showV ? vScrollbar.Width : 0);
      int height = owner.ClientSize.Height - (showH ? hScrollbar.Height : 0);
      panel.Bounds = new Rectangle(0, 0, width, height);
      inner.Bounds = new Rectangle(0, 0, width + (showV ? SystemInformation.VerticalScrollBarWidth : 0), height + (showH ? SystemInformation.HorizontalScrollBarHeight : 0));
      vScrollbar.Bounds = new Rectangle(width, 0, vScrollbar.Width, height);
      hScrollbar.Bounds = new Rectangle(0, height, width, hScrollbar.Height);
      Show(vScrollbar, showV, scrollInfo, SB_VERT);
      Show(hScrollbar, showH, scrollInfo, SB_HORZ);
    }

    private static void Show(ScrollBar scrollbar, bool visible, Func<int, int[]> scrollInfo, int nBar)
    {
      scrollbar.Visible = visible;
      if (visible)
      {
        int[] info = scrollInfo(nBar);
        scrollbar.Minimum = info[0];
        scrollbar.Maximum = info[1];
        scrollbar.LargeChange = Math.Max(1, info[2]);
        scrollbar.Value = info[3];
      }
    }
  }
}
