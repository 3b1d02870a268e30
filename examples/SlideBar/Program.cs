using System;
using System.Windows.Forms;
using element.Contol;

// A host of the slide bar: SlideBar.exe FOLDER FILE shows the bar over the folder's pictures,
// moves it as it asks, and prints its events.
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        // The host's part of setting the wallpaper: the desktop's registry key.
        Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Control Panel\desktop").Close();

        var form = new Form { Text = "Slide bar", Width = 1100, Height = 120 };
        var bar = new SlidePanelCtrl { Dock = DockStyle.Top };
        form.Controls.Add(bar);
        bar.ChangePhoto += (sender, e) =>
        {
            if (e.Step == 1) bar.MoveNext();
            else if (e.Step == -1) bar.MovePrevious();
            else bar.ShowPhoto(e.Index);
            Console.WriteLine("ChangePhoto: " + bar.ImageFileName);
        };
        bar.TrackBarValueChanged += (sender, value) => Console.WriteLine("TrackBarValueChanged: " + value);
        bar.EditActive += (sender, e) => Console.WriteLine("EditActive");
        bar.RotateLeft += (sender, e) => Console.WriteLine("RotateLeft");
        bar.RotateRight += (sender, e) => Console.WriteLine("RotateRight");
        bar.SaveFile += (sender, e) => Console.WriteLine("SaveFile");
        bar.ToFitImage += (sender, e) => Console.WriteLine("ToFitImage");
        bar.PlaySlideShow += (sender, e) => Console.WriteLine("PlaySlideShow");
        bar.FullScreen += (sender, e) => Console.WriteLine("FullScreen");
        bar.Paste += (sender, e) => Console.WriteLine("Paste");
        if (bar.Init(args[1], args[0], new[] { "*.jpg", "*.jpeg", "*.gif", "*.bmp", "*.png" }, form))
        {
            Console.WriteLine("current: " + bar.ImageFileName);
            Application.Run(form);
        }
    }
}
