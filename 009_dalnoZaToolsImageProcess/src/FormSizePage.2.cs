using System;
using System.Windows.Forms;
using dalnoZa;

namespace dalnoZa.Tools.ImageProcess;

public partial class FormSizePage : FormPageBase
{
	public FormSizePage()
	{
		// Set before InitializeComponent so any handler fired during setup sees defined values.
		widthValue = 0;
		heightValue = 0;
		scaleFactor = 0f;
		resizeMode = 0;
		previewBitmap = null;
		InitializeComponent();
		// Raise the preview panel to the top of the z-order so overlapping controls from the
		// designer don't cover it.
		pictureScrollPanel1.BringToFront();
	}

	private void button2_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void radioButton1_CheckedChanged(object sender, EventArgs e)
	{
		resizeMode = 0;
	}

	private void radioButton2_CheckedChanged(object sender, EventArgs e)
	{
		resizeMode = 1;
	}
}
