using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CANvas.ConsoleMode;
using Xunit;

namespace CANvas.Tests
{
    /// <summary>
    /// Monitor mode, also over FTP. Its settings file, converted-files list and conversion rules sit
    /// next to the exe, that is in the test output folder; each test removes them. The program
    /// names them AppDomain BaseDirectory + file name, which in this test domain lacks the end
    /// separator that the started CANvas.exe has.
    /// </summary>
    public class MonitorModeTests : IDisposable
    {
        private static readonly string ExeFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        private string monitorFiles = AppDomain.CurrentDomain.BaseDirectory;
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "canvas-monitor-" + Guid.NewGuid())).FullName;
        private string Input => Path.Combine(folder, "in");
        private string Output => Path.Combine(folder, "out");

        public void Dispose()
        {
            foreach (string file in new[] { "MonitorModeSettings.xml", "MonitorModeConvertedFiles.txt", "MonitorModeConversionRules.xml" })
                File.Delete(monitorFiles + file);
            File.Delete(Path.Combine(Path.GetTempPath(), "tempfileCANvas.exe"));
            Directory.Delete(folder, true);
        }

        [Theory]
        [InlineData("Raw", "_RAW.txt", "20T120500623;1;18FEF100;FF00AA18FC000000")]
        [InlineData("Vector", "_CANALYZER_FORMAT.asc", "   0.500000 1  18FEF100x       Rx   d 8 FF 00 AA 18 FC 00 00 00", "End TriggerBlock")]
        [InlineData("Peak", "_PEAK_FORMAT.trc", "     1)         0.0  Rx          07E8  8  04 41 05 7B 00 00 00 00", "     2)       500.0  Rx      18FEF100  8  FF 00 AA 18 FC 00 00 00")]
        [InlineData("CANvas", "_CONVERTED.txt", "Timestamp;Value;Name;Unit", "20T120500123;83;Coolant;degC", "20T120500623;-500;Torque;Nm", "20T120501123;CAN;Text;-")]
        public void MonitorModeConvertsEveryLoggerFileAndExits(string conversionMethod, string suffix, params string[] expectedLines)
        {
            // Two sessions hold a file of the same name; each output keeps its input's folder.
            string[] inputs = { Path.Combine(Input, "00000001.txt"), Path.Combine(Input, "00000002.txt"), Path.Combine(Input, "session2", "00000001.txt") };
            foreach (string input in inputs)
                WriteLoggerFile(input);
            monitorFiles = ExeFolder;
            WriteConversionRules();
            WriteSettings("<ConversionMethod>" + conversionMethod + "</ConversionMethod>");
            AcceptTerms();

            Assert.Equal(0, StartMonitorMode());

            foreach (string input in inputs)
            {
                string[] lines = File.ReadAllLines(Path.Combine(Path.GetDirectoryName(input).Replace(Input, Output), Path.GetFileNameWithoutExtension(input) + suffix));
                Assert.All(expectedLines, expected => Assert.Contains(expected, lines));
            }
            Assert.Equal(inputs.OrderBy(f => f), File.ReadAllLines(monitorFiles + "MonitorModeConvertedFiles.txt").OrderBy(f => f));
        }

        [Fact]
        public void UnknownConversionMethodEndsTheProgram()
        {
            WriteLoggerFile(Path.Combine(Input, "00000001.txt"));
            monitorFiles = ExeFolder;
            WriteSettings("<ConversionMethod>Excel</ConversionMethod>");
            AcceptTerms();

            Assert.Equal(1, StartMonitorMode());
        }

        [Fact]
        public void FilesConvertedBeforeAreSkippedOnTheNextRun()
        {
            // Input and output share a folder, the methods are left at their defaults.
            File.WriteAllText(monitorFiles + "MonitorModeSettings.xml", "<MonitorModeSettings><CustomInputPath>" + Input + "</CustomInputPath><CustomOutputPath>" + Input + "</CustomOutputPath></MonitorModeSettings>");
            WriteLoggerFile(Path.Combine(Input, "00000001.txt"));
            RunMonitorMode(context => { });
            File.Delete(Path.Combine(Input, "00000001_RAW.txt"));
            WriteLoggerFile(Path.Combine(Input, "00000002.txt"));

            RunMonitorMode(context => { });

            Assert.Equal(new[] { "00000001.txt", "00000002.txt", "00000002_RAW.txt" }, Directory.GetFiles(Input).Select(Path.GetFileName).OrderBy(f => f));
        }

        [Theory]
        [InlineData("<OutputMethod>USB</OutputMethod>", "Unknown output method provided in CANvasSettings file!")]
        [InlineData("<InputMethod>USB</InputMethod>", "Unknown input method provided in CANvasSettings file!")]
        public void UnknownInputOrOutputMethodStopsWithItsMessage(string method, string message)
        {
            WriteSettings("<ConversionMethod>Raw</ConversionMethod>", method);
            string shown = null;
            bool initialized;

            using (new FormWatcher(form =>
            {
                shown = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                form.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            }))
            {
                initialized = new CANvasContext(new ConversionSession()).InitializeConversionSession();
            }

            Assert.False(initialized);
            Assert.Equal(message, shown);
        }

        [Fact]
        public void TrayMenuPausesResumesAndExits()
        {
            for (int i = 1; i <= 30; i++)
                WriteLoggerFile(Path.Combine(Input, i.ToString("00000000") + ".txt"));
            WriteSettings("<ConversionMethod>Vector</ConversionMethod>");
            int convertedWhenPaused = -1, convertedAfterPause = -1;
            bool trayIconShown = false;
            DateTime pausedAt = DateTime.MaxValue;

            RunMonitorMode(context =>
            {
                trayIconShown |= Field<NotifyIcon>(context, "TrayIcon").Visible;
                if (convertedWhenPaused < 0 && Field<ConversionSession>(context, "ConversionSession").NumConvertedFiles > 0)
                {
                    Field<ToolStripMenuItem>(context, "PauseResumeItem").PerformClick();
                    convertedWhenPaused = Converted().Length;
                    pausedAt = DateTime.Now;
                }
                else if (convertedAfterPause < 0 && DateTime.Now - pausedAt > TimeSpan.FromSeconds(2))
                {
                    convertedAfterPause = Converted().Length;
                    Field<ToolStripMenuItem>(context, "PauseResumeItem").PerformClick();
                }
            });

            Assert.True(trayIconShown);
            Assert.Equal(convertedWhenPaused, convertedAfterPause);
            Assert.InRange(convertedWhenPaused, 1, 29);
            Assert.Equal(30, Converted().Count(file => File.ReadLines(file).Last() == "End TriggerBlock"));

            // Exit, answered Yes, ends the program before every file is converted and leaves no
            // partly written file.
            File.Delete(monitorFiles + "MonitorModeConvertedFiles.txt");
            Directory.Delete(Output, true);
            bool exitClicked = false;
            RunMonitorMode(context =>
            {
                if (!exitClicked && (exitClicked = Field<ConversionSession>(context, "ConversionSession").NumConvertedFiles > 0))
                    Field<ToolStripMenuItem>(context, "CloseMenuItem").PerformClick();
            }, form => form.Controls.OfType<Button>().Single(b => b.Text == "Yes").PerformClick());

            Assert.InRange(Converted().Length, 1, 29);
            Assert.All(Converted(), file => Assert.Equal("End TriggerBlock", File.ReadLines(file).Last()));
        }

        [Fact]
        public void FtpInputIsDownloadedConvertedAndUploaded()
        {
            string root = Path.Combine(folder, "ftp");
            WriteLoggerFile(Path.Combine(root, "logs", "00000001.txt"));
            WriteLoggerFile(Path.Combine(root, "logs", "session2", "00000001.txt"));
            File.WriteAllText(Path.Combine(root, "logs", "photo.jpg"), "not a log file");

            using (FtpServer server = new FtpServer(root, "logger", "secret"))
            {
                WriteSettings("<ConversionMethod>Peak</ConversionMethod>", FtpInput(server, "/logs"),
                    "<OutputMethod>FTP</OutputMethod><OutputFtpServer>ftp://" + server.Address + "</OutputFtpServer><OutputFtpDir>/converted</OutputFtpDir><OutputFtpUsername>logger</OutputFtpUsername><OutputFtpPassword>secret</OutputFtpPassword>");
                RunMonitorMode(context => { });
            }

            // The input tree is rebuilt under the input folder, and the outputs keep its folders.
            string[] outputs = { Path.Combine("logs", "00000001_PEAK_FORMAT.trc"), Path.Combine("logs", "session2", "00000001_PEAK_FORMAT.trc") };
            Assert.Equal(outputs, Directory.GetFiles(Path.Combine(root, "converted"), "*", SearchOption.AllDirectories).Select(f => f.Substring(Path.Combine(root, "converted").Length + 1)).OrderBy(f => f));
            Assert.All(outputs, output => Assert.Equal(File.ReadAllText(Path.Combine(Output, output)), File.ReadAllText(Path.Combine(root, "converted", output))));
            Assert.True(File.Exists(Path.Combine(Input, "logs", "session2", "00000001.txt")));
        }

        [Fact]
        public void FtpFilesOfTheInputDirectoryItselfAreConvertedThoughOneFailsToDownload()
        {
            // The FTP client refuses to fetch a name with a percent sign.
            string root = Path.Combine(folder, "ftp");
            WriteLoggerFile(Path.Combine(root, "00000001.txt"));
            WriteLoggerFile(Path.Combine(root, "100%.txt"));

            using (FtpServer server = new FtpServer(root, "logger", "secret"))
            {
                WriteSettings("<ConversionMethod>Raw</ConversionMethod>", FtpInput(server, "/"));
                RunMonitorMode(context => { });
            }

            Assert.True(File.Exists(Path.Combine(Output, "00000001_RAW.txt")));
        }

        [Fact]
        public void ConversionGoesOnWhileTheNextFileDownloads()
        {
            // At 1 MB/s each file takes two seconds, so the first is converted while the second
            // is still being written into the same folder.
            string[] inputs = { Path.Combine("logs", "00000001.txt"), Path.Combine("logs", "00000002.txt") };
            int messageBoxes = 0;
            foreach (string input in inputs)
            {
                WriteLoggerFile(Path.Combine(folder, "ftp", input));
                File.AppendAllText(Path.Combine(folder, "ftp", input), string.Concat(Enumerable.Repeat("20T120500623;1;18FEF100;FF00AA18FC000000\r\n", 50000)));
            }

            using (FtpServer server = new FtpServer(Path.Combine(folder, "ftp"), "logger", "secret", 1000000))
            {
                WriteSettings("<ConversionMethod>Raw</ConversionMethod>", FtpInput(server, "/logs"));
                RunMonitorMode(context => { }, form => { messageBoxes += FormWatcher.IsMessageBox(form) ? 1 : 0; form.Close(); });
            }

            Assert.Equal(0, messageBoxes);
            Assert.All(inputs, input => Assert.True(File.Exists(Path.Combine(Output, input.Replace(".txt", "_RAW.txt")))));
        }

        /// <summary>
        /// Starts CANvas.exe -monitor as the user does and gives its exit code.
        /// </summary>
        private static int StartMonitorMode()
        {
            using (Process monitor = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(ExeFolder, "CANvas.exe") + "\" -monitor") { UseShellExecute = false }))
            {
                Assert.True(monitor.WaitForExit(60000), "monitor mode did not end by itself");
                return monitor.ExitCode;
            }
        }

        /// <summary>
        /// Runs monitor mode as Program.Main does, on this thread; the message loop calls tick
        /// every 200 ms and answer on each window shown, until the session ends the program.
        /// </summary>
        private static void RunMonitorMode(Action<CANvasContext> tick, Action<Form> answer = null)
        {
            CANvasContext context = new CANvasContext(new ConversionSession());
            bool timedOut = false;
            using (new FormWatcher(answer ?? (form => form.Close())))
            using (Timer ticker = new Timer { Interval = 200 })
            using (Timer watchdog = new Timer { Interval = 60000 })
            {
                ticker.Tick += (sender, e) => tick(context);
                watchdog.Tick += (sender, e) => { timedOut = true; Application.Exit(); };
                Assert.True(context.InitializeConversionSession());
                context.Start();
                ticker.Start();
                watchdog.Start();
                Application.Run(context);
            }
            Assert.False(timedOut, "monitor mode did not end by itself");
        }

        private string[] Converted()
        {
            return Directory.Exists(Output) ? Directory.GetFiles(Output) : new string[0];
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static string FtpInput(FtpServer server, string directory)
        {
            return "<InputMethod>FTP</InputMethod><InputFtpServer>" + server.Address + "</InputFtpServer><InputFtpDir>" + directory + "</InputFtpDir><InputFtpUsername>logger</InputFtpUsername><InputFtpPassword>secret</InputFtpPassword>";
        }

        private void WriteSettings(params string[] elements)
        {
            File.WriteAllText(monitorFiles + "MonitorModeSettings.xml", "<MonitorModeSettings><CustomInputPath>" + Input + "</CustomInputPath><CustomOutputPath>" + Output + "</CustomOutputPath>" + string.Concat(elements) + "</MonitorModeSettings>");
        }

        /// <summary>
        /// A logger file as the logger writes it from firmware 5.30: the header with session and
        /// split number, the column names, an OBD2 reply with coolant temperature 0x7B, an
        /// extended frame with a little endian -1000 in data bytes 4 and 5 and one with "CAN" in
        /// 7-bit characters from data byte 1 on.
        /// </summary>
        private static void WriteLoggerFile(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "# Logger type: CL2000\r\n# Logger ID: id0001\r\n# Session No.: 1\r\n# Split No.: 1\r\nTimestamp;Type;ID;Data\r\n"
                + "20T120500123;0;7E8;0441057B00000000\r\n20T120500623;1;18FEF100;FF00AA18FC000000\r\n20T120501123;1;18FEF200;8706700000000000\r\n");
        }

        /// <summary>
        /// Rules as the entry designer hands them to WriteToXml_CPP, with its start bits (from 1, the
        /// span's lowest bit within its start field): coolant temperature (big endian, byte 4 when
        /// byte 3 is PID 5, offset -40), a signed little endian torque in bytes 4 and 5 of
        /// extended ID 0x18FEF100, scale 0.5, and a big endian visible string of 21 bits ending in
        /// bit 4 of byte 3 of extended ID 0x18FEF200, whose trigger is the whole ID field.
        /// </summary>
        private void WriteConversionRules()
        {
            DataTable rules = new DataSet().Tables.Add();
            foreach (string column in new[] { "Enable", "TriggerValue", "Endian", "IDtype", "TriggerStartField", "TriggerStartBit", "TriggerLengthBits", "MsgStartField", "MsgStartBit", "MsgLengthBits", "DataType", "Scale", "Offset", "Name", "Unit" })
                rules.Columns.Add(column);
            rules.Rows.Add(true, "5", "Big/High", "Standard", "Byte 3", 1, 8, "Byte 4", 1, 8, "Unsigned integer", 1, -40, "Coolant", "degC");
            rules.Rows.Add(true, "419361024", "Little/Low", "Extended", "ID field", 1, 29, "Byte 4", 1, 16, "Signed integer", 0.5, 0, "Torque", "Nm");
            rules.Rows.Add(true, "419361280", "Big/High", "Extended", "ID field", 1, 29, "Byte 3", 4, 21, "Visible string", 1, 0, "Text", "-");
            typeof(ReleaseUpdates).Assembly.GetType("CANvert.CANvert_GeneralFunctions").GetMethod("WriteToXml_CPP")
                .Invoke(null, new object[] { monitorFiles + "MonitorModeConversionRules.xml", rules.DataSet, 4, false, 0u, "Name;Unit" });
        }

        /// <summary>
        /// The terms gate, answered OK where it shows, so that the started program goes on.
        /// </summary>
        private static void AcceptTerms()
        {
            using (new FormWatcher(form => FormWatcher.Click(form, "buttonOK")))
                typeof(ReleaseUpdates).Assembly.GetType("CANvas.Program").GetMethod("CANvas_TermsAndConditions", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }
    }
}
