/*
 * Checks MyLang's text lookup by key and section, and ShowLanguage, which applies text to a form's
 * controls by form and control name and, when it is given a ToolTip, sets tool tips for a
 * control's children.
 */
using System.Windows.Forms;
using MultiLanguage;
using Xunit;

public class CommonTests
{
    [Fact]
    public void ReadEntryGivesTheEntryOrNothing()
    {
        // A key missing from the section gives an empty string, not null.
        Assert.Equal("Message", MyLang.ReadEntry("c010", "Common1"));
        Assert.Equal("", MyLang.ReadEntry("c999", "Common1"));
    }

    [Fact]
    public void ShowLanguageSetsTextAndToolTip()
    {
        var form = new Form { Name = "FormMainForPPT", Text = "old" };
        var button = new Button { Name = "buttonOK", Text = "old" };
        var other = new Label { Name = "labelNum", Text = "3," };
        form.Controls.Add(button);
        form.Controls.Add(other);
        var toolTip = new ToolTip();
        var panel = new UserControl { Name = "SlidePanelCtrl" };
        var next = new Label { Name = "lblNext" };
        panel.Controls.Add(next);

        // A null ToolTip is accepted; only text is set then.
        MyLang.ShowLanguage(form, null);
        MyLang.ShowLanguage(panel, toolTip);

        Assert.Equal("Export to PowerPoint", form.Text);
        Assert.Equal("OK", button.Text);
        // labelNum keeps the text it had before ShowLanguage ran.
        Assert.Equal("3,", other.Text);
        Assert.Equal("Next", toolTip.GetToolTip(next));
    }
}
