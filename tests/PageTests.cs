/*
 * Checks the crop and size pages. Each option button must set the page's private mode field to 0
 * or 1, the picture panel must be the first control added, and OK must hide the page. It also
 * checks that building a page empties the current action list but leaves the batch list.
 */
using System.Reflection;
using System.Windows.Forms;
using dalnoZa.Tools.ImageProcess;
using ImageLib.util;
using Xunit;

public class PageTests
{
    private static T Find<T>(Form page, string name) where T : Control
    {
        // The search runs recursively, so controls inside containers are found too.
        return (T)page.Controls.Find(name, true)[0];
    }

    private static object Field(object page, string name)
    {
        return page.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
    }

    private static void OptionsSetTheModeAndOkCloses(Form page, string mode, string option0, string option1, string ok)
    {
        page.Show();
        // The picture panel is added first, so it takes child index 0.
        Assert.Equal(0, page.Controls.GetChildIndex(Find<Control>(page, "pictureScrollPanel1")));

        // option0 starts checked, so checking option1 first causes a real CheckedChanged.
        Find<RadioButton>(page, option1).Checked = true;
        Assert.Equal(1, Field(page, mode));
        Find<RadioButton>(page, option0).Checked = true;
        Assert.Equal(0, Field(page, mode));

        Find<Button>(page, ok).PerformClick();
        Assert.False(page.Visible);
    }

    [Fact]
    public void CropPage()
    {
        var page = new FormCropPage();
        var viewer = (PhotoCropViewer)Field(page, "cropViewer");
        // The viewer keeps a back reference to its page in its private formcropPage field.
        Assert.Same(page, Field(viewer, "formcropPage"));
        Assert.True(viewer.CropMode);
        // The designer puts the viewer inside the scroll panel, not directly on the form.
        Assert.Equal("pictureScrollPanel1", viewer.Parent.Name);

        OptionsSetTheModeAndOkCloses(page, "cropShapeMode", "rbCustom", "radioButton1", "buttonAction");
    }

    [Fact]
    public void SizePage()
    {
        OptionsSetTheModeAndOkCloses(new FormSizePage(), "m_iProportion", "radioButton1", "radioButton2", "button_OK");
    }

    [Fact]
    public void OpeningAPageEmptiesTheSingleActionsOnly()
    {
        GlobalActionHash.SetCurrentGuid("single");
        GlobalActionHash.CurrentGlobal().ActionList.Add("resize");
        GlobalActionHash.SetCurrentGuid("batch");
        GlobalActionHash.CurrentGlobal().ActionList.Add("crop");

        // Building the page must leave an empty current action list, while the "batch" list,
        // checked below, keeps "crop".
        using (new FormSizePage())
        {
            Assert.Empty(GlobalActionHash.CurrentGlobal().ActionList);
        }
        GlobalActionHash.SetCurrentGuid("batch");
        Assert.Equal(new object[] { "crop" }, GlobalActionHash.CurrentGlobal().ActionList.ToArray());
    }
}
