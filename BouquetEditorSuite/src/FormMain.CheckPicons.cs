/*
 * Checks the picon image files for every channel in a filtered service list or bouquet list, and
 * writes what it finds to an XML log. A BackgroundWorker runs CheckPicons on its worker thread.
 * CheckPicons first reports the row count with progress value 0, then sends one report per row;
 * the progress handler turns these into the bar maximum and step updates on the progress form. For
 * each row a picon path is built from the style, the lookup mode and either the channel name or a
 * reference. The file is then tested for existence, symlink entries, size and pixel format.
 * Results collect in a copy of the log form's DataSet, are saved as PiconCheckLog.xml, and the log
 * form is shown when the worker completes.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.XPath;
namespace BouquetEditorSuite
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// types is read by position: types[0] is the style compared against "HD", "SD" and "3D";
        /// types[1] is "Name" or another lookup mode used as a folder name; types[2] equal to
        /// "Service" selects the service list, and any other value selects bouquet entries. A list
        /// with fewer than three items throws an out-of-range exception, which the catch block
        /// handles. All three strings also become path segments and symlink filter values.
        /// </summary>
        public void CheckPicons(List<string> types)
        {
            System.Data.DataSet logdata;
            List<string> servicetypes;
            // Stays 0x0 when types[0] matches none of the three styles, so every picon that is
            // found then gets a BadSize entry.
            Size size = default(Size);
            try
            {

                // Copy duplicates both the schema and the rows of the log form's DataSet, and
                // Clear then empties the rows of the copy. This gives an empty log with the same
                // "log" table layout without touching the form's own data.
                logdata = (System.Data.DataSet)BouquetEditorSuite.My.MyProject.Forms.FormLog.LogData.Copy();
                servicetypes = new List<string>();
                logdata.Clear();
                // Expected picon size
                if (Operators.CompareString(types[0], "HD", false) == 0)
                {
                    size = BouquetEditorSuite.My.MySettings.Default.hdpiconsize;
                }
                else if (Operators.CompareString(types[0], "SD", false) == 0)
                {
                    size = BouquetEditorSuite.My.MySettings.Default.sdpiconsize;
                }
                else if (Operators.CompareString(types[0], "3D", false) == 0)
                {
                    size = BouquetEditorSuite.My.MySettings.Default.d3piconsize;
                }
                string filterstring = "";
                servicetypes.Clear();
                // Builds a DataView filter expression from the comma-separated servicetypes
                // setting. For "1,19" the first loop yields servicetype='1' and servicetype='19',
                // and the second loop joins them with " OR " into "servicetype='1' OR
                // servicetype='19'". An empty setting gives the single clause servicetype=''.
                string[] typelist = BouquetEditorSuite.My.MySettings.Default.servicetypes.Split(',');
                int typestart = 0;
                int typeend = Information.UBound(typelist);
                int k = typestart;
                for (; k <= typeend; k += 1)
                    servicetypes.Add("servicetype='" + typelist[k] + "'");

                int filterstart = 0;
                int filterend = servicetypes.Count - 1;
                int m = filterstart;
                for (; m <= filterend; m += 1)
                {
                    // Only the last clause gets no trailing " OR ".
                    if (m != servicetypes.Count - 1)
                    {
                        filterstring = filterstring + servicetypes[m] + " OR ";
                    }
                    else
                    {
                        filterstring = filterstring + servicetypes[m];
                    }
                }
                if (Operators.CompareString(types[2], "Service", false) == 0) // From services
                {
                    // Get services
                    CheckSort.RemoveFilter();
                    // The earlier filter is removed first, so when channelfilter is off every row
                    // of CheckSort is checked rather than whatever a former filter left visible.
                    if (BouquetEditorSuite.My.MySettings.Default.channelfilter)
                    {
                        CheckSort.Filter = filterstring;
                    }

                    // Progress value 0 tells the ProgressChanged handler to take UserState as the
                    // bar maximum. Each row then reports its index plus one, so the first row
                    // reports 1 and the last reports Count.
                    BW_PiconCheck.ReportProgress(0, CheckSort.Count);
                    int rowstart = 0;
                    int rowend = CheckSort.Count - 1;
                    int i = rowstart;
                    for (; i <= rowend; i += 1)
                    {
                        string picon;
                        if (Operators.CompareString(types[1], "Name", false) == 0) // By Name
                        {
                            // Colons, asterisks, question marks, double quotes, angle brackets and
                            // pipes in the name are replaced by the replacechar setting. Example:
                            // bouqueteditorpath C:\BE, style HD, name "News: 24" and replacechar
                            // "_" give C:\BE\Picons\HD\Name\News_ 24.png.
                            picon = BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + @"\Picons\" + types[0] + @"\" + types[1] + @"\" + Regex.Replace(Conversions.ToString(NewLateBinding.LateGet(CheckSort[i], null, "row", new object[] { "name" }, null, null, null)), "[\\:*?\"<>|]", BouquetEditorSuite.My.MySettings.Default.replacechar) + ".png";
                        }
                        else // By Reference
                        {
                            // The five row fields are joined with colons and split again.
                            // serviceid then holds servicetype, serviceid, transponderid,
                            // networkid and namespace in that order, as long as no field itself
                            // contains a colon. MakeReference turns that array into the file name.
                            string[] serviceid = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(NewLateBinding.LateGet(CheckSort[i], null, "row", new object[] { "servicetype" }, null, null, null) + ":", NewLateBinding.LateGet(CheckSort[i], null, "row", new object[] { "serviceid" }, null, null, null)) + ":", NewLateBinding.LateGet(CheckSort[i], null, "row", new object[] { "transponderid" }, null, null, null)) + ":", NewLateBinding.LateGet(CheckSort[i], null, "row", new object[] { "networkid" }, null, null, null)) + ":", NewLateBinding.LateGet(CheckSort[i], null, "row", new object[] { "namespace" }, null, null, null))).Split(':');
                            string reference = MakeReference(serviceid);
                            picon = BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + @"\Picons\" + types[0] + @"\" + types[1] + @"\" + reference + ".png";
                        }
                        BW_PiconCheck.ReportProgress(i + 1, picon);
                        // When the file is missing, a matching entry in the symlink list is logged
                        // as success instead of as an error.
                        if (!File.Exists(picon)) // Check picon
                        {
                            SymlinkSort.RemoveFilter();
                            // The symlink name is the picon path with the bouqueteditorpath\Picons
                            // prefix stripped, so C:\BE\Picons\HD\Name\News_ 24.png becomes
                            // \HD\Name\News_ 24.png. Single quotes are doubled because DataView
                            // filter syntax escapes a quote that way. This filter stays set on
                            // SymlinkSort after the loop ends.
                            SymlinkSort.Filter = "type='" + types[1] + "' AND style='" + types[0] + "' AND name='" + picon.Replace(BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + @"\Picons", "").Replace("'", "''") + "'";
                            if (SymlinkSort.Count == 0) // No symlink found
                            {
                                DataRow LogEntry = logdata.Tables["log"].NewRow();
                                // rowid is the position in CheckSort's filtered, sorted order, not
                                // an index into the underlying table.
                                LogEntry["rowid"] = i;
                                LogEntry["date"] = DateTime.Now;
                                LogEntry["error"] = Language.GetString("PiconNotFound");
                                LogEntry["description"] = Language.GetString("PiconNotFoundDescription").Replace("%N", Path.GetFileName(picon));
                                logdata.Tables["log"].Rows.Add(LogEntry);
                            }
                            else // Symlink found
                            {
                                DataRow LogEntry = logdata.Tables["log"].NewRow();
                                LogEntry["rowid"] = i;
                                LogEntry["date"] = DateTime.Now;
                                LogEntry["error"] = Language.GetString("SymlinkOK");
                                LogEntry["description"] = Language.GetString("SymlinkOKDescription").Replace("%N", Path.GetFileName(picon));
                                logdata.Tables["log"].Rows.Add(LogEntry);
                            }
                        }
                        else // Picon found
                        {
                            // The cast throws if OpenImage returns an Image that is not a Bitmap,
                            // and that exception ends the whole check in the catch block.
                            Image PiconFile = OpenImage(picon);
                            Bitmap PiconData = (Bitmap)PiconFile;
                            // Size compares width and height exactly: a 220x132 file against a
                            // 220x132 setting passes, while 221x132 fails.
                            if (PiconFile.Size != size)
                            {
                                DataRow LogEntry = logdata.Tables["log"].NewRow();
                                LogEntry["rowid"] = i;
                                LogEntry["date"] = DateTime.Now;
                                LogEntry["error"] = Language.GetString("BadSize");
                                LogEntry["description"] = Language.GetString("BadSizeDescription").Replace("%N", Path.GetFileName(picon));
                                logdata.Tables["log"].Rows.Add(LogEntry);
                            }
                            // 8-bit indexed images skip the colour-depth test. For other formats
                            // only the top-left and bottom-right pixels are sampled, and the
                            // single | evaluates both GetPixel calls. If either pixel has alpha 0,
                            // an UnknownColorDepth entry is logged, but only when transparenterror
                            // is set; if both alphas are non-zero, BadColorDepth is logged.
                            if (PiconFile.PixelFormat != System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
                            {
                                if (PiconData.GetPixel(0, 0).A == Conversions.ToDouble("0") | PiconData.GetPixel(PiconData.Width - 1, PiconData.Height - 1).A == Conversions.ToDouble("0"))
                                {
                                    if (BouquetEditorSuite.My.MySettings.Default.transparenterror)
                                    {
                                        DataRow LogEntry = logdata.Tables["log"].NewRow();
                                        LogEntry["rowid"] = i;
                                        LogEntry["date"] = DateTime.Now;
                                        LogEntry["error"] = Language.GetString("UnknownColorDepth");
                                        LogEntry["description"] = Language.GetString("UnknownColorDepthDescription").Replace("%N", Path.GetFileName(picon));
                                        logdata.Tables["log"].Rows.Add(LogEntry);
                                    }
                                }
                                else
                                {
                                    DataRow LogEntry = logdata.Tables["log"].NewRow();
                                    LogEntry["rowid"] = i;
                                    LogEntry["date"] = DateTime.Now;
                                    LogEntry["error"] = Language.GetString("BadColorDepth");
                                    LogEntry["description"] = Language.GetString("BadColorDepthDescription").Replace("%N", Path.GetFileName(picon));
                                    logdata.Tables["log"].Rows.Add(LogEntry);
                                }
                            }
                            // A PiconOK entry is added for every file that exists, even after a
                            // BadSize or colour-depth entry for the same row, so one row can have
                            // several log entries.
                            DataRow OKEntry = logdata.Tables["log"].NewRow();
                            OKEntry["rowid"] = i;
                            OKEntry["date"] = DateTime.Now;
                            OKEntry["error"] = Language.GetString("PiconOK");
                            OKEntry["description"] = Language.GetString("PiconOKDescription").Replace("%N", Path.GetFileName(picon));
                            logdata.Tables["log"].Rows.Add(OKEntry);
                        }
                        // Pauses 10 ms per row, so 1,000 rows take at least 10 seconds however
                        // fast the checks themselves run.
                        Thread.Sleep(10);
                    }
                }
                else
                {
                    // Get bouquet entries
                    CheckBouquetSort.RemoveFilter();
                    // Same filtering as the service branch, applied to CheckBouquetSort.
                    if (BouquetEditorSuite.My.MySettings.Default.channelfilter)
                    {
                        CheckBouquetSort.Filter = filterstring;
                    }

                    BW_PiconCheck.ReportProgress(0, CheckBouquetSort.Count);
                    int rowstart = 0;
                    int rowend = CheckBouquetSort.Count - 1;
                    int j = rowstart;
                    for (; j <= rowend; j += 1)
                    {
                        string picon;
                        if (Operators.CompareString(types[1], "Name", false) == 0) // By Name
                        {
                            // Unlike the service branch, this pattern also replaces dots in the
                            // name, so "Ch.4" with replacechar "_" becomes Ch_4.png.
                            picon = BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + @"\Picons\" + types[0] + @"\" + types[1] + @"\" + Regex.Replace(Conversions.ToString(NewLateBinding.LateGet(CheckBouquetSort[j], null, "row", new object[] { "name" }, null, null, null)), "[\\:.*?\"<>|]", BouquetEditorSuite.My.MySettings.Default.replacechar) + ".png";
                        }
                        else // By Reference
                        {
                            string[] serviceid = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(NewLateBinding.LateGet(CheckBouquetSort[j], null, "row", new object[] { "servicetype" }, null, null, null) + ":", NewLateBinding.LateGet(CheckBouquetSort[j], null, "row", new object[] { "serviceid" }, null, null, null)) + ":", NewLateBinding.LateGet(CheckBouquetSort[j], null, "row", new object[] { "transponderid" }, null, null, null)) + ":", NewLateBinding.LateGet(CheckBouquetSort[j], null, "row", new object[] { "networkid" }, null, null, null)) + ":", NewLateBinding.LateGet(CheckBouquetSort[j], null, "row", new object[] { "namespace" }, null, null, null))).Split(':');
                            string reference = MakeReference(serviceid);
                            picon = BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + @"\Picons\" + types[0] + @"\" + types[1] + @"\" + reference + ".png";
                        }

                        // Reads the third column (index 2) of the bouquet row. Its value is parsed
                        // as a number below, and a non-numeric value throws into the catch block.
                        string NumberType = Conversions.ToString(NewLateBinding.LateGet(CheckBouquetSort[j], null, "row", new object[] { 2 }, null, null, null));
                        BW_PiconCheck.ReportProgress(j + 1, picon);
                        // Rows whose third column equals 64 still count towards progress but get
                        // no check and no log entry.
                        if (Conversions.ToDouble(NumberType) != 64)
                        {
                            if (!File.Exists(picon)) // Check picon
                            {
                                SymlinkSort.RemoveFilter();
                                SymlinkSort.Filter = "type='" + types[1] + "' AND style='" + types[0] + "' AND name='" + picon.Replace(BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + @"\Picons", "").Replace("'", "''") + "'";
                                if (SymlinkSort.Count == 0) // No symlink found
                                {
                                    DataRow LogEntry = logdata.Tables["log"].NewRow();
                                    LogEntry["rowid"] = j;
                                    LogEntry["date"] = DateTime.Now;
                                    LogEntry["error"] = Language.GetString("PiconNotFound");
                                    LogEntry["description"] = Language.GetString("PiconNotFoundDescription").Replace("%N", Path.GetFileName(picon));
                                    logdata.Tables["log"].Rows.Add(LogEntry);
                                }
                                else // Symlink found
                                {
                                    DataRow LogEntry = logdata.Tables["log"].NewRow();
                                    LogEntry["rowid"] = j;
                                    LogEntry["date"] = DateTime.Now;
                                    LogEntry["error"] = Language.GetString("SymlinkOK");
                                    LogEntry["description"] = Language.GetString("SymlinkOKDescription").Replace("%N", Path.GetFileName(picon));
                                    logdata.Tables["log"].Rows.Add(LogEntry);
                                }
                            }
                            else // Picon found
                            {
                                Image PiconFile = OpenImage(picon);
                                Bitmap PiconData = (Bitmap)PiconFile;
                                if (PiconFile.Size != size)
                                {
                                    DataRow LogEntry = logdata.Tables["log"].NewRow();
                                    LogEntry["rowid"] = j;
                                    LogEntry["date"] = DateTime.Now;
                                    LogEntry["error"] = Language.GetString("BadSize");
                                    LogEntry["description"] = Language.GetString("BadSizeDescription").Replace("%N", Path.GetFileName(picon));
                                    logdata.Tables["log"].Rows.Add(LogEntry);
                                }
                                if (PiconFile.PixelFormat != System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
                                {
                                    if (PiconData.GetPixel(0, 0).A == Conversions.ToDouble("0") | PiconData.GetPixel(PiconData.Width - 1, PiconData.Height - 1).A == Conversions.ToDouble("0"))
                                    {
                                        if (BouquetEditorSuite.My.MySettings.Default.transparenterror)
                                        {
                                            DataRow LogEntry = logdata.Tables["log"].NewRow();
                                            LogEntry["rowid"] = j;
                                            LogEntry["date"] = DateTime.Now;
                                            LogEntry["error"] = Language.GetString("UnknownColorDepth");
                                            LogEntry["description"] = Language.GetString("UnknownColorDepthDescription").Replace("%N", Path.GetFileName(picon));
                                            logdata.Tables["log"].Rows.Add(LogEntry);
                                        }
                                    }
                                    else
                                    {
                                        DataRow LogEntry = logdata.Tables["log"].NewRow();
                                        LogEntry["rowid"] = j;
                                        LogEntry["date"] = DateTime.Now;
                                        LogEntry["error"] = Language.GetString("BadColorDepth");
                                        LogEntry["description"] = Language.GetString("BadColorDepthDescription").Replace("%N", Path.GetFileName(picon));
                                        logdata.Tables["log"].Rows.Add(LogEntry);
                                    }
                                }
                                DataRow OKEntry = logdata.Tables["log"].NewRow();
                                OKEntry["rowid"] = j;
                                OKEntry["date"] = DateTime.Now;
                                OKEntry["error"] = Language.GetString("PiconOK");
                                OKEntry["description"] = Language.GetString("PiconOKDescription").Replace("%N", Path.GetFileName(picon));
                                logdata.Tables["log"].Rows.Add(OKEntry);
                            }
                        }
                        Thread.Sleep(10);
                    }
                }
                // The old log file is deleted before WriteXml. If the Logs folder is missing,
                // WriteXml throws and the catch block runs.
                string LogPath = BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + "/Logs/PiconCheckLog.xml";
                if (File.Exists(LogPath))
                {
                    File.Delete(LogPath);
                }
                logdata.WriteXml(LogPath);
            }
            catch (Exception ex)
            {
                // SetProjectError stores the exception in the Visual Basic Err object, and
                // ClearProjectError resets it at the end of the handler.
                ProjectData.SetProjectError(ex);
                ErrorLog("CheckPiconError", ex.ToString());
                Interaction.MsgBox(Language.GetString("CheckPiconError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                string LogPath = BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + "/Logs/PiconCheckLog.xml";
                if (File.Exists(LogPath))
                {
                    File.Delete(LogPath);
                }
                // The catch block writes LogData, a member of this form, not the local logdata
                // copy. An exception thrown here leaves CheckPicons and reaches the
                // BackgroundWorker, which passes it on to RunWorkerCompleted.
                LogData.WriteXml(LogPath);
                ProjectData.ClearProjectError();
            }

        }


        /// <summary>
        /// Runs on the BackgroundWorker's thread. e.Argument must be the List&lt;string&gt;
        /// described for CheckPicons, otherwise the cast throws.
        /// </summary>
        private void BW_PiconCheck_DoWork(object sender, DoWorkEventArgs e)
        {
            CheckPicons((List<string>)e.Argument);
        }

        /// <summary>
        /// ReportProgress calls from CheckPicons arrive here. Value 0 carries the row count; any
        /// other value carries the 1-based row number along with the picon path. With 250 rows, the
        /// fifth report sets the label to "5/250" and shows the picon's file name after the
        /// "Checking" text.
        /// </summary>
        private void BW_PiconCheck_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 0)
            {
                BouquetEditorSuite.My.MyProject.Forms.FormProgress.P_Status.Maximum = Conversions.ToInteger(e.UserState);
            }
            else
            {
                // PerformStep advances the bar by its Step property, once per row.
                BouquetEditorSuite.My.MyProject.Forms.FormProgress.P_Status.PerformStep();
                BouquetEditorSuite.My.MyProject.Forms.FormProgress.LB_Status.Text = Conversions.ToString(e.ProgressPercentage) + "/" + Conversions.ToString(BouquetEditorSuite.My.MyProject.Forms.FormProgress.P_Status.Maximum);
                BouquetEditorSuite.My.MyProject.Forms.FormProgress.LB_Details.Text = Language.GetString("Checking") + " " + Path.GetFileName(Conversions.ToString(e.UserState));
            }
        }

        /// <summary>
        /// Runs once the worker ends, whether CheckPicons finished or threw. It closes the progress
        /// form and opens the log form modally without reading e.Error.
        /// </summary>
        private void BW_PiconCheck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BouquetEditorSuite.My.MyProject.Forms.FormProgress.Close();
            BouquetEditorSuite.My.MyProject.Forms.FormLog.ShowDialog();
        }
    }
}
