using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using CANvas.Base;
using CANvas.Utilities.Enumerations;
using CANvert;

namespace CANvas.Utilities.PublicFunctions
{
    /// <summary>
    /// Helpers shared by the program's windows: number conversions, checks of IDs and bytes,
    /// dialogs and key filters.
    /// </summary>
    public static class PublicFunctions
    {
        /// <summary>
        /// The CAN bit rates a logger can be set to; index 0 lets it detect the rate.
        /// </summary>
        public static readonly string[] BitRates = { "Auto-detect", "5000", "10000", "20000", "33333", "47619", "50000", "83333", "95238", "100000", "125000", "250000", "500000", "800000", "1000000" };

        public static void SaveCANvasSettings(CANvasSettings canvasSettings, string path)
        {
            using (StreamWriter writer = new StreamWriter(path))
            {
                new XmlSerializer(typeof(CANvasSettings)).Serialize(writer, canvasSettings);
            }
        }

        public static string PromptUserForOpenFile(string initialDirectory, string filter, int filterIndex)
        {
            return CANvert_GeneralFunctions.PromptUserForOpenFile(initialDirectory, filter, filterIndex);
        }

        public static string PromptUserForFilePath(string description, string startPath)
        {
            return CANvert_GeneralFunctions.PromptUserForFilePath(description, startPath);
        }

        /// <summary>
        /// Runs a program and returns what it wrote to its standard output.
        /// </summary>
        public static string ExecuteProgram(string path, string arguments, bool waitForExit)
        {
            using (Process process = Process.Start(new ProcessStartInfo(path, arguments) { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true }))
            {
                string output = process.StandardOutput.ReadToEnd();
                if (waitForExit)
                {
                    process.WaitForExit();
                }
                return output;
            }
        }

        /// <summary>
        /// The start of a log file the logger writes with these settings: its header and two
        /// sample messages in the chosen fields, separators and timestamp format (0 = kkk up to
        /// 6 = YYYY-MM-DDThh:mm:ss.kkk).
        /// </summary>
        public static string CreateLogFilePreviewText(string model, string loggerId, string valueSeparator, int timestampFormat, string msSeparator, string timeSeparator, string dateSeparator, string timeDateSeparator, string bitRate, string silent, string cyclic, bool timestamp, bool lost, bool type, bool id, bool dataLength, bool data)
        {
            DateTime now = DateTime.Now;
            string[] timeParts = { now.ToString("yyyy"), dateSeparator, now.ToString("MM"), dateSeparator, now.ToString("dd"), timeDateSeparator, now.ToString("HH"), timeSeparator, now.ToString("mm"), timeSeparator, now.ToString("ss"), msSeparator, "123" };
            string sampleTime = string.Concat(timeParts.Skip(12 - 2 * Math.Max(timestampFormat, 0)));
            bool[] fields = { timestamp, lost, type, id, dataLength, data };
            string[][] rows =
            {
                new[] { "Timestamp", "Lost", "Type", "ID", "Length", "Data" },
                new[] { sampleTime, "0", "0", "7DF", "8", "0201050000000000" },
                new[] { sampleTime, "0", "1", "18FEF100", "8", "FFFFFF00FFFFFFFF" }
            };
            StringBuilder preview = new StringBuilder();
            preview.AppendLine("# Logger type: " + model);
            preview.AppendLine("# FW rev: " + ReleaseUpdates.GetFirmwareVersion);
            preview.AppendLine("# Logger ID: " + loggerId);
            preview.AppendLine("# Session No.: 1");
            preview.AppendLine("# Split No.: 1");
            preview.AppendLine("# Time: " + now.ToString("yyyyMMdd'T'HHmmss"));
            preview.AppendLine("# Value separator: \"" + valueSeparator + "\"");
            preview.AppendLine("# Time format: " + timestampFormat);
            preview.AppendLine("# Time separator: \"" + timeSeparator + "\"");
            preview.AppendLine("# Time separator ms: \"" + msSeparator + "\"");
            preview.AppendLine("# Date separator: \"" + dateSeparator + "\"");
            preview.AppendLine("# Time and date separator: \"" + timeDateSeparator + "\"");
            preview.AppendLine("# Bit-rate: " + GetBitRateValue(bitRate));
            preview.AppendLine("# Silent mode: " + silent);
            preview.AppendLine("# Cyclic mode: " + cyclic);
            foreach (string[] row in rows)
            {
                preview.AppendLine(string.Join(valueSeparator, row.Where((value, field) => fields[field])));
            }
            return preview.ToString();
        }

        /// <summary>
        /// The single tab shown spans the width of the tab control.
        /// </summary>
        public static void SetTabControlSize(TabControl tabControl)
        {
            tabControl.SizeMode = TabSizeMode.Fixed;
            tabControl.ItemSize = new System.Drawing.Size(Math.Max(tabControl.Width - 6, 1), tabControl.ItemSize.Height);
        }

        /// <summary>
        /// Enter is swallowed (no beep); at maxLength only editing and navigation keys pass, and at
        /// minLength deleting keys are blocked.
        /// </summary>
        public static void SuppressKeyDownMaskedTextBox(MaskedTextBox maskedTextBox, int minLength, int maxLength, KeyEventArgs e)
        {
            bool isNavigation = e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down
                || e.KeyCode == Keys.Home || e.KeyCode == Keys.End || e.KeyCode == Keys.Tab || e.Control;
            bool isDeletion = e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete;
            if (e.KeyCode == Keys.Return
                || (maskedTextBox.Text.Length >= maxLength && maskedTextBox.SelectionLength == 0 && !isNavigation && !isDeletion)
                || (maskedTextBox.Text.Length <= minLength && isDeletion))
            {
                e.SuppressKeyPress = true;
            }
        }

