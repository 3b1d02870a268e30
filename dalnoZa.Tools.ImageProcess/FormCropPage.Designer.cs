namespace dalnoZa.Tools.ImageProcess
{
	partial class FormCropPage
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pictureScrollPanel1 = new dalnoZa.Tools.ImageProcess.PictureScrollPanel();
			this.cropViewer = new dalnoZa.Tools.ImageProcess.PhotoCropViewer(this.components);
			this.rbCustom = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.buttonAction = new System.Windows.Forms.Button();
			this.pictureScrollPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureScrollPanel1
			// 
			this.pictureScrollPanel1.Controls.Add(this.cropViewer);
			this.pictureScrollPanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureScrollPanel1.Location = new System.Drawing.Point(0, 0);
			this.pictureScrollPanel1.Name = "pictureScrollPanel1";
			this.pictureScrollPanel1.Size = new System.Drawing.Size(480, 440);
			// 
			// cropViewer
			// 
			this.cropViewer.Name = "cropViewer";
			// 
			// rbCustom
			// 
			this.rbCustom.Checked = true;
			this.rbCustom.Location = new System.Drawing.Point(496, 16);
			this.rbCustom.Name = "rbCustom";
			this.rbCustom.Size = new System.Drawing.Size(130, 24);
			this.rbCustom.Text = "Custom";
			this.rbCustom.CheckedChanged += new System.EventHandler(this.rbCustom_CheckedChanged);
			// 
			// radioButton1
			// 
			this.radioButton1.Location = new System.Drawing.Point(496, 46);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(130, 24);
			this.radioButton1.Text = "Portrait";
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// buttonAction
			// 
			this.buttonAction.Location = new System.Drawing.Point(496, 400);
			this.buttonAction.Name = "buttonAction";
			this.buttonAction.Size = new System.Drawing.Size(75, 23);
			this.buttonAction.Text = "OK";
			this.buttonAction.Click += new System.EventHandler(this.buttonAction_Click);
			// 
			// FormCropPage
			// 
			this.Controls.Add(this.pictureScrollPanel1);
			this.Controls.Add(this.rbCustom);
			this.Controls.Add(this.radioButton1);
			this.Controls.Add(this.buttonAction);
			this.Name = "FormCropPage";
			this.Text = "Crop";
			this.pictureScrollPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private dalnoZa.Tools.ImageProcess.PictureScrollPanel pictureScrollPanel1;
		private System.Windows.Forms.RadioButton rbCustom;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.Button buttonAction;
	}
}
