namespace CANvas.Configuration
{
    partial class FormSelectODBIds
    {
        private System.Windows.Forms.CheckedListBox checkedListBoxPids;
        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        private void InitializeComponent()
        {
            this.checkedListBoxPids = new System.Windows.Forms.CheckedListBox();
            this.labelCount = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkedListBoxPids
            // 
            this.checkedListBoxPids.CheckOnClick = true;
            this.checkedListBoxPids.Location = new System.Drawing.Point(12, 12);
            this.checkedListBoxPids.Name = "checkedListBoxPids";
            this.checkedListBoxPids.Size = new System.Drawing.Size(400, 380);
            this.checkedListBoxPids.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CheckedListBoxPids_ItemCheck);
            // 
            // labelCount
            // 
            this.labelCount.Location = new System.Drawing.Point(12, 404);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(232, 20);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(256, 400);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 26);
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(337, 400);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 26);
            this.buttonCancel.Text = "Cancel";
            // 
            // FormSelectODBIds
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(424, 438);
            this.Controls.Add(this.checkedListBoxPids);
            this.Controls.Add(this.labelCount);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectODBIds";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import OBD2 PIDs";
            this.ResumeLayout(false);
        }
    }
}
