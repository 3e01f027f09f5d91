/*
 * Builds the logger configuration dialog by creating three in-memory tables (individual IDs, ID
 * ranges, transmit messages) and binding each to its grid through a BindingSource. Load must build
 * the tables first, then bind and format the grids. It then scans USB disks whose model matches a
 * fixed prefix, expands the tree, opens the log file page and wires events. OnShown runs later: it
 * sizes the tabs, opens a preview window, brings every dependent label and enable state in line
 * with the initial values, and starts a timed tooltip. savedSettings keeps copies of the freshly
 * built Ranges and Transmit data, and closing asks for confirmation based on UnsavedChanges and
 * hasExportedConfig.
 */
using System;
using System.Data;
using System.IO.Compression;
using System.Security.Principal;
using System.Windows.Forms;
using CANvas.Base;
using CANvas.Configuration.DataObjects;
using CANvas.Utilities;
using CANvas.Utilities.DataObjects;
using CANvas.Utilities.Enumerations;
using CANvas.Utilities.FormatControls;
using CANvas.Utilities.PublicFunctions;
using NativeWifi;
using System.Drawing;
using System.Collections.Generic;

namespace CANvas.Configuration
{
    public partial class FormCustomID : CANvasForm
    {
        #region Configuration Variables
        private bool                                        changeBaseDate;
        private bool                                        isDSfull;                       // True if downsampling byte is at the max

        /// <summary>
        /// Anchor for toolTipTimed. OnShown sets it to toolStrip1 so the first timed tip appears
        /// over the tool strip.
        /// </summary>
        private Control                                     controlTimed;
        private Control                                     controlTimed2;
        private Control                                     controlToolTip;
        /// <summary>
        /// Horizontal DPI of the screen. It is read once at the end of Load through a temporary
        /// Graphics object, so it stays zero until Load finishes.
        /// </summary>
        private float                                       screenDpix;

        /// <summary>
        /// Created in OnShown, not in the constructor or Load, so it is null until the form is
        /// first displayed. It receives the form's position and size at that moment.
        /// </summary>
        private PreviewWindow                               formPreview;
        /// <summary>
        /// Selects which confirmation text FormCustomID_FormClosing shows. When it is true and
        /// nothing is unsaved, the form closes with no prompt.
        /// </summary>
        private bool                                        hasExportedConfig;
        /// <summary>
        /// Number of default rows put into the ranges table by RunFormatDataset, so the ranges grid
        /// opens with eight rows.
        /// </summary>
        private const int                                   NumChannels = 8;
        private bool                                        isWifiConnected;
        private bool                                        isWifiConnectionComplete;
        private bool                                        shouldTestFtp;
        private bool                                        shouldReconnect;
        private string                                      currentProfileXml, currentProfileName;
        private WlanClient.WlanInterface                    wlanInterface;
        private Wlan.Dot11BssType                           currentBssType;
        /// <summary>
        /// RunFormatDataset stores DataSet.Copy results for Ranges and Transmit here. Those copies
        /// hold structure and rows, so later edits in the grids do not alter them.
        /// </summary>
        private ConfigurationSettings                       savedSettings = new ConfigurationSettings();
        /// <summary>
        /// Each of the three DataSets gets exactly one table in RunFormatDataset. Load reads
        /// Tables[0], so RunFormatDataset must run before any binding or the index lookup fails.
        /// </summary>
        private DataSet                                     configurationDatasetIndividual = new System.Data.DataSet("Individual");
        /// <summary>
        /// Shared by dataGridView1 and bindingNavigator1 in Load, so navigator moves, adds and
        /// deletes act on the same rows the grid shows.
        /// </summary>
        private BindingSource                               bindingSourceIndividual = new BindingSource();
        private DataSet                                     configurationDatasetRanges = new System.Data.DataSet("Ranges");
        /// <summary>
        /// Bound only to dataGridView2. No navigator is attached, unlike the individual and
        /// transmit sources.
        /// </summary>
        private BindingSource                               bindingSourceRanges = new BindingSource();
        private DataSet                                     configurationDatasetTransmit = new System.Data.DataSet("Transmit");
        /// <summary>
        /// Shared by dataGridView3 and bindingNavigator2, the same way as the individual source.
        /// </summary>
        private BindingSource                               bindingSourceTransmit = new BindingSource();
        private INPUT_BASE                                  currentInputBase = INPUT_BASE.Hex;
        private WiFiMode                                    currentWifiMode = WiFiMode.AccessPoint;
        private string                                      currentHostname = "id0001";
        private WiFiSSID                                    currentWifiSSID = new WiFiSSID();
        private WiFiPassword                                currentWifiPassword = new WiFiPassword();
        private ToolTip                                     toolTip = new ToolTip();
        private ToolTip                                     toolTipTimed = new ToolTip();
        private ToolTip                                     toolTipTimed2 = new ToolTip();
        /// <summary>
        /// Windows Forms timer. OnShown sets its interval to 2000 ms and starts it.
        /// </summary>
        private Timer                                       timer = new Timer();
        /// <summary>
        /// Created with the form and disposed in Dispose. Load scans its disks and subscribes
        /// DoStateChanged only if that scan does not throw.
        /// </summary>
        private Utilities.UsbManager.UsbManager             usbManager = new Utilities.UsbManager.UsbManager();
        private int                                         maxTransmitMessages = 20;
        /// <summary>
        /// Filled at load with USB disks whose model starts with "PelneBex.". A non-empty list
        /// enables toolStripButton11.
        /// </summary>
        private List<LoggerMSD>                             msdLoggers = new List<LoggerMSD>();
        private bool                                        firstAttempt = true;

