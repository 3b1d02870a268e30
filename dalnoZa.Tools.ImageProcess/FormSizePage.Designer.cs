namespace dalnoZa.Tools.ImageProcess
{
	partial class FormSizePage
	{
		private void InitializeComponent()
		{
			this.pictureScrollPanel1 = new dalnoZa.Tools.ImageProcess.PictureScrollPanel();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.button_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// pictureScrollPanel1
			// 
			this.pictureScrollPanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureScrollPanel1.Location = new System.Drawing.Point(0, 0);
			this.pictureScrollPanel1.Name = "pictureScrollPanel1";
			this.pictureScrollPanel1.Size = new System.Drawing.Size(480, 440);
			// 
			// radioButton1
			// 
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(496, 16);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(130, 24);
			this.radioButton1.Text = "Recalculate";
			this.radioButton1.CheckedChanged += new System.EventHandler(this.checkBox_RecalcRate_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(496, 46);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(130, 24);
			this.radioButton2.Text = "Proportions";
			this.radioButton2.CheckedChanged += new System.EventHandler(this.PictureBox_ProportionChanged);
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(496, 400);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(75, 23);
			this.button_OK.Text = "OK";
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// FormSizePage
			// 
			this.Controls.Add(this.pictureScrollPanel1);
			this.Controls.Add(this.radioButton1);
			this.Controls.Add(this.radioButton2);
			this.Controls.Add(this.button_OK);
			this.Name = "FormSizePage";
			this.Text = "Size";
			this.ResumeLayout(false);
		}

		private dalnoZa.Tools.ImageProcess.PictureScrollPanel pictureScrollPanel1;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.Button button_OK;
	}
}
