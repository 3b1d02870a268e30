namespace dalnoZa.Tools.ImageProcess
{
	partial class FormPageBase
	{
		private void InitializeComponent()
		{
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.Name = "statusStrip1";
			// 
			// FormPageBase
			// 
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.statusStrip1);
			this.Name = "FormPageBase";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.StatusStrip statusStrip1;
	}
}
