/*
 * Wraps a DoubleBufferListView in a UserControl that also holds a panel and two custom scrollbars,
 * and re-exposes the inner list view's properties, events and handle as its own. Property
 * accessors pass straight through to myListView, so every setting lands on the inner control and
 * not on the wrapper. Resize, mouse and change notifications call sizeList. Column clicks and
 * virtual-item requests go to protected virtual hooks that subclasses override. The user32
 * imports, SCROLLINFO and message constants give the class native scroll information and scroll
 * messages.
 */
using CustomControls;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LordaNia
{
  public partial class BelriniaListView : UserControl
  {
    private ScrollEventHandler scrollHandler = null;
    private DrawListViewItemEventHandler drawItemHandler;
    private EventHandler itemActivateHandler;
    private ItemDragEventHandler itemDragHandler;
    private DrawListViewColumnHeaderEventHandler drawColumnHeaderHandler;
    private MouseEventHandler mouseDownHandler;
    private MouseEventHandler mouseUpHandler;
    private IContainer components = null;
    public DoubleBufferListView myListView;
    private Panel panel;
    private CustomScrollbar vScrollbar;
    private HScrollbar hScrollbar;
    /// <summary>
    /// Win32 WM_HSCROLL (0x114) and WM_VSCROLL (0x115) codes; the SB_* values below are the scroll
    /// requests carried in the low word of their wParam.
    /// </summary>
    private const int WM_HSCROLL = 276;
    private const int WM_VSCROLL = 277;
    private const int LVM_FIRST = 4096;
    /// <summary>
    /// LVM_SCROLL is LVM_FIRST + 20; for this list view message, wParam and lParam are the
    /// horizontal and vertical pixel amounts to scroll by.
    /// </summary>
    private const int LVM_SCROLL = 4116;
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
    /// <summary>
    /// 1 | 2 | 4 | 16 gives 23, which asks for range, page, position and track position in one
    /// call.
    /// </summary>
    private const int SIF_ALL = SIF_RANGE | SIF_PAGE | SIF_POS | SIF_TRACKPOS;
    /// <summary>
    /// Window style bits 0x200000 and 0x100000; test them against the style value from
    /// GetWindowLong to see whether a native scrollbar is showing.
    /// </summary>
    public const int WS_VSCROLL = 2097152;
    public const int WS_HSCROLL = 1048576;

    static BelriniaListView() => LanvaRia.Startup();

    [DllImport("user32.dll", SetLastError = true)]
    private static extern int GetScrollInfo(IntPtr hWnd, int nBar, ref BelriniaListView.SCROLLINFO lpsi);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern int SetScrollInfo(IntPtr hWnd, int nBar, ref BelriniaListView.SCROLLINFO lpsi, bool bRedraw);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern int SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern int PostMessageA(IntPtr hWnd, int msg, int wParam, int lParam);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

    [DllImport("user32.dll")]
    public static extern uint GetWindowLong(IntPtr hWnd, int nIndex);

    [Category("Action")]
    public event ScrollEventHandler Scrolled;

    /// <summary>
    /// Every resize re-runs sizeList, and the base OnResize is not called, so the Resize event is
    /// not raised for this control.
    /// </summary>
    protected override void OnResize(EventArgs e) => this.sizeList();

    private void treeView_AfterExpand(object sender, TreeViewEventArgs e) => this.sizeList();

    private void treeView_AfterCollapse(object sender, TreeViewEventArgs e) => this.sizeList();

    private void control_Changed(object sender, EventArgs e) => this.sizeList();

    /// <summary>
    /// Routes the menu to the inner list view, so it belongs to the list itself rather than to the
    /// wrapper.
    /// </summary>
    public override ContextMenuStrip ContextMenuStrip
    {
      get => this.myListView.ContextMenuStrip;
      set => this.myListView.ContextMenuStrip = value;
    }

    /// <summary>
    /// Hides Control.Handle with the inner list view's handle; code holding this object typed as
    /// Control or UserControl still gets the wrapper's own handle.
    /// </summary>
    public IntPtr Handle => this.myListView.Handle;

    public bool LabelEdit
    {
      get => this.myListView.LabelEdit;
      set => this.myListView.LabelEdit = value;
    }

    public ImageList LargeImageList
    {
      get => this.myListView.LargeImageList;
      set => this.myListView.LargeImageList = value;
    }

    public ImageList SmallImageList
    {
      get => this.myListView.SmallImageList;
      set => this.myListView.SmallImageList = value;
    }

    public ListView.ColumnHeaderCollection Columns => this.myListView.Columns;

    public int VirtualListSize
    {
      get => this.myListView.VirtualListSize;
      set => this.myListView.VirtualListSize = value;
    }

    public bool VirtualMode
    {
      get => this.myListView.VirtualMode;
      set => this.myListView.VirtualMode = value;
    }

    public ListView.ListViewItemCollection Items => this.myListView.Items;

    public View View
    {
      get => this.myListView.View;
      set => this.myListView.View = value;
    }

    public ListView.SelectedIndexCollection SelectedIndices
    {
      get => this.myListView.SelectedIndices;
    }

    public bool CheckBoxes
    {
      get => this.myListView.CheckBoxes;
      set => this.myListView.CheckBoxes = value;
    }

    public bool UseCompatibleStateImageBehavior
    {
      get => this.myListView.UseCompatibleStateImageBehavior;
      set => this.myListView.UseCompatibleStateImageBehavior = value;
    }

    public bool OwnerDraw
    {
      get => this.myListView.OwnerDraw;
      set => this.myListView.OwnerDraw = value;
    }

    /// <summary>
    /// Set-only: the value goes to the inner list view and cannot be read back through the wrapper.
    /// </summary>
    public ListViewAlignment Alignment
    {
      set => this.myListView.Alignment = value;
    }

    public event DrawListViewItemEventHandler DrawItem;

    public event EventHandler ItemActivate;

    public event ItemDragEventHandler ItemDrag;

    public event DrawListViewColumnHeaderEventHandler DrawColumnHeader;

    public event MouseEventHandler MouseDown;

    public event MouseEventHandler MouseUp;

    public BelriniaListView() => this.InitializeComponent();

    /// <summary>
    /// Empty hook that listView_ColumnClick calls; override it to react to header clicks.
    /// </summary>
    protected virtual void OnColumnClick(ColumnClickEventArgs e)
    {
    }

    /// <summary>
    /// Empty hook; with VirtualMode on, a subclass must override it and set e.Item for e.ItemIndex,
    /// because the list view needs an item for each index it displays.
    /// </summary>
    protected virtual void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
    {
    }

    protected virtual void OnCacheVirtualItems(CacheVirtualItemsEventArgs e)
    {
    }

    private void listView_ColumnClick(object sender, ColumnClickEventArgs e) => this.OnColumnClick(e);

    private void listView_RetrieveVirtualItem(
      object sender,
      RetrieveVirtualItemEventArgs e)
    {
      this.OnRetrieveVirtualItem(e);
    }

    private void listView_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
    {
      this.OnCacheVirtualItems(e);
    }

    /// <summary>
    /// Ignores the mouse arguments and only re-runs sizeList.
    /// </summary>
    private void listView_MouseEvent(object sender, MouseEventArgs e) => this.sizeList();

    /// <summary>
    /// Mirrors the Win32 SCROLLINFO layout of seven 32-bit ints; cbSize must hold the struct size
    /// (28 bytes), and fMask holds the SIF_* flags that choose which fields are read or written.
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
