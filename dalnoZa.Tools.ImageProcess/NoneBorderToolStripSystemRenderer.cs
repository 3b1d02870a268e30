using System.Windows.Forms;

namespace dalnoZa.Tools.ImageProcess
{
	/// <summary>The system renderer of a tool strip, drawing no border.</summary>
	public class NoneBorderToolStripSystemRenderer : ToolStripSystemRenderer
	{
		protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
		{
		}
	}
}
