using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CANvas
{
    /// <summary>
    /// Keeps the last user actions and diagnostic messages in memory, so a bug report can carry
    /// them and write them to the activity log file next to its screenshot.
    /// </summary>
    public static class ActionLog
    {
        private static readonly object LogLock = new object();
        private static readonly Queue<string> Lines = new Queue<string>();
        private static int maxLines = 512;

        public static string sScreenshotPath { get; private set; }

        public static string sActivityLogPath { get; private set; }

        /// <summary>
        /// Sets how many lines are kept and the folder for the screenshot and the log file; an
        /// empty folder means the user's temporary folder.
        /// </summary>
        public static void LogActionSetUp(int maxNumberOfLines, string folder)
        {
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.GetTempPath();
            }
            maxLines = maxNumberOfLines;
            sScreenshotPath = Path.Combine(folder, "CANvas_Screenshot.jpeg");
            sActivityLogPath = Path.Combine(folder, "CANvas_ActivityLog.txt");
            LogAction("CANvas " + ReleaseUpdates.GetReleaseVersion_CANvas() + " started");
        }

        /// <summary>
        /// Thread safe, as the conversion session logs from its worker threads.
        /// </summary>
        public static void LogAction(string action)
        {
            lock (LogLock)
            {
                Lines.Enqueue(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "  " + action);
                while (Lines.Count > maxLines)
                {
                    Lines.Dequeue();
                }
            }
        }

        /// <summary>
        /// The lines end with a line break tag, as they are appended to the HTML bug report.
        /// </summary>
        public static List<string> GetLogActionLines()
        {
            lock (LogLock)
            {
                return Lines.Select(line => line + "<br>").ToList();
            }
        }

        public static void WriteLogActionsToFile()
        {
            lock (LogLock)
            {
                File.WriteAllLines(sActivityLogPath, Lines);
            }
        }
    }
}
