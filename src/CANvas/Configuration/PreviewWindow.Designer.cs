namespace CANvas.Configuration
{
    partial class PreviewWindow
    {
        private System.Windows.Forms.TextBox textBoxPreview;

        private void InitializeComponent()
        {
            this.textBoxPreview = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxPreview
            // 
            this.textBoxPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPreview.Font = new System.Drawing.Font("Courier New", 9F);
            this.textBoxPreview.Multiline = true;
            this.textBoxPreview.Name = "textBoxPreview";
            this.textBoxPreview.ReadOnly = true;
            this.textBoxPreview.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxPreview.WordWrap = false;
            // 
            // PreviewWindow
            // 
            this.ClientSize = new System.Drawing.Size(420, 600);
            this.Controls.Add(this.textBoxPreview);
            this.Icon = global::CANvas.Properties.Resources.CANvas_Orange;
            this.Name = "PreviewWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Log file preview";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
