// Stand-in for the CrashReporter.NET library (not served by the package registry): only the
// members the program calls. Instead of mailing the report, Send writes it to the standard error
// stream.
using System;

namespace CrashReporterDotNET
{
    public class ReportCrash
    {
        private readonly string toEmail;
        private readonly string version;

        public string DeveloperMessage { get; set; }

        public ReportCrash(string toEmail, int major, int minor, int patch)
        {
            this.toEmail = toEmail;
            version = major + "." + minor + "." + patch;
        }

        public void Send(Exception exception)
        {
            Console.Error.WriteLine("Crash report for " + toEmail + " (version " + version + "): " + DeveloperMessage + Environment.NewLine + exception);
        }
    }
}
