/*
 * Builds the form by hand, fills the list with numbered pictures and the tree with albums, then
 * writes each handled list and tree event to the console, Scrolled with its NewValue.
 */
using System;
using System.Windows.Forms;
using LordaNia;

// A window with a BelriniaListView and a BelriniaTreeView, printing the events they raise.
static class Program
{
    [STAThread]
    static void Main()
    {
        var form = new Form { Text = "List and tree", Width = 640, Height = 400 };
        var list = new BelriniaListView { Dock = DockStyle.Fill, View = View.Details };
        var tree = new BelriniaTreeView { Dock = DockStyle.Left, Width = 200 };
        list.Columns.Add("Picture", 200);
        for (int i = 1; i <= 40; i++)
        {
            list.Items.Add("picture " + i + ".jpg");
        }
        // The root node only holds children: its Nodes collection, four albums with day 1 and day
        // 2 each, is what the tree gets.
        var folders = new TreeNode();
        for (int i = 1; i <= 4; i++)
        {
            folders.Nodes.Add(new TreeNode("album " + i, new[] { new TreeNode("day 1"), new TreeNode("day 2") }));
        }
        tree.set_Nodes(folders.Nodes);

        list.ItemActivate += (sender, e) => Console.WriteLine("list ItemActivate");
        list.MouseDown += (sender, e) => Console.WriteLine("list MouseDown at " + e.Location);
        list.MouseUp += (sender, e) => Console.WriteLine("list MouseUp at " + e.Location);
        list.Scrolled += (sender, e) => Console.WriteLine("list Scrolled to " + e.NewValue);
        tree.BeforeSelect += (sender, e) => Console.WriteLine("tree BeforeSelect " + e.Node.Text);
        tree.Scrolled += (sender, e) => Console.WriteLine("tree Scrolled to " + e.NewValue);
        // The list is added first because WinForms docks the last-added control first, so the tree
        // takes its 200 pixels and the list fills the rest.
        form.Controls.Add(list);
        form.Controls.Add(tree);
        Application.Run(form);
    }
}
