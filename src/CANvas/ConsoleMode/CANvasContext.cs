/*
 * Runs a file conversion as a system-tray application: the context owns a tray icon with a
 * Pause/Resume and Exit menu and drives a ConversionSession passed in by the caller. The
 * constructor wires the exit and session-completion handlers and builds the icon; the caller is
 * expected to call InitializeConversionSession and then Start, which makes the icon visible and
 * begins converting. The menu handlers stop, resume or abort the session, and the session's
 * completion event ends the application.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CANvas.ConsoleMode
{
    public class CANvasContext : ApplicationContext
    {
        private NotifyIcon TrayIcon;
        private ContextMenuStrip TrayIconContextMenu;
        private ToolStripMenuItem PauseResumeItem;
        private ToolStripMenuItem CloseMenuItem;

        private ConversionSession ConversionSession;
        /// <summary>
        /// Starts true to match the initial "Pause" menu text and tooltip; only the pause menu
        /// toggles it, and UpdateBalloon reads it for the balloon title.
        /// </summary>
        private bool ConversionInProgress = true;

        public CANvasContext(ConversionSession conversionSession)
        {
            // Hooked first so the icon is hidden on every exit path, including the completion
            // handler and the Exit menu item.
            Application.ApplicationExit += new EventHandler(OnApplicationExit);

            InitializeComponent();

            ConversionSession = conversionSession;
            ConversionSession.OnSessionCompletion += ConversionSessionCompleted;
        }

        public bool InitializeConversionSession()
        {
            // The balloon text is filled only when initialization succeeds; on failure the caller
            // just gets false.
            if (ConversionSession.Initialize())
            {
                UpdateBalloon(TrayIcon);
                return true;
            }
            return false;
        }
        public void Start()
        {
            // The icon stays hidden until here, so nothing appears in the tray before the session
            // is started.
            TrayIcon.Visible = true;
            ConversionSession.Start();
        }

        private void InitializeComponent()
        {

            TrayIcon = new NotifyIcon()
            {
                Text = "CANvas\nFile conversion in progress..",
                Icon = CANvas.Properties.Resources.CANvas_Orange,
            };
            TrayIcon.DoubleClick += TrayIcon_Click;

            TrayIconContextMenu = new ContextMenuStrip();
            PauseResumeItem = new ToolStripMenuItem();
            CloseMenuItem = new ToolStripMenuItem();
            TrayIconContextMenu.SuspendLayout();

            // 
            // TrayIconContextMenu
            // 
            this.TrayIconContextMenu.Items.AddRange(new ToolStripItem[] {
            this.PauseResumeItem,
            new ToolStripSeparator(),
            this.CloseMenuItem});
            this.TrayIconContextMenu.Name = "TrayIconContextMenu";
            this.TrayIconContextMenu.Size = new System.Drawing.Size(153, 70);
            // 
            // PauseResumeItem
            // 
            this.PauseResumeItem.Name = "PauseResumeItem";
            this.PauseResumeItem.Size = new System.Drawing.Size(152, 22);
            this.PauseResumeItem.Text = "Pause";
            this.PauseResumeItem.Click += new System.EventHandler(this.PauseResumeItem_Click);
            // 
            // CloseMenuItem
            // 
            this.CloseMenuItem.Name = "CloseMenuItem";
            this.CloseMenuItem.Size = new System.Drawing.Size(152, 22);
            this.CloseMenuItem.Text = "Exit";
            this.CloseMenuItem.Click += new System.EventHandler(this.CloseMenuItem_Click);

            TrayIconContextMenu.ResumeLayout(false);
            TrayIcon.ContextMenuStrip = TrayIconContextMenu;
        }

        void OnApplicationExit(object sender, EventArgs e)
        {
            //Cleanup so that the icon will be removed when the application is closed
            TrayIcon.Visible = false;
        }

        void TrayIcon_Click(object sender, EventArgs e)
        {
            UpdateBalloon(TrayIcon);
            TrayIcon.ShowBalloonTip(5000);
        }

        void PauseResumeItem_Click(object sender, EventArgs e)
        {
            ConversionInProgress = !ConversionInProgress;

            if (ConversionInProgress)
            {
                // Resume..
                ConversionSession.Resume();

                TrayIcon.Text = "CANvas\nFile conversion in progress..";
                PauseResumeItem.Text = "Pause";
            }
            else
            {
                // Pause..
                ConversionSession.Stop();
                // Pausing discards the partly written current file rather than keeping it.
                ConversionSession.DeleteCurrentFile();

                TrayIcon.Text = "CANvas\nFile conversion paused! Right-click to resume.";
                PauseResumeItem.Text = "Resume";
            }
        }

        void CloseMenuItem_Click(object sender, EventArgs e)
        {
            // Button2 (No) is the default, so pressing Enter does not abort the conversion by
            // accident.
            if (MessageBox.Show("Close CANvas and abort file conversion?", "Are you sure?", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                ConversionSession.Stop();
                ConversionSession.DeleteCurrentFile();

                // Order matters: the session is stopped before its file is deleted and FTP work
                // aborted, and Application.Exit last raises ApplicationExit, which hides the icon.
                ConversionSession.AbortFtpActivities();

                Application.Exit();
            }
        }

        private void UpdateBalloon(NotifyIcon notifyIcon)
        {
            notifyIcon.BalloonTipIcon = ToolTipIcon.Info;

            // Picks the plural by count, e.g. "1 file" but "0 files" or "3 files".
            var fileLiteral = ConversionSession.NumConvertedFiles != 1 ? "files" : "file";
            var wrongItemsNotification = "";

            notifyIcon.BalloonTipText = String.Format("{0} {1} out of {2} have been successfully converted.{3}",
                ConversionSession.NumConvertedFiles, fileLiteral, ConversionSession.NumFilesToConvert, wrongItemsNotification);
            notifyIcon.BalloonTipTitle = ConversionInProgress ? "Conversion status: Running.." : "Conversion status: Paused!";
        }

        private void ConversionSessionCompleted(object sender, EventArgs e)
        {
            // Stops the session before exiting; OnApplicationExit then removes the tray icon.
            ConversionSession.Stop();

            Application.Exit();
        }
    }
}
