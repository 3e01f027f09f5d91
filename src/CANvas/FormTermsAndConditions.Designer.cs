namespace CANvas
{
    partial class FormTermsAndConditions
    {
        private System.Windows.Forms.TextBox textBoxTerms;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        private void InitializeComponent()
        {
            this.textBoxTerms = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxTerms
            // 
            this.textBoxTerms.Location = new System.Drawing.Point(12, 12);
            this.textBoxTerms.Multiline = true;
            this.textBoxTerms.Name = "textBoxTerms";
            this.textBoxTerms.ReadOnly = true;
            this.textBoxTerms.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxTerms.Size = new System.Drawing.Size(476, 220);
            this.textBoxTerms.TabStop = false;
            this.textBoxTerms.Text = "Terms and conditions\r\n\r\nThis software is provided \"as is\", without warranty of any kind. "
                + "You use it, and the configurations and converted files it creates, at your own risk. "
                + "The authors are not liable for any damage or loss arising from its use.\r\n\r\n"
                + "Press OK to accept these terms and start CANvas, or Cancel to exit.";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(332, 244);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 26);
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(413, 244);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 26);
            this.buttonCancel.Text = "Cancel";
            // 
            // FormTermsAndConditions
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(500, 282);
            this.Controls.Add(this.textBoxTerms);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTermsAndConditions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CANvas - Terms and conditions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
