/*
 * Runs an unattended conversion of logger text files. Initialize reads the monitor settings and
 * collects local .txt files not yet converted. For FTP input, it also lists the server and starts
 * background downloads into the input folder. Start then converts the queue on a worker task,
 * re-listing the server or the local folder each round until nothing is left, and with FTP output
 * a second task uploads each converted file. The worker, download and upload tasks share
 * FilesToConvert, ConvertedFiles and the two waiting counters, locking the lists. Each finished
 * conversion is appended to a persisted record so later sessions skip it, and OnSessionCompletion
 * fires when the last stage, conversion or upload, ends uncancelled.
 */
using CANvas.Base;
using CANvas.Convert;
using CANvas.Properties;
using CANvas.Utilities.ActionLogger;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CANvas.Utilities.Enumerations;

namespace CANvas.ConsoleMode
{
    public class ConversionSession : IDisposable
    {
        #region Fields
        /// <summary>
        /// Counts conversions reported by the engine; NumFilesToConvert grows as later rounds find
        /// new or downloaded files, so the pair gives progress.
        /// </summary>
        public int NumConvertedFiles;
        public int NumFilesToConvert;
        public ConversionEngine ConversionEngine;
        /// <summary>
        /// FtpClientInput lists and downloads the source files; FtpClientOutput is created only for
        /// FTP output and receives the converted files.
        /// </summary>
        private FTP.FTPclient FtpClientInput;
        private FTP.FTPclient FtpClientOutput;
        private List<FTP.FTPfileInfo> FtpFilesDownload = new List<FTP.FTPfileInfo>(); //only ftp files; all but already existing will get downloaded; gets re-fetched everytime
        private List<string> FilesInInputFolder = new List<string>(); //all files in input folder, not only ftp files; gets re-fetched everytime
        /// <summary>
        /// One token source per background task; each is created when its task starts and stays
        /// null until then, which Dispose, Stop and AbortFtpActivities check for.
        /// </summary>
        private CancellationTokenSource CancellationTokenSourceRun;
        private CancellationTokenSource CancellationTokenSourceFtpDownload;
        private CancellationTokenSource CancellationTokenSourceFtpUpload;
        private MonitorModeSettings MonitorModeSettings;
        private List<string> PreviouslyConvertedFiles; //holds the file path of previously converted files
        private List<string> FilesToConvert; //holds the path of the files that must be converted, will be taken out successively while converting
        /// <summary>
        /// Queue of output paths awaiting upload; the converted-file handler appends and the upload
        /// loop takes from the front, both under this list's lock.
        /// </summary>
        private List<string> ConvertedFiles = new List<string>();
        private List<string> UploadedFiles = new List<string>();
        private AutoConvertIOMethod InputMethod;
        private AutoConvertIOMethod OutputMethod;
        /// <summary>
        /// Counts that keep the run and upload loops alive while work is still on its way; they
        /// must reach zero for either loop to end.
        /// </summary>
        private int NumFilesWaitingToDownload;
        private int NumFilesWaitingToUpload;
        public OutputFormat OutputFormat;
        /// <summary>
        /// Name fragments that mark a file as output of an earlier conversion; any .txt whose name
        /// contains one is left out of the queue.
        /// </summary>
        private HashSet<string> ConvertedIndicators = new HashSet<string>() { "CONVERTED", "RAW", "PEAK_FORMAT", "CANALYZER_FORMAT", "CANvasMergingFile" };
        #endregion

        #region Public events
        public event EventHandler OnSessionCompletion;
        #endregion

        #region Constructors
        public ConversionSession()
        {

        }
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            // Only the token sources that a task has created are disposed; the others are still
            // null.
            if (CancellationTokenSourceRun != null)
                CancellationTokenSourceRun.Dispose();
            if (CancellationTokenSourceFtpDownload != null)
                CancellationTokenSourceFtpDownload.Dispose();
            if (CancellationTokenSourceFtpUpload != null)
                CancellationTokenSourceFtpUpload.Dispose();
        }
        #endregion