        public static void SuppressKeyPressChar(char character, KeyPressEventArgs e)
        {
            if (e.KeyChar == character)
            {
                e.Handled = true;
            }
        }

        public static CAN_ID_TYPE Bool2IdType(bool extended)
        {
            return extended ? CAN_ID_TYPE.Extended : CAN_ID_TYPE.Standard;
        }

        /// <summary>
        /// Standard IDs reach 0x7FF, extended IDs 0x1FFFFFFF; text that is no number in the base
        /// is not valid.
        /// </summary>
        public static bool IsValidID(string id, INPUT_BASE inputBase, CAN_ID_TYPE idType)
        {
            return TryParse(id, inputBase, out long value) && value <= (idType == CAN_ID_TYPE.Extended ? 0x1FFFFFFF : 0x7FF);
        }

        public static bool IsValidByte(string value, INPUT_BASE inputBase)
        {
            return TryParse(value, inputBase, out long number) && number <= 0xFF;
        }

        /// <summary>
        /// Parses a non-negative number of at most 32 bits in the given base.
        /// </summary>
        internal static bool TryParse(string text, INPUT_BASE inputBase, out long value)
        {
            value = 0;
            if (string.IsNullOrEmpty(text) || text.Length > (inputBase == INPUT_BASE.Hex ? 8 : 10))
            {
                return false;
            }
            foreach (char c in text)
            {
                int digit = Uri.IsHexDigit(c) ? System.Convert.ToInt32(c.ToString(), 16) : 99;
                if (digit >= (inputBase == INPUT_BASE.Hex ? 16 : 10))
                {
                    return false;
                }
                value = value * (inputBase == INPUT_BASE.Hex ? 16 : 10) + digit;
            }
            return true;
        }

        /// <summary>
        /// Unknown text, such as "Auto-detect", gives 0: the logger detects the rate.
        /// </summary>
        public static uint GetBitRateValue(string bitRate)
        {
            return uint.TryParse(bitRate, out uint value) ? value : 0;
        }

        public static int GetNumberOfUniqueValuesInDatasetColumn(ref DataTable dataTable, string column)
        {
            return dataTable.AsEnumerable().Select(row => row[column].ToString()).Distinct().Count();
        }

        public static string AppendChar2StringXTimes(string text, char character, int width)
        {
            return text.PadRight(width, character);
        }

        public static uint UintString2uint(string text)
        {
            return System.Convert.ToUInt32(text, 10);
        }

        public static string IntString2hex(string text)
        {
            return System.Convert.ToInt32(text, 10).ToString("X");
        }

        public static string Uint2hex(uint value)
        {
            return value.ToString("X");
        }

        public static uint Hex2uint(string hex)
        {
            return System.Convert.ToUInt32(hex, 16);
        }

        public static uint Bin2uint(string bin)
        {
            return System.Convert.ToUInt32(bin, 2);
        }

        public static string Bin2hex(string bin)
        {
            return Uint2hex(Bin2uint(bin));
        }

        /// <summary>
        /// The binary text has at least the given number of digits, with leading zeros.
        /// </summary>
        public static string Hex2bin(string hex, int bits)
        {
            return System.Convert.ToString(Hex2uint(hex), 2).PadLeft(bits, '0');
        }

        public static string UintString2bin(string text, int bits)
        {
            return System.Convert.ToString(UintString2uint(text), 2).PadLeft(bits, '0');
        }

        /// <summary>
        /// A table of the distinct values of one column.
        /// </summary>
        public static DataTable CreateDatatableWithUniqueColumn(DataTable dataTable, string column)
        {
            return new DataView(dataTable).ToTable(true, column);
        }

        /// <summary>
        /// One row per distinct key, carrying the other columns of its first row, except that a
        /// "DS" column keeps the smallest down-sampling of the key's rows, the most conservative.
        /// </summary>
        public static DataTable CreateDatatableWithUniqueColumnAddCols(DataTable dataTable, string keyColumn, string[] columns)
        {
            DataTable unique = dataTable.Clone();
            foreach (IGrouping<string, DataRow> rows in dataTable.AsEnumerable().GroupBy(row => row[keyColumn].ToString()))
            {
                DataRow first = unique.Rows.Add(rows.First().ItemArray);
                if (columns.Contains("DS"))
                {
                    first["DS"] = rows.Min(row => System.Convert.ToUInt32(row["DS"])).ToString();
                }
            }
            return unique;
        }

        /// <summary>
        /// Places a bIDlenBits-wide field into a bLenString-bit ID, bIDfirstBit counted 1-based from
        /// the most significant bit. Example: 11 bits, first bit 3, 4 bits, field 0101 gives 00 0101
        /// 00000 = 0xA0. sBinPart should be bIDlenBits long, bIDfirstBit at least 1 and bIDfirstBit +
        /// bIDlenBits at most bLenString + 1; otherwise the byte count wraps or the result length
        /// differs from bLenString.
        /// </summary>
        public static string GetIDstringAsBin(string sBinPart, byte bLenString, byte bIDfirstBit, byte bIDlenBits)
        {
            byte bTemp = (byte)(bLenString - bIDlenBits - bIDfirstBit + 1);
            string sTemp = "";

            for (byte jj = 1; jj < bIDfirstBit; jj++)
            {
                sTemp += "0";
            }
            sTemp += sBinPart;
            for (byte jj = 1; jj <= bTemp; jj++)
            {
                sTemp += "0";
            }

            return sTemp;
        }
    }
}
