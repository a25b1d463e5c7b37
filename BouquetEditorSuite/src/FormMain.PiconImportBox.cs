/*
 * Imports picon images and picon symlink records from a receiver over FTP into a local Picons
 * folder, driven by a BackgroundWorker whose DoWork, ProgressChanged and RunWorkerCompleted
 * handlers live here. PiconImportBox first counts the entries that match the chosen picon type to
 * size the progress bar, then walks the same remote listing again, downloading files, handing
 * subdirectories to GetFiles, and writing symlinks as rows through SymlinkSort. Each imported item
 * adds a row to the LogData "log" table, which is saved as ImportBoxPiconsLog.xml whether the run
 * succeeds or fails. Progress is signalled with codes: 0 carries either "Connect" or the total
 * count, -2 switches to a busy display, and any other value is the running item number.
 */
namespace BouquetEditorSuite
{
    using BouquetEditorSuite.My;
    using BytesRoad.Net.Ftp;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class FormMain : Form
    {
        // Methods
        public void PiconImportBox(List<string> types)
        {
            // Any failure from connecting, listing or downloading lands in the outer catch, which
            // still writes whatever log rows were gathered so far.
            try
            {
                // types[0] and types[1] select the local subfolder, e.g. types {"Style", "Name"}
                // gives bouqueteditorpath + "\Picons\Style\Name\".
                this.imagepath = Conversions.ToString(Operators.ConcatenateObject(MySettingsProperty.Settings.bouqueteditorpath, "\\Picons\\" + types[0] + "\\" + types[1] + "\\"));
                // Both counters start at 1, not 0, because progress code 0 is reserved for the
                // "Connect" and total-count messages; an item reported as 0 would be read as a
                // count.
                this.i = 1;
                this.PiconCount = 1;
                this.LogData.Clear();
                // Switches the progress form into marquee mode while the connection is made.
                this.BW_PiconImport.ReportProgress(0, "Connect");

                this.FTPClient = new BytesRoad.Net.Ftp.FtpClient();
                this.FTPClient.PassiveMode = this.FTPMode;
                // Connect, Login and Disconnect all take the fixed 0x3e8 timeout; listing and
                // downloads use the ftptimeout setting instead.
                this.FTPClient.Connect(0x3e8, this.FTPIP, Conversions.ToInteger(this.FTPPort));
                this.FTPClient.Login(0x3e8, this.FTPUserName, this.FTPPassword);
                // Set before any listing is fetched, so remote names are decoded with the system
                // default code page.
                this.FTPClient.UsedEncoding = Encoding.Default;
                // If the login did not leave the client connected, the whole transfer is skipped
                // and only the (empty) log is written below.
                if (this.FTPClient.IsConnected)
                {
                    // PiconSubPath and CheckPath both start at the remote root; PiconSubPath is
                    // later stripped back off paths to build relative symlink names.
                    this.PiconSubPath = this.PiconPath;
                    this.CheckPath = this.PiconPath;
                    this.PiconType = types[1];
                    try
                    {
                        // First pass, counting only. Example with type "Name" and a folder holding
                        // three files named with "1_0_" and two without: PiconCount ends at 1 + 2
                        // = 3; with type "Reference" it ends at 1 + 3 = 4.
                        BytesRoad.Net.Ftp.FtpItem[] directoryList = this.FTPClient.GetDirectoryList(Conversions.ToInteger(MySettingsProperty.Settings.ftptimeout), this.PiconSubPath);
                        for (int j = 0; j < directoryList.Length; j++)
                        {
                            BytesRoad.Net.Ftp.FtpItem item = directoryList[j];
                            if (item.ItemType == FtpItemType.File)
                            {
                                if (Operators.CompareString(this.PiconType, "Name", false) == 0)
                                {
                                    if (!item.Name.Contains("1_0_"))
                                    {
                                        this.PiconCount++;
                                    }
                                }
                                else if (Operators.CompareString(this.PiconType, "Reference", false) == 0)
                                {
                                    if (item.Name.Contains("1_0_"))
                                    {
                                        this.PiconCount++;
                                    }
                                }
                            }
                            else if (item.ItemType == FtpItemType.Link)
                            {
                                if (Operators.CompareString(this.PiconType, "Name", false) == 0)
                                {
                                    // A link counts for "Name" only when neither its own name nor
                                    // its target contains "1_0_"; for "Reference" both must
                                    // contain it.
                                    if (!item.Name.Contains("1_0_") & !item.RefName.Contains("1_0_"))
                                    {
                                        this.PiconCount++;
                                    }
                                }
                                else if (Operators.CompareString(this.PiconType, "Reference", false) == 0)
                                {
                                    if (item.Name.Contains("1_0_") & item.RefName.Contains("1_0_"))
                                    {
                                        this.PiconCount++;
                                    }
                                }
                            }
                            // Subdirectories are handed to CountFiles, which shares PiconCount and
                            // PiconType through the form's fields.
                            if (item.ItemType == FtpItemType.Directory)
                            {
                                this.CountFiles(item);
                            }
                        }
                    }
                    catch (Exception countException)
                    {
                        // A counting failure is logged and shown but not rethrown, so the download
                        // pass still runs with whatever count was reached.
                        ProjectData.SetProjectError(countException);
                        Exception exception = countException;
                        this.ErrorLog("CountFilesError", exception.ToString());
                        Interaction.MsgBox(this.Language.GetString("CountFilesError"), MsgBoxStyle.Critical, this.Language.GetString("Error"));
                        ProjectData.ClearProjectError();
                    }
                    // The count, sent as a string, becomes the progress bar maximum in
                    // ProgressChanged.
                    this.BW_PiconImport.ReportProgress(0, this.PiconCount.ToString());
                    // Second pass: the root listing is fetched again and each entry is either
                    // recursed into, downloaded, or recorded as a symlink.
                    BytesRoad.Net.Ftp.FtpItem[] entries = this.FTPClient.GetDirectoryList(Conversions.ToInteger(MySettingsProperty.Settings.ftptimeout), this.PiconSubPath);
                    for (int index = 0; index < entries.Length; index++)
                    {
                        BytesRoad.Net.Ftp.FtpItem entry = entries[index];
                        if (entry.ItemType == FtpItemType.Directory)
                        {
                            // imagepath is reset to the base picon folder and SubImagePath seeded
                            // from it before each directory is passed to GetFiles, so each
                            // directory starts from the base folder whatever earlier entries left
                            // in these fields.
                            this.imagepath = Conversions.ToString(Operators.ConcatenateObject(MySettingsProperty.Settings.bouqueteditorpath, "\\Picons\\" + types[0] + "\\" + types[1] + "\\"));
                            this.SubImagePath = this.imagepath;
                            this.GetFiles(entry);
                        }
                        else if (entry.ItemType == FtpItemType.File)
                        {
                            // The character class holds : * ? " < > | but not / or \, so a name
                            // like "a:b.png" becomes "a_b.png" with replacechar "_", while path
                            // separators survive and are handled below.
                            string name = Regex.Replace(entry.Name, "[\\:*?\"<>|]", MySettingsProperty.Settings.replacechar);
                            this.imagepath = Conversions.ToString(Operators.ConcatenateObject(MySettingsProperty.Settings.bouqueteditorpath, "\\Picons\\" + types[0] + "\\" + types[1] + "\\"));
                            // Entries whose local target fails the IsInsideFolder check against
                            // the picon folder are skipped with no download, progress step or log
                            // row.
                            if (!IsInsideFolder(this.imagepath, this.imagepath + name))
                            {
                                continue;
                            }
                            if (Operators.CompareString(this.PiconType, "Name", false) == 0)
                            {
                                this.BW_PiconImport.ReportProgress(this.i, entry.Name);
                                // Downloading for "Name" tests StartsWith("1_0_"), while counting
                                // above tested Contains, so the two passes can differ for names
                                // with "1_0_" in the middle.
                                if (!entry.Name.StartsWith("1_0_"))
                                {
                                    // A name that still carries a separator points into a
                                    // subfolder, which must exist locally before GetFile can write
                                    // there.
                                    if (entry.Name.Contains("/") | entry.Name.Contains(@"\"))
                                    {
                                        if (!Directory.Exists(Path.GetDirectoryName(this.imagepath + name)))
                                        {
                                            Directory.CreateDirectory(Path.GetDirectoryName(this.imagepath + name));
                                        }
                                    }
                                    // The local target uses the sanitized name, while the remote
                                    // path uses the unaltered entry name.
                                    this.FTPClient.GetFile(Conversions.ToInteger(MySettingsProperty.Settings.ftptimeout), this.imagepath + name, this.PiconPath + entry.Name);
                                    this.NewLogRow = this.LogData.Tables["log"].NewRow();
                                    this.NewLogRow["rowid"] = this.i;
                                    this.NewLogRow["date"] = DateTime.Now;
                                    this.NewLogRow["error"] = this.Language.GetString("PiconImported");
                                    // %N in the localized description is replaced with the
                                    // sanitized local name.
                                    this.NewLogRow["description"] = this.Language.GetString("PiconImportedDescription").Replace("%N", name);
                                    this.LogData.Tables["log"].Rows.Add(this.NewLogRow);
                                    // i advances only for downloaded items, matching the steps
                                    // shown against the progress maximum.
                                    this.i++;
                                }
                            }
                            else if (Operators.CompareString(this.PiconType, "Reference", false) == 0)
                            {
                                if (entry.Name.Contains("1_0_"))
                                {
                                    this.BW_PiconImport.ReportProgress(this.i, entry.Name);
                                    this.FTPClient.GetFile(Conversions.ToInteger(MySettingsProperty.Settings.ftptimeout), this.imagepath + name, this.PiconPath + entry.Name);
                                    this.NewLogRow = this.LogData.Tables["log"].NewRow();
                                    this.NewLogRow["rowid"] = this.i;
                                    this.NewLogRow["date"] = DateTime.Now;
                                    this.NewLogRow["error"] = this.Language.GetString("PiconImported");
                                    this.NewLogRow["description"] = this.Language.GetString("PiconImportedDescription").Replace("%N", name);
                                    this.LogData.Tables["log"].Rows.Add(this.NewLogRow);
                                    this.i++;
                                }
                            }
                        }
                        else
                        {
                            // Only symlinks remain to be handled; any other item type is skipped.
                            if (entry.ItemType != FtpItemType.Link)
                            {
                                continue;
                            }
                            // The raw link name is kept for the log description, since the stored
                            // name strings are built separately.
                            string filter = entry.Name;
                            // Example: style "X", type "Name", PiconSubPath equal to PiconPath and
                            // entry "ard.png" give "\X\Name\ard.png"; single quotes become "_" so
                            // the filter string below stays well-formed.
                            string linkName = "\\" + this.PiconStyle + @"\" + this.PiconType + @"\" + this.PiconSubPath.Replace(this.PiconPath, "") + entry.Name.Replace("'", "_") + "";
                            // Narrows SymlinkSort to rows with the same type, style and name, so
                            // an existing record is updated instead of duplicated.
                            this.SymlinkSort.Filter = "type='" + this.PiconType + "' AND style='" + this.PiconStyle + "' AND name='" + linkName + "'";
                            if (Operators.CompareString(this.PiconType, "Name", false) == 0)
                            {
                                // Mirrors the counting rule for "Name": a link is skipped if
                                // either its name or its target contains "1_0_".
                                if (entry.Name.Contains("1_0_") | entry.RefName.Contains("1_0_")) continue;

                                this.BW_PiconImport.ReportProgress(this.i, entry.Name);

                                // With no matching row, the filter is removed before AddNew so the
                                // new row is not hidden, then its fields are set through
                                // late-bound indexing on Current.
                                if (this.SymlinkSort.Count == 0)
                                {
                                    this.SymlinkSort.RemoveFilter();
                                    this.SymlinkSort.AddNew();
                                    NewLateBinding.LateIndexSetComplex(this.SymlinkSort.Current, new object[] { "type", this.PiconType }, null, false, true);
                                    NewLateBinding.LateIndexSetComplex(this.SymlinkSort.Current, new object[] { "style", this.PiconStyle }, null, false, true);
                                    NewLateBinding.LateIndexSetComplex(this.SymlinkSort.Current, new object[] { "path", "Linux" }, null, false, true);
                                    NewLateBinding.LateIndexSetComplex(this.SymlinkSort.Current, new object[] { "name", "\\" + this.PiconStyle + @"\" + this.PiconType + @"\" + this.PiconSubPath.Replace(this.PiconPath, "") + entry.Name + "" }, null, false, true);
                                    // The ref column is the link target with PiconPath stripped,
                                    // prefixed with the same style and type folders as the name.
                                    NewLateBinding.LateIndexSetComplex(this.SymlinkSort.Current, new object[] { "ref", "\\" + this.PiconStyle + @"\" + this.PiconType + @"\" + entry.RefName.Replace(this.PiconPath, "") + "" }, null, false, true);
                                    this.SymlinkSort.EndEdit();
                                }
                                else
                                {
                                    NewLateBinding.LateIndexSetComplex(this.SymlinkSort.Current, new object[] { "type", this.PiconType }, null, false, true);
                                    NewLateBinding.LateIndexSetComplex(this.SymlinkSort.Current, new object[] { "style", this.PiconStyle }, null, false, true);
                                    NewLateBinding.LateIndexSetComplex(this.SymlinkSort.Current, new object[] { "path", "Linux" }, null, false, true);
                                    NewLateBinding.LateIndexSetComplex(this.SymlinkSort.Current, new object[] { "name", "\\" + this.PiconStyle + @"\" + this.PiconType + @"\" + this.PiconSubPath.Replace(this.PiconPath, "") + entry.Name + "" }, null, false, true);
                                    NewLateBinding.LateIndexSetComplex(this.SymlinkSort.Current, new object[] { "ref", "\\" + this.PiconStyle + @"\" + this.PiconType + @"\" + entry.RefName.Replace(this.PiconPath, "") + "" }, null, false, true);
                                    this.SymlinkSort.EndEdit();
                                }
                                this.NewLogRow = this.LogData.Tables["log"].NewRow();
                                this.NewLogRow["rowid"] = this.i;
                                this.NewLogRow["date"] = DateTime.Now;
                                this.NewLogRow["error"] = this.Language.GetString("SymlinkImported");
                                this.NewLogRow["description"] = this.Language.GetString("SymlinkImportedDescription").Replace("%N", filter);
                                this.LogData.Tables["log"].Rows.Add(this.NewLogRow);
                                this.i++;
                            }
                            else if (Operators.CompareString(this.PiconType, "Reference", false) == 0)
                            {
                                // For "Reference", both the link name and its target must contain
                                // "1_0_" for the link to be recorded.
                                if (!(entry.Name.Contains("1_0_") & entry.RefName.Contains("1_0_"))) continue;

                                this.BW_PiconImport.ReportProgress(this.i, entry.Name);
                                // Same insert-or-update sequence as the "Name" branch above.
                                if (this.SymlinkSort.Count == 0)
                                {
                                    this.SymlinkSort.RemoveFilter();
                                    this.SymlinkSort.AddNew();
                                    NewLateBinding.LateIndexSetComplex(this.SymlinkSort.Current, new object[] { "type", this.PiconType }, null, false, true);
                                    NewLateBinding.LateIndexSetComplex(this.SymlinkSort.Current, new object[] { "style", this.PiconStyle }, null, false, true);
                                    NewLateBinding.LateIndexSetComplex(this.SymlinkSort.Current, new object[] { "path", "Linux" }, null, false, true);
                                    NewLateBinding.LateIndexSetComplex(this.SymlinkSort.Current, new object[] { "name", "\\" + this.PiconStyle + @"\" + this.PiconType + @"\" + this.PiconSubPath.Replace(this.PiconPath, "") + entry.Name + "" }, null, false, true);
                                    NewLateBinding.LateIndexSetComplex(this.SymlinkSort.Current, new object[] { "ref", "\\" + this.PiconStyle + @"\" + this.PiconType + @"\" + entry.RefName.Replace(this.PiconPath, "") + "" }, null, false, true);
                                    this.SymlinkSort.EndEdit();
                                }
                                else
                                {
                                    NewLateBinding.LateIndexSetComplex(this.SymlinkSort.Current, new object[] { "type", this.PiconType }, null, false, true);
                                    NewLateBinding.LateIndexSetComplex(this.SymlinkSort.Current, new object[] { "style", this.PiconStyle }, null, false, true);
                                    NewLateBinding.LateIndexSetComplex(this.SymlinkSort.Current, new object[] { "path", "Linux" }, null, false, true);
                                    NewLateBinding.LateIndexSetComplex(this.SymlinkSort.Current, new object[] { "name", "\\" + this.PiconStyle + @"\" + this.PiconType + @"\" + this.PiconSubPath.Replace(this.PiconPath, "") + entry.Name + "" }, null, false, true);
                                    NewLateBinding.LateIndexSetComplex(this.SymlinkSort.Current, new object[] { "ref", "\\" + this.PiconStyle + @"\" + this.PiconType + @"\" + entry.RefName.Replace(this.PiconPath, "") + "" }, null, false, true);
                                    this.SymlinkSort.EndEdit();
                                }
                                // Symlink log rows use the SymlinkImported texts and the raw link
                                // name instead of the picon texts.
                                this.NewLogRow = this.LogData.Tables["log"].NewRow();
                                this.NewLogRow["rowid"] = this.i;
                                this.NewLogRow["date"] = DateTime.Now;
                                this.NewLogRow["error"] = this.Language.GetString("SymlinkImported");
                                this.NewLogRow["description"] = this.Language.GetString("SymlinkImportedDescription").Replace("%N", filter);
                                this.LogData.Tables["log"].Rows.Add(this.NewLogRow);
                                this.i++;
                            }
                        }
                    }
                    // Leaves imagepath pointing at the base picon folder after the loop.
                    this.imagepath = Conversions.ToString(Operators.ConcatenateObject(MySettingsProperty.Settings.bouqueteditorpath, "\\Picons\\" + types[0] + "\\" + types[1] + "\\"));
                    this.FTPClient.Disconnect(0x3e8);
                }
                // Any earlier log file is deleted and replaced by this run's rows, even when the
                // connection failed and no rows were added.
                string filename = MySettingsProperty.Settings.bouqueteditorpath + "/Logs/ImportBoxPiconsLog.xml";
                if (File.Exists(filename))
                {
                    File.Delete(filename);
                }
                this.LogData.WriteXml(filename);
            }
            catch (Exception importException)
            {
                // On failure the error is logged and shown, then the partial LogData is still
                // saved so the log dialog reflects what was imported before the error.
                ProjectData.SetProjectError(importException);
                Exception exception = importException;
                this.ErrorLog("ImportPiconError", exception.ToString());
                Interaction.MsgBox(this.Language.GetString("ImportPiconError"), MsgBoxStyle.Critical, this.Language.GetString("Error"));
                string logFile = MySettingsProperty.Settings.bouqueteditorpath + "/Logs/ImportBoxPiconsLog.xml";
                if (File.Exists(logFile))
                {
                    File.Delete(logFile);
                }
                this.LogData.WriteXml(logFile);
                ProjectData.ClearProjectError();
            }
        }


        /// <summary>
        /// Runs on the worker thread; e.Argument is the same type list passed to the import, with
        /// index 2 choosing the source.
        /// </summary>
        private void BW_PiconImport_DoWork(object sender, DoWorkEventArgs e)
        {
            // "Local" sends the list to PiconImportLocal; any other value imports from the
            // receiver over FTP.
            if (Operators.ConditionalCompareObjectEqual(((List<string>)e.Argument)[2], "Local", false))
            {
                this.PiconImportLocal((List<string>)e.Argument);
            }
            else
            {
                this.PiconImportBox((List<string>)e.Argument);
            }
            // After either import, progress code -2 switches the form to a busy display while
            // ReCheckPicon runs.
            this.BW_PiconImport.ReportProgress(-2, this.Language.GetString("CheckingPicons"));
            this.ReCheckPicon();
        }

        /// <summary>
        /// Runs on the UI thread and decodes the progress codes sent by the worker.
        /// </summary>
        private void BW_PiconImport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 0)
            {
                // The "Connect" message labels the form with the last used profile and shows a
                // marquee bar until a count arrives.
                if (Operators.CompareString(e.UserState.ToString(), "Connect", false) == 0)
                {
                    MyProject.Forms.FormProgress.LB_Details.Text = this.Language.GetString("ConnectTo") + " " + MySettingsProperty.Settings.lastprofile;
                    MyProject.Forms.FormProgress.Text = MyProject.Forms.FormProgress.Text + " - " + MySettingsProperty.Settings.lastprofile;
                    MyProject.Forms.FormProgress.LB_Status.Visible = false;
                    MyProject.Forms.FormProgress.P_Status.MarqueeAnimationSpeed = 30;
                    MyProject.Forms.FormProgress.P_Status.Style = ProgressBarStyle.Marquee;
                }
                else
                {
                    MyProject.Forms.FormProgress.P_Status.Style = ProgressBarStyle.Blocks;
                    // Any other code-0 message is the total from PiconImportBox, e.g. "3", which
                    // becomes the bar maximum.
                    MyProject.Forms.FormProgress.P_Status.Maximum = Conversions.ToInteger(e.UserState);
                }
            }
            else if (e.ProgressPercentage == -2)
            {
                // Code -2 shows the text it carries and returns to marquee mode for the recheck
                // phase.
                MyProject.Forms.FormProgress.LB_Details.Text = Conversions.ToString(e.UserState);
                MyProject.Forms.FormProgress.LB_Status.Visible = false;
                MyProject.Forms.FormProgress.P_Status.MarqueeAnimationSpeed = 30;
                MyProject.Forms.FormProgress.P_Status.Style = ProgressBarStyle.Marquee;
            }
            else
            {
                MyProject.Forms.FormProgress.LB_Status.Visible = true;
                // Each item advances the bar by one step and shows "i/max", e.g. "2/3", with only
                // the file part of the reported name.
                MyProject.Forms.FormProgress.P_Status.PerformStep();
                MyProject.Forms.FormProgress.LB_Status.Text = Conversions.ToString(e.ProgressPercentage) + "/" + Conversions.ToString(MyProject.Forms.FormProgress.P_Status.Maximum);
                MyProject.Forms.FormProgress.LB_Details.Text = this.Language.GetString("Importing") + Path.GetFileName(Conversions.ToString(e.UserState));
            }
        }

        private void BW_PiconImport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Copy gives ChannelData its own data, so clearing ExportData afterwards does not
            // affect the rebound views.
            this.ChannelData = this.ExportData.Copy();
            this.ChannelSort.DataSource = this.ChannelData.Tables["service"];
            this.BouquetSort.DataSource = this.ChannelData.Tables["bouquet"];
            this.ExportData = null;
            // The progress form is closed before the log dialog opens modally to show this run's
            // results.
            MyProject.Forms.FormProgress.Close();
            MyProject.Forms.FormLog.ShowDialog();
        }
    }
}