        #endregion

        #region Form Controls
        /// <summary>
        /// Designer container for the form's components, released in Dispose together with
        /// usbManager.
        /// </summary>
        private System.ComponentModel.IContainer            components;
        private Label                                       label5;
        private CheckBox                                    checkBox3;
        private MaskedTextBox                               maskedTextBox3;
        private LinkLabel                                   linkLabel1;
        private LinkLabel                                   linkLabel2;
        private ComboBox                                    comboBox3;
        private Label                                       label20;
        private TableLayoutPanel                            tableLayoutPanel1;
        private TabControl                                  tabControl1;
        private TabPage                                     TabPageDataFields;
        private TableLayoutPanel                            tableLayoutPanel2;
        private PictureBox                                  pictureBox1;
        private ToolStrip                                   toolStrip1;
        private ToolStripLabel                              toolStripLabel1;
        private ToolStripComboBox                           toolStripComboBox1;
        private FlowLayoutPanel                             flowLayoutPanel2;
        private TableLayoutPanel                            tableLayoutPanel11;
        private TableLayoutPanel                            tableLayoutPanel12;
        private ToolStripButton                             toolStripButton7;
        private ToolStripButton                             toolStripButton9;
        private ToolStripButton                             toolStripButton11;
        private ToolStripSeparator                          toolStripSeparator2;
        private ToolStripSeparator                          toolStripSeparator3;
        private ToolStripButton                             toolStripButton14;
        private TreeView                                    treeView1;
        private SplitContainer                              splitContainer1;
        private TabPage                                     TabPageLogFile;
        private TabPage                                     TabPageTimestamp;
        private TabPage                                     TabPageRealTimeClock;
        private TabPage                                     TabPageCANbus;
        private TabPage                                     TabPageHeartbeat;
        private TabPage                                     TabPageControl;
        private TabPage                                     TabPageIndividualIDs;
        private FlowLayoutPanel                             flowLayoutPanel1;
        private CheckBox                                    checkBox5;
        private CheckBox                                    checkBox6;
        private CheckBox                                    checkBox7;
        private CheckBox                                    checkBox8;
        private CheckBox                                    checkBox9;
        private CheckBox                                    checkBox10;
        private FlowLayoutPanel                             flowLayoutPanel8;
        private TableLayoutPanel                            tableLayoutPanel19;
        private ComboBox                                    comboBox2;
        private Label                                       label9;
        private TableLayoutPanel                            tableLayoutPanel20;
        private ComboBox                                    comboBox5;
        private Label                                       label10;
        private TableLayoutPanel                            tableLayoutPanel21;
        private ComboBox                                    comboBox6;
        private Label                                       label11;
        private TableLayoutPanel                            tableLayoutPanel22;
        private ComboBox                                    comboBox7;
        private Label                                       label12;
        private Label                                       label22;
        private FlowLayoutPanel                             flowLayoutPanel3;
        private NumericUpDown                               numericUpDown1;
        private NumericUpDown                               numericUpDown2;
        private NumericUpDown                               numericUpDown3;
        private Label                                       label14;
        private FlowLayoutPanel                             flowLayoutPanel7;
        private TableLayoutPanel                            tableLayoutPanel13;
        private MaskedTextBox                               maskedTextBox4;
        private Label                                       label15;
        private CheckBox                                    checkBox2;
        private FlowLayoutPanel                             flowLayoutPanel6;
        private CheckBox                                    checkBox11;
        private TableLayoutPanel                            tableLayoutPanel16;
        private Label                                       label8;
        private ComboBox                                    comboBox1;
        private FlowLayoutPanel                             flowLayoutPanel4;
        private CheckBox                                    checkBox13;
        private CheckBox                                    checkBox14;
        private TableLayoutPanel                            tableLayoutPanel14;
        private Label                                       label17;
        private MaskedTextBox                               maskedTextBox5;
        private FlowLayoutPanel                             flowLayoutPanel5;
        private CheckBox                                    checkBox15;
        private CheckBox                                    checkBox16;
        private TableLayoutPanel                            tableLayoutPanel15;
        private MaskedTextBox                               maskedTextBox6;
        private Label                                       label19;
        private TableLayoutPanel                            tableLayoutPanel4;
        private BindingNavigator                            bindingNavigator1;
        private ToolStripLabel                              bindingNavigatorCountItem;
        private ToolStripButton                             bindingNavigatorDeleteItem;
        private ToolStripButton                             bindingNavigatorMoveFirstItem;
        private ToolStripButton                             bindingNavigatorMovePreviousItem;
        private ToolStripTextBox                            bindingNavigatorPositionItem;
        private ToolStripButton                             bindingNavigatorMoveNextItem;
        private ToolStripButton                             bindingNavigatorMoveLastItem;
        private ToolStripSeparator                          bindingNavigatorSeparator2;
        private ToolStripButton                             toolStripButton2;
        private ToolStripButton                             toolStripButton3;
        private ToolStripButton                             bindingNavigatorAddNewItem;
        private ToolStripSeparator                          bindingNavigatorSeparator1;
        private ToolStripButton                             toolStripButton1;
        private ToolStripSeparator                          bindingNavigatorSeparator;
        private CheckBox                                    checkBox1;
        private DataGridView                                dataGridView1;
        private CheckBox                                    checkBox12;
        private FlowLayoutPanel                             flowLayoutPanel9;
        private Label                                       label2;
        private Label                                       label4;
        private Label                                       label6;
        private TableLayoutPanel                            tableLayoutPanel3;
        private MaskedTextBox                               maskedTextBox7;
        private Label                                       label7;
        private TableLayoutPanel                            tableLayoutPanel5;
        private ComboBox                                    comboBox8;
        private Label                                       label13;
        private Label                                       label16;
        private Label                                       label18;
        private FlowLayoutPanel                             flowLayoutPanel10;
        private TableLayoutPanel                            tableLayoutPanel6;
        private MaskedTextBox                               maskedTextBox1;
        private Label                                       label1;
        private TableLayoutPanel                            tableLayoutPanel7;
        private MaskedTextBox                               maskedTextBox2;
        private Label                                       label3;
        private TabPage                                     TabPageRangeIDs;
        private TableLayoutPanel                            tableLayoutPanel8;
        private DataGridView                                dataGridView2;
        private CheckBox                                    checkBox17;
        private Label                                       label23;
        private ToolStripButton                             toolStripButton4;
        private ToolStripSeparator                          toolStripSeparator1;
        private TabPage                                     TabPageTransmitList;
        private TableLayoutPanel                            tableLayoutPanel9;
        private DataGridView                                dataGridView3;
        private BindingNavigator                            bindingNavigator2;
        private ToolStripButton                             bindingNavigatorAddNewItem1;
        private ToolStripLabel                              bindingNavigatorCountItem1;
        private ToolStripButton                             bindingNavigatorDeleteItem1;
        private ToolStripButton                             bindingNavigatorMoveFirstItem1;
        private ToolStripButton                             bindingNavigatorMovePreviousItem1;
        private ToolStripSeparator                          bindingNavigatorSeparator3;
        private ToolStripTextBox                            bindingNavigatorPositionItem1;
        private ToolStripSeparator                          bindingNavigatorSeparator4;
        private ToolStripButton                             bindingNavigatorMoveNextItem1;
        private ToolStripButton                             bindingNavigatorMoveLastItem1;
        private ToolStripSeparator                          bindingNavigatorSeparator5;
        private ToolStripSeparator                          toolStripSeparator4;
        private ToolStripButton                             toolStripButton5;
        private ToolStripSeparator                          toolStripSeparator5;
        private DataGridViewComboBoxColumn                  Destination;
        private DataGridViewComboBoxColumn                  Mode;
        private DataGridViewTextBoxColumn                   Period;
        private DataGridViewTextBoxColumn                   Delay;
        private DataGridViewCheckBoxColumn                  ExtendedID;
        private DataGridViewTextBoxColumn                   MessageID;
        private DataGridViewComboBoxColumn                  DataBytes;
        private DataGridViewTextBoxColumn                   Byte1;
        private DataGridViewTextBoxColumn                   Byte2;
        private DataGridViewTextBoxColumn                   Byte3;
        private DataGridViewTextBoxColumn                   Byte4;
        private DataGridViewTextBoxColumn                   Byte5;
        private DataGridViewTextBoxColumn                   Byte6;
        private DataGridViewTextBoxColumn                   Byte7;
        private DataGridViewTextBoxColumn                   Byte8;
        private ToolStripLabel                              toolStripLabel2;
        private ToolStripComboBox                           toolStripComboBox2;
        private TabPage                                     TabPageWifi;
        private FlowLayoutPanel                             flowLayoutPanel11;
        private TableLayoutPanel                            tableLayoutPanel10;
        private Label                                       label21;
        private ComboBox                                    comboBox4;
        private TableLayoutPanel                            tableLayoutPanel17;
        private Label                                       label24;
        private MaskedTextBox                               maskedTextBox8;
        private TableLayoutPanel                            tableLayoutPanel18;
        private Label                                       label25;
        private MaskedTextBox                               maskedTextBox9;
        private TableLayoutPanel                            tableLayoutPanel23;
        private Label                                       label26;
        private MaskedTextBox                               maskedTextBox10;
        private Label                                       label28;
        private TableLayoutPanel                            tableLayoutPanel24;
        private Label                                       label27;
        private MaskedTextBox                               maskedTextBox11;
        private CheckBox                                    checkBox4;
        private CheckBox                                    checkBox18;
        private TableLayoutPanel                            tableLayoutPanel25;
        private Label                                       label29;
        private MaskedTextBox                               maskedTextBox12;
        private CheckBox                                    checkBox19;
        private Label                                       label30;
        private Label                                       label31;
        private ToolStripButton                             toolStripButton6;
        private ToolStripSeparator                          toolStripSeparator6;
        private TabPage                                     TabPageFTP;
        private FlowLayoutPanel                             flowLayoutPanel12;
        private Label                                       label32;
        private TableLayoutPanel                            tableLayoutPanel27;
        private MaskedTextBox                               maskedTextBox13;
        private Label                                       label34;
        private TableLayoutPanel                            tableLayoutPanel28;
        private MaskedTextBox                               maskedTextBox14;
        private Label                                       label35;
        private Label                                       label38;
        private TableLayoutPanel                            tableLayoutPanel30;
        private Label                                       label39;
        private MaskedTextBox                               maskedTextBox16;
        private TableLayoutPanel                            tableLayoutPanel31;
        private Label                                       label40;
        private MaskedTextBox                               maskedTextBox17;
        private CheckBox                                    checkBox20;
        private Label                                       label33;
        private Button                                      btnConnectWiFi;
        private Button                                      btnSTAandFTPTest;
        private FlowLayoutPanel                             flowLayoutPanel13;
        private Button                                      button1;
        private Label                                       label36;
        private TableLayoutPanel                            tableLayoutPanel26;
        private MaskedTextBox                               maskedTextBox15;
        private Label                                       label37;
        private TableLayoutPanel                            tableLayoutPanel29;
        private MaskedTextBox                               maskedTextBox18;
        private Label                                       label41;
        private Label                                       label42;
        private TableLayoutPanel                            tableLayoutPanel32;
        private MaskedTextBox                               maskedTextBox19;
        private Label                                       label43;
        private Label                                       label44;
        private CheckBox                                    checkBox21;
        private TableLayoutPanel                            tableLayoutPanel33;
        private MaskedTextBox                               maskedTextBox20;
        private Label                                       label45;

