namespace CANvas
{
    partial class FormIntro
    {
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button buttonConfiguration;
        private System.Windows.Forms.Button buttonEntryDesigner;

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonConfiguration = new System.Windows.Forms.Button();
            this.buttonEntryDesigner = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.buttonConfiguration);
            this.flowLayoutPanel1.Controls.Add(this.buttonEntryDesigner);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(20);
            // 
            // buttonConfiguration
            // 
            this.buttonConfiguration.Name = "buttonConfiguration";
            this.buttonConfiguration.Size = new System.Drawing.Size(240, 60);
            this.buttonConfiguration.Text = "Configure a logger";
            this.buttonConfiguration.Click += new System.EventHandler(this.ButtonConfiguration_Click);
            // 
            // buttonEntryDesigner
            // 
            this.buttonEntryDesigner.Name = "buttonEntryDesigner";
            this.buttonEntryDesigner.Size = new System.Drawing.Size(240, 60);
            this.buttonEntryDesigner.Text = "Design a conversion rule";
            this.buttonEntryDesigner.Click += new System.EventHandler(this.ButtonEntryDesigner_Click);
            // 
            // FormIntro
            // 
            this.ClientSize = new System.Drawing.Size(560, 220);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::CANvas.Properties.Resources.CANvas_Orange;
            this.MaximizeBox = false;
            this.Name = "FormIntro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CANvas";
            this.ResumeLayout(false);
        }
    }
}