        #region Events
        /// <summary>
        /// An event generating method to to call the "OnSessionCompletion" event handler from.
        /// </summary>
        private void ConversionSessionCompleted(EventArgs e)
        {
            //only trigger the event if the OnSessionCompletion has been attached to, i.e. if it is not null
            OnSessionCompletion?.Invoke(this, e);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns false, after showing a message box, if the settings file is missing, a method
        /// name is unknown, or the FTP listing fails in both transfer modes; on success the queue
        /// and counts are set and, for FTP input, downloads are already running.
        /// </summary>
        public bool Initialize()
        {
            // load general settings used during automatic conversion session
            if (!LoadMonitorModeSettings(out MonitorModeSettings))
            {
                MessageBox.Show("An error occured trying to load CANvas monitor settings.\nMake sure the file exists and is located next to the CANvas .exe file.", "Conversion aborted", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // determine ouput method
            if (MonitorModeSettings.OutputMethod == "FTP" || MonitorModeSettings.OutputMethod == "INPUT_FTP")
            {
                // Both FTP and INPUT_FTP send output to the configured FTP server; converted files
                // are still written to CustomOutputPath first and uploaded from there, hence the
                // directory.
                OutputMethod = AutoConvertIOMethod.Ftp;
                Directory.CreateDirectory(MonitorModeSettings.CustomOutputPath);
                FtpClientOutput = new FTP.FTPclient(MonitorModeSettings.OutputFtpServer, MonitorModeSettings.OutputFtpUsername, MonitorModeSettings.OutputFtpPassword) { UsePassive = true };
            }
            else if (MonitorModeSettings.OutputMethod == "LOCAL")
                OutputMethod = AutoConvertIOMethod.Local;
            else
            {
                MessageBox.Show("Unknown output method provided in CANvasSettings file!", "Conversion warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // determine input method, get the files to convert
            if (MonitorModeSettings.InputMethod == "FTP")
            {
                InputMethod = AutoConvertIOMethod.Ftp;
                Directory.CreateDirectory(MonitorModeSettings.CustomInputPath);
                // Files listed in the persisted record are excluded below so they are not
                // converted twice.
                PreviouslyConvertedFiles = GetPreviouslyConvertedFiles();
                // Fills FilesInInputFolder with the local files, which also serve to skip server
                // files already downloaded.
                Convert.ConvertUtils.GetAllFilesInDirectories(MonitorModeSettings.CustomInputPath, FilesInInputFolder);
                FtpClientInput = new FTP.FTPclient(MonitorModeSettings.InputFtpServer, MonitorModeSettings.InputFtpUsername, MonitorModeSettings.InputFtpPassword);
                FtpFilesDownload = new List<FTP.FTPfileInfo>();
                try
                {
                    FtpClientInput.UsePassive = true;
                    GetFtpFiles(FtpClientInput, FtpClientInput.ListDirectoryDetail(MonitorModeSettings.InputFtpDir), FtpFilesDownload);
                }
                catch (Exception ex)
                {
                    ActionLog.LogAction("Initialization1:" + ex.Message);
                    try
                    {
                        // The first listing failed, so the opposite transfer mode is tried once
                        // before giving up.
                        FtpClientInput.UsePassive = !FtpClientInput.UsePassive;
                        GetFtpFiles(FtpClientInput, FtpClientInput.ListDirectoryDetail(MonitorModeSettings.InputFtpDir), FtpFilesDownload);
                    }
                    catch (Exception e)
                    {
                        ActionLog.LogAction("Initialization2:" + e.Message);
                        MessageBox.Show("An error occured while connecting to the FTP server!", "FTP connection error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                // Drops non-.txt and already-converted server files, then those whose relative
                // path already exists locally, so only new files are downloaded.
                ExcludeFiles(FtpFilesDownload);
                RemoveFilesFromFtpFilesList(FtpFilesDownload, FilesInInputFolder);
                // Local files minus those recorded as converted, filtered to .txt without marker
                // names; files downloaded earlier but never converted are picked up here.
                FilesToConvert = ExcludeFiles(FilesInInputFolder.Except(PreviouslyConvertedFiles));
                // Counts pending downloads too, since they join the queue as they arrive; for
                // example, 3 local files and 5 to download give 8.
                NumFilesToConvert = FilesToConvert.Count + FtpFilesDownload.Count;
                NumFilesWaitingToDownload = FtpFilesDownload.Count;

                // DownloadFtpFiles is async void and returns at its first await, so Initialize
                // returns while downloads continue and each finished file is appended to
                // FilesToConvert.
                DownloadFtpFiles(); // first try to download as much files as possible to go to conversion_session
            }
            else if (MonitorModeSettings.InputMethod == "LOCAL")
            {
                InputMethod = AutoConvertIOMethod.Local;
                PreviouslyConvertedFiles = GetPreviouslyConvertedFiles();
                Convert.ConvertUtils.GetAllFilesInDirectories(MonitorModeSettings.CustomInputPath, FilesInInputFolder);
                FilesToConvert = ExcludeFiles(FilesInInputFolder.Except(PreviouslyConvertedFiles));
                NumFilesToConvert = FilesToConvert.Count();
            }
            else
            {
                MessageBox.Show("Unknown input method provided in CANvasSettings file!", "Conversion aborted", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Run returns as soon as its worker task starts, so with FTP output the upload loop runs
        /// alongside conversion and polls ConvertedFiles.
        /// </summary>
        public void Start()
        {
            Run();

            if (OutputMethod == AutoConvertIOMethod.Ftp)
                UploadConvertedFilesToFtp();
        }

        /// <summary>
        /// Starts a fresh run and upload pass with new token sources; the queue and counters carry
        /// over from the earlier state.
        /// </summary>
        public void Resume()
        {
            Run();

            if (OutputMethod == AutoConvertIOMethod.Ftp)
                UploadConvertedFilesToFtp();
        }

        /// <summary>
        /// Aborts the engine and its external process, then cancels the run and upload tasks, which
        /// see the token at their next check; AbortFtpActivities is the call that also cancels
        /// downloads and flags the FTP clients.
        /// </summary>
        public void Stop()
        {
            if (ConversionEngine != null)
            {
                ConversionEngine.AbortConversion = true;
                ConversionEngine.KillProgram();
            }
            if (CancellationTokenSourceRun != null)
                CancellationTokenSourceRun.Cancel();
            if (CancellationTokenSourceFtpUpload != null)
                CancellationTokenSourceFtpUpload.Cancel();
        }

        /// <summary>
        /// Does nothing when there is no engine, no current file or the file is gone; a failed
        /// delete is only logged.
        /// </summary>
        public void DeleteCurrentFile()
        {
            if (ConversionEngine != null && ConversionEngine.CurrentFile != null && File.Exists(ConversionEngine.CurrentFile))
            {
                Thread.Sleep(500);
                try
                {
                    File.Delete(ConversionEngine.CurrentFile);
                }
                catch (Exception ex)
                {
                    ActionLog.LogAction("DeleteCurrentFile:" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Loops on a worker task, converting the queue and then looking for more work, until the
        /// queue is empty and no download is pending. A cancelled token ends the loop with
        /// OperationCanceledException, which the catch logs before calling Stop.
        /// </summary>
        private async void Run() // async void is only recommended for event handlers
        {
            CancellationTokenSourceRun = new CancellationTokenSource();
            CancellationToken ct = CancellationTokenSourceRun.Token;

            //perform the actual conversions
            try
            {
                await Task.Run(() =>
                {
                    // For FTP input, a new round begins whenever downloads add files, so the loop
                    // ends only after a re-listing finds nothing new.
                    while (FilesToConvert.Count != 0 || NumFilesWaitingToDownload != 0)
                    {
                        if (ct.IsCancellationRequested)
                            ct.ThrowIfCancellationRequested();

                        // Converts a snapshot of the queue; files downloaded meanwhile stay queued
                        // for the next round.
                        ConvertFilesFromConsoleMode(FilesToConvert, MonitorModeSettings);

                        //wait until all files have been converted, then lookout for new files
                        if (InputMethod == AutoConvertIOMethod.Ftp)
                        {
                            Thread.Sleep(100); // since downloading files is done when only file in conversion queue are near finishing, sleep here as precaution
                            // Conversion ended only because the queue briefly emptied while
                            // downloads were still pending, so it waits for the next arrival or
                            // for the downloads to end.
                            if (NumFilesWaitingToDownload != 0) // files still waiting to get downloaded, so conversion was done just because task queue got empty
                            {
                                while (FilesToConvert.Count == 0 && NumFilesWaitingToDownload != 0)
                                {
                                    Thread.Sleep(1000);
                                }
                            }
                            else
                            {
                                // No downloads are pending, so the server is listed again from
                                // scratch to find files that arrived during this round.
                                FtpFilesDownload = new List<FTP.FTPfileInfo>();
                                try // very risky here, since not on the main thread
                                {
                                    GetFtpFiles(FtpClientInput, FtpClientInput.ListDirectoryDetail(MonitorModeSettings.InputFtpDir), FtpFilesDownload);
                                }
                                catch (Exception ex)//equals an ftp transfer mode error, try the other method
                                {
                                    ActionLog.LogAction("Async download: " + ex.Message);
                                    // Same fallback as in Initialize: switch the transfer mode and
                                    // retry once; a second failure escapes to the outer catch,
                                    // which logs and stops.
                                    FtpClientInput.UsePassive = !FtpClientInput.UsePassive;
                                    GetFtpFiles(FtpClientInput, FtpClientInput.ListDirectoryDetail(MonitorModeSettings.InputFtpDir), FtpFilesDownload);
                                }
                                // Refreshes the local files so that just-downloaded ones are not
                                // fetched again.
                                ConvertUtils.GetAllFilesInDirectories(MonitorModeSettings.CustomInputPath, FilesInInputFolder);
                                ExcludeFiles(FtpFilesDownload);
                                RemoveFilesFromFtpFilesList(FtpFilesDownload, FilesInInputFolder);
                                NumFilesWaitingToDownload = FtpFilesDownload.Count;
                                // Pending downloads join the total now, since they will be
                                // converted in a later round.
                                NumFilesToConvert += NumFilesWaitingToDownload;

                                // With nothing new found and an empty queue, both outer conditions
                                // are zero and the loop ends.
                                if (NumFilesWaitingToDownload != 0)
                                {
                                    DownloadFtpFiles();
                                    //sleep until there are new files to be converted
                                    while (FilesToConvert.Count == 0 && NumFilesWaitingToDownload != 0)
                                    {
                                        Thread.Sleep(1000);
                                    }
                                }
                            }
                        }
                        else if (InputMethod == AutoConvertIOMethod.Local)
                        {
                            // Local input re-reads only the top level of the input folder and
                            // queues what is neither recorded as converted nor marker-named; an
                            // empty result ends the loop.
                            FilesInInputFolder = Directory.GetFiles(MonitorModeSettings.CustomInputPath).ToList();
                            FilesToConvert = ExcludeFiles(FilesInInputFolder.Except(PreviouslyConvertedFiles));
                            NumFilesToConvert += FilesToConvert.Count();
                        }
                    }

                    // With FTP output, the upload loop raises the completion event after the last
                    // upload, so it is skipped here.
                    if (!ct.IsCancellationRequested)
                        if(OutputMethod != AutoConvertIOMethod.Ftp)
                            ConversionSessionCompleted(new EventArgs());
                }, ct).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // Cancellation and any conversion or listing error land here; Stop then aborts the
                // engine and cancels the upload loop too.
                ActionLog.LogAction("Download:" + ex.Message);
                Stop();
            }
        }

        /// <summary>
        /// Builds a fresh engine for each round, subscribed to report every converted file, and
        /// picks the output format. For converter-based formats it writes the matching embedded
        /// executable to a fixed temp path, then hands the queue snapshot to the engine.
        /// </summary>
        private void ConvertFilesFromConsoleMode(List<string> filesToConvert, MonitorModeSettings monitorModeSettings)
        {
            // handle conversion method selection
            ConversionEngine = new ConversionEngine() { ProgramMode = ProgramMode.Console, BaseSettings = monitorModeSettings };
            ConversionEngine.OnFileConverted += ConversionEngine_OnFileConverted;
            OutputFormat = OutputFormat.None;
            string TempFullExeFilePath = Path.Combine(Path.GetTempPath(), "tempfileCANvas.exe");
            string extension = "";
            string identifier = "";
            switch (monitorModeSettings.ConversionMethod)
            {
                // Raw output needs no converter executable, only the raw file handling below.
                case "Raw":
                    OutputFormat = OutputFormat.Raw;
                    break;
                case "Vector":
                    OutputFormat = OutputFormat.Vector;
                    extension = ".asc";
                    identifier = "CANALYZER_FORMAT";
                    File.WriteAllBytes(TempFullExeFilePath, Resources.Log2CANalyzer);
                    break;
                case "Peak":
                    OutputFormat = OutputFormat.Peak;
                    extension = ".trc";
                    identifier = "PEAK_FORMAT";
                    File.WriteAllBytes(TempFullExeFilePath, Resources.Log2Peak);
                    break;
                case "CANvas":
                    OutputFormat = OutputFormat.CANvas;
                    extension = ".txt";
                    identifier = "CONVERTED";
                    File.WriteAllBytes(TempFullExeFilePath, Resources.CANvert);
                    break;
                // An unknown method ends the session: exit code 1 is set and completion is raised
                // directly, without converting.
                default:
                    Console.WriteLine("Conversion method not known.\nProgram Terminated!");
                    Environment.ExitCode = 1;
                    ConversionSessionCompleted(new EventArgs());
                    return;
            }

            string[] files;
            // Copied under the lock because the download task appends to the same list
            // concurrently.
            lock (filesToConvert)
                files = filesToConvert.ToArray();
            // Files recognised by the loader go to the newer input dataset; otherwise the older
            // dataset is filled, and the flag tells the engine which one to use.
            if (ConvertUtils.CheckAndLoadSessionPlusSplitFiles(files, ConversionEngine.Dataset_Input_NEW))
                ConversionEngine.InputFiles530orNewer = true;
            else
            {
                ConversionEngine.UpdateDataset_Input_Old(files);
                ConversionEngine.InputFiles530orNewer = false;
            }

            ConversionEngine.Update_dataset_output(OutputFormat);

            // Raw output is produced by ManipulateRawLoggerFiles in the output folder, and the
            // method returns without a converter run.
            if (OutputFormat == OutputFormat.Raw || OutputFormat == OutputFormat.None)
            {
                ConversionEngine.ManipulateRawLoggerFiles(monitorModeSettings.CustomOutputPath);
                return;
            }

            string conversionRulesFile = "";
            // A conversion rules file beside the executable is passed only for CANvas output;
            // otherwise an empty path is given.
            if (OutputFormat == OutputFormat.CANvas && !String.IsNullOrEmpty(Settings.Default.MonitorModeConversionFile) &&
                File.Exists(AppDomain.CurrentDomain.BaseDirectory + Settings.Default.MonitorModeConversionFile))
                conversionRulesFile = AppDomain.CurrentDomain.BaseDirectory + Settings.Default.MonitorModeConversionFile;

            ConversionEngine.ConvertFiles(OutputFormat, TempFullExeFilePath, conversionRulesFile, identifier, extension, monitorModeSettings.CustomOutputPath);
        }

        private void ConversionEngine_OnFileConverted(object sender, ConversionEventArgs e)
        {
            // The upload is counted under the list's lock and before the input leaves the queue,
            // so the upload loop never finds every count at zero with an upload still pending.
            lock (ConvertedFiles)
            {
                ConvertedFiles.Add(e.FileFullOutputPath); // add converted file to converted list
                NumFilesWaitingToUpload++;
            }
            lock (FilesToConvert)
                FilesToConvert.Remove(e.FileFullInputPath);
            NumConvertedFiles++;

            PreviouslyConvertedFiles.Add(e.FileFullInputPath); // always add again, since e.FileFullInputPath gets changed during conversion
            // The whole record is rewritten after every file, so an interrupted session still
            // keeps what it finished and later runs skip those files.
            File.WriteAllLines(AppDomain.CurrentDomain.BaseDirectory + Settings.Default.MonitorModeConvertedFiles, PreviouslyConvertedFiles); // update list of previously converted files
        }

        /// <summary>
        /// Reads the record of converted input paths from beside the executable, one path per line,
        /// creating an empty record first if it is missing.
        /// </summary>
        public static List<string> GetPreviouslyConvertedFiles()
        {
            string filePath = Settings.Default.MonitorModeConvertedFiles;
            if (!String.IsNullOrEmpty(filePath) && !File.Exists(AppDomain.CurrentDomain.BaseDirectory + filePath))
                File.WriteAllLines(AppDomain.CurrentDomain.BaseDirectory + filePath, new string[] { });
            return File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + filePath).ToList();
        }

        /// <summary>
        /// Loads settings through MonitorModeSettings.GetSettings when the settings file exists
        /// beside the executable; otherwise returns false with default settings in the out value.
        /// </summary>
        public static bool LoadMonitorModeSettings(out MonitorModeSettings monitorModeSettings)
        {
            // get monitor settings
            if (!String.IsNullOrEmpty(Settings.Default.MonitorModeSettingsFile) &&
                File.Exists(AppDomain.CurrentDomain.BaseDirectory + Settings.Default.MonitorModeSettingsFile))
            {
                monitorModeSettings = MonitorModeSettings.GetSettings();
                return true;
            }
            else
            {
                monitorModeSettings = new MonitorModeSettings();
                return false;
            }
        }

        /// <summary>
        /// Cancels the download and upload tokens and sets abort flags on both FTP clients; each
        /// target is skipped while it is still null.
        /// </summary>
        public void AbortFtpActivities()
        {
            if (CancellationTokenSourceFtpDownload != null)
                CancellationTokenSourceFtpDownload.Cancel();
            if (FtpClientInput != null)
                FtpClientInput.AbortDownload = true;
            if (CancellationTokenSourceFtpUpload != null)
                CancellationTokenSourceFtpUpload.Cancel();
            if (FtpClientOutput != null)
                FtpClientOutput.AbortUpload = true;
        }

        /// <summary>
        /// Walks the server tree depth first, with one listing per directory, appending plain file
        /// entries to files; the ".", ".." and backslash entries are skipped so the walk does not
        /// revisit a parent or loop on itself.
        /// </summary>
        public static void GetFtpFiles(FTP.FTPclient ftpClient, FTP.FTPdirectory ftpDirectory, List<FTP.FTPfileInfo> files)
        {
            files.AddRange(ftpDirectory.Where(file => file.FileType == FTP.FTPfileInfo.DirectoryEntryTypes.File));
            foreach (FTP.FTPfileInfo info in ftpDirectory.GetDirectories().Where(file => file.Filename != "." && file.Filename != ".." && file.Filename != @"\"))
            {
                GetFtpFiles(ftpClient, ftpClient.ListDirectoryDetail(info.FullName), files);
            }
        }

        /// <summary>
        /// Walks backwards so RemoveAt never shifts an entry not yet visited. An entry is removed
        /// if its upper-cased extension is not TXT or its name contains any marker, and the break
        /// leaves the marker loop once the entry is gone, since index i no longer refers to it.
        /// </summary>
        private void ExcludeFiles(List<FTP.FTPfileInfo> ftpFiles)
        {
            for (int i = ftpFiles.Count - 1; i > -1; i--)
            {
                if (ftpFiles[i].Extension.ToUpper() != "TXT") //we don't want any other file than txt files
                {
                    ftpFiles.RemoveAt(i);
                    continue;
                }
                foreach (string contained in ConvertedIndicators)
                {
                    if (ftpFiles[i].Filename.Contains(contained)) //we don't want any files that are already converted
                    {
                        ftpFiles.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the .txt files whose names carry none of the converted markers, as the FTP files
        /// are kept above.
        /// </summary>
        private List<string> ExcludeFiles(IEnumerable<string> files)
        {
            return files.Where(file => Path.GetExtension(file).ToUpper() == ".TXT" && !ConvertedIndicators.Any(Path.GetFileName(file).Contains)).ToList();
        }

        /// <summary>
        /// Compares FTP full names, with slashes turned into the local separator, against local
        /// paths with the input folder prefix cut off, both without a leading separator.
        /// </summary>
        private void RemoveFilesFromFtpFilesList(List<FTP.FTPfileInfo> ftpFiles, List<string> FilesInInputFolder)
        {
            // Assumes each local path starts with CustomInputPath, since the prefix is cut by its
            // length, not matched.
            int lengthInputFolderPath = MonitorModeSettings.CustomInputPath.Length;
            List<string> relativeFilePaths = new List<string>();
            foreach (string filePath in FilesInInputFolder)
            {
                //Remove the local folder path of the ftp server (ftpFile gives only the relative path)
                relativeFilePaths.Add(filePath.Substring(lengthInputFolderPath).TrimStart(Path.DirectorySeparatorChar));
            }
            //Remove all the files that exists on the FTP server, but already exists inside the folder
            for (int i = ftpFiles.Count - 1; i > -1; i--)
            {
                // For example, with input folder C:\in, the local file C:\in\a\f.txt becomes
                // a\f.txt, and the server name /a/f.txt becomes \a\f.txt and then a\f.txt, so that
                // server file is dropped.
                string ftpRelativePath = ftpFiles[i].FullName.Replace('/', Path.DirectorySeparatorChar).TrimStart(Path.DirectorySeparatorChar);
                if (relativeFilePaths.Contains(ftpRelativePath))
                {
                    ftpFiles.RemoveAt(i);
                    continue;
                }
            }
        }

        /// <summary>
        /// Downloads FtpFilesDownload one by one on a worker task into the matching subfolder of
        /// the input folder, appending each finished file to the queue under its lock; it runs
        /// unawaited from Initialize and Run, which watch NumFilesWaitingToDownload.
        /// </summary>
        private async void DownloadFtpFiles() // async void is only recommended for event handlers
        {
            CancellationTokenSourceFtpDownload = new CancellationTokenSource();
            CancellationToken cancellationToken = CancellationTokenSourceFtpDownload.Token;

            try
            {
                await Task.Run(() =>
                {
                    //re-create input folder structure
                    Directory.CreateDirectory(MonitorModeSettings.CustomInputPath);
                    foreach (FTP.FTPfileInfo ftpFile in FtpFilesDownload)
                    {
                        // Drops the first character of the server path so Path.Combine treats it
                        // as relative; a leading separator would make it replace the input folder.
                        string localDirectory = Path.Combine(MonitorModeSettings.CustomInputPath, ftpFile.Path.Remove(0, 1));
                        string localFile = Path.Combine(localDirectory, ftpFile.Filename);
                        // A server path with .. can resolve outside the input folder: /../x/ gives
                        // C:\in\..\x, which is C:\x. Such entries are logged and skipped but still
                        // counted as handled.
                        if (!IsInsideFolder(MonitorModeSettings.CustomInputPath, localDirectory) || !IsInsideFolder(MonitorModeSettings.CustomInputPath, localFile))
                        {
                            ActionLog.LogAction("DownloadFtpFiles: skipped " + ftpFile.FullName + " (outside input folder)");
                            NumFilesWaitingToDownload--;
                            continue;
                        }
                        Directory.CreateDirectory(localDirectory);
                        // A failed download is counted as handled too, so that the run loop does
                        // not wait for it.
                        try
                        {
                            FtpClientInput.Download(ftpFile.FullName, localFile, true);
                        }
                        catch (Exception ex)
                        {
                            ActionLog.LogAction("DownloadFtpFiles: " + ftpFile.FullName + ": " + ex.Message);
                            NumFilesWaitingToDownload--;
                            continue;
                        }

                        // The file is queued before the counter drops, so a waiter in Run never
                        // sees zero pending while the file is not yet queued.
                        lock (FilesToConvert)
                        {
                            FilesToConvert.Add(localFile);
                        }
                        NumFilesWaitingToDownload--;
                    }
                }, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                ActionLog.LogAction("DownloadFtpFiles:" + ex.Message);
            }
        }

        /// <summary>
        /// A trailing separator is added to the base so that a sibling such as "C:\in2" does not
        /// match the base "C:\in", and to the path so that the base itself matches.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            string fullBase = Path.GetFullPath(String.IsNullOrEmpty(baseFolder) ? "." : baseFolder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path) + Path.DirectorySeparatorChar;
            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Polls every half second on a worker task while conversion may still produce output,
        /// uploading queued files in arrival order. It stops only when the queue, pending downloads
        /// and pending uploads are all empty, then raises completion unless cancelled.
        /// </summary>
        private async void UploadConvertedFilesToFtp()
        {
            CancellationTokenSourceFtpUpload = new CancellationTokenSource();
            CancellationToken cancellationToken = CancellationTokenSourceFtpUpload.Token;

            try
            {
                await Task.Run(() =>
                {
                    while (FilesToConvert.Count != 0 || NumFilesWaitingToDownload != 0 || NumFilesWaitingToUpload != 0)
                    {
                        if (cancellationToken.IsCancellationRequested)
                            cancellationToken.ThrowIfCancellationRequested();

                        while (ConvertedFiles.Count != 0 && !cancellationToken.IsCancellationRequested)
                        {
                            // Peeks at the front entry and removes it only after its upload, so a
                            // failed upload leaves it queued while the exception ends the task
                            // through the catch.
                            string convertedFileFullPath = ConvertedFiles[0];
                            // The local output prefix is replaced by OutputFtpDir.
                            string convertedFileRelativePathUpload = Path.Combine(MonitorModeSettings.OutputFtpDir, convertedFileFullPath.Substring(MonitorModeSettings.CustomOutputPath.Length).TrimStart('\\', '/'));
                            // The remote folder is created before the upload; for example,
                            // C:\out\a\f.asc with output path C:\out gives a\f.asc under
                            // OutputFtpDir, so folder a is created there.
                            FtpClientOutput.FtpCreateDirectory(Path.GetDirectoryName(convertedFileRelativePathUpload));
                            FtpClientOutput.Upload(convertedFileFullPath, convertedFileRelativePathUpload);
                            // Removal and the counter decrement share the lock the handler uses,
                            // keeping the count in step with the list.
                            lock (ConvertedFiles)
                            {
                                ConvertedFiles.RemoveAt(0);
                                NumFilesWaitingToUpload--;
                            }
                        }
                        Thread.Sleep(500);
                    }
                    if (!cancellationToken.IsCancellationRequested)
                        ConversionSessionCompleted(new EventArgs());
                }, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // Any failure, including cancellation, is logged and ends the whole session
                // through Stop.
                ActionLog.LogAction("UploadConvertedFiles:" + ex.Message);
                Stop();
            }
        }
        #endregion

    }
}
