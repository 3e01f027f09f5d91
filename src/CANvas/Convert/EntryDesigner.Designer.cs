namespace CANvas.Convert
{
    partial class EntryDesigner
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageEndian;
        private System.Windows.Forms.TabPage tabPageType;
        private System.Windows.Forms.TabPage tabPageTrigger;
        private System.Windows.Forms.TabPage tabPageMessage;
        private System.Windows.Forms.TabPage tabPageDataType;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.MaskedTextBox maskedTextBox1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.NumericUpDown numericUpDown4;
        private System.Windows.Forms.NumericUpDown numericUpDown5;
        private System.Windows.Forms.NumericUpDown numericUpDown6;
        private System.Windows.Forms.NumericUpDown numericUpDown7;
        private System.Windows.Forms.NumericUpDown numericUpDown8;
        private System.Windows.Forms.NumericUpDown numericUpDown9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_IDfield;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Byte1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Byte2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Byte3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Byte4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Byte5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Byte6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Byte7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Byte8;
        private System.Windows.Forms.Label label_IDfield_Bit_29;
        private System.Windows.Forms.Label label_IDfield_Bit_28;
        private System.Windows.Forms.Label label_IDfield_Bit_27;
        private System.Windows.Forms.Label label_IDfield_Bit_26;
        private System.Windows.Forms.Label label_IDfield_Bit_25;
        private System.Windows.Forms.Label label_IDfield_Bit_24;
        private System.Windows.Forms.Label label_IDfield_Bit_23;
        private System.Windows.Forms.Label label_IDfield_Bit_22;
        private System.Windows.Forms.Label label_IDfield_Bit_21;
        private System.Windows.Forms.Label label_IDfield_Bit_20;
        private System.Windows.Forms.Label label_IDfield_Bit_19;
        private System.Windows.Forms.Label label_IDfield_Bit_18;
        private System.Windows.Forms.Label label_IDfield_Bit_17;
        private System.Windows.Forms.Label label_IDfield_Bit_16;
        private System.Windows.Forms.Label label_IDfield_Bit_15;
        private System.Windows.Forms.Label label_IDfield_Bit_14;
        private System.Windows.Forms.Label label_IDfield_Bit_13;
        private System.Windows.Forms.Label label_IDfield_Bit_12;
        private System.Windows.Forms.Label label_IDfield_Bit_11;
        private System.Windows.Forms.Label label_IDfield_Bit_10;
        private System.Windows.Forms.Label label_IDfield_Bit_9;
        private System.Windows.Forms.Label label_IDfield_Bit_8;
        private System.Windows.Forms.Label label_IDfield_Bit_7;
        private System.Windows.Forms.Label label_IDfield_Bit_6;
        private System.Windows.Forms.Label label_IDfield_Bit_5;
        private System.Windows.Forms.Label label_IDfield_Bit_4;
        private System.Windows.Forms.Label label_IDfield_Bit_3;
        private System.Windows.Forms.Label label_IDfield_Bit_2;
        private System.Windows.Forms.Label label_IDfield_Bit_1;
        private System.Windows.Forms.Label label_Byte_1_Bit_8;
        private System.Windows.Forms.Label label_Byte_1_Bit_7;
        private System.Windows.Forms.Label label_Byte_1_Bit_6;
        private System.Windows.Forms.Label label_Byte_1_Bit_5;
        private System.Windows.Forms.Label label_Byte_1_Bit_4;
        private System.Windows.Forms.Label label_Byte_1_Bit_3;
        private System.Windows.Forms.Label label_Byte_1_Bit_2;
        private System.Windows.Forms.Label label_Byte_1_Bit_1;
        private System.Windows.Forms.Label label_Byte_2_Bit_8;
        private System.Windows.Forms.Label label_Byte_2_Bit_7;
        private System.Windows.Forms.Label label_Byte_2_Bit_6;
        private System.Windows.Forms.Label label_Byte_2_Bit_5;
        private System.Windows.Forms.Label label_Byte_2_Bit_4;
        private System.Windows.Forms.Label label_Byte_2_Bit_3;
        private System.Windows.Forms.Label label_Byte_2_Bit_2;
        private System.Windows.Forms.Label label_Byte_2_Bit_1;
        private System.Windows.Forms.Label label_Byte_3_Bit_8;
        private System.Windows.Forms.Label label_Byte_3_Bit_7;
        private System.Windows.Forms.Label label_Byte_3_Bit_6;
        private System.Windows.Forms.Label label_Byte_3_Bit_5;
        private System.Windows.Forms.Label label_Byte_3_Bit_4;
        private System.Windows.Forms.Label label_Byte_3_Bit_3;
        private System.Windows.Forms.Label label_Byte_3_Bit_2;
        private System.Windows.Forms.Label label_Byte_3_Bit_1;
        private System.Windows.Forms.Label label_Byte_4_Bit_8;
        private System.Windows.Forms.Label label_Byte_4_Bit_7;
        private System.Windows.Forms.Label label_Byte_4_Bit_6;
        private System.Windows.Forms.Label label_Byte_4_Bit_5;
        private System.Windows.Forms.Label label_Byte_4_Bit_4;
        private System.Windows.Forms.Label label_Byte_4_Bit_3;
        private System.Windows.Forms.Label label_Byte_4_Bit_2;
        private System.Windows.Forms.Label label_Byte_4_Bit_1;
        private System.Windows.Forms.Label label_Byte_5_Bit_8;
        private System.Windows.Forms.Label label_Byte_5_Bit_7;
        private System.Windows.Forms.Label label_Byte_5_Bit_6;
        private System.Windows.Forms.Label label_Byte_5_Bit_5;
        private System.Windows.Forms.Label label_Byte_5_Bit_4;
        private System.Windows.Forms.Label label_Byte_5_Bit_3;
        private System.Windows.Forms.Label label_Byte_5_Bit_2;
        private System.Windows.Forms.Label label_Byte_5_Bit_1;
        private System.Windows.Forms.Label label_Byte_6_Bit_8;
        private System.Windows.Forms.Label label_Byte_6_Bit_7;
        private System.Windows.Forms.Label label_Byte_6_Bit_6;
        private System.Windows.Forms.Label label_Byte_6_Bit_5;
        private System.Windows.Forms.Label label_Byte_6_Bit_4;
        private System.Windows.Forms.Label label_Byte_6_Bit_3;
        private System.Windows.Forms.Label label_Byte_6_Bit_2;
        private System.Windows.Forms.Label label_Byte_6_Bit_1;
        private System.Windows.Forms.Label label_Byte_7_Bit_8;
        private System.Windows.Forms.Label label_Byte_7_Bit_7;
        private System.Windows.Forms.Label label_Byte_7_Bit_6;
        private System.Windows.Forms.Label label_Byte_7_Bit_5;
        private System.Windows.Forms.Label label_Byte_7_Bit_4;
        private System.Windows.Forms.Label label_Byte_7_Bit_3;
        private System.Windows.Forms.Label label_Byte_7_Bit_2;
        private System.Windows.Forms.Label label_Byte_7_Bit_1;
        private System.Windows.Forms.Label label_Byte_8_Bit_8;
        private System.Windows.Forms.Label label_Byte_8_Bit_7;
        private System.Windows.Forms.Label label_Byte_8_Bit_6;
        private System.Windows.Forms.Label label_Byte_8_Bit_5;
        private System.Windows.Forms.Label label_Byte_8_Bit_4;
        private System.Windows.Forms.Label label_Byte_8_Bit_3;
        private System.Windows.Forms.Label label_Byte_8_Bit_2;
        private System.Windows.Forms.Label label_Byte_8_Bit_1;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Endian");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("ID type");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Trigger");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Message");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Data type");
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageEndian = new System.Windows.Forms.TabPage();
            this.tabPageType = new System.Windows.Forms.TabPage();
            this.tabPageTrigger = new System.Windows.Forms.TabPage();
            this.tabPageMessage = new System.Windows.Forms.TabPage();
            this.tabPageDataType = new System.Windows.Forms.TabPage();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.maskedTextBox1 = new System.Windows.Forms.MaskedTextBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown6 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown7 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown8 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown9 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_IDfield = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_Byte1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_Byte2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_Byte3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_Byte4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_Byte5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_Byte6 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_Byte7 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_Byte8 = new System.Windows.Forms.TableLayoutPanel();
            this.label_IDfield_Bit_29 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_28 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_27 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_26 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_25 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_24 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_23 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_22 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_21 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_20 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_19 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_18 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_17 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_16 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_15 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_14 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_13 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_12 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_11 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_10 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_9 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_8 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_7 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_6 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_5 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_4 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_3 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_2 = new System.Windows.Forms.Label();
            this.label_IDfield_Bit_1 = new System.Windows.Forms.Label();
            this.label_Byte_1_Bit_8 = new System.Windows.Forms.Label();
            this.label_Byte_1_Bit_7 = new System.Windows.Forms.Label();
            this.label_Byte_1_Bit_6 = new System.Windows.Forms.Label();
            this.label_Byte_1_Bit_5 = new System.Windows.Forms.Label();
            this.label_Byte_1_Bit_4 = new System.Windows.Forms.Label();
            this.label_Byte_1_Bit_3 = new System.Windows.Forms.Label();
            this.label_Byte_1_Bit_2 = new System.Windows.Forms.Label();
            this.label_Byte_1_Bit_1 = new System.Windows.Forms.Label();
            this.label_Byte_2_Bit_8 = new System.Windows.Forms.Label();
            this.label_Byte_2_Bit_7 = new System.Windows.Forms.Label();
            this.label_Byte_2_Bit_6 = new System.Windows.Forms.Label();
            this.label_Byte_2_Bit_5 = new System.Windows.Forms.Label();
            this.label_Byte_2_Bit_4 = new System.Windows.Forms.Label();
            this.label_Byte_2_Bit_3 = new System.Windows.Forms.Label();
            this.label_Byte_2_Bit_2 = new System.Windows.Forms.Label();
            this.label_Byte_2_Bit_1 = new System.Windows.Forms.Label();
            this.label_Byte_3_Bit_8 = new System.Windows.Forms.Label();
            this.label_Byte_3_Bit_7 = new System.Windows.Forms.Label();
            this.label_Byte_3_Bit_6 = new System.Windows.Forms.Label();
            this.label_Byte_3_Bit_5 = new System.Windows.Forms.Label();
            this.label_Byte_3_Bit_4 = new System.Windows.Forms.Label();
            this.label_Byte_3_Bit_3 = new System.Windows.Forms.Label();
            this.label_Byte_3_Bit_2 = new System.Windows.Forms.Label();
            this.label_Byte_3_Bit_1 = new System.Windows.Forms.Label();
            this.label_Byte_4_Bit_8 = new System.Windows.Forms.Label();
            this.label_Byte_4_Bit_7 = new System.Windows.Forms.Label();
            this.label_Byte_4_Bit_6 = new System.Windows.Forms.Label();
            this.label_Byte_4_Bit_5 = new System.Windows.Forms.Label();
            this.label_Byte_4_Bit_4 = new System.Windows.Forms.Label();
            this.label_Byte_4_Bit_3 = new System.Windows.Forms.Label();
            this.label_Byte_4_Bit_2 = new System.Windows.Forms.Label();
            this.label_Byte_4_Bit_1 = new System.Windows.Forms.Label();
            this.label_Byte_5_Bit_8 = new System.Windows.Forms.Label();
            this.label_Byte_5_Bit_7 = new System.Windows.Forms.Label();
            this.label_Byte_5_Bit_6 = new System.Windows.Forms.Label();
            this.label_Byte_5_Bit_5 = new System.Windows.Forms.Label();
            this.label_Byte_5_Bit_4 = new System.Windows.Forms.Label();
            this.label_Byte_5_Bit_3 = new System.Windows.Forms.Label();
            this.label_Byte_5_Bit_2 = new System.Windows.Forms.Label();
            this.label_Byte_5_Bit_1 = new System.Windows.Forms.Label();
            this.label_Byte_6_Bit_8 = new System.Windows.Forms.Label();
            this.label_Byte_6_Bit_7 = new System.Windows.Forms.Label();
            this.label_Byte_6_Bit_6 = new System.Windows.Forms.Label();
            this.label_Byte_6_Bit_5 = new System.Windows.Forms.Label();
            this.label_Byte_6_Bit_4 = new System.Windows.Forms.Label();
            this.label_Byte_6_Bit_3 = new System.Windows.Forms.Label();
            this.label_Byte_6_Bit_2 = new System.Windows.Forms.Label();
            this.label_Byte_6_Bit_1 = new System.Windows.Forms.Label();
            this.label_Byte_7_Bit_8 = new System.Windows.Forms.Label();
            this.label_Byte_7_Bit_7 = new System.Windows.Forms.Label();
            this.label_Byte_7_Bit_6 = new System.Windows.Forms.Label();
            this.label_Byte_7_Bit_5 = new System.Windows.Forms.Label();
            this.label_Byte_7_Bit_4 = new System.Windows.Forms.Label();
            this.label_Byte_7_Bit_3 = new System.Windows.Forms.Label();
            this.label_Byte_7_Bit_2 = new System.Windows.Forms.Label();
            this.label_Byte_7_Bit_1 = new System.Windows.Forms.Label();
            this.label_Byte_8_Bit_8 = new System.Windows.Forms.Label();
            this.label_Byte_8_Bit_7 = new System.Windows.Forms.Label();
            this.label_Byte_8_Bit_6 = new System.Windows.Forms.Label();
            this.label_Byte_8_Bit_5 = new System.Windows.Forms.Label();
            this.label_Byte_8_Bit_4 = new System.Windows.Forms.Label();
            this.label_Byte_8_Bit_3 = new System.Windows.Forms.Label();
            this.label_Byte_8_Bit_2 = new System.Windows.Forms.Label();
            this.label_Byte_8_Bit_1 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageEndian.SuspendLayout();
            this.tabPageType.SuspendLayout();
            this.tabPageTrigger.SuspendLayout();
            this.tabPageMessage.SuspendLayout();
            this.tabPageDataType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown9)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel_IDfield.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel_Byte1.SuspendLayout();
            this.tableLayoutPanel_Byte2.SuspendLayout();
            this.tableLayoutPanel_Byte3.SuspendLayout();
            this.tableLayoutPanel_Byte4.SuspendLayout();
            this.tableLayoutPanel_Byte5.SuspendLayout();
            this.tableLayoutPanel_Byte6.SuspendLayout();
            this.tableLayoutPanel_Byte7.SuspendLayout();
            this.tableLayoutPanel_Byte8.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(760, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::CANvas.Properties.Resources.Checkmark_16x;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "OK";
            this.toolStripButton1.ToolTipText = "Apply the entry";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = global::CANvas.Properties.Resources.Cancel_16x;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "Cancel";
            this.toolStripButton2.ToolTipText = "Close without applying";
            // 
            // treeView1
            // 
            treeNode1.Name = "NodeEndian";
            treeNode1.Text = "Endian";
            treeNode2.Name = "NodeType";
            treeNode2.Text = "ID type";
            treeNode3.Name = "NodeTrigger";
            treeNode3.Text = "Trigger";
            treeNode4.Name = "NodeMessage";
            treeNode4.Text = "Message";
            treeNode5.Name = "NodeDataType";
            treeNode5.Text = "Data type";
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(0, 25);
            this.treeView1.Name = "treeView1";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5});
            this.treeView1.Size = new System.Drawing.Size(160, 275);
            this.treeView1.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageEndian);
            this.tabControl1.Controls.Add(this.tabPageType);
            this.tabControl1.Controls.Add(this.tabPageTrigger);
            this.tabControl1.Controls.Add(this.tabPageMessage);
            this.tabControl1.Controls.Add(this.tabPageDataType);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Location = new System.Drawing.Point(160, 25);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(600, 275);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPageEndian
            // 
            this.tabPageEndian.Controls.Add(this.radioButton1);
            this.tabPageEndian.Controls.Add(this.radioButton2);
            this.tabPageEndian.Location = new System.Drawing.Point(4, 26);
            this.tabPageEndian.Name = "tabPageEndian";
            this.tabPageEndian.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEndian.Size = new System.Drawing.Size(592, 245);
            this.tabPageEndian.TabIndex = 0;
            this.tabPageEndian.Text = "Endian";
            this.tabPageEndian.UseVisualStyleBackColor = true;
            // 
            // tabPageType
            // 
            this.tabPageType.Controls.Add(this.radioButton3);
            this.tabPageType.Controls.Add(this.radioButton4);
            this.tabPageType.Location = new System.Drawing.Point(4, 26);
            this.tabPageType.Name = "tabPageType";
            this.tabPageType.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageType.Size = new System.Drawing.Size(592, 245);
            this.tabPageType.TabIndex = 1;
            this.tabPageType.Text = "ID type";
            this.tabPageType.UseVisualStyleBackColor = true;
            // 
            // tabPageTrigger
            // 
            this.tabPageTrigger.Controls.Add(this.label10);
            this.tabPageTrigger.Controls.Add(this.maskedTextBox1);
            this.tabPageTrigger.Controls.Add(this.label11);
            this.tabPageTrigger.Controls.Add(this.comboBox1);
            this.tabPageTrigger.Controls.Add(this.label12);
            this.tabPageTrigger.Controls.Add(this.numericUpDown1);
            this.tabPageTrigger.Controls.Add(this.label13);
            this.tabPageTrigger.Controls.Add(this.numericUpDown2);
            this.tabPageTrigger.Location = new System.Drawing.Point(4, 26);
            this.tabPageTrigger.Name = "tabPageTrigger";
            this.tabPageTrigger.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTrigger.Size = new System.Drawing.Size(592, 245);
            this.tabPageTrigger.TabIndex = 2;
            this.tabPageTrigger.Text = "Trigger";
            this.tabPageTrigger.UseVisualStyleBackColor = true;
            // 
            // tabPageMessage
            // 
            this.tabPageMessage.Controls.Add(this.label14);
            this.tabPageMessage.Controls.Add(this.comboBox2);
            this.tabPageMessage.Controls.Add(this.label15);
            this.tabPageMessage.Controls.Add(this.numericUpDown3);
            this.tabPageMessage.Controls.Add(this.label16);
            this.tabPageMessage.Controls.Add(this.numericUpDown4);
            this.tabPageMessage.Controls.Add(this.label20);
            this.tabPageMessage.Controls.Add(this.comboBox4);
            this.tabPageMessage.Controls.Add(this.label21);
            this.tabPageMessage.Controls.Add(this.numericUpDown7);
            this.tabPageMessage.Controls.Add(this.label22);
            this.tabPageMessage.Controls.Add(this.numericUpDown8);
            this.tabPageMessage.Location = new System.Drawing.Point(4, 26);
            this.tabPageMessage.Name = "tabPageMessage";
            this.tabPageMessage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMessage.Size = new System.Drawing.Size(592, 245);
            this.tabPageMessage.TabIndex = 3;
            this.tabPageMessage.Text = "Message";
            this.tabPageMessage.UseVisualStyleBackColor = true;
            // 
            // tabPageDataType
            // 
            this.tabPageDataType.Controls.Add(this.label17);
            this.tabPageDataType.Controls.Add(this.comboBox3);
            this.tabPageDataType.Controls.Add(this.label18);
            this.tabPageDataType.Controls.Add(this.numericUpDown5);
            this.tabPageDataType.Controls.Add(this.label19);
            this.tabPageDataType.Controls.Add(this.numericUpDown6);
            this.tabPageDataType.Controls.Add(this.label23);
            this.tabPageDataType.Controls.Add(this.numericUpDown9);
            this.tabPageDataType.Location = new System.Drawing.Point(4, 26);
            this.tabPageDataType.Name = "tabPageDataType";
            this.tabPageDataType.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDataType.Size = new System.Drawing.Size(592, 245);
            this.tabPageDataType.TabIndex = 4;
            this.tabPageDataType.Text = "Data type";
            this.tabPageDataType.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(20, 18);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(200, 21);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Little endian (Intel)";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(20, 50);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(200, 21);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "Big endian (Motorola)";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Checked = true;
            this.radioButton3.Location = new System.Drawing.Point(20, 18);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(200, 21);
            this.radioButton3.TabIndex = 0;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "Standard ID (11 bits)";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(20, 50);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(200, 21);
            this.radioButton4.TabIndex = 1;
            this.radioButton4.Text = "Extended ID (29 bits)";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(200, 17);
            this.label10.TabIndex = 0;
            this.label10.Text = "Trigger value (decimal)";
            // 
            // maskedTextBox1
            // 
            this.maskedTextBox1.Location = new System.Drawing.Point(260, 18);
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.maskedTextBox1.Size = new System.Drawing.Size(180, 23);
            this.maskedTextBox1.TabIndex = 1;
            this.maskedTextBox1.Text = "0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(20, 53);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(200, 17);
            this.label11.TabIndex = 2;
            this.label11.Text = "Trigger start field";
            // 
            // comboBox1
            // 
            this.comboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "ID field",
            "Byte 1",
            "Byte 2",
            "Byte 3",
            "Byte 4",
            "Byte 5",
            "Byte 6",
            "Byte 7",
            "Byte 8"});
            this.comboBox1.Location = new System.Drawing.Point(260, 50);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(180, 24);
            this.comboBox1.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(20, 85);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(200, 17);
            this.label12.TabIndex = 4;
            this.label12.Text = "Trigger start bit";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(260, 82);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            29,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(80, 23);
            this.numericUpDown1.TabIndex = 5;
            this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(20, 117);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(200, 17);
            this.label13.TabIndex = 6;
            this.label13.Text = "Trigger length (bits)";
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Location = new System.Drawing.Point(260, 114);
            this.numericUpDown2.Maximum = new decimal(new int[] {
            93,
            0,
            0,
            0});
            this.numericUpDown2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(80, 23);
            this.numericUpDown2.TabIndex = 7;
            this.numericUpDown2.Value = new decimal(new int[] {
            11,
            0,
            0,
            0});
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(20, 21);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(200, 17);
            this.label14.TabIndex = 0;
            this.label14.Text = "Message start field";
            // 
            // comboBox2
            // 
            this.comboBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "ID field",
            "Byte 1",
            "Byte 2",
            "Byte 3",
            "Byte 4",
            "Byte 5",
            "Byte 6",
            "Byte 7",
            "Byte 8"});
            this.comboBox2.Location = new System.Drawing.Point(260, 18);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(180, 24);
            this.comboBox2.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 53);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(200, 17);
            this.label15.TabIndex = 2;
            this.label15.Text = "Message start bit";
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.Location = new System.Drawing.Point(260, 50);
            this.numericUpDown3.Maximum = new decimal(new int[] {
            29,
            0,
            0,
            0});
            this.numericUpDown3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new System.Drawing.Size(80, 23);
            this.numericUpDown3.TabIndex = 3;
            this.numericUpDown3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(20, 85);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(200, 17);
            this.label16.TabIndex = 4;
            this.label16.Text = "Message length (bits)";
            // 
            // numericUpDown4
            // 
            this.numericUpDown4.Location = new System.Drawing.Point(260, 82);
            this.numericUpDown4.Maximum = new decimal(new int[] {
            93,
            0,
            0,
            0});
            this.numericUpDown4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown4.Name = "numericUpDown4";
            this.numericUpDown4.Size = new System.Drawing.Size(80, 23);
            this.numericUpDown4.TabIndex = 5;
            this.numericUpDown4.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(20, 117);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(200, 17);
            this.label20.TabIndex = 6;
            this.label20.Text = "Second message start field";
            // 
            // comboBox4
            // 
            this.comboBox4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Items.AddRange(new object[] {
            "None",
            "ID field",
            "Byte 1",
            "Byte 2",
            "Byte 3",
            "Byte 4",
            "Byte 5",
            "Byte 6",
            "Byte 7",
            "Byte 8"});
            this.comboBox4.Location = new System.Drawing.Point(260, 114);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(180, 24);
            this.comboBox4.TabIndex = 7;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(20, 149);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(200, 17);
            this.label21.TabIndex = 8;
            this.label21.Text = "Second message start bit";
            // 
            // numericUpDown7
            // 
            this.numericUpDown7.Location = new System.Drawing.Point(260, 146);
            this.numericUpDown7.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown7.Name = "numericUpDown7";
            this.numericUpDown7.Size = new System.Drawing.Size(80, 23);
            this.numericUpDown7.TabIndex = 9;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(20, 181);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(200, 17);
            this.label22.TabIndex = 10;
            this.label22.Text = "Second message length (bits)";
            // 
            // numericUpDown8
            // 
            this.numericUpDown8.Location = new System.Drawing.Point(260, 178);
            this.numericUpDown8.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown8.Name = "numericUpDown8";
            this.numericUpDown8.Size = new System.Drawing.Size(80, 23);
            this.numericUpDown8.TabIndex = 11;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(20, 21);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(200, 17);
            this.label17.TabIndex = 0;
            this.label17.Text = "Data type";
            // 
            // comboBox3
            // 
            this.comboBox3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] {
            "Boolean",
            "Unsigned integer",
            "Signed integer",
            "Single",
            "Double",
            "Visible string"});
            this.comboBox3.Location = new System.Drawing.Point(260, 18);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(180, 24);
            this.comboBox3.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(20, 53);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(200, 17);
            this.label18.TabIndex = 2;
            this.label18.Text = "Scale";
            // 
            // numericUpDown5
            // 
            this.numericUpDown5.DecimalPlaces = 6;
            this.numericUpDown5.Location = new System.Drawing.Point(260, 50);
            this.numericUpDown5.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown5.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this.numericUpDown5.Name = "numericUpDown5";
            this.numericUpDown5.Size = new System.Drawing.Size(100, 23);
            this.numericUpDown5.TabIndex = 3;
            this.numericUpDown5.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(20, 85);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(200, 17);
            this.label19.TabIndex = 4;
            this.label19.Text = "Offset";
            // 
            // numericUpDown6
            // 
            this.numericUpDown6.DecimalPlaces = 6;
            this.numericUpDown6.Location = new System.Drawing.Point(260, 82);
            this.numericUpDown6.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown6.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this.numericUpDown6.Name = "numericUpDown6";
            this.numericUpDown6.Size = new System.Drawing.Size(100, 23);
            this.numericUpDown6.TabIndex = 5;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(20, 117);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(200, 17);
            this.label23.TabIndex = 6;
            this.label23.Text = "Scale of the second message";
            // 
            // numericUpDown9
            // 
            this.numericUpDown9.DecimalPlaces = 6;
            this.numericUpDown9.Location = new System.Drawing.Point(260, 114);
            this.numericUpDown9.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown9.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this.numericUpDown9.Name = "numericUpDown9";
            this.numericUpDown9.Size = new System.Drawing.Size(100, 23);
            this.numericUpDown9.TabIndex = 7;
            this.numericUpDown9.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tableLayoutPanel_IDfield);
            this.groupBox1.Controls.Add(this.tableLayoutPanel5);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 300);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.groupBox1.Size = new System.Drawing.Size(760, 270);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Bit map";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "ID field";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_IDfield
            // 
            this.tableLayoutPanel_IDfield.ColumnCount = 29;
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_29, 0, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_28, 1, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_27, 2, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_26, 3, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_25, 4, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_24, 5, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_23, 6, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_22, 7, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_21, 8, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_20, 9, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_19, 10, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_18, 11, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_17, 12, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_16, 13, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_15, 14, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_14, 15, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_13, 16, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_12, 17, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_11, 18, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_10, 19, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_9, 20, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_8, 21, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_7, 22, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_6, 23, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_5, 24, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_4, 25, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_3, 26, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_2, 27, 0);
            this.tableLayoutPanel_IDfield.Controls.Add(this.label_IDfield_Bit_1, 28, 0);
            this.tableLayoutPanel_IDfield.Location = new System.Drawing.Point(90, 26);
            this.tableLayoutPanel_IDfield.Name = "tableLayoutPanel_IDfield";
            this.tableLayoutPanel_IDfield.RowCount = 1;
            this.tableLayoutPanel_IDfield.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_IDfield.Size = new System.Drawing.Size(638, 24);
            this.tableLayoutPanel_IDfield.TabIndex = 1;
            // 
            // label_IDfield_Bit_29
            // 
            this.label_IDfield_Bit_29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_29.Name = "label_IDfield_Bit_29";
            this.label_IDfield_Bit_29.Text = "29";
            this.label_IDfield_Bit_29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_28
            // 
            this.label_IDfield_Bit_28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_28.Name = "label_IDfield_Bit_28";
            this.label_IDfield_Bit_28.Text = "28";
            this.label_IDfield_Bit_28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_27
            // 
            this.label_IDfield_Bit_27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_27.Name = "label_IDfield_Bit_27";
            this.label_IDfield_Bit_27.Text = "27";
            this.label_IDfield_Bit_27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_26
            // 
            this.label_IDfield_Bit_26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_26.Name = "label_IDfield_Bit_26";
            this.label_IDfield_Bit_26.Text = "26";
            this.label_IDfield_Bit_26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_25
            // 
            this.label_IDfield_Bit_25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_25.Name = "label_IDfield_Bit_25";
            this.label_IDfield_Bit_25.Text = "25";
            this.label_IDfield_Bit_25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_24
            // 
            this.label_IDfield_Bit_24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_24.Name = "label_IDfield_Bit_24";
            this.label_IDfield_Bit_24.Text = "24";
            this.label_IDfield_Bit_24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_23
            // 
            this.label_IDfield_Bit_23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_23.Name = "label_IDfield_Bit_23";
            this.label_IDfield_Bit_23.Text = "23";
            this.label_IDfield_Bit_23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_22
            // 
            this.label_IDfield_Bit_22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_22.Name = "label_IDfield_Bit_22";
            this.label_IDfield_Bit_22.Text = "22";
            this.label_IDfield_Bit_22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_21
            // 
            this.label_IDfield_Bit_21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_21.Name = "label_IDfield_Bit_21";
            this.label_IDfield_Bit_21.Text = "21";
            this.label_IDfield_Bit_21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_20
            // 
            this.label_IDfield_Bit_20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_20.Name = "label_IDfield_Bit_20";
            this.label_IDfield_Bit_20.Text = "20";
            this.label_IDfield_Bit_20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_19
            // 
            this.label_IDfield_Bit_19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_19.Name = "label_IDfield_Bit_19";
            this.label_IDfield_Bit_19.Text = "19";
            this.label_IDfield_Bit_19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_18
            // 
            this.label_IDfield_Bit_18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_18.Name = "label_IDfield_Bit_18";
            this.label_IDfield_Bit_18.Text = "18";
            this.label_IDfield_Bit_18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_17
            // 
            this.label_IDfield_Bit_17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_17.Name = "label_IDfield_Bit_17";
            this.label_IDfield_Bit_17.Text = "17";
            this.label_IDfield_Bit_17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_16
            // 
            this.label_IDfield_Bit_16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_16.Name = "label_IDfield_Bit_16";
            this.label_IDfield_Bit_16.Text = "16";
            this.label_IDfield_Bit_16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_15
            // 
            this.label_IDfield_Bit_15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_15.Name = "label_IDfield_Bit_15";
            this.label_IDfield_Bit_15.Text = "15";
            this.label_IDfield_Bit_15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_14
            // 
            this.label_IDfield_Bit_14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_14.Name = "label_IDfield_Bit_14";
            this.label_IDfield_Bit_14.Text = "14";
            this.label_IDfield_Bit_14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_13
            // 
            this.label_IDfield_Bit_13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_13.Name = "label_IDfield_Bit_13";
            this.label_IDfield_Bit_13.Text = "13";
            this.label_IDfield_Bit_13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_12
            // 
            this.label_IDfield_Bit_12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_12.Name = "label_IDfield_Bit_12";
            this.label_IDfield_Bit_12.Text = "12";
            this.label_IDfield_Bit_12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_11
            // 
            this.label_IDfield_Bit_11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_11.Name = "label_IDfield_Bit_11";
            this.label_IDfield_Bit_11.Text = "11";
            this.label_IDfield_Bit_11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_10
            // 
            this.label_IDfield_Bit_10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_10.Name = "label_IDfield_Bit_10";
            this.label_IDfield_Bit_10.Text = "10";
            this.label_IDfield_Bit_10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_9
            // 
            this.label_IDfield_Bit_9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_9.Name = "label_IDfield_Bit_9";
            this.label_IDfield_Bit_9.Text = "9";
            this.label_IDfield_Bit_9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_8
            // 
            this.label_IDfield_Bit_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_8.Name = "label_IDfield_Bit_8";
            this.label_IDfield_Bit_8.Text = "8";
            this.label_IDfield_Bit_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_7
            // 
            this.label_IDfield_Bit_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_7.Name = "label_IDfield_Bit_7";
            this.label_IDfield_Bit_7.Text = "7";
            this.label_IDfield_Bit_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_6
            // 
            this.label_IDfield_Bit_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_6.Name = "label_IDfield_Bit_6";
            this.label_IDfield_Bit_6.Text = "6";
            this.label_IDfield_Bit_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_5
            // 
            this.label_IDfield_Bit_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_5.Name = "label_IDfield_Bit_5";
            this.label_IDfield_Bit_5.Text = "5";
            this.label_IDfield_Bit_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_4
            // 
            this.label_IDfield_Bit_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_4.Name = "label_IDfield_Bit_4";
            this.label_IDfield_Bit_4.Text = "4";
            this.label_IDfield_Bit_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_3
            // 
            this.label_IDfield_Bit_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_3.Name = "label_IDfield_Bit_3";
            this.label_IDfield_Bit_3.Text = "3";
            this.label_IDfield_Bit_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_2
            // 
            this.label_IDfield_Bit_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_2.Name = "label_IDfield_Bit_2";
            this.label_IDfield_Bit_2.Text = "2";
            this.label_IDfield_Bit_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IDfield_Bit_1
            // 
            this.label_IDfield_Bit_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IDfield_Bit_1.Name = "label_IDfield_Bit_1";
            this.label_IDfield_Bit_1.Text = "1";
            this.label_IDfield_Bit_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel5.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel_Byte1, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel_Byte2, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel_Byte3, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.label5, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel_Byte4, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.label6, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel_Byte5, 1, 4);
            this.tableLayoutPanel5.Controls.Add(this.label7, 0, 5);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel_Byte6, 1, 5);
            this.tableLayoutPanel5.Controls.Add(this.label8, 0, 6);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel_Byte7, 1, 6);
            this.tableLayoutPanel5.Controls.Add(this.label9, 0, 7);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel_Byte8, 1, 7);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(12, 56);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 8;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(254, 192);
            this.tableLayoutPanel5.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.TabIndex = 0;
            this.label2.Text = "Byte 1";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_Byte1
            // 
            this.tableLayoutPanel_Byte1.ColumnCount = 8;
            this.tableLayoutPanel_Byte1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte1.Controls.Add(this.label_Byte_1_Bit_8, 0, 0);
            this.tableLayoutPanel_Byte1.Controls.Add(this.label_Byte_1_Bit_7, 1, 0);
            this.tableLayoutPanel_Byte1.Controls.Add(this.label_Byte_1_Bit_6, 2, 0);
            this.tableLayoutPanel_Byte1.Controls.Add(this.label_Byte_1_Bit_5, 3, 0);
            this.tableLayoutPanel_Byte1.Controls.Add(this.label_Byte_1_Bit_4, 4, 0);
            this.tableLayoutPanel_Byte1.Controls.Add(this.label_Byte_1_Bit_3, 5, 0);
            this.tableLayoutPanel_Byte1.Controls.Add(this.label_Byte_1_Bit_2, 6, 0);
            this.tableLayoutPanel_Byte1.Controls.Add(this.label_Byte_1_Bit_1, 7, 0);
            this.tableLayoutPanel_Byte1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Byte1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Byte1.Name = "tableLayoutPanel_Byte1";
            this.tableLayoutPanel_Byte1.RowCount = 1;
            this.tableLayoutPanel_Byte1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Byte1.TabIndex = 1;
            // 
            // label_Byte_1_Bit_8
            // 
            this.label_Byte_1_Bit_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_1_Bit_8.Name = "label_Byte_1_Bit_8";
            this.label_Byte_1_Bit_8.Text = "8";
            this.label_Byte_1_Bit_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_1_Bit_7
            // 
            this.label_Byte_1_Bit_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_1_Bit_7.Name = "label_Byte_1_Bit_7";
            this.label_Byte_1_Bit_7.Text = "7";
            this.label_Byte_1_Bit_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_1_Bit_6
            // 
            this.label_Byte_1_Bit_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_1_Bit_6.Name = "label_Byte_1_Bit_6";
            this.label_Byte_1_Bit_6.Text = "6";
            this.label_Byte_1_Bit_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_1_Bit_5
            // 
            this.label_Byte_1_Bit_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_1_Bit_5.Name = "label_Byte_1_Bit_5";
            this.label_Byte_1_Bit_5.Text = "5";
            this.label_Byte_1_Bit_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_1_Bit_4
            // 
            this.label_Byte_1_Bit_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_1_Bit_4.Name = "label_Byte_1_Bit_4";
            this.label_Byte_1_Bit_4.Text = "4";
            this.label_Byte_1_Bit_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_1_Bit_3
            // 
            this.label_Byte_1_Bit_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_1_Bit_3.Name = "label_Byte_1_Bit_3";
            this.label_Byte_1_Bit_3.Text = "3";
            this.label_Byte_1_Bit_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_1_Bit_2
            // 
            this.label_Byte_1_Bit_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_1_Bit_2.Name = "label_Byte_1_Bit_2";
            this.label_Byte_1_Bit_2.Text = "2";
            this.label_Byte_1_Bit_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_1_Bit_1
            // 
            this.label_Byte_1_Bit_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_1_Bit_1.Name = "label_Byte_1_Bit_1";
            this.label_Byte_1_Bit_1.Text = "1";
            this.label_Byte_1_Bit_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.TabIndex = 2;
            this.label3.Text = "Byte 2";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_Byte2
            // 
            this.tableLayoutPanel_Byte2.ColumnCount = 8;
            this.tableLayoutPanel_Byte2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte2.Controls.Add(this.label_Byte_2_Bit_8, 0, 0);
            this.tableLayoutPanel_Byte2.Controls.Add(this.label_Byte_2_Bit_7, 1, 0);
            this.tableLayoutPanel_Byte2.Controls.Add(this.label_Byte_2_Bit_6, 2, 0);
            this.tableLayoutPanel_Byte2.Controls.Add(this.label_Byte_2_Bit_5, 3, 0);
            this.tableLayoutPanel_Byte2.Controls.Add(this.label_Byte_2_Bit_4, 4, 0);
            this.tableLayoutPanel_Byte2.Controls.Add(this.label_Byte_2_Bit_3, 5, 0);
            this.tableLayoutPanel_Byte2.Controls.Add(this.label_Byte_2_Bit_2, 6, 0);
            this.tableLayoutPanel_Byte2.Controls.Add(this.label_Byte_2_Bit_1, 7, 0);
            this.tableLayoutPanel_Byte2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Byte2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Byte2.Name = "tableLayoutPanel_Byte2";
            this.tableLayoutPanel_Byte2.RowCount = 1;
            this.tableLayoutPanel_Byte2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Byte2.TabIndex = 3;
            // 
            // label_Byte_2_Bit_8
            // 
            this.label_Byte_2_Bit_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_2_Bit_8.Name = "label_Byte_2_Bit_8";
            this.label_Byte_2_Bit_8.Text = "8";
            this.label_Byte_2_Bit_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_2_Bit_7
            // 
            this.label_Byte_2_Bit_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_2_Bit_7.Name = "label_Byte_2_Bit_7";
            this.label_Byte_2_Bit_7.Text = "7";
            this.label_Byte_2_Bit_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_2_Bit_6
            // 
            this.label_Byte_2_Bit_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_2_Bit_6.Name = "label_Byte_2_Bit_6";
            this.label_Byte_2_Bit_6.Text = "6";
            this.label_Byte_2_Bit_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_2_Bit_5
            // 
            this.label_Byte_2_Bit_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_2_Bit_5.Name = "label_Byte_2_Bit_5";
            this.label_Byte_2_Bit_5.Text = "5";
            this.label_Byte_2_Bit_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_2_Bit_4
            // 
            this.label_Byte_2_Bit_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_2_Bit_4.Name = "label_Byte_2_Bit_4";
            this.label_Byte_2_Bit_4.Text = "4";
            this.label_Byte_2_Bit_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_2_Bit_3
            // 
            this.label_Byte_2_Bit_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_2_Bit_3.Name = "label_Byte_2_Bit_3";
            this.label_Byte_2_Bit_3.Text = "3";
            this.label_Byte_2_Bit_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_2_Bit_2
            // 
            this.label_Byte_2_Bit_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_2_Bit_2.Name = "label_Byte_2_Bit_2";
            this.label_Byte_2_Bit_2.Text = "2";
            this.label_Byte_2_Bit_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_2_Bit_1
            // 
            this.label_Byte_2_Bit_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_2_Bit_1.Name = "label_Byte_2_Bit_1";
            this.label_Byte_2_Bit_1.Text = "1";
            this.label_Byte_2_Bit_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.TabIndex = 4;
            this.label4.Text = "Byte 3";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_Byte3
            // 
            this.tableLayoutPanel_Byte3.ColumnCount = 8;
            this.tableLayoutPanel_Byte3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte3.Controls.Add(this.label_Byte_3_Bit_8, 0, 0);
            this.tableLayoutPanel_Byte3.Controls.Add(this.label_Byte_3_Bit_7, 1, 0);
            this.tableLayoutPanel_Byte3.Controls.Add(this.label_Byte_3_Bit_6, 2, 0);
            this.tableLayoutPanel_Byte3.Controls.Add(this.label_Byte_3_Bit_5, 3, 0);
            this.tableLayoutPanel_Byte3.Controls.Add(this.label_Byte_3_Bit_4, 4, 0);
            this.tableLayoutPanel_Byte3.Controls.Add(this.label_Byte_3_Bit_3, 5, 0);
            this.tableLayoutPanel_Byte3.Controls.Add(this.label_Byte_3_Bit_2, 6, 0);
            this.tableLayoutPanel_Byte3.Controls.Add(this.label_Byte_3_Bit_1, 7, 0);
            this.tableLayoutPanel_Byte3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Byte3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Byte3.Name = "tableLayoutPanel_Byte3";
            this.tableLayoutPanel_Byte3.RowCount = 1;
            this.tableLayoutPanel_Byte3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Byte3.TabIndex = 5;
            // 
            // label_Byte_3_Bit_8
            // 
            this.label_Byte_3_Bit_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_3_Bit_8.Name = "label_Byte_3_Bit_8";
            this.label_Byte_3_Bit_8.Text = "8";
            this.label_Byte_3_Bit_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_3_Bit_7
            // 
            this.label_Byte_3_Bit_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_3_Bit_7.Name = "label_Byte_3_Bit_7";
            this.label_Byte_3_Bit_7.Text = "7";
            this.label_Byte_3_Bit_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_3_Bit_6
            // 
            this.label_Byte_3_Bit_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_3_Bit_6.Name = "label_Byte_3_Bit_6";
            this.label_Byte_3_Bit_6.Text = "6";
            this.label_Byte_3_Bit_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_3_Bit_5
            // 
            this.label_Byte_3_Bit_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_3_Bit_5.Name = "label_Byte_3_Bit_5";
            this.label_Byte_3_Bit_5.Text = "5";
            this.label_Byte_3_Bit_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_3_Bit_4
            // 
            this.label_Byte_3_Bit_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_3_Bit_4.Name = "label_Byte_3_Bit_4";
            this.label_Byte_3_Bit_4.Text = "4";
            this.label_Byte_3_Bit_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_3_Bit_3
            // 
            this.label_Byte_3_Bit_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_3_Bit_3.Name = "label_Byte_3_Bit_3";
            this.label_Byte_3_Bit_3.Text = "3";
            this.label_Byte_3_Bit_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_3_Bit_2
            // 
            this.label_Byte_3_Bit_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_3_Bit_2.Name = "label_Byte_3_Bit_2";
            this.label_Byte_3_Bit_2.Text = "2";
            this.label_Byte_3_Bit_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_3_Bit_1
            // 
            this.label_Byte_3_Bit_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_3_Bit_1.Name = "label_Byte_3_Bit_1";
            this.label_Byte_3_Bit_1.Text = "1";
            this.label_Byte_3_Bit_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.TabIndex = 6;
            this.label5.Text = "Byte 4";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_Byte4
            // 
            this.tableLayoutPanel_Byte4.ColumnCount = 8;
            this.tableLayoutPanel_Byte4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte4.Controls.Add(this.label_Byte_4_Bit_8, 0, 0);
            this.tableLayoutPanel_Byte4.Controls.Add(this.label_Byte_4_Bit_7, 1, 0);
            this.tableLayoutPanel_Byte4.Controls.Add(this.label_Byte_4_Bit_6, 2, 0);
            this.tableLayoutPanel_Byte4.Controls.Add(this.label_Byte_4_Bit_5, 3, 0);
            this.tableLayoutPanel_Byte4.Controls.Add(this.label_Byte_4_Bit_4, 4, 0);
            this.tableLayoutPanel_Byte4.Controls.Add(this.label_Byte_4_Bit_3, 5, 0);
            this.tableLayoutPanel_Byte4.Controls.Add(this.label_Byte_4_Bit_2, 6, 0);
            this.tableLayoutPanel_Byte4.Controls.Add(this.label_Byte_4_Bit_1, 7, 0);
            this.tableLayoutPanel_Byte4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Byte4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Byte4.Name = "tableLayoutPanel_Byte4";
            this.tableLayoutPanel_Byte4.RowCount = 1;
            this.tableLayoutPanel_Byte4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Byte4.TabIndex = 7;
            // 
            // label_Byte_4_Bit_8
            // 
            this.label_Byte_4_Bit_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_4_Bit_8.Name = "label_Byte_4_Bit_8";
            this.label_Byte_4_Bit_8.Text = "8";
            this.label_Byte_4_Bit_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_4_Bit_7
            // 
            this.label_Byte_4_Bit_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_4_Bit_7.Name = "label_Byte_4_Bit_7";
            this.label_Byte_4_Bit_7.Text = "7";
            this.label_Byte_4_Bit_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_4_Bit_6
            // 
            this.label_Byte_4_Bit_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_4_Bit_6.Name = "label_Byte_4_Bit_6";
            this.label_Byte_4_Bit_6.Text = "6";
            this.label_Byte_4_Bit_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_4_Bit_5
            // 
            this.label_Byte_4_Bit_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_4_Bit_5.Name = "label_Byte_4_Bit_5";
            this.label_Byte_4_Bit_5.Text = "5";
            this.label_Byte_4_Bit_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_4_Bit_4
            // 
            this.label_Byte_4_Bit_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_4_Bit_4.Name = "label_Byte_4_Bit_4";
            this.label_Byte_4_Bit_4.Text = "4";
            this.label_Byte_4_Bit_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_4_Bit_3
            // 
            this.label_Byte_4_Bit_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_4_Bit_3.Name = "label_Byte_4_Bit_3";
            this.label_Byte_4_Bit_3.Text = "3";
            this.label_Byte_4_Bit_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_4_Bit_2
            // 
            this.label_Byte_4_Bit_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_4_Bit_2.Name = "label_Byte_4_Bit_2";
            this.label_Byte_4_Bit_2.Text = "2";
            this.label_Byte_4_Bit_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_4_Bit_1
            // 
            this.label_Byte_4_Bit_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_4_Bit_1.Name = "label_Byte_4_Bit_1";
            this.label_Byte_4_Bit_1.Text = "1";
            this.label_Byte_4_Bit_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.TabIndex = 8;
            this.label6.Text = "Byte 5";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_Byte5
            // 
            this.tableLayoutPanel_Byte5.ColumnCount = 8;
            this.tableLayoutPanel_Byte5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte5.Controls.Add(this.label_Byte_5_Bit_8, 0, 0);
            this.tableLayoutPanel_Byte5.Controls.Add(this.label_Byte_5_Bit_7, 1, 0);
            this.tableLayoutPanel_Byte5.Controls.Add(this.label_Byte_5_Bit_6, 2, 0);
            this.tableLayoutPanel_Byte5.Controls.Add(this.label_Byte_5_Bit_5, 3, 0);
            this.tableLayoutPanel_Byte5.Controls.Add(this.label_Byte_5_Bit_4, 4, 0);
            this.tableLayoutPanel_Byte5.Controls.Add(this.label_Byte_5_Bit_3, 5, 0);
            this.tableLayoutPanel_Byte5.Controls.Add(this.label_Byte_5_Bit_2, 6, 0);
            this.tableLayoutPanel_Byte5.Controls.Add(this.label_Byte_5_Bit_1, 7, 0);
            this.tableLayoutPanel_Byte5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Byte5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Byte5.Name = "tableLayoutPanel_Byte5";
            this.tableLayoutPanel_Byte5.RowCount = 1;
            this.tableLayoutPanel_Byte5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Byte5.TabIndex = 9;
            // 
            // label_Byte_5_Bit_8
            // 
            this.label_Byte_5_Bit_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_5_Bit_8.Name = "label_Byte_5_Bit_8";
            this.label_Byte_5_Bit_8.Text = "8";
            this.label_Byte_5_Bit_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_5_Bit_7
            // 
            this.label_Byte_5_Bit_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_5_Bit_7.Name = "label_Byte_5_Bit_7";
            this.label_Byte_5_Bit_7.Text = "7";
            this.label_Byte_5_Bit_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_5_Bit_6
            // 
            this.label_Byte_5_Bit_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_5_Bit_6.Name = "label_Byte_5_Bit_6";
            this.label_Byte_5_Bit_6.Text = "6";
            this.label_Byte_5_Bit_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_5_Bit_5
            // 
            this.label_Byte_5_Bit_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_5_Bit_5.Name = "label_Byte_5_Bit_5";
            this.label_Byte_5_Bit_5.Text = "5";
            this.label_Byte_5_Bit_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_5_Bit_4
            // 
            this.label_Byte_5_Bit_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_5_Bit_4.Name = "label_Byte_5_Bit_4";
            this.label_Byte_5_Bit_4.Text = "4";
            this.label_Byte_5_Bit_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_5_Bit_3
            // 
            this.label_Byte_5_Bit_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_5_Bit_3.Name = "label_Byte_5_Bit_3";
            this.label_Byte_5_Bit_3.Text = "3";
            this.label_Byte_5_Bit_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_5_Bit_2
            // 
            this.label_Byte_5_Bit_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_5_Bit_2.Name = "label_Byte_5_Bit_2";
            this.label_Byte_5_Bit_2.Text = "2";
            this.label_Byte_5_Bit_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_5_Bit_1
            // 
            this.label_Byte_5_Bit_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_5_Bit_1.Name = "label_Byte_5_Bit_1";
            this.label_Byte_5_Bit_1.Text = "1";
            this.label_Byte_5_Bit_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.TabIndex = 10;
            this.label7.Text = "Byte 6";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_Byte6
            // 
            this.tableLayoutPanel_Byte6.ColumnCount = 8;
            this.tableLayoutPanel_Byte6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte6.Controls.Add(this.label_Byte_6_Bit_8, 0, 0);
            this.tableLayoutPanel_Byte6.Controls.Add(this.label_Byte_6_Bit_7, 1, 0);
            this.tableLayoutPanel_Byte6.Controls.Add(this.label_Byte_6_Bit_6, 2, 0);
            this.tableLayoutPanel_Byte6.Controls.Add(this.label_Byte_6_Bit_5, 3, 0);
            this.tableLayoutPanel_Byte6.Controls.Add(this.label_Byte_6_Bit_4, 4, 0);
            this.tableLayoutPanel_Byte6.Controls.Add(this.label_Byte_6_Bit_3, 5, 0);
            this.tableLayoutPanel_Byte6.Controls.Add(this.label_Byte_6_Bit_2, 6, 0);
            this.tableLayoutPanel_Byte6.Controls.Add(this.label_Byte_6_Bit_1, 7, 0);
            this.tableLayoutPanel_Byte6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Byte6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Byte6.Name = "tableLayoutPanel_Byte6";
            this.tableLayoutPanel_Byte6.RowCount = 1;
            this.tableLayoutPanel_Byte6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Byte6.TabIndex = 11;
            // 
            // label_Byte_6_Bit_8
            // 
            this.label_Byte_6_Bit_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_6_Bit_8.Name = "label_Byte_6_Bit_8";
            this.label_Byte_6_Bit_8.Text = "8";
            this.label_Byte_6_Bit_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_6_Bit_7
            // 
            this.label_Byte_6_Bit_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_6_Bit_7.Name = "label_Byte_6_Bit_7";
            this.label_Byte_6_Bit_7.Text = "7";
            this.label_Byte_6_Bit_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_6_Bit_6
            // 
            this.label_Byte_6_Bit_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_6_Bit_6.Name = "label_Byte_6_Bit_6";
            this.label_Byte_6_Bit_6.Text = "6";
            this.label_Byte_6_Bit_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_6_Bit_5
            // 
            this.label_Byte_6_Bit_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_6_Bit_5.Name = "label_Byte_6_Bit_5";
            this.label_Byte_6_Bit_5.Text = "5";
            this.label_Byte_6_Bit_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_6_Bit_4
            // 
            this.label_Byte_6_Bit_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_6_Bit_4.Name = "label_Byte_6_Bit_4";
            this.label_Byte_6_Bit_4.Text = "4";
            this.label_Byte_6_Bit_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_6_Bit_3
            // 
            this.label_Byte_6_Bit_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_6_Bit_3.Name = "label_Byte_6_Bit_3";
            this.label_Byte_6_Bit_3.Text = "3";
            this.label_Byte_6_Bit_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_6_Bit_2
            // 
            this.label_Byte_6_Bit_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_6_Bit_2.Name = "label_Byte_6_Bit_2";
            this.label_Byte_6_Bit_2.Text = "2";
            this.label_Byte_6_Bit_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_6_Bit_1
            // 
            this.label_Byte_6_Bit_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_6_Bit_1.Name = "label_Byte_6_Bit_1";
            this.label_Byte_6_Bit_1.Text = "1";
            this.label_Byte_6_Bit_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.TabIndex = 12;
            this.label8.Text = "Byte 7";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_Byte7
            // 
            this.tableLayoutPanel_Byte7.ColumnCount = 8;
            this.tableLayoutPanel_Byte7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte7.Controls.Add(this.label_Byte_7_Bit_8, 0, 0);
            this.tableLayoutPanel_Byte7.Controls.Add(this.label_Byte_7_Bit_7, 1, 0);
            this.tableLayoutPanel_Byte7.Controls.Add(this.label_Byte_7_Bit_6, 2, 0);
            this.tableLayoutPanel_Byte7.Controls.Add(this.label_Byte_7_Bit_5, 3, 0);
            this.tableLayoutPanel_Byte7.Controls.Add(this.label_Byte_7_Bit_4, 4, 0);
            this.tableLayoutPanel_Byte7.Controls.Add(this.label_Byte_7_Bit_3, 5, 0);
            this.tableLayoutPanel_Byte7.Controls.Add(this.label_Byte_7_Bit_2, 6, 0);
            this.tableLayoutPanel_Byte7.Controls.Add(this.label_Byte_7_Bit_1, 7, 0);
            this.tableLayoutPanel_Byte7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Byte7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Byte7.Name = "tableLayoutPanel_Byte7";
            this.tableLayoutPanel_Byte7.RowCount = 1;
            this.tableLayoutPanel_Byte7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Byte7.TabIndex = 13;
            // 
            // label_Byte_7_Bit_8
            // 
            this.label_Byte_7_Bit_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_7_Bit_8.Name = "label_Byte_7_Bit_8";
            this.label_Byte_7_Bit_8.Text = "8";
            this.label_Byte_7_Bit_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_7_Bit_7
            // 
            this.label_Byte_7_Bit_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_7_Bit_7.Name = "label_Byte_7_Bit_7";
            this.label_Byte_7_Bit_7.Text = "7";
            this.label_Byte_7_Bit_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_7_Bit_6
            // 
            this.label_Byte_7_Bit_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_7_Bit_6.Name = "label_Byte_7_Bit_6";
            this.label_Byte_7_Bit_6.Text = "6";
            this.label_Byte_7_Bit_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_7_Bit_5
            // 
            this.label_Byte_7_Bit_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_7_Bit_5.Name = "label_Byte_7_Bit_5";
            this.label_Byte_7_Bit_5.Text = "5";
            this.label_Byte_7_Bit_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_7_Bit_4
            // 
            this.label_Byte_7_Bit_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_7_Bit_4.Name = "label_Byte_7_Bit_4";
            this.label_Byte_7_Bit_4.Text = "4";
            this.label_Byte_7_Bit_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_7_Bit_3
            // 
            this.label_Byte_7_Bit_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_7_Bit_3.Name = "label_Byte_7_Bit_3";
            this.label_Byte_7_Bit_3.Text = "3";
            this.label_Byte_7_Bit_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_7_Bit_2
            // 
            this.label_Byte_7_Bit_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_7_Bit_2.Name = "label_Byte_7_Bit_2";
            this.label_Byte_7_Bit_2.Text = "2";
            this.label_Byte_7_Bit_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_7_Bit_1
            // 
            this.label_Byte_7_Bit_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_7_Bit_1.Name = "label_Byte_7_Bit_1";
            this.label_Byte_7_Bit_1.Text = "1";
            this.label_Byte_7_Bit_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.TabIndex = 14;
            this.label9.Text = "Byte 8";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_Byte8
            // 
            this.tableLayoutPanel_Byte8.ColumnCount = 8;
            this.tableLayoutPanel_Byte8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Byte8.Controls.Add(this.label_Byte_8_Bit_8, 0, 0);
            this.tableLayoutPanel_Byte8.Controls.Add(this.label_Byte_8_Bit_7, 1, 0);
            this.tableLayoutPanel_Byte8.Controls.Add(this.label_Byte_8_Bit_6, 2, 0);
            this.tableLayoutPanel_Byte8.Controls.Add(this.label_Byte_8_Bit_5, 3, 0);
            this.tableLayoutPanel_Byte8.Controls.Add(this.label_Byte_8_Bit_4, 4, 0);
            this.tableLayoutPanel_Byte8.Controls.Add(this.label_Byte_8_Bit_3, 5, 0);
            this.tableLayoutPanel_Byte8.Controls.Add(this.label_Byte_8_Bit_2, 6, 0);
            this.tableLayoutPanel_Byte8.Controls.Add(this.label_Byte_8_Bit_1, 7, 0);
            this.tableLayoutPanel_Byte8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Byte8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Byte8.Name = "tableLayoutPanel_Byte8";
            this.tableLayoutPanel_Byte8.RowCount = 1;
            this.tableLayoutPanel_Byte8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Byte8.TabIndex = 15;
            // 
            // label_Byte_8_Bit_8
            // 
            this.label_Byte_8_Bit_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_8_Bit_8.Name = "label_Byte_8_Bit_8";
            this.label_Byte_8_Bit_8.Text = "8";
            this.label_Byte_8_Bit_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_8_Bit_7
            // 
            this.label_Byte_8_Bit_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_8_Bit_7.Name = "label_Byte_8_Bit_7";
            this.label_Byte_8_Bit_7.Text = "7";
            this.label_Byte_8_Bit_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_8_Bit_6
            // 
            this.label_Byte_8_Bit_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_8_Bit_6.Name = "label_Byte_8_Bit_6";
            this.label_Byte_8_Bit_6.Text = "6";
            this.label_Byte_8_Bit_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_8_Bit_5
            // 
            this.label_Byte_8_Bit_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_8_Bit_5.Name = "label_Byte_8_Bit_5";
            this.label_Byte_8_Bit_5.Text = "5";
            this.label_Byte_8_Bit_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_8_Bit_4
            // 
            this.label_Byte_8_Bit_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_8_Bit_4.Name = "label_Byte_8_Bit_4";
            this.label_Byte_8_Bit_4.Text = "4";
            this.label_Byte_8_Bit_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_8_Bit_3
            // 
            this.label_Byte_8_Bit_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_8_Bit_3.Name = "label_Byte_8_Bit_3";
            this.label_Byte_8_Bit_3.Text = "3";
            this.label_Byte_8_Bit_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_8_Bit_2
            // 
            this.label_Byte_8_Bit_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_8_Bit_2.Name = "label_Byte_8_Bit_2";
            this.label_Byte_8_Bit_2.Text = "2";
            this.label_Byte_8_Bit_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Byte_8_Bit_1
            // 
            this.label_Byte_8_Bit_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Byte_8_Bit_1.Name = "label_Byte_8_Bit_1";
            this.label_Byte_8_Bit_1.Text = "1";
            this.label_Byte_8_Bit_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(290, 60);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(440, 120);
            this.label24.TabIndex = 3;
            this.label24.Text = "Green: free\r\nLight blue: trigger\r\nSteel blue: message\r\nBlue: shared by two parts\r\nRoyal blue: shared by all three\r\nGrey: not part of a standard ID";
            // 
            // EntryDesigner
            // 
            this.ClientSize = new System.Drawing.Size(760, 570);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::CANvas.Properties.Resources.CANvas_Orange;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EntryDesigner";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CANvas - Entry designer";
            this.tableLayoutPanel_Byte8.ResumeLayout(false);
            this.tableLayoutPanel_Byte7.ResumeLayout(false);
            this.tableLayoutPanel_Byte6.ResumeLayout(false);
            this.tableLayoutPanel_Byte5.ResumeLayout(false);
            this.tableLayoutPanel_Byte4.ResumeLayout(false);
            this.tableLayoutPanel_Byte3.ResumeLayout(false);
            this.tableLayoutPanel_Byte2.ResumeLayout(false);
            this.tableLayoutPanel_Byte1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel_IDfield.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.tabPageDataType.ResumeLayout(false);
            this.tabPageDataType.PerformLayout();
            this.tabPageMessage.ResumeLayout(false);
            this.tabPageMessage.PerformLayout();
            this.tabPageTrigger.ResumeLayout(false);
            this.tabPageTrigger.PerformLayout();
            this.tabPageType.ResumeLayout(false);
            this.tabPageType.PerformLayout();
            this.tabPageEndian.ResumeLayout(false);
            this.tabPageEndian.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
