/*
 * Checks that FormPhoto lists each picture under its file name with a thumbnail and takes its
 * caption as the window title.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FileBox;
using Xunit;

public class FileBoxTests
{
    [Fact]
    public void ShowsThePicturesUnderTheCaption()
    {
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        string[] pictures = { Path.Combine(folder, "a.bmp"), Path.Combine(folder, "b.bmp") };
        foreach (string picture in pictures)
        {
            // Real 20×20 bitmaps are written so the form has image files to load.
            using (var bitmap = new Bitmap(20, 20)) bitmap.Save(picture);
        }

        using (var form = new FormPhoto(pictures, new PhotoBox(), "Holiday"))
        {
            form.Show();
            var list = (ListView)form.Controls.Find("listViewPhotos", false)[0];
            // Items show the file name only, without the folder.
            Assert.Equal(new[] { "a.bmp", "b.bmp" }, new[] { list.Items[0].Text, list.Items[1].Text });
            Assert.Equal(2, list.LargeImageList.Images.Count);
            Assert.Equal("Holiday", form.Text);
        }
        // An empty caption and a null PhotoBox leave the designer title "FileBox".
        Assert.Equal("FileBox", new FormPhoto(new string[0], null, "").Text);
    }
}
