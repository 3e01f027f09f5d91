#region USINGS_AND_PRAGMAS


using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

using System.Linq;
using System.Xml.Linq;
using CANvas;


#pragma warning disable 1591


#endregion


namespace CANvert
{
    //static class that contains general functions

    static class CANvert_GeneralFunctions
    {
        //math
        public static bool IsLongBetweenXandYinclusive(Int64 LongIn, Int64 Lower, Int64 Upper)
        {
            // Both bounds are inclusive: with Lower 0 and Upper 255, the inputs 0 and 255 pass,
            // while 256 and -1 fail.
            if ((LongIn > Upper) || (LongIn < Lower))
            { return false; }
            return true;
        }

        //check to make sure trigger value's in correct form
        public static bool IsValidTriggerData(string sText, bool bNumberBase, Byte iLengthBits)
        {
            long L;
            // bNumberBase selects the parser: false reads sText as decimal and true as hex. Any
            // parse exception, such as bad digits or a value outside the Int64 range, makes the
            // input invalid instead of propagating.
            if (!bNumberBase)
            {
                //DECIMAL CONVERSION
                try
                {
                    L = CANvert_GeneralFunctions.longString2long(sText);
                }
                catch (Exception) { return false; }
            }
            else
            {
                //HEX CONVERSION
                try
                {
                    // Hex parsing reads 16-digit values with the top bit set as negative two's
                    // complement numbers, so "FFFFFFFFFFFFFFFF" gives -1, which then fails the
                    // lower bound of 0 below.
                    L = CANvert_GeneralFunctions.hex2long(sText);
                }
                catch (Exception) { return false; }
            }

            // The value must fit in iLengthBits unsigned bits, so from 0 to 2^n - 1. For 8 bits,
            // hex "FF" (255) passes and "100" (256) fails, and negative decimal input always
            // fails.
            if (false == CANvert_GeneralFunctions.IsLongBetweenXandYinclusive(L, 0, (long)Math.Pow(2.0, iLengthBits) - 1))
            {
                return false;
            }

            return true;
        }

        //format conversion
        public static string longString2hex(string sDEC)
        {
            // Parses decimal text and prints it as uppercase hex with no prefix or padding, so
            // "255" becomes "FF". A negative decimal gives its 16-digit two's complement form.
            return Convert.ToString(Convert.ToInt64(sDEC, 10), 16).ToUpper();
        }
        public static string hex2longString(string sHEX)
        {
            // Goes the other way, from hex text to decimal text, so "FF" becomes "255".
            return (Convert.ToInt64(sHEX, 16)).ToString();
        }
        public static long hex2long(string sHEX)
        {
            return Convert.ToInt64(sHEX, 16);
        }
        /// <summary>
        /// Bad digits throw FormatException and out-of-range values throw OverflowException.
        /// IsValidTriggerData relies on catching these.
        /// </summary>
        public static long longString2long(string sDEC)
        {
            return Convert.ToInt64(sDEC, 10);
        }
        public static string long2hex(Int64 iNum)
        {
            // A negative input prints as 16 hex digits in two's complement, so -1 gives
            // "FFFFFFFFFFFFFFFF".
            return Convert.ToString(iNum, 16).ToUpper();
        }

        //find start bit
        //sField values are  "ID Field" & "Byte 1" - "Byte 8"
        public static int find_StartBit_cpp(bool bBigEndian, bool bExtendedID, int iStartField, byte iStartBit, byte iLengthBits)
        {
            // Turns a start field index (0 for the ID field, 1 to 8 for data bytes, as returned by
            // convert_Field2Int), a bit within that field and a signal length into one bit
            // position for the cpp XML. Each endian/ID combination has its own fixed base. For
            // example, big endian, standard ID, ID field, start bit 0 and length 11 gives 12 - 11
            // - 0 = 1.
            if (bBigEndian) //big endian
            {
                // With big endian and an extended ID, Byte 1 with start bit 0 and length 8 gives
                // 30 + 8 - 8 - 0 = 30, and each later byte adds 8.
                if (bExtendedID) //extended ID
                {
                    //id field
                    if (0 == iStartField)
                    {
                        return 30 - iLengthBits - iStartBit;
                    }
                    //byte n
                    return 30 + (8 * iStartField) - iLengthBits - iStartBit;
                }
                else //standard ID
                {
                    //id field
                    if (0 == iStartField)
                    {
                        return 12 - iLengthBits - iStartBit;
                    }
                    //byte n
                    return 12 + (8 * iStartField) - iLengthBits - iStartBit;
                }

            } //cpp if big endian

            else //little endian
            {
                // With little endian, data bytes count down from Byte 8 instead. Byte 1 with start
                // bit 1 and length 8 gives 8*8 - 8 - 0 = 56, and Byte 8 with the same values gives
                // 8*1 - 8 - 0 = 0. The ID field cases use fixed bases of 94 (extended) and 76
                // (standard).
                if (bExtendedID) //extended ID
                {
                    //id field
                    if (0 == iStartField)
                    {
                        return 94 - iLengthBits - iStartBit;
                    }
                    //byte n
                    return (8 * (9-iStartField)) - iLengthBits - (iStartBit - 1);
                }
                else //standard ID
                {
                    //id field
                    if (0 == iStartField)
                    {
                        return 76 - iLengthBits - iStartBit;
                    }
                    //byte n
                    return (8 * (9 - iStartField)) - iLengthBits - (iStartBit - 1);
                }
            } //cpp if little endian
        }

