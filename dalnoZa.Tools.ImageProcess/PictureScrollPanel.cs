using System.Windows.Forms;

namespace dalnoZa.Tools.ImageProcess
{
	/// <summary>The scrolling panel that holds a tool page's picture, with an action button.</summary>
	public class PictureScrollPanel : Panel
	{
		private Button actionButton = new Button();

		public PictureScrollPanel()
		{
			AutoScroll = true;
			actionButton.Text = "Action";
			actionButton.Visible = false;
			Controls.Add(actionButton);
		}

		public void SetActionButtonVisible(bool visible)
		{
			actionButton.Visible = visible;
		}
	}
}
