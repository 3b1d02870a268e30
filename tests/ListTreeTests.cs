/*
 * Tests BelriniaListView and BelriniaTreeView through small subclasses: events from the inner list
 * or tree must reach handlers with the host as sender, items and nodes set on the host must land
 * in the inner control, and a scroll on the host's own scroll bars must raise Scrolled.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using LordaNia;
using Xunit;

public class ListTreeTests
{
    /// <summary>
    /// Supplies items by index when the host runs in virtual mode.
    /// </summary>
    private class PictureList : BelriniaListView
    {
        protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
        {
            e.Item = new ListViewItem("picture " + e.ItemIndex);
        }
    }

    private class AlbumTree : BelriniaTreeView
    {
        /// <summary>
        /// Records the text of each node about to expand, so the test can see that BeforeExpand
        /// reaches this override.
        /// </summary>
        public readonly List<string> Expanding = new List<string>();

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            Expanding.Add(e.Node.Text);
        }
    }

    /// <summary>
    /// Calls a protected On… method by reflection to raise an event without a window message.
    /// </summary>
    private static void Raise(object control, string method, EventArgs e)
    {
        control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
    }

    private static object Field(object control, string name)
    {
        // BaseType is needed because the fields belong to BelriniaListView or BelriniaTreeView,
        // not the private test subclasses.
        return control.GetType().BaseType.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
    }

    [Fact]
    public void ListShowsItemsAndHandsOnItsEvents()
    {
        var list = new PictureList { View = View.Details };
        list.Columns.Add("Picture");
        list.Items.Add("a.jpg");
        Assert.Equal("a.jpg", list.myListView.Items[0].Text);
        object sender = null;
        list.MouseDown += (s, e) => sender = s;
        // The inner list raises MouseDown, and the host's forwarding handler re-raises it with the
        // host as sender.
        Raise(list.myListView, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        Assert.Same(list, sender);

        // WinForms refuses VirtualMode while the list still holds items, so they are cleared
        // first.
        list.Items.Clear();
        list.VirtualMode = true;
        list.VirtualListSize = 10;
        Assert.Equal("picture 7", list.Items[7].Text);
    }

    [Fact]
    public void SetNodesReplacesTheTreeAndItsEventsReachTheHost()
    {
        var tree = new AlbumTree();
        tree.myTreeView.Nodes.Add("old");
        var albums = new TreeNode();
        albums.Nodes.Add(new TreeNode("album 1", new[] { new TreeNode("day 1") }));
        albums.Nodes.Add("album 2");

        // Assigning the nodes must replace "old" with the two albums.
        tree.set_Nodes(albums.Nodes);

        Assert.Equal(new[] { "album 1", "album 2" }, new[] { tree.myTreeView.Nodes[0].Text, tree.myTreeView.Nodes[1].Text });
        var selecting = new List<string>();
        tree.BeforeSelect += (sender, e) => selecting.Add(e.Node.Text);
        tree.myTreeView.SelectedNode = tree.myTreeView.Nodes[1];
        tree.myTreeView.Nodes[0].Expand();
        // Only the selection raised BeforeSelect; expanding album 1 did not.
        Assert.Equal(new[] { "album 2" }, selecting);
        Assert.Equal(new[] { "album 1" }, tree.Expanding);
    }

    [Fact]
    public void ScrolledFiresWhenAScrollBarScrolls()
    {
        var list = new PictureList();
        var tree = new AlbumTree();
        var scrolled = new List<string>();
        list.Scrolled += (sender, e) => scrolled.Add("list " + e.NewValue);
        tree.Scrolled += (sender, e) => scrolled.Add("tree " + e.NewValue);

        // In the default view the row height is 1, so LVM_SCROLL moves by 3 - 0 = 3. The tree
        // posts SB_THUMBPOSITION + 65536 × 4, which carries position 4 in the high word.
        Raise(Field(list, "vScrollbar"), "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 0, 3));
        Raise(Field(tree, "hScrollbar"), "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 0, 4));

        Assert.Equal(new[] { "list 3", "tree 4" }, scrolled);
    }
}
