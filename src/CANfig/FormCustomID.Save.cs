/*
 * Saves the custom ID settings to an XML file, either at a known path or at one picked in a save
 * dialog. SaveAsConfig always asks for a path and hands it to SaveConfig, which commits pending
 * edits, copies them to globals and writes one of two data sets. The string "empty" marks a Save
 * As with no path, so SaveConfig neither prompts again nor writes.
 */
namespace CANfig
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Management;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using CANvas.Properties;

    public partial class FormCustomID : Form
    {
        private void SaveConfig(ref string sFileOutPath, bool bSaveAs)
        {
            string initialDirectory;
            // A blank path means no file is set yet, so the user is asked; since the path is
            // passed by ref, the choice is kept in the caller's variable.
            if (sFileOutPath == "")
            {
                initialDirectory = AppDomain.CurrentDomain.BaseDirectory;
                if ((this.sLastWritePath != "") && Directory.Exists(this.sLastWritePath))
                {
                    initialDirectory = this.sLastWritePath;
                }
                sFileOutPath = PublicFunctions.PromptUserForSaveFile("config.xml", initialDirectory, "xml files (*.xml)|*.xml", 2);
            }
            if (bSaveAs && (sFileOutPath != "empty"))
            {
                // After a Save As that got a path, that path becomes the target of later plain
                // saves.
                this.sFileSettings_Save = this.sFileSettings_SaveAs;
            }
            // A blank prompt result or "empty" skips the write entirely.
            if ((sFileOutPath != "") && (sFileOutPath != "empty"))
            {
                base.Cursor = Cursors.WaitCursor;
                this.sLastWritePath = Path.GetDirectoryName(sFileOutPath);
                // Validate and EndEdit push any unfinished edit into the bound data before
                // SaveToGlobals reads it, so the last edit is not lost.
                base.Validate();
                this.BindingSourceIndividual.EndEdit();
                this.SaveToGlobals();
                // The flag picks whether the per-ID table or the ranges table is written.
                if (!this.bSavedUseRangesAsID)
                {
                    this.WriteToXmlDatabaseCustom(ref sFileOutPath, ref this.NewDataSet_Individual);
                }
                else
                {
                    this.WriteToXmlDatabaseCustom(ref sFileOutPath, ref this.NewDataSet_Ranges);
                }
                base.Cursor = Cursors.Default;
            }
        }

        private void SaveAsConfig()
        {
            string initialDirectory;
            initialDirectory = AppDomain.CurrentDomain.BaseDirectory;
            if ((this.sLastWritePath != "") && Directory.Exists(this.sLastWritePath))
            {
                initialDirectory = this.sLastWritePath;
            }
            this.sFileSettings_SaveAs = PublicFunctions.PromptUserForSaveFile("config.xml", initialDirectory, "xml files (*.xml)|*.xml", 2);
            // Turning a blank result into "empty" stops SaveConfig from opening a second dialog.
            if (this.sFileSettings_SaveAs == "")
            {
                this.sFileSettings_SaveAs = "empty";
            }
            this.SaveConfig(ref this.sFileSettings_SaveAs, true);
        }





























    }
}