        //convert string to int code for conversion function
        public static int convert_Field2Int(string sField)
        {
            // Maps a start-field label to the index find_StartBit_cpp expects. Labels must match
            // exactly, including case; any other text gives -1.
            switch (sField)
            {
                case "ID field":
                    return 0;
                case "Byte 1":
                    return 1;
                case "Byte 2":
                    return 2;
                case "Byte 3":
                    return 3;
                case "Byte 4":
                    return 4;
                case "Byte 5":
                    return 5;
                case "Byte 6":
                    return 6;
                case "Byte 7":
                    return 7;
                case "Byte 8":
                    return 8;
                default:
                    return -1;
            }
        }
        public static int convert_DataType2Int(string sField)
        {
            // The short labels and their longer forms with size notes map to the same code, so
            // either spelling works. Unknown text gives -1, which WriteToXml_CPP writes unchanged.
            switch (sField)
            {
                case "Boolean":
                    return 0;
                case "Boolean (equal 1 bit)":
                    return 0;
               case "Unsigned integer":
                    return 1;
                case "Unsigned integer (max 64 bits)":
                    return 1;
               case "Signed integer":
                    return 2;
                case "Signed integer (max 64 bits)":
                    return 2;
               case "Single":
                    return 3;
                case "Single (equal 32 bits)":
                    return 3;
                case "Double":
                    return 4;
                case "Double (equal 64 bits)":
                    return 4;
                case "Visible string":
                    return 5;
                default:
                    return -1;
            }
        }



        public static string convert_Database_Endian(string sIn)
        {
            // Maps in both directions: a grid label yields its stored token, and a stored token
            // yields the label, as with "Little/Low" and "little". The database writer and reader
            // both call it, so saved files load back to the same labels. Unmatched text, including
            // a different case, becomes "".
            switch (sIn)
            {
                case "Little/Low":
                    return "little";
                case "little":
                    return "Little/Low";
                case "Big/High":
                    return "big";
                case "big":
                    return "Big/High";               
                default:
                    return "";
            }
        }

        public static string convert_Database_IDtype(string sIn)
        {
            // Uses the same two-way scheme for the ID type: "Extended" and "extended", "Standard"
            // and "standard"; anything else becomes "".
            switch (sIn)
            {
                case "Extended":
                    return "extended";
                case "extended":
                    return "Extended";
                case "Standard":
                    return "standard";
                case "standard":
                    return "Standard";
                default:
                    return "";
            }
        }

        public static string convert_Database_StartField(string sIn)
        {
            // Uses the same two-way scheme for start fields: "ID field" and "id", and "Byte n" and
            // "bn" for n from 1 to 8.
            switch (sIn)
            {
                case "ID field":
                    return "id";
                case "id":
                    return "ID field";
                case "Byte 1":
                    return "b1";
                case "b1":
                    return "Byte 1";
                case "Byte 2":
                    return "b2";
                case "b2":
                    return "Byte 2";
                case "Byte 3":
                    return "b3";
                case "b3":
                    return "Byte 3";
                case "Byte 4":
                    return "b4";
                case "b4":
                    return "Byte 4";
                case "Byte 5":
                    return "b5";
                case "b5":
                    return "Byte 5";
                case "Byte 6":
                    return "b6";
                case "b6":
                    return "Byte 6";
                case "Byte 7":
                    return "b7";
                case "b7":
                    return "Byte 7";
                case "Byte 8":
                    return "b8";
                case "b8":
                    return "Byte 8";
                default:
                    return "";
            }
        }

        public static string convert_Database_DataType(string sIn)
        {
            // Uses the same two-way scheme for data types, but covers only the short labels. The
            // longer labels that convert_DataType2Int accepts, such as "Boolean (equal 1 bit)",
            // become "" here.
            switch (sIn)
            {
                case "Boolean":
                    return "bool";
                case "bool":
                    return "Boolean";
                case "Unsigned integer":
                    return "uint";
                case "uint":
                    return "Unsigned integer";
                case "Signed integer":
                    return "int";
                case "int":
                    return "Signed integer";
                case "Single":
                    return "single";
                case "single":
                    return "Single";
                case "Double":
                    return "double";
                case "double":
                    return "Double";
                case "Visible string":
                    return "visiblestring";
                case "visiblestring":
                    return "Visible string";
                default:
                    return "";
            }
        }



