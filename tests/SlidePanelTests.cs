/*
 * Drives a SlidePanelCtrl over three blank bitmaps in a fresh temporary folder. The control is
 * hosted in a shown form, its private labels and fields are read by reflection, and clicks are
 * raised through Control.OnClick. The constructor runs before each test, so every test starts with
 * b.bmp selected and thumbnails loaded. The assembly attribute keeps the tests running one at a
 * time, since each one builds real window controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using element.Contol;
using ImageLib.util;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SlidePanelTests : IDisposable
{
    private readonly SlidePanelCtrl bar = new SlidePanelCtrl();
    /// <summary>
    /// A Guid-named folder keeps each test's files apart from the others.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    private readonly List<PhotoChangeEventArgs> changes = new List<PhotoChangeEventArgs>();
    private readonly Form form = new Form();

    public SlidePanelTests()
    {
        Directory.CreateDirectory(folder);
        foreach (string name in new[] { "a.bmp", "b.bmp", "c.bmp" })
        {
            using (var bitmap = new Bitmap(40, 30)) bitmap.Save(Path.Combine(folder, name));
        }
        form.Controls.Add(bar);
        form.Show();
        bar.ChangePhoto += (sender, e) => changes.Add(e);
        // The start name is passed in upper case, yet the tests expect b.bmp to be current, so the
        // name match ignores case.
        Assert.True(bar.Init("B.BMP", folder, new[] { "*.bmp" }, form));
        bar.ReloadThumbnail();
    }

    public void Dispose()
    {
        form.Dispose();
    }

    private static void Click(Control control)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
    }

    /// <summary>
    /// Reads a private instance field by name. A misspelt name makes GetField return null, and the
    /// call then throws.
    /// </summary>
    private T Field<T>(string name)
    {
        return (T)typeof(SlidePanelCtrl).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bar);
    }

    private string Current
    {
        get { return Path.GetFileName((string)bar.GetFileList()[bar.GetActiveIndex()]); }
    }

    private string[] Tags()
    {
        return Field<Label[]>("labels").Select(label => (string)label.Tag).ToArray();
    }

    [Fact]
    public void ListsStepsAndShowsThumbnails()
    {
        Assert.Equal(3, bar.GetFileList().Count);
        Assert.Equal("b.bmp", Current);
        // There are seven thumbnail slots, each tagged with a file index. A tag of -1 marks an
        // empty slot, and such a slot holds no image.
        Assert.Equal(new[] { "0", "1", "2", "-1", "-1", "-1", "-1" }, Tags());
        Assert.NotNull(Field<Label[]>("labels")[2].Image);
        Assert.Null(Field<Label[]>("labels")[3].Image);

        // From the last of three files, MoveNext wraps to index 0 and MovePrevious wraps back to
        // 2. The active frame then sits 2 pixels left of that thumbnail.
        bar.ShowPhoto(2);
        bar.MoveNext();
        Assert.Equal(0, bar.GetActiveIndex());
        bar.MovePrevious();
        Assert.Equal(2, bar.GetActiveIndex());
        Assert.Equal(Field<Label[]>("labels")[2].Left - 2, Field<Label>("lblActiveShape").Left);

        Click(Field<Label>("lblNext"));
        Click(Field<Label>("lblPrevious"));
        Click(Field<Label[]>("labels")[1]);
        Click(Field<Label[]>("labels")[4]);
        // Each change is reported as Step and Index. Next gives step 1, previous gives step -1,
        // and thumbnail 1 gives step 0 with index 1. Empty slot 4 raises nothing.
        Assert.Equal(new[] { "1 0", "-1 0", "0 1" }, changes.Select(e => e.Step + " " + e.Index));
    }

    [Fact]
    public void ZoomStepsReportTheShownPercent()
    {
        var reported = new List<decimal>();
        bar.TrackBarValueChanged += (sender, value) => reported.Add(value);

        for (int i = 0; i < 10; i++) Click(Field<Label>("lblZoomIn"));
        Click(Field<Label>("lblZoomOut"));
        Click(Field<Label>("lblZoomOut"));
        Click(Field<Label>("lblZoom100"));

        // Zooming in climbs in steps of 10 up to 100, then jumps to 150. Zooming out from 150 goes
        // back to 100 and then 90. The 100 button reports 100 directly.
        Assert.Equal(new decimal[] { 20, 30, 40, 50, 60, 70, 80, 90, 100, 150, 100, 90, 100 }, reported);
        for (int i = 0; i < 30; i++) Click(Field<Label>("lblZoomIn"));
        // Thirty more zoom-in steps stop at 600 percent, while the track bar itself stops at 200.
        Assert.Equal(600, reported.Last());
        Assert.Equal(200, Field<TrackBar>("trackBar").Value);
    }

    [Fact]
    public void AddsAfterTheCurrentAndRemoves()
    {
        bar.ShowPhoto(0);
        string second = (string)bar.GetFileList()[1];
        string added = Path.Combine(folder, "d.png");
        File.Copy(Path.Combine(folder, "a.bmp"), added);

        // With a.bmp active, the new file is inserted right after it and becomes active at index
        // 1, filling a fourth slot.
        bar.AddNewImage(added);

        Assert.Equal(1, bar.GetActiveIndex());
        Assert.Equal("d.png", Current);
        Assert.Equal(new[] { "0", "1", "2", "3", "-1", "-1", "-1" }, Tags());

        // The test removes the entry from the list itself before calling RemoveCurrent. The file
        // that was second before the add then becomes active again.
        bar.GetFileList().RemoveAt(1);
        bar.RemoveCurrent(1);

        Assert.Equal(new[] { "0", "1", "2", "-1", "-1", "-1", "-1" }, Tags());
        Assert.Equal(second, bar.GetFileList()[bar.GetActiveIndex()]);
    }
}
