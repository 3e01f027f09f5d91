/*
 * Edits a CAN logger configuration. Three DataSets (individual IDs, ID ranges and a transmit list)
 * are each bound through a BindingSource to a grid, and a set of "Saved" fields holds the last
 * saved values of every setting. Load builds the tables, binds the grids and navigators, looks for
 * an attached CANLogger USB disk and wires the events. OnShown then refreshes the enable states
 * and warning labels from the controls' current values. On closing, the result of UnsavedChanges
 * and whether a config file was exported decide which confirmation prompt, if any, is shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using CANvas;

namespace CANfig
{
    public partial class FormCustomID : Form
    {

        /// <summary>
        /// Each DataSet holds one table, built in RunFormatDataset. Tables[0] does not exist until
        /// that method runs, so Load must call it before binding its BindingSource.
        /// </summary>
        private DataSet NewDataSet_Individual = new DataSet("Individual");
        private BindingSource BindingSourceIndividual = new BindingSource();
        private DataSet NewDataSet_Ranges = new DataSet("Ranges");
        private BindingSource BindingSourceRanges = new BindingSource();
        private DataSet NewDataSet_Transmit = new DataSet("Transmit");
        private BindingSource BindingSourceTransmit = new BindingSource();

        private List<string> lSavedID = new List<string>();
        private List<string> lSavedDS = new List<string>();
        private List<string> lSavedSE = new List<string>();

        private bool bCurNumberBase;

        /// <summary>
        /// Default saved state. sSavedModel calls ReleaseUpdates.GetFirmwareVersion() once per
        /// instance, as a field initializer that runs before the constructor body.
        /// </summary>
        private string sSavedLoggerID = "ID0001", sSavedModel = "1000 (firmware " + ReleaseUpdates.GetFirmwareVersion() + ")";
        private bool bSavedNumberBase = true;
        private bool bSavedLogAll = true;
        private string sSavedBitRate = "Auto-detect";
        /// <summary>
        /// Separators are stored as single-byte character codes, like the 0x54 time/date separator
        /// declared further down.
        /// </summary>
        private byte bSavedValueSeparator = 59;
        private uint iSavedFileSizeLimit = 100;

        /// <summary>
        /// In a multi-variable declaration the "= false" applies only to bSavedSilent. The others
        /// are fields and start false anyway.
        /// </summary>
        private bool bSavedCyclicLogging, bSavedLost, bSavedDataLength, bSavedSilent = false;
        private bool bSavedTimestamp = true, bSavedType = true, bSavedID = true, bSavedData = true;

        /// <summary>
        /// Only bSavedTimestampFormat (4) and bSavedTimestampTimeDateSeparator have initializers.
        /// The other three separators start at 0.
        /// </summary>
        private byte bSavedTimestampFormat = 4, bSavedTimestampTimeSeparator, bSavedTimestampDateSeparator, bSavedTimestampTimeSeparatorMs, bSavedTimestampTimeDateSeparator = 0x54 /*T*/;
        private decimal decSavedAdjustHours, decSavedAdjustMin, decSavedAdjustSec;
        private int iAdjust = 0;
        private bool bChangeBaseDate = false, bDSfull;

        private bool bSavedLoggingEnb = true;

        /// <summary>
        /// The heartbeat and control message IDs are kept as text. Both features start disabled,
        /// with extended IDs selected.
        /// </summary>
        private bool bSavedHeartbeatEnb, bSavedHeartbeatExtendedID = true;
        private string sSavedHeartbeatMsgID = "4412243";

        private bool bSavedControlEnb, bSavedControlExtendedID = true;
        private string sSavedControlMsgID = "4412244";

        private bool bGoBack;

        private bool bSavedUseRangesAsID;
        /// <summary>
        /// Both snapshots are replaced in RunFormatDataset by copies of the freshly built DataSets,
        /// so these empty initial DataSets only exist until Load.
        /// </summary>
        private DataSet dsSavedUseRanges = new DataSet();
        private DataSet dsSavedTransmit = new DataSet();

        /// <summary>
        /// tTimer is given a 2000 ms interval and started in OnShown. ttTimed shows its balloon on
        /// cTimed.
        /// </summary>
        private ToolTip tt = new ToolTip();
        private ToolTip ttTimed = new ToolTip();
        private System.Windows.Forms.Timer tTimer = new System.Windows.Forms.Timer();
        private Control cTimed, cTT;
        /// <summary>
        /// Set in Load from the form's Graphics.DpiX.
        /// </summary>
        private float fDPIX;

        /// <summary>
        /// Created in Load from updatePreviewText() and the form's current position and size.
        /// </summary>
        private PreviewWindow formPreview;
        /// <summary>
        /// Created near the end of Load. FormClosing checks it for null before tearing it down.
        /// </summary>
        private ActionLogger _logger;
        /// <summary>
        /// Chooses which of the closing prompts in FormClosing applies.
        /// </summary>
        private bool bHasExportedConfig;

        /// <summary>
        /// sDeviceName receives the first character of the matching disk's Name. For example, a
        /// disk named "E:" gives "E".
        /// </summary>
        private string sLastWritePath = "", sLastReadPath = "", sDeviceName = "";
        private UsbDeviceManager.UsbManager manager = new UsbDeviceManager.UsbManager();

        private string sFileSettings_Save = "", sFileSettings_SaveAs = "empty";

        /// <summary>
        /// Designer container. It is disposed in Dispose together with manager.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label label5;
        private CheckBox checkBox3;
        private MaskedTextBox maskedTextBox3;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private ComboBox comboBox3;
        private Label label20;
        private TableLayoutPanel tableLayoutPanel1;
        private TabControl tabControl1;
        private TabPage TabPageDataFields;
        private TableLayoutPanel tableLayoutPanel2;
        private PictureBox pictureBox1;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripComboBox toolStripComboBox1;
        private FlowLayoutPanel flowLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel11;
        private TableLayoutPanel tableLayoutPanel12;
        private ToolStripButton toolStripButton7;
        private ToolStripButton toolStripButton9;
        private ToolStripButton toolStripButton10;
        private ToolStripButton toolStripButton11;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton12;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButton14;
        private TreeView treeView1;
        private SplitContainer splitContainer1;
        private TabPage TabPageLogFile;
        private TabPage TabPageTimestamp;
        private TabPage TabPageRealTimeClock;
        private TabPage TabPageCANbus;
        private TabPage TabPageHeartbeat;
        private TabPage TabPageControl;
        private TabPage TabPageIndividualIDs;
        private FlowLayoutPanel flowLayoutPanel1;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private CheckBox checkBox7;
        private CheckBox checkBox8;
        private CheckBox checkBox9;
        private CheckBox checkBox10;
        private FlowLayoutPanel flowLayoutPanel8;
        private TableLayoutPanel tableLayoutPanel19;
        private ComboBox comboBox2;
        private Label label9;
        private TableLayoutPanel tableLayoutPanel20;
        private ComboBox comboBox5;
        private Label label10;
        private TableLayoutPanel tableLayoutPanel21;
        private ComboBox comboBox6;
        private Label label11;
        private TableLayoutPanel tableLayoutPanel22;
        private ComboBox comboBox7;
        private Label label12;
        private Label label22;
        private FlowLayoutPanel flowLayoutPanel3;
        private NumericUpDown numericUpDown1;
        private NumericUpDown numericUpDown2;
        private NumericUpDown numericUpDown3;
        private Label label14;
        private FlowLayoutPanel flowLayoutPanel7;
        private TableLayoutPanel tableLayoutPanel13;
        private MaskedTextBox maskedTextBox4;
        private Label label15;
        private CheckBox checkBox2;
        private FlowLayoutPanel flowLayoutPanel6;
        private CheckBox checkBox11;
        private TableLayoutPanel tableLayoutPanel16;
        private Label label8;
        private ComboBox comboBox1;
        private FlowLayoutPanel flowLayoutPanel4;
        private CheckBox checkBox13;
        private CheckBox checkBox14;
        private TableLayoutPanel tableLayoutPanel14;
        private Label label17;
        private MaskedTextBox maskedTextBox5;
        private FlowLayoutPanel flowLayoutPanel5;
        private CheckBox checkBox15;
        private CheckBox checkBox16;
        private TableLayoutPanel tableLayoutPanel15;
        private MaskedTextBox maskedTextBox6;
        private Label label19;
        private TableLayoutPanel tableLayoutPanel4;
        private BindingNavigator bindingNavigator1;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorDeleteItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton bindingNavigatorAddNewItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator bindingNavigatorSeparator;
        private CheckBox checkBox1;
        private DataGridView dataGridView1;
        private CheckBox checkBox12;
        private FlowLayoutPanel flowLayoutPanel9;
        private Label label2;
        private Label label4;
        private Label label6;
        private TableLayoutPanel tableLayoutPanel3;
        private MaskedTextBox maskedTextBox7;
        private Label label7;
        private TableLayoutPanel tableLayoutPanel5;
        private ComboBox comboBox8;
        private Label label13;
        private Label label16;
        private Label label18;
        private FlowLayoutPanel flowLayoutPanel10;
        private TableLayoutPanel tableLayoutPanel6;
        private MaskedTextBox maskedTextBox1;
        private Label label1;
        private TableLayoutPanel tableLayoutPanel7;
        private MaskedTextBox maskedTextBox2;
        private Label label3;
        private TabPage TabPageRangeIDs;
        private TableLayoutPanel tableLayoutPanel8;
        private DataGridView dataGridView2;
        private CheckBox checkBox17;
        private Label label23;
        private ToolStripButton toolStripButton4;
        private ToolStripSeparator toolStripSeparator1;
        private TabPage TabPageTransmitList;
        private TableLayoutPanel tableLayoutPanel9;
        private DataGridView dataGridView3;
        private BindingNavigator bindingNavigator2;
        private ToolStripButton bindingNavigatorAddNewItem1;
        private ToolStripLabel bindingNavigatorCountItem1;
        private ToolStripButton bindingNavigatorDeleteItem1;
        private ToolStripButton bindingNavigatorMoveFirstItem1;
        private ToolStripButton bindingNavigatorMovePreviousItem1;
        private ToolStripSeparator bindingNavigatorSeparator3;
        private ToolStripTextBox bindingNavigatorPositionItem1;
        private ToolStripSeparator bindingNavigatorSeparator4;
        private ToolStripButton bindingNavigatorMoveNextItem1;
        private ToolStripButton bindingNavigatorMoveLastItem1;
        private ToolStripSeparator bindingNavigatorSeparator5;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButton5;
        private ToolStripSeparator toolStripSeparator5;
        private DataGridViewComboBoxColumn Destination;
        private DataGridViewComboBoxColumn Mode;
        private DataGridViewTextBoxColumn Period;
        private DataGridViewTextBoxColumn Delay;
        private DataGridViewCheckBoxColumn ExtendedID;
        private DataGridViewTextBoxColumn MessageID;
        private DataGridViewComboBoxColumn DataBytes;
        private DataGridViewTextBoxColumn Byte1;
        private DataGridViewTextBoxColumn Byte2;
        private DataGridViewTextBoxColumn Byte3;
        private DataGridViewTextBoxColumn Byte4;
        private DataGridViewTextBoxColumn Byte5;
        private DataGridViewTextBoxColumn Byte6;
        private DataGridViewTextBoxColumn Byte7;
        private DataGridViewTextBoxColumn Byte8;
        private ToolStripLabel toolStripLabel2;
        private ToolStripComboBox toolStripComboBox2;

        /// <summary>
        /// InitializeComponent must run first so that every control field exists before any handler
        /// touches it. The two paths are only stored here.
        /// </summary>
        public FormCustomID(string LastReadPath, string LastWritePath)
        {
            InitializeComponent();

            sLastReadPath = LastReadPath;
            sLastWritePath = LastWritePath;
        }
        /// <summary>
        /// Managed resources, the designer components and the USB manager, are released only when
        /// disposing is true. base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                manager.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Only one prompt can appear, because each MessageBox.Show sits after &amp;&amp;
        /// conditions that short-circuit. Unsaved and exported, unsaved and not exported, and saved
        /// but not exported each ask a different question. Saved and exported closes without
        /// asking. Any answer but Yes cancels the close. Answering Yes makes that branch false, so
        /// the chain falls through to the logger teardown.
        /// </summary>
        private void FormCustomID_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool unsaved = UnsavedChanges();

            if (unsaved && bHasExportedConfig && (MessageBox.Show("You have unsaved changes.\nAre you sure you want to exit?", "Unsaved changes!", MessageBoxButtons.YesNo) != DialogResult.Yes))
            {
                e.Cancel = true;
            }
            else if (unsaved && !bHasExportedConfig && (MessageBox.Show("You have unsaved changes and have not exported a configuration file for the CANLogger.\nAre you sure you want to exit?", "Unsaved changes and no exported config file!", MessageBoxButtons.YesNo) !=
                                                        DialogResult.Yes))
            {
                e.Cancel = true;
            }
            else if (!unsaved && !bHasExportedConfig && (MessageBox.Show("You have not exported a configuration file for the CANLogger.\nAre you sure you want to exit?", "No exported config file!", MessageBoxButtons.YesNo) != DialogResult.Yes))
            {
                e.Cancel = true;
            }

            else if (_logger != null)
            {
                _logger.ActionLoggerTierDown(this);
            }
        }
        private void FormCustomID_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        /// <summary>
        /// The order matters. The tables must exist before their Tables[0] is given to the
        /// BindingSources, and the individual and range grid formatting runs only after those grids
        /// have their data sources.
        /// </summary>
        private void FormCustomID_Load(object sender, EventArgs e)
        {
            // The preview is created first, from the text updatePreviewText() returns and the
            // form's current bounds.
            formPreview = new PreviewWindow(updatePreviewText(), Left, Top, Width, Height);

            RunFormatDataset();
            RunFormatDataGrid_Transmit();

            BindingSourceIndividual.DataSource = NewDataSet_Individual.Tables[0];
            dataGridView1.DataSource = BindingSourceIndividual;
            bindingNavigator1.BindingSource = BindingSourceIndividual;
            BindingSourceRanges.DataSource = NewDataSet_Ranges.Tables[0];
            dataGridView2.DataSource = BindingSourceRanges;
            BindingSourceTransmit.DataSource = NewDataSet_Transmit.Tables[0];
            dataGridView3.DataSource = BindingSourceTransmit;
            bindingNavigator2.BindingSource = BindingSourceTransmit;

            RunFormatDataGrid_Individual();
            RunFormatDataGrid_Ranges();
            RunFormatForm();

            // The search stops at the first disk whose Model starts with the CANLogger prefix. Its
            // drive letter is kept and toolStripButton11 is enabled. If no disk matches, the
            // button keeps its designer state. DoStateChanged is subscribed afterwards, so devices
            // that change later are handled there.
            if (manager != null)
            {
                foreach (UsbDeviceManager.UsbDisk d in manager.GetAvailableDisks())
                {
                    if (d.Model.StartsWith("PelneBex. CANLogger"))
                    {
                        sDeviceName = d.Name.Substring(0, 1);
                        toolStripButton11.Enabled = true;
                        break;
                    }
                }
                manager.StateChanged += DoStateChanged;
            }
            _logger = new ActionLogger(this);

            // The tree is expanded and the log-file page is selected as the starting tab, found
            // from its tree node name.
            treeView1.ExpandAll();
            ShowTab(node2TabPage("NodeLogFile"));

            // Event handlers are attached only after the tables, bindings and starting tab are in
            // place.
            Set_CustomIDform_Events();

            // The Graphics object is disposed by the using block. Only its horizontal DPI is kept,
            // in fDPIX.
            using (Graphics graph = this.CreateGraphics())
            {
                this.fDPIX = graph.DpiX;
            }
        }
        /// <summary>
        /// Runs after Load, once the form is first displayed. base.OnShown raises the Shown event
        /// before the label and enable-state refreshes below.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            PublicFunctions.SetTabControlSize(tabControl1);

            // These calls derive enable states and warning labels from the control values already
            // loaded, so the form opens consistent with its settings.
            LogAll_CheckChanged();
            DataGridView_EnabledChanged(dataGridView1);

            SelectedModel_IndexChanged();

            update_CANbus_Notice_Label();
            update_Timestamp_Warning_Label();
            update_dataGridView_ColumnHeaderText();
            update_Control_Heartbeat_WarningLabels();
            update_Logging_Control_WarningLabels();


            SetEnableStateTimestampComboBoxes();
            // Clears the default selection so that no range row appears selected at first, then
            // repaints the grid.
            dataGridView2.ClearSelection();
            dataGridView2.Invalidate();

            UseRangesCheckedChanged();

            // The ranges grid's enabled look is refreshed after UseRangesCheckedChanged, which may
            // have changed it.
            DataGridView_EnabledChanged(dataGridView2);

            toolStripComboBox1.Focus();

            // A 2000 ms timer is started at the same moment the model hint balloon appears.
            tTimer.Interval = 2000;
            tTimer.Start();

            ttTimed.ToolTipIcon = ToolTipIcon.Info;
            ttTimed.ToolTipTitle = "Select CANLogger Model";
            cTimed = toolStrip1;
            // The text is a single space, so the balloon body is blank and the title carries the
            // hint. It is placed at offset (478, 1) inside toolStrip1.
            ttTimed.Show(" ", cTimed, 478, 1);
        }
        /// <summary>
        /// Builds the three tables with typed columns and default values. The ranges table is
        /// pre-filled with four rows. A snapshot of the ranges and transmit DataSets is then taken
        /// as their saved state, so a newly opened form starts equal to its snapshot.
        /// </summary>
        private void RunFormatDataset()
        {
            // Columns.Add(name) creates string columns. Each DataType is then reassigned while the
            // table is still empty, because a DataColumn's type cannot be changed once it holds
            // data.
            DataTable dtIndividual = NewDataSet_Individual.Tables.Add("IDTable");

            dtIndividual.Columns.Add("SE");
            dtIndividual.Columns.Add("ID");
            dtIndividual.Columns.Add("DS");
            
            dtIndividual.Columns[0].DataType = Type.GetType("System.Boolean");
            // A row added through the grid or navigator starts with SE = true, ID = "1" and DS =
            // "1".
            dtIndividual.Columns[0].DefaultValue = true;
            dtIndividual.Columns[1].DataType = Type.GetType("System.String");
            dtIndividual.Columns[1].DefaultValue = "1";
            dtIndividual.Columns[2].DataType = Type.GetType("System.String");
            dtIndividual.Columns[2].DefaultValue = "1";
            
            DataTable dtRanges = NewDataSet_Ranges.Tables.Add("RangesTable");

            dtRanges.Columns.Add("Enable");
            dtRanges.Columns.Add("Extended");
            dtRanges.Columns.Add("First");
            dtRanges.Columns.Add("Last");
            dtRanges.Columns.Add("DownSampling");
            
            // Enable defaults to false, so the pre-filled range rows start disabled. Extended
            // defaults to true, and First and Last default to the text "0".
            dtRanges.Columns[0].DataType = Type.GetType("System.Boolean");
            dtRanges.Columns[0].DefaultValue = false;
            dtRanges.Columns[1].DataType = Type.GetType("System.Boolean");
            dtRanges.Columns[1].DefaultValue = true;
            dtRanges.Columns[2].DataType = Type.GetType("System.String");
            dtRanges.Columns[2].DefaultValue = "0";
            dtRanges.Columns[3].DataType = Type.GetType("System.String");
            dtRanges.Columns[3].DefaultValue = "0";
            // DownSampling is the only Byte column. Its default is cast to byte to match that
            // type.
            dtRanges.Columns[4].DataType = Type.GetType("System.Byte");
            dtRanges.Columns[4].DefaultValue = (byte)1;

            // Four rows are created from the column defaults. Each one reads Enable false,
            // Extended true, First "0", Last "0", DownSampling 1.
            for(int x = 0; x < 4; x++)
            {
                DataRow r = NewDataSet_Ranges.Tables[0].NewRow();
                NewDataSet_Ranges.Tables[0].Rows.Add(r);
            }

            // The copy is taken after the four rows are added, so the saved snapshot holds both
            // the schema and those default rows.
            dsSavedUseRanges = NewDataSet_Ranges.Copy();

            NewDataSet_Transmit.Tables.Add("TransmitTable");

            // The three arrays are parallel and must keep the same length and order. For example,
            // x = 2 pairs "Period" with System.Int32 and a default of 100. Columns[x] is the
            // column just added, because the table starts with no columns.
            string[] columnNames = { "Destination", "Mode", "Period", "Delay", "ExtendedID", "MessageID", "DataBytes", "Byte1", "Byte2", "Byte3", "Byte4", "Byte5", "Byte6", "Byte7", "Byte8" };
            string[] columnTypes = { "System.String", "System.String", "System.Int32", "System.Int32", "System.Boolean", "System.String", "System.String", "System.String", "System.String", "System.String", "System.String", "System.String", "System.String", "System.String", "System.String"};
            // A new transmit row reads Destination "None", Mode "Periodic", Period 100, Delay 0,
            // ExtendedID false, MessageID "1", DataBytes "8", and "0" in all eight byte columns.
            object[] defaultValues = { "None", "Periodic", 100, 0, false, "1", "8", "0", "0", "0", "0", "0", "0", "0", "0" };
            for (int x = 0; x < columnNames.Length; x++)
            {
                NewDataSet_Transmit.Tables[0].Columns.Add(columnNames[x]);
                NewDataSet_Transmit.Tables[0].Columns[x].DataType = Type.GetType(columnTypes[x]);
                NewDataSet_Transmit.Tables[0].Columns[x].DefaultValue = defaultValues[x];
            }

            // The transmit table has no rows yet, so this snapshot holds only its schema.
            dsSavedTransmit = NewDataSet_Transmit.Copy();
        }
    }
}
