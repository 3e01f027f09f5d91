using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using CANvert;

namespace CANvas.Convert
{
    /// <summary>
    /// Conversion helpers; each hands on to the functions of CANvert_GeneralFunctions.
    /// </summary>
    public static class ConvertUtils
    {
        /// <summary>
        /// Field 0 is the ID field, 1 to 8 the data bytes; a negative result means the span does
        /// not fit.
        /// </summary>
        public static int Find_StartBit_cpp(bool bigEndian, bool extendedId, int startField, byte startBit, byte lengthBits)
        {
            return CANvert_GeneralFunctions.find_StartBit_cpp(bigEndian, extendedId, startField, startBit, lengthBits);
        }

        /// <summary>
        /// Replaces the content of files with every file under root, subfolders included.
        /// </summary>
        public static void GetAllFilesInDirectories(string root, List<string> files)
        {
            files.Clear();
            files.AddRange(CANvert_GeneralFunctions.GetFilesMultiple(root, "*", SearchOption.AllDirectories));
        }

        /// <summary>
        /// Loads the input table "Table_Input" with those of the given files that carry the session
        /// and split headers, folder by folder; true only when every given file carries them.
        /// </summary>
        public static bool CheckAndLoadSessionPlusSplitFiles(string[] files, DataSet dataSet)
        {
            DataSet folderSet = new DataSet();
            dataSet.Tables.Clear();
            foreach (string folder in files.Select(Path.GetDirectoryName).Distinct())
            {
                CANvert_GeneralFunctions.CheckAndLoadSessionPlusSplitFiles(folder, ref folderSet);
                if (dataSet.Tables.Count == 0)
                    dataSet.Tables.Add(folderSet.Tables[0].Clone());
                foreach (DataRow row in folderSet.Tables[0].Rows)
                    if (files.Contains(row["FilePath"].ToString()))
                        dataSet.Tables[0].ImportRow(row);
            }
            return files.Length > 0 && dataSet.Tables[0].Rows.Count == files.Length;
        }
    }
}
