/*
 * Drives the PowerPoint export against the stub, which saves text rather than a presentation. One
 * test goes through FormMainForPPT's count label, path box and OK button; the other stops
 * CreatePPT from its per-slide event.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using _galviVio.Manager;
using Exportppt;
using Xunit;

public class ExportTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own empty temp folder.
    /// </summary>
    private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

    private string[] Pictures()
    {
        return new[] { "a.bmp", "b.bmp", "c.bmp" }.Select(name => Path.Combine(folder, name)).ToArray();
    }

    [Fact]
    public void ConfirmWritesASlideAPictureInOrder()
    {
        string ppt = Path.Combine(folder, "out.ppt");
        // Reads CreatePPT's private entryEffects array by reflection and turns each effect into
        // its name, which is how the stub writes effects.
        string[] effects = ((Array)typeof(CreatePPT).GetField("entryEffects", BindingFlags.Instance | BindingFlags.NonPublic)
            .GetValue(new CreatePPT())).Cast<object>().Select(effect => effect.ToString()).ToArray();
        using (var form = new FormMainForPPT(Pictures()))
        {
            form.Show();
            Assert.StartsWith("3,pictures will be exported", form.Controls.Find("labelNum", false)[0].Text);
            form.Controls.Find("textboxPath", false)[0].Text = ppt;

            ((Button)form.Controls.Find("buttonOK", false)[0]).PerformClick();
        }

        string[] lines = File.ReadAllLines(ppt);
        // Four lines: the stub's template line, then one line for each of the three pictures.
        Assert.Equal(4, lines.Length);
        for (int i = 1; i <= 3; i++)
        {
            // Splits a line like "slide 1: <path> <effect>" into its four space-separated parts.
            string[] slide = lines[i].Split(' ');
            Assert.Equal("slide " + i + ":", slide[0] + " " + slide[1]);
            Assert.Equal(Pictures()[i - 1], slide[2]);
            Assert.Contains(slide[3], effects);
        }
    }

    [Fact]
    public void CloseStopsTheExportBeforeTheNextSlide()
    {
        string ppt = Path.Combine(folder, "out.ppt");
        var export = new CreatePPT();
        int slides = 0;
        // Closing from the first FinallyASlide handler must stop the loop before slide two and
        // keep SaveAs from running.
        export.FinallyASlide += (sender, e) => { slides++; export.Close(); };

        export.CreatePresentation(ppt, Pictures());

        Assert.Equal(1, slides);
        Assert.False(export.finish);
        Assert.False(File.Exists(ppt));
    }
}
