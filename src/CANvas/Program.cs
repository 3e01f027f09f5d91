/*
 * Starts the Windows Forms application and reports any crash it hits. Main first hooks the
 * UI-thread and app-domain exception events and sets up the action log. It then checks the .NET
 * Framework release through registry reads and shows the terms dialog once per release version.
 * Finally it runs either the monitoring context (when given "-monitor") or the intro form. On an
 * exception, HandleError builds an HTML report through CreateBugReport, adds the logged actions,
 * and saves a window screenshot and the log file. It shows the report in ErrorWindow, and
 * SendErrorReport mails it with those files attached only if the user confirms.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Threading;
using System.Security.Principal;
using System.Management;
using System.Text;
using System.IO;
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using Capturer;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Reflection.Emit;
using System.Runtime.InteropServices;

namespace CANvas
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The handlers are hooked before any other startup step, so later failures reach
            // HandleError. ThreadException covers Windows Forms UI-thread exceptions, while
            // UnhandledException covers the rest.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            // Must run before any error can occur, because HandleError reads the log lines and the
            // screenshot and log paths from ActionLog.
            ActionLog.LogActionSetUp(512, "");

            bool bIsStartupAllowed = true;

            //check if .Net version is supported
            try
            {
                // The && short-circuits, so the Release value is read only when the last NDP
                // subkey parses to 4 or more. Any exception from either registry read is swallowed
                // below, which leaves startup allowed.
                if (GetNETversion() < 4 || !IsNETsupported())
                {
                    MessageBox.Show(".NET version is not supported. Version 4.5.2 or higher is required."
                        + "\n\nDownload the latest .NET version from the Microsoft homepage for free to get started with CANvas.");
                    bIsStartupAllowed = false;
                }
            }
            catch { }

            // If the version check fails, the terms dialog is never shown, and Main returns
            // without starting a message loop.
            if (bIsStartupAllowed && CANvas_TermsAndConditions())
            {
                // GetCommandLineArgs includes the executable path as its first element, and
                // Contains matches only the exact argument "-monitor".
                if (Environment.GetCommandLineArgs().Contains("-monitor"))
                {
                    ConsoleMode.CANvasContext context = new ConsoleMode.CANvasContext(new ConsoleMode.ConversionSession());
                    // If the session fails to initialize, no message loop is started and the
                    // process exits.
                    if (context.InitializeConversionSession())
                    {
                        context.Start();
                        Application.Run(context);
                    }
                }
                else
                    Application.Run(new FormIntro());
            }
        }

        /// <summary>
        /// Appends one HTML table row per fact to sErrMsg. It returns the timestamp it printed so
        /// that SendErrorReport can name the attachments after the same moment.
        /// </summary>
        private static DateTime CreateBugReport(string sErrorType, Exception eError, ref StringBuilder sErrMsg)
        {
           string sUser = Environment.UserName;            
         
           DateTime now = DateTime.Now;
            sErrMsg.Append("<table><tr><td colSpan=1><b>User:</b></td><td colSpan=2>" + sUser + "</td></tr>");
            sErrMsg.Append("<tr><td><b>Date:</b></td><td>" + now.ToShortDateString() + "</td></tr><tr></tr>");
            sErrMsg.Append("<tr><td><b>Time:</b></td><td>" + now.ToShortTimeString() + "</td></tr><tr></tr>");
            sErrMsg.Append("<tr><td><b>CANvas version:</b></td><td>" + CANvas.ReleaseUpdates.GetReleaseVersion_CANvas() + "</td></tr><tr></tr>");
            sErrMsg.Append("<tr><td><b>Environment:</b></td><td>" + Environment.OSVersion.VersionString + "</td></tr><tr></tr>");
            sErrMsg.Append("<tr><td><b>Computer OS:</b></td><td>" + FriendlyName() + "</td></tr><tr></tr>");
            sErrMsg.Append("<tr><td><b>Exception:</b></td><td>" + sErrorType + "</td></tr><tr></tr>");
            if (eError != null)
            {
                sErrMsg.Append("<tr><td><b>Exception Type:</b></td><td>" + eError.GetType() + "</td></tr><tr></tr>");
                // Inserting a break after each " at " puts each part of a multi-line message on
                // its own line in the HTML body.
                sErrMsg.Append("<tr><td><b>Message:</b></td><td>" + eError.Message.Replace(" at ", " at <br>") + "</td></tr><tr></tr>");
                if (eError.InnerException != null)
                {
                    sErrMsg.Append("<tr><td><b>Inner Exception:</b></td><td>" + eError.InnerException.Message + "</td></tr>");
                }
                sErrMsg.Append("<tr><td><b>Stacktrace:</b></td><td>" + eError.StackTrace + "</td></tr></table>");
            }

            return now;
        }

        /// <summary>
        /// Sends the HTML report with the screenshot and the action log attached when those files
        /// exist. It returns false if Send throws, and true otherwise.
        /// </summary>
        private static bool SendErrorReport(StringBuilder sErrMsg, DateTime errorDateTime)
        {
            bool bBugReportSent = true;
            MailMessage mailBugReport = new MailMessage();

            mailBugReport.To.Add("support@vendor.example");
            mailBugReport.From = new MailAddress("bugreports@mail.example", "BugReporter", System.Text.Encoding.UTF8);
            mailBugReport.Subject = "CANvas bug report";
            mailBugReport.SubjectEncoding = System.Text.Encoding.UTF8;

            mailBugReport.Body = sErrMsg.ToString();
            mailBugReport.IsBodyHtml = true;
            mailBugReport.Priority = MailPriority.High;

            using (SmtpClient emailclient = new SmtpClient())
            {
                // Port 587 with EnableSsl upgrades the plain connection to TLS before the
                // credentials are sent.
                emailclient.Port = 587;
                emailclient.Host = "smtp.gmail.com";
                emailclient.Credentials = new NetworkCredential("<SMTP_USERNAME>", "<SMTP_PASSWORD>");
                emailclient.EnableSsl = true;

                Attachment attachmentScreenShot = null;
                if (File.Exists(ActionLog.sScreenshotPath))
                {
                    attachmentScreenShot = new Attachment(ActionLog.sScreenshotPath);
                    // The culture-formatted date and time contain "/" and ":", which are not
                    // allowed in file names, so both become "_".
                    attachmentScreenShot.Name = errorDateTime.ToShortDateString().Replace("/", "_") + "_" + errorDateTime.ToLongTimeString().Replace(":", "_") + "_Screenshot.jpeg";
                    mailBugReport.Attachments.Add(attachmentScreenShot);
                }

                Attachment attachmentActionLog = null;
                if (File.Exists(ActionLog.sActivityLogPath))
                {
                    attachmentActionLog = new Attachment(ActionLog.sActivityLogPath);
                    attachmentActionLog.Name = errorDateTime.ToShortDateString().Replace("/", "_") + "_" + errorDateTime.ToLongTimeString().Replace(":", "_") + "_ActivityLog.txt";
                    mailBugReport.Attachments.Add(attachmentActionLog);
                }

                try
                {
                    emailclient.Send(mailBugReport);
                }
                catch
                {
                    bBugReportSent = false;
                }
                // Disposing the attachments closes the file streams they opened, so later runs can
                // overwrite the screenshot and log files.
                if (attachmentScreenShot != null)
                {
                    attachmentScreenShot.Dispose();
                }
                if (attachmentActionLog != null)
                {
                    attachmentActionLog.Dispose();
                }
            }
            return bBugReportSent;
        }

        private static void HandleError(string sCall, Exception e, object sender)
        {
            // The wait cursor covers the screenshot and the file write, and it is reset before the
            // dialog appears.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            
            StringBuilder sErrMsg = new StringBuilder();

            //Create bug report
            DateTime errorDateTime = CreateBugReport(sCall, e, ref sErrMsg);

            //Add action log 
            sErrMsg.Append("\n\n");
            // The lines are appended with no separator, so any line breaks come from the log lines
            // themselves.
            List<string> sActionList = ActionLog.GetLogActionLines();
            for (int i = 0; i < sActionList.Count; i++)
            {
                sErrMsg.Append(sActionList[i]);
            }
            
            //Save screen shot with action log
            ScreenCapturer.CaptureAndSave(ActionLog.sScreenshotPath, CaptureMode.Window, ImageFormat.Jpeg);
            // The log file is written after the screenshot, and SendErrorReport attaches these two
            // files only if they exist.
            ActionLog.WriteLogActionsToFile();
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            ErrorWindow errorWindow = new ErrorWindow(sErrMsg.ToString());
            // Any result other than OK drops the report without sending it.
            if (errorWindow.ShowDialog() == DialogResult.OK)
            {
                SendErrorReport(sErrMsg, errorDateTime);
            }
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            HandleError("Thread exception", e.Exception, sender);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Handled the same way as UI-thread exceptions, but labelled differently in the
            // report.
            HandleError("Unhandled exception", (Exception)e.ExceptionObject, sender);
        }     

        private static string HKLM_GetString(string path, string key)
        {
            try
            {
                using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(path))
                {
                    // A missing key or value yields an empty string rather than null, and
                    // FriendlyName depends on that when it compares with "".
                    if (rk == null) return "";
                    // If the value exists but is not a string, the cast throws, and the catch
                    // below also returns "".
                    return (string)rk.GetValue(key, "");
                }
            }
            catch { return ""; }
        }

        private static string FriendlyName()
        {
            string ProductName = HKLM_GetString(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName");
            string CSDVersion = HKLM_GetString(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CSDVersion");
            if (ProductName != "")
            {
                // For example, ProductName "Windows 7 Professional" with CSDVersion "Service Pack
                // 1" gives "Microsoft Windows 7 Professional Service Pack 1". An empty CSDVersion
                // adds nothing, so no trailing space is left.
                return (ProductName.StartsWith("Microsoft") ? "" : "Microsoft ") + ProductName + (CSDVersion != "" ? " " + CSDVersion : "");
            }
            return "";
        }

        //Returns the highest .Net version installed on the user pc
        private static double GetNETversion()
        {
            double netVersion = 0;

            using (RegistryKey ndpKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP"))
            {
                string[] subkeyNames = ndpKey.GetSubKeyNames();
                // Takes the last subkey name returned and drops its first character before
                // parsing, so "v4" gives 4. The invariant culture makes "." the decimal separator
                // in every locale.
                netVersion = System.Convert.ToDouble(subkeyNames[subkeyNames.Length - 1].Remove(0, 1), System.Globalization.CultureInfo.InvariantCulture);
                int sp = System.Convert.ToInt32(ndpKey.OpenSubKey(subkeyNames[subkeyNames.Length - 1]).GetValue("SP", 0));
            }
            return netVersion;
        }

        private static string Get45or451FromRegistry()
        {
            // RegistryView.Registry32 reads the 32-bit registry view whatever the bitness of the
            // process.
            using (RegistryKey ndpKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32).OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\\"))
            {
                int releaseKey = System.Convert.ToInt32(ndpKey.GetValue("Release"));

                return "Version: " + CheckFor45DotVersion(releaseKey);
            }
        }

        /// <summary>
        /// The thresholds are tested from highest to lowest, so the first match is the highest
        /// labelled version. For example, 379893 gives "4.5.2 or later" and 378675 gives "4.5.1 or
        /// later".
        /// </summary>
        private static string CheckFor45DotVersion(int releaseKey)
        {
            if (releaseKey >= 393273)
            {
                return "4.6 RC or later";
            }
            if ((releaseKey >= 379893))
            {
                return "4.5.2 or later";
            }
            if ((releaseKey >= 378675))
            {
                return "4.5.1 or later";
            }
            if ((releaseKey >= 378389))
            {
                return "4.5 or later";
            }
            // This line should never execute. A non-null release key should mean
            // that 4.5 or later is installed.
            return "No 4.5 or later version detected";
        }

        /// <summary>
        /// Returns true only when Release is at least 379893, the value the code labels 4.5.2. A
        /// missing value reads as null, and Convert.ToInt32 turns null into 0, so the result is
        /// false.
        /// </summary>
        private static bool IsNETsupported()
        {
            using (RegistryKey ndpKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32).OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\\"))
            {
                int releaseKey = System.Convert.ToInt32(ndpKey.GetValue("Release"));

                if ((releaseKey >= 393273))
                {
                    return true; //4.6 RC or later
                }
                if ((releaseKey >= 379893))
                {
                    return true; //4.5.2 or later
                }
                if ((releaseKey >= 378675))
                {
                    return false; //4.5.1 or later
                }
                if ((releaseKey >= 378389))
                {
                    return false; //4.5 or later
                }
                return false;
            }
        }

        //Display "TermsAndConditions" once per new version of CANvas 
        private static bool CANvas_TermsAndConditions()
        {
            // Registry.GetValue takes the full path including the hive, and it returns null when
            // the key does not exist.
            String registryPath = @"HKEY_CURRENT_USER\SOFTWARE\CANvas";

            string sReleaseVersion = ReleaseUpdates.GetReleaseVersion_CANvas();
            
            // The dialog is skipped only when the stored Version string exactly equals the current
            // release string.
            if (Registry.GetValue(registryPath, "Version", null) != null &&
                Registry.GetValue(registryPath, "Version", null).ToString() == sReleaseVersion)
            {
                return true;
            }
            else
            {
                FormTermsAndConditions formTermsAndConditions = new FormTermsAndConditions();
                if (formTermsAndConditions.ShowDialog() == DialogResult.OK)
                {
                    // CreateSubKey opens the key if it already exists. Storing the current version
                    // means the next launch of the same release skips the dialog.
                    RegistryKey regkey = Registry.CurrentUser.OpenSubKey("SOFTWARE", true).CreateSubKey("CANvas");
                    regkey.SetValue("Version", ReleaseUpdates.GetReleaseVersion_CANvas()); //last seen version
                    regkey.Close();
                    return true;
                }
            }
            // Reached when the user does not accept, and Main then exits without opening any
            // window.
            return false;            
        }
    }
}
