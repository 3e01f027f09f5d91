/*
 * Tests program start-up through reflection on private static methods of CANvas.Program. Main runs
 * under a FormWatcher that clicks a chosen button on the terms form, closes any other form and
 * records which forms were shown. The terms test depends on the Version value under the current
 * user's CANvas registry key, so the order of its three runs matters. The error test calls the
 * thread exception handler directly and reads the text of the report form before cancelling it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace CANvas.Tests
{
    public class StartTests
    {
        private static readonly Type Program = typeof(ReleaseUpdates).Assembly.GetType("CANvas.Program");

        private static void Invoke(string method, params object[] args)
        {
            Program.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        private static string[] RunMain(string termsButton)
        {
            using (var watcher = new FormWatcher(form =>
            {
                // Only the terms form gets the chosen button; any other form is closed so that
                // Main can return.
                if (form is FormTermsAndConditions) FormWatcher.Click(form, termsButton);
                else form.Close();
            }))
            {
                Invoke("Main");
                return watcher.Shown.ToArray();
            }
        }

        [Fact]
        public void TermsGateRefusesOnCancelAndIsSkippedAfterOK()
        {
            // Deleting Version, with no error if it is absent, makes the terms gate show on the
            // next run.
            Registry.CurrentUser.CreateSubKey(@"SOFTWARE\CANvas").DeleteValue("Version", false);

            Assert.Equal(new[] { "FormTermsAndConditions" }, RunMain("buttonCancel"));
            Assert.Null(Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\CANvas", "Version", null));

            // OK stores the release version, so the gate is passed and the intro form follows.
            Assert.Equal(new[] { "FormTermsAndConditions", "FormIntro" }, RunMain("buttonOK"));
            Assert.Equal(ReleaseUpdates.GetReleaseVersion_CANvas(), Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\CANvas", "Version", null));

            // With Version stored, the gate is skipped and the Cancel button is never clicked.
            Assert.Equal(new[] { "FormIntro" }, RunMain("buttonCancel"));
        }

        [Fact]
        public void ErrorReportCarriesExceptionAndActionLogAndWritesFiles()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "canvas-report-" + Guid.NewGuid())).FullName;
            ActionLog.LogActionSetUp(512, folder);
            ActionLog.LogAction("Click: toolStripButton14 (Export)");
            string report = null;

            using (new FormWatcher(form =>
            {
                report = form.Controls.Find("textBoxReport", true).Single().Text;
                FormWatcher.Click(form, "buttonCancel");
            }))
            {
                // The sender is null, and the exception travels in ThreadExceptionEventArgs as the
                // Application.ThreadException event delivers it.
                Invoke("Application_ThreadException", null, new ThreadExceptionEventArgs(new InvalidOperationException("Logger drive not found")));
            }

            Assert.Contains("InvalidOperationException", report);
            Assert.Contains("Logger drive not found", report);
            Assert.Contains("Click: toolStripButton14 (Export)", report);
            Assert.True(new FileInfo(ActionLog.sScreenshotPath).Length > 0);
            Assert.Contains("Click: toolStripButton14 (Export)", File.ReadAllText(ActionLog.sActivityLogPath));
        }
    }
}