        #endregion

        #region Initilize Form, Dispose Objects and Form Closing Logic

        /// <summary>
        /// Passes the settings to CANvasForm. InitializeComponent has to run first, because
        /// toolStrip1 only exists after it and the guide links are added to it.
        /// </summary>
        public FormCustomID(CANvasSettings canvasSettings) : base(canvasSettings)
        {
            InitializeComponent();

            // Links to helpful pages
            FormatControls.AddWebsiteGuidesToToolStrip(toolStrip1, new List<UserGuide>() { UserGuide.ProductManual, UserGuide.CLGetStarted, UserGuide.WiFiIntro, UserGuide.PortForward, UserGuide.FTPAutoPush, UserGuide.TransmitMessagesOBD2 });
        }

        /// <summary>
        /// Managed resources are released only when disposing is true: the designer container and
        /// the USB manager. The base form is disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (usbManager != null)
                {
                    usbManager.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Calls UnsavedChanges once, then picks one of three prompts from its result and
        /// hasExportedConfig. Any answer other than Yes cancels the close. When nothing is unsaved
        /// and a configuration was exported, no prompt appears and the form closes.
        /// </summary>
        private void FormCustomID_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool areChangesUnsaved = UnsavedChanges();

            if (areChangesUnsaved && hasExportedConfig)
            {
                if (MessageBox.Show("You have unsaved changes.\n\nAre you sure you want to exit?", "Unsaved changes!",
                        MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    // Setting Cancel keeps the form open, and the return skips the remaining
                    // branches.
                    e.Cancel = true; return;
                }
            }
            else if (areChangesUnsaved && !hasExportedConfig)
            {
                if (MessageBox.Show("You have unsaved changes and have not exported a configuration file for the CLX000.\n\nAre you sure you want to exit?",
                        "Unsaved changes and no exported config file!",
                        MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    e.Cancel = true; return;
                }
            }
            else if (!areChangesUnsaved && !hasExportedConfig)
            {
                if (MessageBox.Show("You have not exported a configuration file for the CLX000.\n\nAre you sure you want to exit?",
                        "No exported config file!",
                        MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    e.Cancel = true; return;
                }
            }
        }

        /// <summary>
        /// Order matters here: the tables are created, then bound, then formatted. The USB scan
        /// follows, then navigation and event wiring.
        /// </summary>
        private void FormCustomID_Load(object sender, EventArgs e)
        {
            // Creates the tables that the Tables[0] lookups below depend on, so it must stay ahead
            // of the DataSource assignments.
            RunFormatDataset();
            RunFormatDataGrid_Transmit();

            // The BindingSource wraps the table. The grid and the navigator both point at it, so
            // their positions stay in step.
            bindingSourceIndividual.DataSource = configurationDatasetIndividual.Tables[0];
            dataGridView1.DataSource = bindingSourceIndividual;
            bindingNavigator1.BindingSource = bindingSourceIndividual;

            bindingSourceRanges.DataSource = configurationDatasetRanges.Tables[0];
            dataGridView2.DataSource = bindingSourceRanges;

            bindingSourceTransmit.DataSource = configurationDatasetTransmit.Tables[0];
            dataGridView3.DataSource = bindingSourceTransmit;
            bindingNavigator2.BindingSource = bindingSourceTransmit;

            // The three formatting calls run only after all grids have their DataSource set.
            RunFormatDataGridIndividual();
            RunFormatDataGrid_Ranges();
            RunFormatForm();

            if (usbManager != null)
            {
                // Any exception from the scan, including a Substring on a short name or firmware
                // string, goes to the crash reporter. Loading then continues, and the remaining
                // disks, the button enabling step and the StateChanged subscription are skipped.
                try
                {
                    #region Use USB Manager to update available MSD

                    // Only USB disks whose model starts with "PelneBex." are listed as loggers.
                    // Every null check here just skips that disk.
                    Utilities.UsbManager.DataObjects.UsbDiskCollection myDisks = usbManager.GetAvailableDisks();
                    // A null collection, disk or model only skips that item. It never stops the
                    // scan.
                    if ((myDisks != null))
                    {
                        foreach (Utilities.UsbManager.DataObjects.UsbDisk myDisk in myDisks)
                        {
                            if ((myDisk != null))
                            {
                                if ((myDisk.Model != null))
                                {
                                    // The prefix "PelneBex." is 7 characters, so this also requires
                                    // something after the prefix.
                                    if ((myDisk.Model.Length > 7))
                                    {
                                        // Only disks whose model begins with this prefix are kept
                                        // as loggers. StartsWith(string) here uses the current
                                        // culture's comparison.
                                        if (myDisk.Model.StartsWith("PelneBex."))
                                        {
                                            // DiskName keeps the first character of the disk name,
                                            // for example "E:" gives "E". FirmwareVersion keeps
                                            // the first three characters plus "x", for example
                                            // "1.2.3" gives "1.2x". A name that is empty or a
                                            // revision shorter than three characters throws, and
                                            // that lands in the catch.
                                            msdLoggers.Add(new LoggerMSD
                                            {
                                                DiskName = myDisk.Name.Substring(0, 1),
                                                FirmwareVersion = myDisk.FirmwareRevision.Substring(0, 3) + "x"
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The button is enabled only when at least one matching disk was found in this
                    // initial scan.
                    if (msdLoggers.Count != 0) { toolStripButton11.Enabled = true; }

                    // Subscribed after the initial list is built, so later USB changes reach
                    // DoStateChanged.
                    usbManager.StateChanged += DoStateChanged;
                    #endregion
                }
                catch (Exception ex)
                {
                    // Builds a crash report tagged with the program's major, minor and patch
                    // version. It then sends the caught exception with a message naming this form
                    // as the source.
                    var reportCrash = new CrashReporterDotNET.ReportCrash("crash-reports@vendor.example", ReleaseUpdates.GetCANvasVersion.Major, ReleaseUpdates.GetCANvasVersion.Minor, ReleaseUpdates.GetCANvasVersion.Patch);
                    reportCrash.DeveloperMessage = "FormCustomID: usbManager fail!";
                    reportCrash.Send(ex);
                }
            }

            // Every tree node is expanded, and the log file page is opened first by mapping its
            // node name to a tab page.
            treeView1.ExpandAll();
            ShowTab(Node2TabPage("NodeLogFile"));
            Set_CustomIDform_Events();      // Must be after ShowTab()

            // The using block disposes the Graphics object right after the DPI has been read.
            using (Graphics graphics = this.CreateGraphics())
            {
                screenDpix = graphics.DpiX;
            }
        }

        /// <summary>
        /// Runs when the form is first displayed, after Load. base.OnShown is called first so Shown
        /// subscribers still run.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            PublicFunctions.SetTabControlSize(tabControl1);

            // The preview gets its starting text from UpdatePreviewText and the form's bounds,
            // which are final only once the form is shown.
            this.formPreview = new PreviewWindow(UpdatePreviewText(), this.Left, this.Top, this.Width, this.Height, CANvasSettingsObj);

            // Each call below runs once here so labels, warnings and enable states match the
            // control values loaded so far.
            LogAll_CheckChanged();
            DataGridView_EnabledChanged(dataGridView1);
            SelectedModel_IndexChanged();
            Update_CANbus_Notice_Label();
            Update_Timestamp_Warning_Label();
            Update_dataGridView_ColumnHeaderText();
            Update_Control_Heartbeat_WarningLabels();
            Update_Logging_Control_WarningLabels();
            SetEnableStateTimestampComboBoxes();
            // Clearing the selection leaves no ranges row highlighted at start. Invalidate then
            // forces a repaint with that state.
            dataGridView2.ClearSelection();
            dataGridView2.Invalidate();
            UseRangesCheckedChanged();
            DataGridView_EnabledChanged(dataGridView2);
            // Focus goes to the first tool strip combo box, the one the timed tooltip below draws
            // attention to.
            toolStripComboBox1.Focus();
            
            // Force Timed Label first time to be short
            timer.Interval = 2000;                                                 // Set Timed Label to be X seconds
            timer.Start();

            toolTipTimed.ToolTipIcon = ToolTipIcon.Info;
            toolTipTimed2.ToolTipIcon = ToolTipIcon.Info;
            // Only toolTipTimed gets a title here. toolTipTimed2 gets its icon but no title.
            toolTipTimed.ToolTipTitle = "Select logger model";

            toolStripButton6.ToolTipText = "Import ODB-II PIDs";

            // The timed tooltip is anchored to the tool strip and shown at offset 655, 1 relative
            // to it.
            controlTimed = this.toolStrip1;
            this.toolTipTimed.Show(" ", this.controlTimed, 655, 1);    // This will select which ToolTip to Show
        }

        /// <summary>
        /// Builds the schema of all three tables and the default ranges rows, then copies Ranges
        /// and Transmit into savedSettings. Column types are set after Add created each column with
        /// the default string type. DataColumn.DataType can only change while the column holds no
        /// data, so these assignments must stay ahead of any row insertion.
        /// </summary>
        private void RunFormatDataset()
        {
            // Individual Tab
            DataTable tempDataTable = configurationDatasetIndividual.Tables.Add("IDTable");
            // New rows in this table get SE true, ID "1" and DS "1" from the defaults below.
            tempDataTable.Columns.Add("SE");
            tempDataTable.Columns.Add("ID");
            tempDataTable.Columns.Add("DS");
            tempDataTable.Columns[0].DataType = typeof(Boolean);
            tempDataTable.Columns[0].DefaultValue = true;
            tempDataTable.Columns[1].DataType = typeof(string);
            tempDataTable.Columns[1].DefaultValue = "1";
            tempDataTable.Columns[2].DataType = typeof(string);
            tempDataTable.Columns[2].DefaultValue = "1";

            // Ranges Tab
            DataTable tempDataTableRanges = configurationDatasetRanges.Tables.Add("RangesTable");
            // Defaults for a new ranges row: Enable false, Extended true, First "0", Last "0",
            // DownSampling 1 as a byte.
            tempDataTableRanges.Columns.Add("Enable");
            tempDataTableRanges.Columns.Add("Extended");
            tempDataTableRanges.Columns.Add("First");
            tempDataTableRanges.Columns.Add("Last");
            tempDataTableRanges.Columns.Add("DownSampling");
            tempDataTableRanges.Columns[0].DataType = typeof(Boolean);
            tempDataTableRanges.Columns[0].DefaultValue = false;
            tempDataTableRanges.Columns[1].DataType = typeof(Boolean);
            tempDataTableRanges.Columns[1].DefaultValue = true;
            tempDataTableRanges.Columns[2].DataType = typeof(string);
            tempDataTableRanges.Columns[2].DefaultValue = "0";
            tempDataTableRanges.Columns[3].DataType = typeof(string);
            tempDataTableRanges.Columns[3].DefaultValue = "0";
            tempDataTableRanges.Columns[4].DataType = typeof(byte);
            // The default is cast to byte so it matches the column's DataType.
            tempDataTableRanges.Columns[4].DefaultValue = (byte)1;

            // NewRow only creates a detached row with the defaults, so each row must also be
            // passed to Rows.Add to appear in the table and grid.
            for (int i = 0; i < NumChannels; i++)           // Fill 8 rows
            {
                DataRow tempRow = configurationDatasetRanges.Tables["RangesTable"].NewRow();
                configurationDatasetRanges.Tables["RangesTable"].Rows.Add(tempRow);
            }

            // The copy is taken after the eight default rows exist, so the saved ranges data holds
            // those rows. No such copy is made for the individual IDs table.
            savedSettings.RangesIds.Data = configurationDatasetRanges.Copy();

            // Transmit Tab
            DataTable tempDataTableTransmit = this.configurationDatasetTransmit.Tables.Add("TransmitTable");
            // These three arrays run in parallel, 15 entries each. Index i of names, types and
            // defaults describes the same column, so an entry added or removed in one must be
            // matched in the other two.
            string[] columnNames = new string[] { "Destination", "Mode", "Period", "Delay", "ExtendedID", "MessageID", "DataBytes",
                                                  "Byte1", "Byte2", "Byte3", "Byte4", "Byte5", "Byte6", "Byte7", "Byte8" };
            // Type.GetType resolves these core type names without an assembly name. Period and
            // Delay become Int32 and ExtendedID Boolean; all other columns stay strings.
            string[] columnTypes = new string[] { "System.String", "System.String", "System.Int32", "System.Int32", "System.Boolean", "System.String", "System.String",
                                                  "System.String", "System.String", "System.String", "System.String", "System.String", "System.String", "System.String", "System.String" };
            // A new transmit row defaults to destination "None", mode "Periodic", period 100,
            // delay 0, standard ID, ID "1", eight data bytes and every byte "0".
            object[] columnDefaults = new object[] { "None", "Periodic", 100, 0, false, "1", "8", "0", "0", "0", "0", "0", "0", "0", "0" };

            // The table starts empty, so each added column lands at index i and Columns[i] is the
            // column just added.
            for (int i = 0; i < columnNames.Length; i++)
            {
                tempDataTableTransmit.Columns.Add(columnNames[i]);
                tempDataTableTransmit.Columns[i].DataType = System.Type.GetType(columnTypes[i]);
                tempDataTableTransmit.Columns[i].DefaultValue = columnDefaults[i];
            }

            // Copied after the schema is complete. The table has no rows yet, so the saved
            // transmit data is an empty table with the full column set.
            savedSettings.Transmit.Data = configurationDatasetTransmit.Copy();
        }
        #endregion
    }
}
