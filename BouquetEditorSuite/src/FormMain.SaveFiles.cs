/*
 * Writes an edited channel list back to disk on a background worker and checks picon symlinks on a
 * second worker. BW_SaveFiles_DoWork runs the save steps in a fixed order against the folder
 * passed as the worker argument. The steps share ExportData and the ExportSort binding, and each
 * one re-points the binding and resets its filter before reading rows. SaveTimer fetches
 * timers.xml over FTP, replaces its epg_refresh timers with one timer per filtered channel and
 * saves the local copy, while SaveAlternativ writes one file per alternativindex row. Progress
 * reports carry a small message code instead of a percentage, and the ProgressChanged handlers
 * turn that code into label text. CheckSymlinks walks SymlinkSort backwards, logs each ref,
 * removes the missing ones and rewrites symlinks.xml and a check log.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BytesRoad.Net.Ftp;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Compared case-sensitively with "E2" in SaveTimer. Any other value makes SaveTimer only
        /// show a message.
        /// </summary>
        public string BoxType;
        /// <summary>
        /// Local path of the downloaded timers.xml. SaveTimer resets it to null before each
        /// download, and both Load and Save use it.
        /// </summary>
        private string TimerXML;
        private List<string> Filter;
        public System.Resources.ResourceManager Language;
        /// <summary>
        /// Working DataSet that the save steps read. SaveTimer replaces it with a fresh copy of
        /// ChannelData, and RunWorkerCompleted clears its rows.
        /// </summary>
        private DataSet ExportData;
        public DataSet SymlinkData;
        public BindingSource SymlinkSort;
        public BindingSource ExportSort;
        public string ProfilName;
        public string FTPIP;
        public string FTPPort;
        public string FTPUserName;
        public string FTPPassword;
        public bool FTPMode;
        public string TimerXMLPath;
        /// <summary>
        /// When true, DoWork loads the selected profile before saving and calls UploadFiles after
        /// the last save step.
        /// </summary>
        private bool SaveBox;
        /// <summary>
        /// Reused list of filter clauses. SaveTimer clears it before rebuilding it, so clauses from
        /// an earlier run never carry over.
        /// </summary>
        private List<string> ServiceTypes;
        private DataSet LogData;

        /// <summary>
        /// filename is the output folder, not a file. Each alternativindex row yields one file
        /// named by its "file" column. The method uses ExportData as it stands and does not copy
        /// it, so that DataSet must already hold the alternativindex and bouquet tables.
        /// </summary>
        public void SaveAlternativ(string filename)
        {
            try
            {
                // The filter is dropped before the data source is switched, so a filter left by an
                // earlier step is not applied to this table.
                this.ExportSort.RemoveFilter();
                this.ExportSort.DataSource = this.ExportData.Tables["bouquet"];
                int lastFileIndex = this.ExportData.Tables["alternativindex"].Rows.Count - 1;
                int fileIndex = 0;
                while (fileIndex <= lastFileIndex)
                {
                    string fileName = Conversions.ToString(this.ExportData.Tables["alternativindex"].Rows[fileIndex]["file"]);
                    string path = Path.Combine(filename, fileName);
                    // Entries whose combined path resolves outside the output folder are skipped
                    // and never written. For example, folder C:\out with file ..\x resolves to
                    // C:\x, and Path.Combine returns an absolute file value unchanged.
                    if (!IsInsideFolder(filename, path))
                    {
                        fileIndex++;
                        continue;
                    }
                    StreamWriter streamWriter = new StreamWriter(path);
                    // Code 0 tells BW_SaveFiles_ProgressChanged to show "Writing" followed by this
                    // file name.
                    this.BW_SaveFiles.ReportProgress(0, fileName);
                    streamWriter.WriteLine(Operators.ConcatenateObject("#NAME ", this.ExportData.Tables["alternativindex"].Rows[fileIndex]["name"]));
                    this.ExportSort.RemoveFilter();
                    // The filter narrows the bouquet rows to those whose filename column equals
                    // this file. An empty result still produces a file with only the #NAME header
                    // and the trailer.
                    this.ExportSort.Filter = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("filename='", this.ExportData.Tables["alternativindex"].Rows[fileIndex]["file"]), "'"));
                    if (this.ExportSort.Count > 0)
                    {
                        int lastEntry = this.ExportSort.Count - 1;
                        int entry = 0;
                        while (entry <= lastEntry)
                        {
                            // The late-bound "row" call with a column name reads that column from
                            // the DataRow behind the DataRowView. Flags is concatenated as it is,
                            // while the other five values are converted to long and passed through
                            // Dec2HexOne.
                            object flags = NewLateBinding.LateGet(this.ExportSort[entry], null, "row", new object[] { "flags" }, null, null, null);
                            long serviceType = Conversions.ToLong(NewLateBinding.LateGet(this.ExportSort[entry], null, "row", new object[] { "servicetype" }, null, null, null));
                            long serviceId = Conversions.ToLong(NewLateBinding.LateGet(this.ExportSort[entry], null, "row", new object[] { "serviceid" }, null, null, null));
                            long transponderId = Conversions.ToLong(NewLateBinding.LateGet(this.ExportSort[entry], null, "row", new object[] { "transponderid" }, null, null, null));
                            long networkId = Conversions.ToLong(NewLateBinding.LateGet(this.ExportSort[entry], null, "row", new object[] { "networkid" }, null, null, null));
                            long serviceNamespace = Conversions.ToLong(NewLateBinding.LateGet(this.ExportSort[entry], null, "row", new object[] { "namespace" }, null, null, null));
                            // Each service line has the form "#SERVICE 1:" followed by the flags,
                            // the five converted ids joined by ":" and the suffix ":0:0:0".
                            streamWriter.WriteLine(Operators.ConcatenateObject(Operators.ConcatenateObject("#SERVICE 1:", flags), ":" + this.Dec2HexOne(serviceType) + ":" + this.Dec2HexOne(serviceId) + ":" + this.Dec2HexOne(transponderId) + ":" + this.Dec2HexOne(networkId) + ":" + this.Dec2HexOne(serviceNamespace) + ":0:0:0"));
                            entry++;
                        }
                    }
                    streamWriter.WriteLine("");
                    streamWriter.Write("Saved with Bouquet Editor Suite v1.10");
                    streamWriter.Close();
                    fileIndex++;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are handled here and never reach RunWorkerCompleted. DoWork therefore
                // continues to UploadFiles even after a failed export.
                ProjectData.SetProjectError(ex);
                this.ErrorLog("ExportBouquetError", ex.ToString());
                Interaction.MsgBox(Language.GetString("ExportBouquetError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Unlike SaveAlternativ, this method has no catch. Any FTP, XML, conversion or overflow
        /// exception leaves DoWork, skips SaveAlternativ and UploadFiles, and reaches
        /// BW_SaveFiles_RunWorkerCompleted as e.Error. The filename argument is not used.
        /// </summary>
        public void SaveTimer(string filename)
        {
            // Later steps, including SaveAlternativ, read this new copy of ChannelData rather than
            // any earlier ExportData.
            this.ExportData = this.ChannelData.Copy();
            this.ExportSort.RemoveFilter();
            this.ExportSort.DataSource = this.ExportData.Tables["bouquet"];
            if (Operators.CompareString(this.BoxType, "E2", false) == 0)
            {
                XmlDocument xmlDocument = new XmlDocument();
                this.TimerXML = null;
                FtpClient ftpClient = new FtpClient();
                ftpClient.PassiveMode = this.FTPMode;
                // Connect and Login take the ftptimeout setting as an integer. FTPPort must parse
                // as an integer, and FTPMode selects passive mode.
                ftpClient.Connect(Conversions.ToInteger(My.MySettingsProperty.Settings.ftptimeout), this.FTPIP, Conversions.ToInteger(this.FTPPort));
                ftpClient.Login(Conversions.ToInteger(My.MySettingsProperty.Settings.ftptimeout), this.FTPUserName, this.FTPPassword);
                if (ftpClient.IsConnected)
                {
                    // Local target folder, built from bouqueteditorpath plus Services and the last
                    // source file name without its extension, ending in a backslash.
                    string serviceFolder = My.MySettingsProperty.Settings.bouqueteditorpath + "\\Services\\" + Path.GetFileNameWithoutExtension(My.MySettingsProperty.Settings.lastsourcefile) + "\\";
                    FtpItem[] directoryList = ftpClient.GetDirectoryList(Conversions.ToInteger(My.MySettingsProperty.Settings.ftptimeout), this.TimerXMLPath);
                    int itemIndex = 0;
                    while (itemIndex < directoryList.Length)
                    {
                        FtpItem ftpItem = directoryList[itemIndex];
                        if (Operators.CompareString(ftpItem.Name, "timers.xml", false) == 0)
                        {
                            // TimerXMLPath is joined to the file name without a separator, so it
                            // must end with one. TimerXML is set only when timers.xml appears in
                            // the listing; otherwise the Load below fails and the save stops.
                            ftpClient.GetFile(Conversions.ToInteger(My.MySettingsProperty.Settings.ftptimeout), serviceFolder + "timers.xml", this.TimerXMLPath + "timers.xml");
                            this.TimerXML = serviceFolder + "timers.xml";
                        }
                        itemIndex++;
                    }
                }
                // The connection is closed before the XML is parsed, so every edit below works on
                // the local copy only.
                ftpClient.Disconnect(Conversions.ToInteger(My.MySettingsProperty.Settings.ftptimeout));
                xmlDocument.Load(this.TimerXML);
                // Existing epg_refresh timers are removed first. Repeated saves therefore replace
                // the generated timers instead of adding more, and other timers are kept.
                XmlNodeList oldTimers = xmlDocument.SelectNodes("timers/timer[@description='epg_refresh']");
                checked
                {
                    foreach (XmlNode oldTimer in oldTimers)
                    {
                        oldTimer.ParentNode.RemoveChild(oldTimer);
                    }
                    // Today's date is joined with the epgtime setting plus ":00". For example, an
                    // epgtime of "03:30" gives today at 03:30:00, which GetTimestamp turns into
                    // the first begin value.
                    int startTime = this.GetTimestamp(Conversions.ToDate(Conversions.ToString(DateTime.Today) + " " + My.MySettingsProperty.Settings.epgtime + ":00"));
                    string serviceTypeFilter = "";
                    this.ServiceTypes.Clear();
                    string[] typeCodes = My.MySettingsProperty.Settings.servicetypes.Split(',');
                    int lastType = typeCodes.Length - 1;
                    int typeIndex = 0;
                    while (typeIndex <= lastType)
                    {
                        // Each code is parsed as a number, so "2" and "2.0" are both excluded. A
                        // code that is not numeric throws here.
                        if (Conversions.ToDouble(typeCodes[typeIndex]) != 2.0)
                        {
                            this.ServiceTypes.Add("servicetype='" + typeCodes[typeIndex] + "'");
                        }
                        typeIndex++;
                    }
                    int lastClause = this.ServiceTypes.Count - 1;
                    int clauseIndex = 0;
                    // Clauses are joined with OR, without a trailing OR after the last one. For
                    // example, servicetypes "1,2,25" gives "servicetype='1' OR servicetype='25'".
                    while (clauseIndex <= lastClause)
                    {
                        if (clauseIndex != this.ServiceTypes.Count - 1)
                        {
                            serviceTypeFilter = serviceTypeFilter + this.ServiceTypes[clauseIndex] + " OR ";
                        }
                        else
                        {
                            serviceTypeFilter += this.ServiceTypes[clauseIndex];
                        }
                        clauseIndex++;
                    }
                    // Only bouquet rows of the kept types whose filename is 'EPGRefresh' receive a
                    // timer, in the order the binding exposes them.
                    this.ExportSort.Filter = "(" + serviceTypeFilter + ") AND filename='EPGRefresh'";
                    int lastChannel = this.ExportSort.Count - 1;
                    int channelIndex = 0;
                    while (channelIndex <= lastChannel)
                    {
                        XmlNode timersNode = xmlDocument.SelectSingleNode("timers");
                        // The epginterval setting is in minutes, so a value of 5 gives 300 seconds
                        // between timers.
                        int intervalSeconds = (int)Math.Round(Conversions.ToDouble(My.MySettingsProperty.Settings.epginterval) * 60.0);
                        XmlElement timerElement = xmlDocument.CreateElement("timer");
                        // Timers are spaced by channel position, and each one lasts one second.
                        // With 300-second spacing, channelIndex 2 begins at startTime+600 and ends
                        // at startTime+601. The checked block turns an overflow in this arithmetic
                        // into an OverflowException.
                        timerElement.SetAttribute("begin", Conversions.ToString(startTime + intervalSeconds * channelIndex));
                        timerElement.SetAttribute("end", Conversions.ToString(startTime + intervalSeconds * channelIndex + 1));
                        // This indexes the DataRowView directly by column name. The service
                        // reference is "1:0:", then the five converted ids joined by ":", then
                        // ":0:0:0".
                        timerElement.SetAttribute("serviceref", "1:0:" + this.Dec2HexOne(Conversions.ToLong(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateIndexGet(this.ExportSort[channelIndex], new object[] { "servicetype" }, null))) + ":" + this.Dec2HexOne(Conversions.ToLong(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateIndexGet(this.ExportSort[channelIndex], new object[] { "serviceid" }, null))) + ":" + this.Dec2HexOne(Conversions.ToLong(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateIndexGet(this.ExportSort[channelIndex], new object[] { "transponderid" }, null))) + ":" + this.Dec2HexOne(Conversions.ToLong(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateIndexGet(this.ExportSort[channelIndex], new object[] { "networkid" }, null))) + ":" + this.Dec2HexOne(Conversions.ToLong(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateIndexGet(this.ExportSort[channelIndex], new object[] { "namespace" }, null))) + ":0:0:0");
                        timerElement.SetAttribute("repeated", "127");
                        timerElement.SetAttribute("name", "");
                        timerElement.SetAttribute("description", "epg_refresh");
                        // Only the last channel's timer takes the afterrefresh setting, and every
                        // earlier timer gets "auto".
                        if (channelIndex == this.ExportSort.Count - 1)
                        {
                            timerElement.SetAttribute("afterevent", My.MySettingsProperty.Settings.afterrefresh);
                        }
                        else
                        {
                            timerElement.SetAttribute("afterevent", "auto");
                        }
                        timerElement.SetAttribute("tags", "");
                        timerElement.SetAttribute("disabled", "0");
                        timerElement.SetAttribute("justplay", "1");
                        // An empty text child means the element is not empty, so it is saved with
                        // a separate closing tag instead of a self-closing one.
                        XmlText emptyText = xmlDocument.CreateTextNode("");
                        timerElement.AppendChild(emptyText);
                        timersNode.AppendChild(timerElement);
                        channelIndex++;
                    }
                    // The edited document overwrites the downloaded local copy. The return skips
                    // the OnlyE2 message below.
                    xmlDocument.Save(this.TimerXML);
                    return;
                }
            }
            Interaction.MsgBox(Language.GetString("OnlyE2"), MsgBoxStyle.Information, null);
        }

        /// <summary>
        /// e.Argument is the output folder and is passed to every step. The order matters, because
        /// SaveTimer replaces ExportData before SaveAlternativ reads it.
        /// </summary>
        private void BW_SaveFiles_DoWork(object sender, DoWorkEventArgs e)
        {
            if (this.SaveBox)
            {
                // The profile name is the toolbar text with the localized "Profil" label and ": "
                // removed. For example, "Profil: Home" becomes "Home" when the resource reads
                // Profil.
                this.LoadProfil(this.TS_ProfileSelect.Text.Replace(Language.GetString("Profil") + ": ", ""));
            }
            this.SaveService(Conversions.ToString(e.Argument));
            this.SaveBouquetIndex(Conversions.ToString(e.Argument));
            this.SaveBouquet(Conversions.ToString(e.Argument));
            if (My.MySettingsProperty.Settings.epgrefresh)
            {
                this.SaveTimer(Conversions.ToString(e.Argument));
            }
            this.SaveAlternativ(Conversions.ToString(e.Argument));
            if (this.SaveBox)
            {
                this.UploadFiles(Conversions.ToString(e.Argument));
            }
        }

        /// <summary>
        /// ProgressPercentage works as a message code here: 0 means writing a file, 1 means
        /// connecting to ProfilName, 2 means uploading a file, and 3 shows UserState as given. Any
        /// other value leaves the label unchanged.
        /// </summary>
        private void BW_SaveFiles_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 0)
            {
                My.MyProject.Forms.FormProgress.LB_Details.Text =
                    Language.GetString("Writing") +
                    Path.GetFileName(Conversions.ToString(e.UserState));
            }
            else if (e.ProgressPercentage == 1)
            {
                My.MyProject.Forms.FormProgress.LB_Details.Text =
                    Language.GetString("ConnectTo") + " " + this.ProfilName;
            }
            else if (e.ProgressPercentage == 2)
            {
                My.MyProject.Forms.FormProgress.LB_Details.Text =
                    Language.GetString("Uploading") + " " +
                    Path.GetFileName(Conversions.ToString(e.UserState));
            }
            else if (e.ProgressPercentage == 3)
            {
                My.MyProject.Forms.FormProgress.LB_Details.Text = Conversions.ToString(e.UserState);
            }
        }

        private void BW_SaveFiles_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The filter is reset and the ExportData rows are cleared whether the save succeeded
            // or failed. The progress form is closed before any error dialog appears.
            this.ResetFilter();
            this.ExportData.Clear();
            My.MyProject.Forms.FormProgress.Close();
            // e.Error is set only when DoWork threw, for example from SaveTimer. Errors that
            // SaveAlternativ caught were already reported there.
            if (e.Error != null)
            {
                this.ErrorLog("ExportBouquetError", e.Error.ToString());
                Interaction.MsgBox(Language.GetString("ExportBouquetError"), MsgBoxStyle.Critical, Language.GetString("Error"));
            }
        }

        public void CheckSymlinks()
        {
            try
            {
                // Copying and then clearing keeps the log tables and columns but no rows, so this
                // run's log starts empty.
                DataSet checkLog = My.MyProject.Forms.FormLog.LogData.Copy();
                checkLog.Clear();
                this.SymlinkSort.RemoveFilter();
                // Code 0 carries the entry count, which the handler uses as the progress bar
                // maximum.
                this.BW_SymlinkCheck.ReportProgress(0, this.SymlinkSort.Count);
                // The loop counts down because RemoveAt shifts later items. Going backwards keeps
                // the indices of entries not yet visited valid.
                for (int entryIndex = this.SymlinkSort.Count - 1; entryIndex >= 0; entryIndex += -1)
                {
                    // The characters : * ? " < > | are replaced by replacechar, and a backslash is
                    // kept. Nothing is inserted between Picons and the value, so stored names and
                    // refs need their own leading separator.
                    string namePath = My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons" +
                                  Regex.Replace(
                                      Conversions.ToString(
                                          NewLateBinding.LateGet(this.SymlinkSort[entryIndex], null, "row",
                                              new object[] { "name" }, null, null, null)),
                                      "[\\:*?\"<>|]", My.MySettingsProperty.Settings.replacechar);
                    string refPath = My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons" +
                                   Regex.Replace(
                                       Conversions.ToString(
                                           NewLateBinding.LateGet(this.SymlinkSort[entryIndex], null, "row",
                                               new object[] { "ref" }, null, null, null)),
                                       "[\\:*?\"<>|]", My.MySettingsProperty.Settings.replacechar);
                    // The reported value is entryIndex+1, so it is never 0, which is reserved for
                    // setting the maximum.
                    this.BW_SymlinkCheck.ReportProgress(checked(entryIndex + 1), refPath);
                    if (!File.Exists(refPath))
                    {
                        DataRow logRow = checkLog.Tables["log"].NewRow();
                        logRow["date"] = DateTime.Now;
                        logRow["error"] = Language.GetString("SymlinkNotFound");
                        logRow["description"] = Language.GetString("SymlinkNotFoundDescription")
                            .Replace("%N", Path.GetFileName(refPath));
                        checkLog.Tables["log"].Rows.Add(logRow);
                        // A missing ref removes the entry from SymlinkSort, so it is left out of
                        // the symlinks.xml written after the loop.
                        this.SymlinkSort.RemoveAt(entryIndex);
                        this.SymlinkSort.EndEdit();
                    }
                    else
                    {
                        DataRow logRow = checkLog.Tables["log"].NewRow();
                        logRow["rowid"] = entryIndex;
                        logRow["date"] = DateTime.Now;
                        logRow["error"] = Language.GetString("SymlinkOK");
                        logRow["description"] =
                            Language.GetString("SymlinkOKDescription").Replace("%N", Path.GetFileName(refPath));
                        checkLog.Tables["log"].Rows.Add(logRow);
                        // When the ref exists, a file at the name path is deleted, but only if it
                        // resolves inside the Picons folder.
                        if (File.Exists(namePath) &&
                            IsInsideFolder(My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons", namePath))
                        {
                            File.Delete(namePath);
                        }
                    }
                    // This pauses 25 ms per entry, so 100 entries add about 2.5 seconds.
                    Thread.Sleep(25);
                }
                this.SymlinkData.WriteXml(My.MySettingsProperty.Settings.bouqueteditorpath +
                                          "\\Picons\\symlinks.xml");
                // The log goes to Logs/SymlinkCheckLog.xml under bouqueteditorpath, and any older
                // file is deleted before it is written.
                string logPath = My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/SymlinkCheckLog.xml";
                if (File.Exists(logPath))
                {
                    File.Delete(logPath);
                }
                checkLog.WriteXml(logPath);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                this.ErrorLog("CheckSymlinkError", ex.ToString());
                Interaction.MsgBox(Language.GetString("CheckSymlinkError"), MsgBoxStyle.Critical,
                    Language.GetString("Error"));
                // On error, symlinks.xml is still written with whatever was removed so far. The
                // log file receives the LogData field rather than the rows of this run.
                this.SymlinkData.WriteXml(My.MySettingsProperty.Settings.bouqueteditorpath +
                                          "\\Picons\\symlinks.xml");
                string logPath = My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/SymlinkCheckLog.xml";
                if (File.Exists(logPath))
                {
                    File.Delete(logPath);
                }
                this.LogData.WriteXml(logPath);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Returns whether path resolves inside folder. An empty folder means the current
        /// directory. A trailing separator is added so that C:\out2\a does not match C:\out, and
        /// the comparison ignores case.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        private void BW_SymlinkCheck_DoWork(object sender, DoWorkEventArgs e)
        {
            this.CheckSymlinks();
        }

        private void BW_SymlinkCheck_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Code 0 sets the bar maximum from the entry count. Any other value advances the bar
            // one step.
            if (e.ProgressPercentage == 0)
            {
                My.MyProject.Forms.FormProgress.P_Status.Maximum =
                    Conversions.ToInteger(e.UserState);
            }
            else
            {
                My.MyProject.Forms.FormProgress.P_Status.PerformStep();
                checked
                {
                    // The loop counts down, so the label counts up. With Maximum 10, the first
                    // entry (entryIndex 9) reports 10 and shows 1/10, and the last (entryIndex 0) reports 1 and
                    // shows 10/10.
                    My.MyProject.Forms.FormProgress.LB_Status.Text =
                        Conversions.ToString(My.MyProject.Forms.FormProgress.P_Status.Maximum -
                                             (e.ProgressPercentage - 1)) + "/" +
                        Conversions.ToString(My.MyProject.Forms.FormProgress.P_Status.Maximum);
                    // Only the file name of the ref path is shown after the localized "Checking"
                    // text.
                    My.MyProject.Forms.FormProgress.LB_Details.Text = Language.GetString("Checking") + " " +
                                                                      Path.GetFileName(
                                                                          Conversions.ToString(e.UserState));
                }
            }
        }

        private void BW_SymlinkCheck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The log form is shown modally whether or not the check failed, and e.Error is not
            // inspected.
            My.MyProject.Forms.FormProgress.Close();
            My.MyProject.Forms.FormLog.ShowDialog();
        }
    }
}