        public static bool convert_Endian2Bool(string sField)
        {
            // Only the exact label "Big/High" counts as big endian; "big", "" and any other text
            // give false.
            if ("Big/High" == sField)
            {
                return true;
            }

            return false;
        }

        public static bool convert_IDtype2Bool(string sField)
        {
            // The default here is the reverse of convert_Endian2Bool: only "Standard" gives false,
            // so "standard", an empty string or any unknown text counts as extended.
            if ("Standard" == sField)
            {
                return false;
            }

            return true;
        }

        //function to draw borders for one column wide, two rows high group box
        public static void DrawGroupBox(System.Windows.Forms.GroupBox box, System.Drawing.Graphics g, System.Drawing.Color textColor, System.Drawing.Color borderColor)
        {
            // A null box draws nothing.
            if (box != null)
            {
                Brush textBrush = new SolidBrush(textColor);
                Brush borderBrush = new SolidBrush(borderColor);
                Pen borderPen = new Pen(borderBrush);
                SizeF strSize = g.MeasureString(box.Text, box.Font);
                // The frame starts half the caption height down, so its top line runs through the
                // middle of the caption. Width and height are reduced by 1 so the right and bottom
                // lines stay inside the client area.
                Rectangle rect = new Rectangle(box.ClientRectangle.X,
                                               box.ClientRectangle.Y + (int)(strSize.Height / 2),
                                               box.ClientRectangle.Width - 1,
                                               box.ClientRectangle.Height - (int)(strSize.Height / 2) - 1);

                // Clearing to the control color first erases anything already painted on g before
                // the custom frame is drawn.
                g.Clear(System.Drawing.SystemColors.Control);
                g.DrawString(box.Text, box.Font, textBrush, box.Padding.Left, 0);
                
                g.DrawLine(borderPen, rect.Location, new System.Drawing.Point(rect.X, rect.Y + rect.Height)); //left
                g.DrawLine(borderPen, new System.Drawing.Point(rect.X + rect.Width, rect.Y), new System.Drawing.Point(rect.X + rect.Width, rect.Y + rect.Height)); //right
                g.DrawLine(borderPen, new System.Drawing.Point(rect.X, rect.Y + rect.Height), new System.Drawing.Point(rect.X + rect.Width, rect.Y + rect.Height)); //bottom
                // The top edge is drawn in two pieces, leaving a gap from Padding.Left to
                // Padding.Left plus the caption width so the line does not cross the text drawn
                // above.
                g.DrawLine(borderPen, new System.Drawing.Point(rect.X, rect.Y), new System.Drawing.Point(rect.X + box.Padding.Left, rect.Y)); //top left
                g.DrawLine(borderPen, new System.Drawing.Point(rect.X + box.Padding.Left + (int)(strSize.Width), rect.Y), new System.Drawing.Point(rect.X + rect.Width, rect.Y)); //top right

                // The brushes and the pen are created on every call and released here.
                textBrush.Dispose();
                borderBrush.Dispose();
                borderPen.Dispose();
            }
        }



        //read csv split files

