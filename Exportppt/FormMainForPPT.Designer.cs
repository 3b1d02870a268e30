namespace Exportppt
{
    partial class FormMainForPPT
    {
        private void InitializeComponent()
        {
            this.labelNum = new System.Windows.Forms.Label();
            this.labelPath = new System.Windows.Forms.Label();
            this.textboxPath = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelNum
            // 
            this.labelNum.Location = new System.Drawing.Point(12, 12);
            this.labelNum.Name = "labelNum";
            this.labelNum.Size = new System.Drawing.Size(360, 20);
            // 
            // labelPath
            // 
            this.labelPath.Location = new System.Drawing.Point(12, 40);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(360, 20);
            this.labelPath.Text = "Save as:";
            // 
            // textboxPath
            // 
            this.textboxPath.Location = new System.Drawing.Point(12, 62);
            this.textboxPath.Name = "textboxPath";
            this.textboxPath.Size = new System.Drawing.Size(360, 20);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(216, 96);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(297, 96);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormMainForPPT
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 131);
            this.Controls.Add(this.labelNum);
            this.Controls.Add(this.labelPath);
            this.Controls.Add(this.textboxPath);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Name = "FormMainForPPT";
            this.Text = "Export to PowerPoint";
            this.Load += new System.EventHandler(this.FormMainForPPT_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMainForPPT_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelNum;
        private System.Windows.Forms.Label labelPath;
        private System.Windows.Forms.TextBox textboxPath;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
