using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using CANvas.Base;
using CANvas.Utilities.Enumerations;

namespace CANvas.Convert
{
    /// <summary>
    /// Converts the logger files of one batch: it runs the converter program on each file of the
    /// input table, or copies and renames each file for Raw output, and raises OnFileConverted
    /// with the input path as it was handed in.
    /// </summary>
    public class ConversionEngine
    {
        private Process ConverterProcess;
        private DataTable InputTable;

        public ProgramMode ProgramMode { get; set; }
        public BaseSettings BaseSettings { get; set; }
        public bool AbortConversion { get; set; }
        public bool InputFiles530orNewer { get; set; }

        /// <summary>
        /// The output file being written, null between files.
        /// </summary>
        public string CurrentFile { get; private set; }

        /// <summary>
        /// Input files with the session and split headers (firmware 5.30 or newer).
        /// </summary>
        public DataSet Dataset_Input_NEW { get; } = new DataSet();
        public DataSet Dataset_Input_Old { get; } = new DataSet();

        public event EventHandler<ConversionEventArgs> OnFileConverted;

        /// <summary>
        /// Input files without the session and split headers.
        /// </summary>
        public void UpdateDataset_Input_Old(string[] files)
        {
            Dataset_Input_Old.Tables.Clear();
            DataTable table = Dataset_Input_Old.Tables.Add("Table_Input");
            table.Columns.Add("FilePath");
            foreach (string file in files)
                table.Rows.Add(file);
        }

        /// <summary>
        /// The files that get an output: those of the table with the session and split headers
        /// when the input files carry them, else those of the old table.
        /// </summary>
        public void Update_dataset_output(OutputFormat outputFormat)
        {
            InputTable = (InputFiles530orNewer ? Dataset_Input_NEW : Dataset_Input_Old).Tables[0];
        }

        public void ManipulateRawLoggerFiles(string outputPath)
        {
            foreach (DataRow row in InputTable.Rows)
            {
                if (AbortConversion)
                    return;
                string input = row["FilePath"].ToString();
                CurrentFile = OutputFile(input, outputPath, "RAW", Path.GetExtension(input));
                File.Copy(input, CurrentFile, true);
                FileConverted(input);
            }
        }

        /// <summary>
        /// Runs the converter program as: input file, output file and, when given, the conversion
        /// rules file.
        /// </summary>
        public void ConvertFiles(OutputFormat outputFormat, string exePath, string conversionRulesFile, string identifier, string extension, string outputPath)
        {
            foreach (DataRow row in InputTable.Rows)
            {
                if (AbortConversion)
                    return;
                string input = row["FilePath"].ToString();
                CurrentFile = OutputFile(input, outputPath, identifier, extension);
                string arguments = "\"" + input + "\" \"" + CurrentFile + "\"" + (conversionRulesFile == "" ? "" : " \"" + conversionRulesFile + "\"");
                ConverterProcess = Process.Start(new ProcessStartInfo(exePath, arguments) { UseShellExecute = false, CreateNoWindow = true });
                // A stop that came while the program started has killed the one before.
                if (AbortConversion)
                    KillProgram();
                ConverterProcess.WaitForExit();
                if (AbortConversion)
                    return;
                if (ConverterProcess.ExitCode != 0)
                    ActionLog.LogAction("ConvertFiles: " + input + " ended with exit code " + ConverterProcess.ExitCode);
                FileConverted(input);
            }
        }

        public void KillProgram()
        {
            try
            {
                ConverterProcess?.Kill();
            }
            catch (Exception)
            {
                // the converter had ended already
            }
        }

        /// <summary>
        /// An output is named after its input, with identifier and extension, and keeps the
        /// input's folder relative to the input folder, so that the same file name in two session
        /// folders gives two outputs.
        /// </summary>
        private string OutputFile(string input, string outputPath, string identifier, string extension)
        {
            string folder = Path.GetDirectoryName(input.Substring(((MonitorModeSettings)BaseSettings).CustomInputPath.Length).TrimStart('\\', '/'));
            string output = Path.Combine(outputPath, folder, Path.GetFileNameWithoutExtension(input) + "_" + identifier + extension);
            Directory.CreateDirectory(Path.GetDirectoryName(output));
            return output;
        }

        private void FileConverted(string input)
        {
            string output = CurrentFile;
            CurrentFile = null;
            OnFileConverted?.Invoke(this, new ConversionEventArgs(input, output));
        }
    }
}
