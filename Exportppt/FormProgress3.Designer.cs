namespace Exportppt
{
    partial class FormProgress3
    {
        private void InitializeComponent()
        {
            this.textboxPath = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // textboxPath
            // 
            this.textboxPath.Location = new System.Drawing.Point(12, 12);
            this.textboxPath.Name = "textboxPath";
            this.textboxPath.ReadOnly = true;
            this.textboxPath.Size = new System.Drawing.Size(360, 20);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 44);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(360, 23);
            this.progressBar1.Step = 1;
            // 
            // FormProgress3
            // 
            this.ClientSize = new System.Drawing.Size(384, 79);
            this.Controls.Add(this.textboxPath);
            this.Controls.Add(this.progressBar1);
            this.Name = "FormProgress3";
            this.Text = "Exporting";
            this.Load += new System.EventHandler(this.FormProgress3_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormProgress3_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textboxPath;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
