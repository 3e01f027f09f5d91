using System;
using System.Windows.Forms;
using CANvas.ConsoleMode;
using CANvas.Properties;

namespace CANvas.ContextMode
{
    // Uses visual elements such as tray icons and context menus to keep the user
    // up-to-date on CANvas' current status. The context menu allows
    // the user to pause/resume an active conversion session, or to close CANvas.
    public class CANvasContext : ApplicationContext
    {
        private NotifyIcon trayIcon;
        private ContextMenuStrip trayIconContextMenu;
        private ToolStripMenuItem pauseResumeItem;
        private ToolStripMenuItem closeMenuItem;

        private ConversionSession conversionSession;
        /// <summary>
        /// Starts true so the first menu click pauses the session.
        /// </summary>
        private bool conversionInProgress = true;

        public CANvasContext(ConversionSession conversionSession)
        {
            // Registered before the session starts so the tray icon is always hidden on exit,
            // whichever path calls Application.Exit.
            Application.ApplicationExit += OnApplicationExit;
            InitializeComponent();

            this.conversionSession = conversionSession;
            // Completion exits the whole application, which also removes the tray icon.
            this.conversionSession.OnSessionCompletion += ConversionSessionCompleted;
        }

        public bool InitializeConversionSession()
        {
            if (conversionSession.Initialize())
            {
                // Filled after Initialize so the balloon shows the file counts from the session.
                UpdateBalloon(trayIcon);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs the conversion session and displays the context tray icon in the windows taskbar.
        /// </summary>
        public void Start()
        {
            // Shown before the session starts so the user can pause or exit from the first moment.
            trayIcon.Visible = true;
            conversionSession.Start();
        }

        private void InitializeComponent()
        {
            #region Initialization

            trayIcon = new NotifyIcon()
            {
                Text = "CANvas\nFile conversion in progress..",
                Icon = Resources.CANvas_Orange
            };
            trayIcon.DoubleClick += TrayIcon_Click;

            trayIconContextMenu = new ContextMenuStrip()
            {
                Name = "TrayIconContextMenu",
                Size = new System.Drawing.Size(153, 70)
            };
            trayIconContextMenu.SuspendLayout();
            pauseResumeItem = new ToolStripMenuItem()
            {
                Name = "PauseResumeItem",
                Size = new System.Drawing.Size(152, 22),
                Text = "Pause"
            };
            pauseResumeItem.Click += PauseResumeItem_Click;

            closeMenuItem = new ToolStripMenuItem()
            {
                Name = "CloseMenuItem",
                Size = new System.Drawing.Size(152, 22),
                Text = "Exit"
            };
            closeMenuItem.Click += CloseMenuItem_Click;
            #endregion

            #region ContextMenuStrip

            // trayIconContextMenu
            trayIconContextMenu.Items.AddRange
                (
                    new ToolStripItem[] {
                        pauseResumeItem,
                        new ToolStripSeparator(),
                        closeMenuItem
                    }
                );
            trayIconContextMenu.ResumeLayout(false);
            #endregion

            trayIcon.ContextMenuStrip = trayIconContextMenu;
        }

        //Hides the tray icon when the application exits.
        private void OnApplicationExit(object sender, EventArgs e)
        {
            trayIcon.Visible = false;
        }

        // Shows the details of the conversion session in a balloon when the user double-clicks the tray icon of CANvas.
        private void TrayIcon_Click(object sender, EventArgs e)
        {
            UpdateBalloon(trayIcon);
            trayIcon.ShowBalloonTip(5000);
        }

        //Pauses or resumes the active file conversion session
        private void PauseResumeItem_Click(object sender, EventArgs e)
        {
            // Flipped before branching, so the branch describes the new state.
            conversionInProgress = !conversionInProgress;
            if (conversionInProgress)
            {
                conversionSession.Resume();

                trayIcon.Text = "CANvas\nFile conversion in progress..";
                pauseResumeItem.Text = "Pause";

            }
            else
            {
                conversionSession.Stop();
                // Pausing drops the partly written file; resuming is expected to convert it again
                // from the start.
                conversionSession.DeleteCurrentFile();

                trayIcon.Text = "CANvas\nFile conversion paused! Right-click to resume.";
                pauseResumeItem.Text = "Resume";
            }
        }

        // Closes the application and releases the tray icon from the windows taskbar.
        private void CloseMenuItem_Click(object sender, EventArgs e)
        {
            var dialogResult = MessageBox.Show("Close CANvas and abort file conversion?", "Are you sure?",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (dialogResult == DialogResult.Yes)
            {
                conversionSession.Stop();
                conversionSession.DeleteCurrentFile();
                // Outstanding FTP work is cancelled before exit so nothing keeps running after the
                // application closes.
                conversionSession.AbortFtpActivities();
                Application.Exit();
            }
        }

        // Updates balloon messages shown by the tray icon when the user double-clicks it.
        private void UpdateBalloon(NotifyIcon notifyIcon)
        {
            notifyIcon.BalloonTipIcon = ToolTipIcon.Info;

            // Uses the singular only for exactly one converted file, e.g. "1 file out of 5" but "0
            // files out of 5".
            string _fileLiteral = conversionSession.NumConvertedFiles != 1 ? "files" : "file";
            string _beta_message = string.Empty;
            
            notifyIcon.BalloonTipText = string.Format("{0} {1} out of {2} have been successfully converted.{3}", conversionSession.NumConvertedFiles, _fileLiteral, conversionSession.NumFilesToConvert, _beta_message);
            notifyIcon.BalloonTipTitle = conversionInProgress ? "Conversion status: Running.." : "Conversion status: Paused!";
        }

        private void ConversionSessionCompleted(object sender, EventArgs e)
        {
            conversionSession.Stop();
            Application.Exit(); // kill tray icon if session is done
        }
    }
}