        public static bool CheckAndLoadSessionPlusSplitFiles(string sDirectory, ref System.Data.DataSet dsIN)
        {
            //clear input grid
            dsIN.Tables.Clear();
            // Every table in dsIN has just been removed and "Table_Input" is rebuilt, so anything
            // the caller held in the DataSet is gone. Enable, the two sizes and the two numbers
            // get typed columns; the other columns keep the default string type.
            System.Data.DataTable DT_IN = new System.Data.DataTable("Table_Input");
            dsIN.Tables.Add(DT_IN);
            dsIN.Tables[0].Columns.Add("Enable");
            dsIN.Tables[0].Columns.Add("Name");
            dsIN.Tables[0].Columns.Add("CreationDate");
            dsIN.Tables[0].Columns.Add("FileSizeMB");
            dsIN.Tables[0].Columns.Add("FileSizeBytes");
            dsIN.Tables[0].Columns.Add("FilePath");
            dsIN.Tables[0].Columns.Add("SessionNo");
            dsIN.Tables[0].Columns.Add("SplitNo");
            dsIN.Tables[0].Columns["Enable"].DataType = Type.GetType("System.Boolean");
            dsIN.Tables[0].Columns["Enable"].DefaultValue = false;
            dsIN.Tables[0].Columns["FileSizeMB"].DataType = Type.GetType("System.Double");
            dsIN.Tables[0].Columns["FileSizeMB"].DefaultValue = 0;
            dsIN.Tables[0].Columns["FileSizeBytes"].DataType = Type.GetType("System.Double");
            dsIN.Tables[0].Columns["FileSizeBytes"].DefaultValue = 0;
            dsIN.Tables[0].Columns["SessionNo"].DataType = Type.GetType("System.Int32");
            dsIN.Tables[0].Columns["SessionNo"].DefaultValue = 0;
            dsIN.Tables[0].Columns["SplitNo"].DataType = Type.GetType("System.Int32");
            dsIN.Tables[0].Columns["SplitNo"].DefaultValue = 0;

            //Fill data grid with files in the directory with proper extension
            string[] CSVinputFullFilenames = GetFilesMultiple(sDirectory, "*.txt", SearchOption.TopDirectoryOnly);

            // The name, date and size arrays run parallel to CSVinputFullFilenames, so index i
            // describes the same file in each.
            string[] CSVinputNameNoExt = CANvert_GeneralFunctions.GetFilesMultiple_NamesOnly(CSVinputFullFilenames, false);
            string[] CSVinputCreationDate = GetFilesMultiple_CreationDate(CSVinputFullFilenames);
            long[] CSVinputBytes = GetFilesMultiple_Size(CSVinputFullFilenames);

            // A file is kept only if, within its first 10 lines, a parsable "# Session No.: " line
            // is found and a parsable "# Split No.: " line comes after it. A split line seen
            // before the session line is ignored.
            for (int i = 0; i < CSVinputNameNoExt.Length; i++)
            {
                bool bValidFile = false;
                int iSessionNo = 0;
                int iSplitNo = 0;

                //read session and split number
                try
                {
                    string s;
                    bool bSessionNoFound = false;
                    using (StreamReader r = new StreamReader(CSVinputFullFilenames[i]))
                    {
                        //check 10 lines for split no & session no
                        for (int j = 0; j < 10; j++)
                        {
                            // ReadLine returns null past the end of the file, so a short file just
                            // runs out the remaining iterations.
                            s = r.ReadLine();
                            if (s != null)
                            {
                                // The length check keeps Substring in range, because the session
                                // prefix is 15 characters. The text after the prefix is parsed as
                                // the number, so "# Session No.: 12" gives 12. An unparsable
                                // number is ignored, and a later line may still match.
                                if ((s.Length > 14) && (s.Substring(0, 15) == "# Session No.: "))
                                {
                                    try
                                    {
                                        iSessionNo = Convert.ToInt32(s.Substring(15, s.Length - 15));
                                        bSessionNoFound = true;
                                    }
                                    catch (Exception) { }
                                }

                                // The split prefix is 13 characters long. A parsed split number
                                // marks the file as usable, and a later matching line within the
                                // 10 overwrites the earlier numbers.
                                if (bSessionNoFound && (s.Length > 12) && (s.Substring(0, 13) == "# Split No.: "))
                                {
                                    try
                                    {
                                        iSplitNo = Convert.ToInt32(s.Substring(13, s.Length - 13));
                                        bValidFile = true;
                                    }
                                    catch (Exception) { }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A file that cannot be opened or read is reported by name and skipped, and
                    // the loop goes on with the next file.
                    System.Windows.Forms.MessageBox.Show("File name: " + CSVinputNameNoExt[i]
                    + "\n" + ex.ToString());
                }

                if (bValidFile)//if file is valid csv file
                {
                    // Rows start unchecked. Size in MB divides by 1,000,000 and rounds to three
                    // places, so 2,345,678 bytes gives 2.346.
                    dsIN.Tables[0].Rows.Add(new object[] { false, CSVinputNameNoExt[i], CSVinputCreationDate[i], Math.Round((double)CSVinputBytes[i] / 1000000, 3), CSVinputBytes[i], CSVinputFullFilenames[i], iSessionNo, iSplitNo });
                }
            }//end for
 
            // False means no file qualified: either the directory held no .txt files, or none
            // carried both header numbers.
            if (dsIN.Tables[0].Rows.Count == 0) { return false; }
            return true;
        }
 
        //get files functions
        public static string[] GetFilesMultiple(string path, string searchPattern, SearchOption searchOption)
        {   
            // Several patterns can be joined with '|', as in "*.txt|*.log". Results are
            // concatenated in pattern order, so a file matching two patterns is listed twice.
            string[] searchPatterns = searchPattern.Split('|');
            List<string> files = new List<string>();
            foreach (string sp in searchPatterns)
            {
                files.AddRange(System.IO.Directory.GetFiles(path, sp, searchOption));
            }
            return files.ToArray();
        }
        public static string[] GetFilesMultiple_NamesOnly(string[] sFiles, bool bWithExtension)
        {
            // The output keeps the input's order and length, so it can be indexed alongside the
            // input.
            int iNum = sFiles.Length; //number of files
            string[] rVal = new string[iNum];
            for (int i = 0; i < iNum; i++)
            {
                if (bWithExtension)
                {
                    rVal[i] = Path.GetFileName(sFiles[i]);
                }
                else
                {
                    rVal[i] = Path.GetFileNameWithoutExtension(sFiles[i]);
                }
            }
            return rVal;
        }
        public static string[] GetFilesMultiple_CreationDate(string[] sFiles)
        {
            int iNum = sFiles.Length; //number of files
            string[] rVal = new string[iNum];
            for (int i = 0; i < iNum; i++)
            {
                // The creation time is turned into text using the current culture's default date
                // format.
                rVal[i] = System.IO.File.GetCreationTime(sFiles[i]).ToString();
            }
            return rVal;
        }
        public static Int64[] GetFilesMultiple_Size(string[] sFiles)
        {
            int iNum = sFiles.Length; //number of files
            Int64[] rVal = new Int64[iNum];
            for (int i = 0; i < iNum; i++)
            {
                // The size comes from the file system without opening the file, so a file that
                // is still being written, e.g. downloaded, is measured as well.
                rVal[i] = new System.IO.FileInfo(sFiles[i]).Length;
            }
            return rVal;
        }


        //prompt user for file path or for folder path
        public static string PromptUserForFilePath(string sDescription, string sStartPath)
        {
            // Shows a folder browser that starts at sStartPath. Returns the chosen folder, or ""
            // when the dialog is not confirmed with OK.
            System.Windows.Forms.FolderBrowserDialog myFBD = new System.Windows.Forms.FolderBrowserDialog();
            myFBD.SelectedPath = sStartPath;
            myFBD.Description = sDescription;
            if (myFBD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return myFBD.SelectedPath;
            }
            return "";
        }

        public static string PromptUserForSaveFile(string sFileName, string sStartPath, string sFilter, int iFilterIndex)
        {
            // Returns the chosen save path, or "" when cancelled, so callers must check for ""
            // before writing.
            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog1.Filter = sFilter;
            saveFileDialog1.FilterIndex = iFilterIndex;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.InitialDirectory = sStartPath;
            saveFileDialog1.FileName = sFileName;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return saveFileDialog1.FileName;
            }
            return "";
        }

        public static string PromptUserForOpenFile(string sInitialDirectory, string sFilter, int iFilterIndex)
        {
            // Returns the chosen file, or "" when cancelled.
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            openFileDialog1.Filter = sFilter;
            openFileDialog1.FilterIndex = iFilterIndex;
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.InitialDirectory = sInitialDirectory;
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return openFileDialog1.FileName;
            }
 
            return "";
        }



        //write conversion database to xml for cpp version of CANvert_Write
        public static int WriteToXml_CPP(string filePath, ref System.Data.DataSet DataSetIn, int iTimestamp, bool bDownSampling, uint iDSvalue, string sInfoTitles)
        {
            // Returns 0 after saving, and -1 after any exception is shown in a message box. The
            // file is written only after every row is built, so a failure during building leaves
            // it untouched. Header fields become attributes of the root element, with booleans in
            // lowercase.
            try
            {
                int rowNum = DataSetIn.Tables[0].Rows.Count;
                int colNum = DataSetIn.Tables[0].Columns.Count;

                //root node
                XDocument saveDoc = new XDocument(
                            new XDeclaration("1.0", "utf-8", "yes"),//prepend declaration
                            new XElement("CANvas",//root node

                            //file rev
                            new XAttribute("FileRev", ReleaseUpdates.GetXMLversion_CANvert().ToString()),

                            //timestamp format
                            new XAttribute("TimestampFormat", iTimestamp.ToString()),

                            //down sampling
                            new XAttribute("DownSampling", bDownSampling.ToString().ToLower()),

                            //ds value
                            new XAttribute("DSvalue", iDSvalue.ToString()),

                            //info titles
                            new XAttribute("InfoTitles", sInfoTitles.ToString())

                                ));

                XElement root = saveDoc.Element("CANvas");

                //write data
                for (int i = 0; i < rowNum; i++)
                {
                    XElement node = new XElement("ConversionRule"
                     );

                    // These flags are set when columns 2 and 3 are visited and read later at
                    // columns 4 and 7, so the column loop must run in ascending order. An endian
                    // other than exactly "Big/High" is written as little endian, and an ID type
                    // other than "Extended" as standard.
                    bool bBigEndian = false;
                    bool bExID = false;
                    for (int j = 0; j < colNum; j++)
                    {
                        // Columns are chosen by index, not name, so the table must follow the
                        // fixed order listed in the file header, with column 1 and the lengths in
                        // 6 and 9 written as plain text.
                        switch (j)
                        {
                            case 0:
                                //enable flag
                                node.Add(new XElement(DataSetIn.Tables[0].Columns[j].ColumnName, DataSetIn.Tables[0].Rows[i][j].ToString().ToLower()));
                                break;
                            case 2:
                                //endian type
                                if (DataSetIn.Tables[0].Rows[i][j].ToString() == "Big/High")
                                { bBigEndian = true; }
                                node.Add(new XElement("BigEndian", bBigEndian.ToString().ToLower()));
                                break;
                            case 3:
                                //ID type
                                if (DataSetIn.Tables[0].Rows[i][j].ToString() == "Extended")
                                { bExID = true; }
                                node.Add(new XElement("ExtendedID", bExID.ToString().ToLower()));
                                break;
                            case 4:
                                //"trigger startfield" convert to "trigger startbit"
                                int inBitTrigger = find_StartBit_cpp(bBigEndian, bExID, convert_Field2Int(DataSetIn.Tables[0].Rows[i][4].ToString()), Convert.ToByte(DataSetIn.Tables[0].Rows[i][5]), Convert.ToByte(DataSetIn.Tables[0].Rows[i][6]));
                                node.Add(new XElement("StartBitTrigger", inBitTrigger.ToString()));
                                break;
                            case 7:
                                //"msg startfield" convert to "msg startbit"
                                int inBit = find_StartBit_cpp(bBigEndian, bExID, convert_Field2Int(DataSetIn.Tables[0].Rows[i][7].ToString()), Convert.ToByte(DataSetIn.Tables[0].Rows[i][8]), Convert.ToByte(DataSetIn.Tables[0].Rows[i][9]));
                                node.Add(new XElement("StartBitMsg", inBit.ToString()));
                                break;
                            // Start bits are skipped because cases 4 and 7 already folded them
                            // into the computed positions.
                            case 5:
                            case 8:
                                //intentionally left blank
                                break;
                            case 10:
                                //"message type" convert to "data type"
                                node.Add(new XElement(DataSetIn.Tables[0].Columns[j].ColumnName, (convert_DataType2Int(DataSetIn.Tables[0].Rows[i][j].ToString())).ToString()));
                                break;
                            default:
                                // Columns 1, 6, 9, 11 and 12 take the else branch and are written
                                // as plain text under their column names.
                                if (j > 12)
                                {
                                    //info notes
                                    string sTemp = "";
                                    // All columns from 13 on are joined with ';' into one Info
                                    // element, so "a", "b" and "c" give "a;b;c". An empty value
                                    // still keeps its separator.
                                    for (int k = 13; k < colNum; k++)
                                    {
                                        if(k == 13)
                                        {
                                            //first info field
                                            sTemp = DataSetIn.Tables[0].Rows[i][k].ToString();;
                                        }
                                        else
                                        {
                                            //add semicolon before other info fields
                                            sTemp = sTemp + ";" + DataSetIn.Tables[0].Rows[i][k].ToString();;                                            
                                        }                                        
                                    }
                                    node.Add(new XElement("Info", sTemp));

                                    //all info fields written, stop column loop
                                    j = colNum;
                                }
                                else
                                {
                                    //nothing special, just write the string
                                    node.Add(new XElement(DataSetIn.Tables[0].Columns[j].ColumnName, DataSetIn.Tables[0].Rows[i][j].ToString()));                                
                                }

                                break;
                        } //end switch
                    } //end for j

                    root.Add(node);
                } //end for i

                // Save writes the whole document to filePath, replacing any existing file.
                saveDoc.Save(filePath);
                return 0;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occured while writing to the database.\n\nError message:\n" + ex.Message);
                return -1;
            }
        }//end function


        //write conversion database to xml for CANvert_Database C# version
        public static void WriteToXml_Database(string filePath, ref System.Data.DataSet DataSetIn, int iTimestamp, bool bDownSampling, uint iDSvalue, string sTriggerValueFormat)
        {
            // Unlike the cpp writer, this writes every column as its own element named after the
            // column, in column order, with labels turned into tokens by the convert_Database_*
            // maps. ReadFromXml_Database relies on that order to rebuild the table. Errors are
            // shown and swallowed, so the caller gets no result to check.
            try
            {
                int rowNum = DataSetIn.Tables[0].Rows.Count;
                int colNum = DataSetIn.Tables[0].Columns.Count;

                //root node
                XDocument saveDoc = new XDocument(
                            new XDeclaration("1.0", "utf-8", "yes"),//prepend declaration
                            new XElement("CANvas",//root node

                            //file rev
                            new XAttribute("FileRev", ReleaseUpdates.GetXMLversion_CANvert().ToString()),

                            //total timestamp digits
                            new XAttribute("Timestamp", iTimestamp.ToString()),

                            //down sampling
                            new XAttribute("DownSampling", bDownSampling.ToString().ToLower()),

                            //ds value
                            new XAttribute("DSvalue", iDSvalue.ToString()),

                            //trigger value format
                            new XAttribute("TriggerValueFormat", sTriggerValueFormat)

                                ));

                XElement root = saveDoc.Element("CANvas");

                //write data
                for (int i = 0; i < rowNum; i++)
                {
                    XElement node = new XElement("ConversionRule"
                     );

                    for (int j = 0; j < colNum; j++)
                    {
                        // The enable flag is written in lowercase, as "true" or "false".
                        if (j == 0)
                        {
                            //enable flag
                            node.Add(new XElement(DataSetIn.Tables[0].Columns[j].ColumnName, DataSetIn.Tables[0].Rows[i][j].ToString().ToLower()));
                        }
                        else if (j == 2)
                        {
                            //endian type
                            node.Add(new XElement(DataSetIn.Tables[0].Columns[j].ColumnName, convert_Database_Endian(DataSetIn.Tables[0].Rows[i][j].ToString())));
                        }
                        else if (j == 3)
                        {
                            //ID type
                            node.Add(new XElement(DataSetIn.Tables[0].Columns[j].ColumnName, convert_Database_IDtype(DataSetIn.Tables[0].Rows[i][j].ToString())));
                        }
                        else if (j == 4 || j == 7)
                        {
                            //trigger and message start field
                            node.Add(new XElement(DataSetIn.Tables[0].Columns[j].ColumnName, convert_Database_StartField(DataSetIn.Tables[0].Rows[i][j].ToString())));
                        }
                        else if (j == 10)
                        {
                            //"message type" convert to "data type"
                            node.Add(new XElement(DataSetIn.Tables[0].Columns[j].ColumnName, convert_Database_DataType(DataSetIn.Tables[0].Rows[i][j].ToString())));
                        }
                        else
                        {

                            //nothing special, just write the string
                            node.Add(new XElement(DataSetIn.Tables[0].Columns[j].ColumnName, DataSetIn.Tables[0].Rows[i][j].ToString()));
                        }
                    }

                    root.Add(node);
                }

                saveDoc.Save(filePath);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occured while writing to the database.\n\nError message:\n" + ex.Message);
            }
        }//end function

        //read conversion database from xml
        public static void ReadFromXml_Database(string filePath,
            ref System.Data.DataSet DataSetIn,
            ref System.Windows.Forms.DataGridView DGV,
            ref uint iFileRev,
            ref int iTimestamp,
            ref bool bDownSampling,
            ref uint iDSvalue,
            ref string sTriggerValueFormat)

        {
            // A malformed file, a missing header attribute or a value that fails to convert lands
            // in the catch, which shows a message. Whatever was already assigned to the ref values
            // and the table stays in place.
            try
            {
                //open document
                XDocument loadDoc = XDocument.Load(filePath);

                //this gets header information
                var fileInfo =
                        from xmlCanvas in loadDoc.Descendants("CANvas")
                        select new
                        {
                            // Each header attribute must be present, because .Value on a missing
                            // attribute throws.
                            FileRev = xmlCanvas.Attribute("FileRev").Value,
                            Timestamp = xmlCanvas.Attribute("Timestamp").Value,
                            DownSampling = xmlCanvas.Attribute("DownSampling").Value,
                            DSvalue = xmlCanvas.Attribute("DSvalue").Value,
                            TriggerValueFormat = xmlCanvas.Attribute("TriggerValueFormat").Value,
                        };

                // If several CANvas elements exist, the last one's values win.
                foreach (var item in fileInfo)
                {
                    iFileRev = Convert.ToUInt32(item.FileRev);
                    iTimestamp = Convert.ToInt32(item.Timestamp);
                    bDownSampling = Convert.ToBoolean(item.DownSampling);
                    iDSvalue = Convert.ToUInt32(item.DSvalue);
                    sTriggerValueFormat = item.TriggerValueFormat;
                }

                //check header values
                if ((sTriggerValueFormat != "HEX") && (sTriggerValueFormat != "DEC"))
                {
                    // On an invalid format the value is reset to "DEC" and the method returns
                    // before any rule is loaded, so the grid and table stay as they were. The
                    // other header refs keep the values read above.
                    sTriggerValueFormat = "DEC";
                    System.Windows.Forms.MessageBox.Show("Trigger value format 'DEC' or 'HEX' not found!");
                    return;
                }
                // The timestamp must be between 0 and 6. Out of range, it becomes 6 and loading
                // stops the same way.
                if ((iTimestamp < 0) || (iTimestamp > 6))
                {
                    iTimestamp = 6;
                    System.Windows.Forms.MessageBox.Show("Output timestamp not valid!");
                    return;
                }

                //get rules
                var rules =
                        from lvl1 in loadDoc.Descendants("ConversionRule")
                        select lvl1;

                //reset grid
                while (DGV.Columns.Count > 13)
                {
                    // The grid keeps its first 13 fixed columns; extra columns from an earlier
                    // load are removed before new ones are added.
                    DGV.Columns.RemoveAt(DGV.Columns.Count - 1);
                }

                //add in advanced columns
                int iNumColumns = 0;
                // Only the first rule defines the extra columns, because the break ends the loop
                // after it. A rule with 15 descendant elements adds columns named after elements
                // 13 and 14.
                foreach (var rule in rules)
                {
                    IEnumerable<XElement> subRules = rule.Descendants();

                    //determine number of columns
                    iNumColumns = subRules.Count();

                    //iterate all columns beyond the first 13 and add
                    for (int i = 13; i < iNumColumns; i++)
                    {
                        //get name and assign columns
                        string sName = subRules.ElementAt(i).Name.ToString();
                        System.Windows.Forms.DataGridViewTextBoxColumn dgvCol = new System.Windows.Forms.DataGridViewTextBoxColumn();

                        //set properties
                        dgvCol.Name = sName;
                        // The data property name matches the table column added below, so a bound
                        // grid shows that table column in this grid column.
                        dgvCol.DataPropertyName = sName;
                        dgvCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;

                        //add columns to used datagrid view
                        DGV.Columns.Add(dgvCol);

                        //add columns to table
                        int iColNum = DataSetIn.Tables[0].Columns.Count;
                        DataSetIn.Tables[0].Columns.Add(sName);
                        DataSetIn.Tables[0].Columns[iColNum].DataType = Type.GetType("System.String");
                        // New rows get the column's own name as default text until a rule supplies
                        // a value.
                        DataSetIn.Tables[0].Columns[iColNum].DefaultValue = sName;    //default desc

                    }
                    break;
                }


                //add rows and columns to dataset
                foreach (var rule in rules)
                {
                    // Each rule becomes one row appended to the table; rows already in the table
                    // are kept.
                    DataRow DR = DataSetIn.Tables[0].NewRow();
                    // The values of all descendants, unescaped, in document order, one per leaf
                    // element, so index 0 is the enable flag, 2 the endian, and so on.
                    IEnumerable<string> nodes = rule.Descendants().Select(element => element.Value);

                    // Positional mapping: the index of each value is taken as the column index, so
                    // the saved element order must match the table's column order exactly. An
                    // element with no text gives an empty value in its own column.
                    for (int i = 0; i < nodes.Count(); i++)
                    {
                        // Conversions by index mirror the writer. The enable flag goes through
                        // Convert.ToBoolean ("true" or "false" in any case), and tokens map back
                        // to labels, so "little" becomes "Little/Low". Columns 5, 6, 8 and 9
                        // become bytes, and 11 and 12 become doubles. A value that fails to
                        // convert stops the whole load at that rule, and rows added before it
                        // remain.
                        if (i == 0)
                        {
                            //enable flag
                            DR.SetField(i, Convert.ToBoolean(nodes.ElementAt(i).ToString()));
                        }
                        else if (i == 2)
                        {
                            //little or big endian
                            DR.SetField(i, convert_Database_Endian(nodes.ElementAt(i).ToString()));
                        }
                        else if (i == 3)
                        {
                            //standard or extended ID
                            DR.SetField(i, convert_Database_IDtype(nodes.ElementAt(i).ToString()));
                        }
                        else if (i == 4 || i == 7)
                        {
                            //id field || byte 1 - byte 8
                            DR.SetField(i, convert_Database_StartField(nodes.ElementAt(i).ToString()));
                        }
                        else if (i == 10)
                        {
                            //data type
                            DR.SetField(i, convert_Database_DataType(nodes.ElementAt(i).ToString()));
                        }
                        else if (i == 5 || i == 6 || i == 8 || i == 9)
                        {
                            //bit values
                            DR.SetField(i, Convert.ToByte(nodes.ElementAt(i).ToString()));
                        }
                        else if (i == 11 || i == 12)
                        {
                            //pre-multiplier and offset double
                            DR.SetField(i, Convert.ToDouble(nodes.ElementAt(i).ToString()));
                        }
                        else
                        {
                            //no conversions
                            DR.SetField(i, nodes.ElementAt(i).ToString());
                        }
                    }


                    // The row joins the table only after all its fields are set, so a failing rule
                    // adds no partial row.
                    DataSetIn.Tables[0].Rows.Add(DR);
                }//end foreach

            }
            catch (Exception ex)
            {
                // Any failure is shown and swallowed, and rows added before it stay in the table.
                System.Windows.Forms.MessageBox.Show("An error occured while writing to the database.\n\nError message:\n" + ex.Message);
            }
        }//end function

    }//end of class CANvert_GeneralFunctions

}//end of namespace
