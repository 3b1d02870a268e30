using CustomControls;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LordaNia
{
  partial class BelriniaListView
  {
    private const int GWL_STYLE = -16;

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.myListView = new DoubleBufferListView();
      this.panel = new Panel();
      this.vScrollbar = new CustomScrollbar();
      this.hScrollbar = new HScrollbar();
      this.panel.SuspendLayout();
      this.SuspendLayout();
      this.myListView.Name = "myListView";
      this.myListView.ColumnClick += new ColumnClickEventHandler(this.listView_ColumnClick);
      this.myListView.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.listView_RetrieveVirtualItem);
      this.myListView.CacheVirtualItems += new CacheVirtualItemsEventHandler(this.listView_CacheVirtualItems);
      this.myListView.MouseUp += new MouseEventHandler(this.listView_MouseEvent);
      this.myListView.MouseWheel += new MouseEventHandler(this.listView_MouseEvent);
      this.myListView.ClientSizeChanged += new System.EventHandler(this.control_Changed);
      this.myListView.DrawItem += new DrawListViewItemEventHandler(this.listView_DrawItem);
      this.myListView.ItemActivate += new System.EventHandler(this.listView_ItemActivate);
      this.myListView.ItemDrag += new ItemDragEventHandler(this.listView_ItemDrag);
      this.myListView.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
      this.myListView.MouseDown += new MouseEventHandler(this.listView_MouseDown);
      this.myListView.MouseUp += new MouseEventHandler(this.listView_MouseUp);
      this.panel.Controls.Add(this.myListView);
      this.panel.Name = "panel";
      this.vScrollbar.Name = "vScrollbar";
      this.vScrollbar.Visible = false;
      this.vScrollbar.Scroll += new ScrollEventHandler(this.vScrollbar_Scroll);
      this.hScrollbar.Name = "hScrollbar";
      this.hScrollbar.Visible = false;
      this.hScrollbar.Scroll += new ScrollEventHandler(this.hScrollbar_Scroll);
      this.Controls.Add(this.panel);
      this.Controls.Add(this.vScrollbar);
      this.Controls.Add(this.hScrollbar);
      this.Name = "BelriniaListView";
      this.panel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private void listView_DrawItem(object sender, DrawListViewItemEventArgs e) => this.DrawItem?.Invoke(this, e);

    private void listView_ItemActivate(object sender, System.EventArgs e) => this.ItemActivate?.Invoke(this, e);

    private void listView_ItemDrag(object sender, ItemDragEventArgs e) => this.ItemDrag?.Invoke(this, e);

    private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e) => this.DrawColumnHeader?.Invoke(this, e);

    private void listView_MouseDown(object sender, MouseEventArgs e) => this.MouseDown?.Invoke(this, e);

    private void listView_MouseUp(object sender, MouseEventArgs e) => this.MouseUp?.Invoke(this, e);

    /// <summary>Shows, sizes and sets the scroll bars to match the inner list's own.</summary>
    private void sizeList()
    {
      if (this.myListView == null)
        return;
      uint style = this.myListView.IsHandleCreated ? GetWindowLong(this.myListView.Handle, GWL_STYLE) : 0U;
      ScrollbarLayout.Apply(this, this.panel, this.myListView, this.vScrollbar, this.hScrollbar, (style & WS_VSCROLL) != 0U, (style & WS_HSCROLL) != 0U, this.scrollInfo);
    }

    private int[] scrollInfo(int nBar)
    {
      SCROLLINFO lpsi = new SCROLLINFO { cbSize = Marshal.SizeOf(typeof(SCROLLINFO)), fMask = SIF_ALL };
      GetScrollInfo(this.myListView.Handle, nBar, ref lpsi);
      return new int[] { lpsi.nMin, lpsi.nMax, lpsi.nPage, lpsi.nPos };
    }

    /// <summary>Scrolls the list by the rows moved; in details view LVM_SCROLL takes pixels.</summary>
    private void vScrollbar_Scroll(object sender, ScrollEventArgs e)
    {
      int rowHeight = this.myListView.View == View.Details && this.myListView.Items.Count > 0 ? this.myListView.GetItemRect(0).Height : 1;
      SendMessage(this.myListView.Handle, LVM_SCROLL, 0, (e.NewValue - e.OldValue) * rowHeight);
      this.Scrolled?.Invoke(this, e);
    }

    private void hScrollbar_Scroll(object sender, ScrollEventArgs e)
    {
      SendMessage(this.myListView.Handle, LVM_SCROLL, e.NewValue - e.OldValue, 0);
      this.Scrolled?.Invoke(this, e);
    }
  }
}
