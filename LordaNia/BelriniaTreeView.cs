/*
 * Wraps a standard TreeView in a UserControl alongside a panel and two custom scrollbars, and
 * forwards the context menu, node list and selected image index to the inner tree. Expand,
 * collapse, resize and change notifications call sizeTree. BeforeExpand reaches subclasses through
 * OnBeforeExpand2, which adapts the event signature to the protected virtual OnBeforeExpand hook.
 * The same Win32 scroll imports and constants as the list view wrapper are declared here.
 */
using CustomControls;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LordaNia
{
  public partial class BelriniaTreeView : UserControl
  {
    private ScrollEventHandler scrollHandler = null;
    private NodeLabelEditEventHandler afterLabelEditHandler;
    private NodeLabelEditEventHandler beforeLabelEditHandler;
    private TreeViewCancelEventHandler beforeSelectHandler;
    private MouseEventHandler mouseMoveHandler;
    private IContainer components = null;
    public TreeView myTreeView;
    private Panel panel;
    private CustomScrollbar vScrollbar;
    private HScrollbar hScrollbar;
    private const int WM_HSCROLL = 276;
    private const int WM_VSCROLL = 277;
    private const int SB_LINELEFT = 0;
    private const int SB_LINERIGHT = 1;
    private const int SB_PAGELEFT = 2;
    private const int SB_PAGERIGHT = 3;
    private const int SB_THUMBPOSITION = 4;
    private const int SB_THUMBTRACK = 5;
    private const int SB_LEFT = 6;
    private const int SB_RIGHT = 7;
    private const int SB_ENDSCROLL = 8;
    private const int SIF_TRACKPOS = 16;
    private const int SIF_RANGE = 1;
    private const int SIF_POS = 4;
    private const int SIF_PAGE = 2;
    private const int SIF_ALL = SIF_RANGE | SIF_PAGE | SIF_POS | SIF_TRACKPOS;
    public const int WS_VSCROLL = 2097152;
    public const int WS_HSCROLL = 1048576;

    /// <summary>
    /// Calls LanvaRia.Startup once, before the type is first used.
    /// </summary>
    static BelriniaTreeView() => LanvaRia.Startup();

    [DllImport("user32.dll", SetLastError = true)]
    private static extern int GetScrollInfo(IntPtr hWnd, int nBar, ref BelriniaTreeView.SCROLLINFO lpsi);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern int SetScrollInfo(IntPtr hWnd, int nBar, ref BelriniaTreeView.SCROLLINFO lpsi, bool bRedraw);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern int SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern int PostMessageA(IntPtr hWnd, int msg, int wParam, int lParam);

    [DllImport("user32.dll")]
    public static extern uint GetWindowLong(IntPtr hWnd, int nIndex);

    [Category("Action")]
    public event ScrollEventHandler Scrolled;

    /// <summary>
    /// Re-runs sizeTree on resize without calling the base OnResize, so no Resize event is raised.
    /// </summary>
    protected override void OnResize(EventArgs e) => this.sizeTree();

    private void treeView_AfterExpand(object sender, TreeViewEventArgs e) => this.sizeTree();

    private void treeView_AfterCollapse(object sender, TreeViewEventArgs e) => this.sizeTree();

    private void control_Changed(object sender, EventArgs e) => this.sizeTree();

    /// <summary>
    /// Replaces the top-level nodes by clearing them and then adding each given node in order;
    /// passing myTreeView.Nodes itself leaves the tree empty, because the clear runs first.
    /// </summary>
    public void set_Nodes(TreeNodeCollection nodes)
    {
      this.myTreeView.Nodes.Clear();
      foreach (TreeNode node in nodes)
        this.myTreeView.Nodes.Add(node);
    }

    public override ContextMenuStrip ContextMenuStrip
    {
      get => this.myTreeView.ContextMenuStrip;
      set => this.myTreeView.ContextMenuStrip = value;
    }

    /// <summary>
    /// Forwards to the inner tree's SelectedImageIndex; there is no matching getter.
    /// </summary>
    public void set_SelectedImageIndex(int imageIndex) => this.myTreeView.SelectedImageIndex = imageIndex;

    public event NodeLabelEditEventHandler AfterLabelEdit;

    public event NodeLabelEditEventHandler BeforeLabelEdit;

    public event TreeViewCancelEventHandler BeforeSelect;

    public event MouseEventHandler MouseMove;

    public BelriniaTreeView() => this.InitializeComponent();

    /// <summary>
    /// Takes an event-handler signature, drops the sender and passes the same arguments object to
    /// OnBeforeExpand, so an override that sets e.Cancel changes what the caller sees.
    /// </summary>
    protected void OnBeforeExpand2(object sender, TreeViewCancelEventArgs e)
    {
      this.OnBeforeExpand(e);
    }

    protected virtual void OnBeforeExpand(TreeViewCancelEventArgs e)
    {
    }

    /// <summary>
    /// Same seven-int Win32 SCROLLINFO layout as in BelriniaListView; set cbSize to 28 before
    /// GetScrollInfo.
    /// </summary>
    private struct SCROLLINFO
    {
      public int cbSize;
      public int fMask;
      public int nMin;
      public int nMax;
      public int nPage;
      public int nPos;
      public int nTrackPos;
    }
  }
}
