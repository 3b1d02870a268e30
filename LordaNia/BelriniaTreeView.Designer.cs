using CustomControls;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LordaNia
{
  partial class BelriniaTreeView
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
      this.myTreeView = new TreeView();
      this.panel = new Panel();
      this.vScrollbar = new CustomScrollbar();
      this.hScrollbar = new HScrollbar();
      this.panel.SuspendLayout();
      this.SuspendLayout();
      this.myTreeView.Name = "myTreeView";
      this.myTreeView.AfterExpand += new TreeViewEventHandler(this.treeView_AfterExpand);
      this.myTreeView.AfterCollapse += new TreeViewEventHandler(this.treeView_AfterCollapse);
      this.myTreeView.BeforeExpand += new TreeViewCancelEventHandler(this.OnBeforeExpand2);
      this.myTreeView.ClientSizeChanged += new System.EventHandler(this.control_Changed);
      this.myTreeView.AfterLabelEdit += new NodeLabelEditEventHandler(this.treeView_AfterLabelEdit);
      this.myTreeView.BeforeLabelEdit += new NodeLabelEditEventHandler(this.treeView_BeforeLabelEdit);
      this.myTreeView.BeforeSelect += new TreeViewCancelEventHandler(this.treeView_BeforeSelect);
      this.myTreeView.MouseMove += new MouseEventHandler(this.treeView_MouseMove);
      this.panel.Controls.Add(this.myTreeView);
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
      this.Name = "BelriniaTreeView";
      this.panel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private void treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e) => this.AfterLabelEdit?.Invoke(this, e);

    private void treeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e) => this.BeforeLabelEdit?.Invoke(this, e);

    private void treeView_BeforeSelect(object sender, TreeViewCancelEventArgs e) => this.BeforeSelect?.Invoke(this, e);

    private void treeView_MouseMove(object sender, MouseEventArgs e) => this.MouseMove?.Invoke(this, e);

    /// <summary>Shows, sizes and sets the scroll bars to match the inner tree's own.</summary>
    private void sizeTree()
    {
      if (this.myTreeView == null)
        return;
      uint style = GetWindowLong(this.myTreeView.Handle, GWL_STYLE);
      ScrollbarLayout.Apply(this, this.panel, this.myTreeView, this.vScrollbar, this.hScrollbar, (style & WS_VSCROLL) != 0U, (style & WS_HSCROLL) != 0U, this.scrollInfo);
    }

    private int[] scrollInfo(int nBar)
    {
      SCROLLINFO lpsi = new SCROLLINFO { cbSize = Marshal.SizeOf(typeof(SCROLLINFO)), fMask = SIF_ALL };
      GetScrollInfo(this.myTreeView.Handle, nBar, ref lpsi);
      return new int[] { lpsi.nMin, lpsi.nMax, lpsi.nPage, lpsi.nPos };
    }

    private void vScrollbar_Scroll(object sender, ScrollEventArgs e)
    {
      PostMessageA(this.myTreeView.Handle, WM_VSCROLL, SB_THUMBPOSITION + 65536 * e.NewValue, 0);
      this.Scrolled?.Invoke(this, e);
    }

    private void hScrollbar_Scroll(object sender, ScrollEventArgs e)
    {
      PostMessageA(this.myTreeView.Handle, WM_HSCROLL, SB_THUMBPOSITION + 65536 * e.NewValue, 0);
      this.Scrolled?.Invoke(this, e);
    }
  }
}
