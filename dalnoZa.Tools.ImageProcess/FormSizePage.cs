/*
 * Form page that closes on OK and keeps a flag telling whether the checkbox (0) or the picture
 * proportion (1) changed last.
 */
using System;
using System.Windows.Forms;
using dalnoZa;
using dalnoZa.Tools;

namespace dalnoZa.Tools.ImageProcess
{
	public partial class FormSizePage : FormPageBase
	{
		int m_PicOrigWidth;
		int m_PicOrigHeight;
		float m_PicOrigRatio;
		int m_iProportion;
		System.Drawing.Bitmap m_displayPicObj;

		public FormSizePage()
		{
			// All fields start zeroed or null before the designer code runs.
			m_PicOrigWidth = 0;
			m_PicOrigHeight = 0;
			m_PicOrigRatio = 0.0f;
			m_iProportion = 0;
			m_displayPicObj = null;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Puts the scroll panel above sibling controls so none created by InitializeComponent
			// covers it.
			this.pictureScrollPanel1.BringToFront();
		}

		private void button_OK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void checkBox_RecalcRate_CheckedChanged(object sender, System.EventArgs e)
		{
			m_iProportion = 0;
		}

		private void PictureBox_ProportionChanged(object sender, System.EventArgs e)
		{
			m_iProportion = 1;
		}
	}
}
