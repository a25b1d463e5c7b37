/*
 * Handles the menu commands that find, move or restore picons that no channel uses, copy picons to
 * a local folder, and delete or view the picons of selected rows. Most commands first open
 * FormCheck to choose a picon style, a type (Name or Reference) and a table (Service or Bouquets).
 * They then hand RunPiconJob a list built from FormCheck.TypeList with a fourth entry, either the
 * job name or the target folder. The job methods UnusedPicons and PiconExportLocal report progress
 * through their background workers and write a log XML file under Logs. They share the CheckSort,
 * CheckBouquetSort and SymlinkSort binding sources, change the filters on those sources and clear
 * them again when they finish.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BouquetEditorSuite.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
    public partial class FormMain
    {
        /// <summary>
        /// UnusedPicons reports its progress through this worker, and RunUnusedPicons passes it to
        /// RunPiconJob.
        /// </summary>
        internal BackgroundWorker BW_UnusedPicons;

        // ================================================================
        // Unused picons: check, restore, delete
        // ================================================================

        private void MI_CheckUnusedPicons_Click(object sender, EventArgs e)
        {
            // The first argument is the FormCheck dialog mode and the second is the job name that
            // becomes types[3].
            RunUnusedPicons("CheckUnusedPicons", "UnusedPiconCheck");
        }

        private void MI_RestoreUnusedPicons_Click(object sender, EventArgs e)
        {
            RunUnusedPicons("RestorePicons", "UnusedPiconRestore");
        }

        private void MI_DeleteUnusedPicons_Click(object sender, EventArgs e)
        {
            RunUnusedPicons("DeletePicons", "UnusedPiconDelete");
        }

        // Mono keeps a dialog's last DialogResult when it is closed with its close box, so each
        // choice starts from None and only the dialog's own button gives OK.
        private static bool ShowChoice(Form dialog)
        {
            // Clearing the result first means that closing the dialog any other way reads as a
            // cancel.
            dialog.DialogResult = DialogResult.None;
            return dialog.ShowDialog() == DialogResult.OK;
        }

        private void RunUnusedPicons(string dialog, string job)
        {
            MyProject.Forms.FormCheck.ProgressType = dialog;
            if (ShowChoice(MyProject.Forms.FormCheck))
            {
                BindCheckSorts();
                // A new list is built so that appending the job does not change
                // FormCheck.TypeList. For example, {style, "Name", "Service"} becomes {style,
                // "Name", "Service", "UnusedPiconCheck"}.
                RunPiconJob(BW_UnusedPicons, new List<string>(MyProject.Forms.FormCheck.TypeList) { job }, job);
            }
        }

        /// <summary>
        /// types: style, "Name" or "Reference", "Service" or "Bouquets" (FormCheck), then the job.
        /// UnusedPiconCheck lists the picons of Picons\style\type\ that no row of the chosen table
        /// uses, directly or through its symlink entry; UnusedPiconDelete moves them to
        /// Picons\Unused\style\type\, and UnusedPiconRestore moves all of that folder back.
        /// </summary>
        public void UnusedPicons(List<string> types)
        {
            string path = MySettingsProperty.Settings.bouqueteditorpath;
            string job = types[3];
            // For example, with path P, style s and type Name, folder is P\Picons\s\Name, unused
            // is P\Picons\Unused\s\Name and the log file is P/Logs/UnusedPiconCheckLog.xml.
            string folder = path + "\\Picons\\" + types[0] + "\\" + types[1];
            string unused = path + "\\Picons\\Unused\\" + types[0] + "\\" + types[1];
            string logpath = path + "/Logs/" + job + "Log.xml";
            // Copying and then clearing keeps FormLog's table layout but holds only the rows of
            // this run.
            DataSet logdata = MyProject.Forms.FormLog.LogData.Copy();
            logdata.Clear();
            try
            {
                // Paths are stored in their unified form and compared without regard to case.
                HashSet<string> used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                BindingSource rows = types[2] == "Service" ? CheckSort : CheckBouquetSort;
                // Clearing any earlier filter lets every row of the chosen table count as a user
                // of a picon.
                rows.RemoveFilter();
                for (int k = 0; k <= rows.Count - 1; k++)
                {
                    DataRow row = ((DataRowView)rows[k]).Row;
                    // Bouquet rows whose flags are "64" mark no picon as used.
                    if (types[2] != "Service" && Convert.ToString(row["flags"]) == "64")
                        continue;
                    // The name is relative to the Picons folder, for example \s\Name\Channel.png,
                    // which is the form the symlink entries use.
                    string name = "\\" + types[0] + "\\" + types[1] + "\\" + PiconName(row, types[1]) + ".png";
                    used.Add(UnifyPath(path + "\\Picons" + name));
                    SymlinkSort.RemoveFilter();
                    // Single quotes in the name are doubled for the filter expression. Only a
                    // single match counts.
                    SymlinkSort.Filter = "type='" + types[1] + "' AND style='" + types[0] + "' AND name='" + name.Replace("'", "''") + "'";
                    // The symlink target is marked as used as well, so a file that is reached only
                    // through a symlink entry is kept.
                    if (SymlinkSort.Count == 1)
                        used.Add(UnifyPath(path + "\\Picons" + Convert.ToString(((DataRowView)SymlinkSort[0]).Row["ref"])));
                }
                // Clearing the filter leaves SymlinkSort unfiltered for the code that runs next.
                SymlinkSort.RemoveFilter();
                bool restore = job == "UnusedPiconRestore";
                string source = restore ? unused : folder;
                // Restore reads the Unused folder, and the other jobs read the live folder. A
                // missing folder gives no files, so only an empty log is written.
                string[] files = Directory.Exists(source) ? Directory.GetFiles(source, "*.png", SearchOption.AllDirectories) : new string[0];
                // The first report carries the file count with progress 0; each later report
                // carries k + 1 and the file path.
                BW_UnusedPicons.ReportProgress(0, files.Length);
                for (int k = 0; k <= files.Length - 1; k++)
                {
                    BW_UnusedPicons.ReportProgress(k + 1, files[k]);
                    // Restore ignores the used set and moves every file back.
                    if (!restore && used.Contains(UnifyPath(files[k])))
                        continue;
                    // For example, a source of P/Picons/s/Name and a file
                    // P/Picons/s/Name/sub/x.png give "sub/x.png"; the + 1 skips the separator, so
                    // subfolders are rebuilt under the target.
                    string relative = UnifyPath(files[k]).Substring(UnifyPath(source).Length + 1);
                    string key = "PiconUnused";
                    // The check job only logs the file as unused and moves nothing.
                    if (job != "UnusedPiconCheck")
                    {
                        string target = (restore ? folder : unused) + "/" + relative;
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        // An existing target is deleted first because File.Move does not overwrite
                        // a file.
                        if (File.Exists(target))
                            File.Delete(target);
                        File.Move(files[k], target);
                        key = restore ? "PiconRestored" : "PiconDeleted";
                    }
                    AddPiconLog(logdata, k, key, relative);
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop, but files that were already moved stay moved, and
                // the rows logged so far are still written below.
                ErrorLog("UnusedPiconError", ex.ToString());
                Interaction.MsgBox(Language.GetString("UnusedPiconError"), MsgBoxStyle.Critical, Language.GetString("Error"));
            }
            // The log is written after errors too, replacing any log left by an earlier run of the
            // same job.
            if (File.Exists(logpath))
                File.Delete(logpath);
            logdata.WriteXml(logpath);
        }

        private void BW_UnusedPicons_DoWork(object sender, DoWorkEventArgs e)
        {
            UnusedPicons((List<string>)e.Argument);
        }

        // The file name (without .png) of a service or bouquet row's picon: the channel name with
        // : * ? " < > | replaced, or the service reference.
        private string PiconName(DataRow row, string type)
        {
            // Each of the characters : * ? " < > | is replaced by the replacechar setting.
            if (type == "Name")
                return Regex.Replace(Convert.ToString(row["name"]), "[\\:*?\"<>|]", MySettingsProperty.Settings.replacechar);
            // The five fields are joined with ':' and split again, which gives MakeReference a
            // string array in reference order.
            return MakeReference((row["servicetype"] + ":" + row["serviceid"] + ":" + row["transponderid"] + ":" + row["networkid"] + ":" + row["namespace"]).Split(':'));
        }

        // Paths are built with \ and listed with /, so they are compared in one form.
        private static string UnifyPath(string path)
        {
            // Both separators become '/' so that a built path and a listed path compare equal.
            return path.Replace('\\', '/');
        }

        // ================================================================
        // Local picon export
        // ================================================================

        private void MI_ExportLocalPicons_Click(object sender, EventArgs e)
        {
            // The export list is FormCheck's style, type and table, then the target folder.
            MyProject.Forms.FormCheck.ProgressType = "ExportPicons";
            // The export runs only if both the style choice and the folder dialog end with OK;
            // SelectedPath becomes types[3].
            if (ShowChoice(MyProject.Forms.FormCheck) && F_Import.ShowDialog() == DialogResult.OK)
            {
                BindCheckSorts();
                RunPiconJob(BW_PiconExport, new List<string>(MyProject.Forms.FormCheck.TypeList) { F_Import.SelectedPath }, "ExportLocalPicons");
            }
        }

        /// <summary>
        /// Copies the picons (style types[0], type types[1]) of the services or bouquet entries
        /// (types[2]) into the folder types[3], with the rows PiconExportBox takes. A picon that
        /// is a symlink entry is copied from its target. With symlinktype each picon also goes
        /// under its other name (the reference for Name, the channel name for Reference), where the
        /// receiver export makes a link.
        /// </summary>
        public void PiconExportLocal(List<string> types)
        {
            string path = MySettingsProperty.Settings.bouqueteditorpath;
            string logpath = path + "/Logs/ExportLocalPiconsLog.xml";
            DataSet logdata = MyProject.Forms.FormLog.LogData.Copy();
            logdata.Clear();
            try
            {
                BindingSource rows = types[2] == "Service" ? CheckSort : CheckBouquetSort;
                rows.RemoveFilter();
                // For example, a servicetypes setting of "1,19" gives the filter servicetype='1'
                // OR servicetype='19'. Bouquet rows are filtered to flags='0' instead.
                if (types[2] == "Service")
                    rows.Filter = "servicetype='" + string.Join("' OR servicetype='", MySettingsProperty.Settings.servicetypes.Split(',')) + "'";
                else
                    rows.Filter = "flags='0'";
                BW_PiconExport.ReportProgress(0, rows.Count.ToString());
                for (int k = 0; k <= rows.Count - 1; k++)
                {
                    DataRow row = ((DataRowView)rows[k]).Row;
                    string name = PiconName(row, types[1]);
                    // The other name uses whichever of channel name and reference types[1] does
                    // not use.
                    string other = PiconName(row, types[1] == "Name" ? "Reference" : "Name");
                    // The source path is built before any lowercasing, so it keeps the file's
                    // stored case.
                    string picon = path + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + name + ".png";
                    // Only the part that is the channel name is lowercased: name for the Name
                    // type, other for the Reference type.
                    if (MySettingsProperty.Settings.tolowername)
                    {
                        name = types[1] == "Name" ? name.ToLower() : name;
                        other = types[1] == "Name" ? other : other.ToLower();
                    }
                    BW_PiconExport.ReportProgress(k + 1, name + ".png");
                    // Only when no picon file exists is the symlink entry's target used, with the
                    // same characters replaced in it.
                    if (!File.Exists(picon))
                    {
                        SymlinkSort.RemoveFilter();
                        SymlinkSort.Filter = "type='" + types[1] + "' AND style='" + types[0] + "' AND name='" + picon.Replace(path + "\\Picons", "").Replace("'", "''") + "'";
                        if (SymlinkSort.Count == 1)
                            picon = path + "\\Picons" + Regex.Replace(Convert.ToString(((DataRowView)SymlinkSort[0]).Row["ref"]), "[\\:*?\"<>|]", MySettingsProperty.Settings.replacechar);
                    }
                    if (File.Exists(picon))
                    {
                        // CopyPicon overwrites any file of the same name in the target folder.
                        CopyPicon(picon, types[3] + "/" + name + ".png");
                        AddPiconLog(logdata, k, "PiconExported", name + ".png");
                        if (MySettingsProperty.Settings.symlinktype)
                        {
                            CopyPicon(picon, types[3] + "/" + other + ".png");
                            AddPiconLog(logdata, k, "SymlinkExported", other + ".png");
                        }
                    }
                    else
                    {
                        // Rows without a picon are only logged, and the export continues.
                        AddPiconLog(logdata, k, "PiconNotFound", name + ".png");
                    }
                }
                // Clearing the filter leaves SymlinkSort unfiltered afterwards.
                SymlinkSort.RemoveFilter();
            }
            catch (Exception ex)
            {
                ErrorLog("ExportPiconError", ex.ToString());
                Interaction.MsgBox(Language.GetString("ExportPiconError"), MsgBoxStyle.Critical, Language.GetString("Error"));
            }
            if (File.Exists(logpath))
                File.Delete(logpath);
            logdata.WriteXml(logpath);
        }

        // A log row: the text of key, and that of key + "Description" naming the picon file.
        private void AddPiconLog(DataSet logdata, int rowid, string key, string file)
        {
            DataRow log = logdata.Tables["log"].NewRow();
            log["rowid"] = rowid;
            log["date"] = DateTime.Now;
            log["error"] = Language.GetString(key);
            // %N in the description text is replaced by the picon's file name.
            log["description"] = Language.GetString(key + "Description").Replace("%N", file);
            logdata.Tables["log"].Rows.Add(log);
        }

        private static void CopyPicon(string source, string target)
        {
            // The target folder chain is created if needed, and an existing file is overwritten.
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(source, target, true);
        }

        // ================================================================
        // Picons of the selected services and bouquet entries
        // ================================================================

        // Upload: FormCheck's style and type; the table is the grid the menu belongs to.
        private void UploadPicons(string table)
        {
            MyProject.Forms.FormCheck.ProgressType = "ExportPicons";
            if (ShowChoice(MyProject.Forms.FormCheck))
            {
                List<string> types = new List<string>(MyProject.Forms.FormCheck.TypeList);
                // Style and type come from FormCheck, and the table entry is replaced with the
                // table of the grid whose menu was used.
                types[2] = table;
                RunPiconJob(BW_PiconUpload, types, "ExportBoxPicons");
            }
        }

        private void MI_ServicePiconUpload_Click(object sender, EventArgs e)
        {
            UploadPicons("Service");
        }

        private void MI_BouquetUploadPicons_Click(object sender, EventArgs e)
        {
            UploadPicons("Bouquets");
        }

        // Delete: the picon of the main style and type (or its symlink entry) of each selected row.
        private void MI_ServicePiconDelete_Click(object sender, EventArgs e)
        {
            // Only the selected rows are used here; with no selection nothing is deleted.
            foreach (DataGridViewRow row in ViewService.SelectedRows)
                DeletePicon(((DataRowView)row.DataBoundItem).Row);
            CheckPicon();
        }

        private void MI_BouquetDeletePicons_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in ViewBouquet.SelectedRows)
            {
                DataRow data = ((DataRowView)row.DataBoundItem).Row;
                // Rows whose flags are "64" and alternative entries are skipped.
                if (Convert.ToString(data["flags"]) != "64" && Convert.ToString(data["alternativ"]) == "")
                    DeletePicon(data);
            }
            ReCheckBouquetPicon();
            CheckPicon();
        }

        private void DeletePicon(DataRow row)
        {
            // The main style and type settings are used here rather than a FormCheck choice.
            string style = MySettingsProperty.Settings.mainpiconstyle;
            string type = MySettingsProperty.Settings.mainpicontype;
            string name = "\\" + style + "\\" + type + "\\" + PiconName(row, type) + ".png";
            string picon = MySettingsProperty.Settings.bouqueteditorpath + "\\Picons" + name;
            SymlinkSort.RemoveFilter();
            SymlinkSort.Filter = "type='" + type + "' AND style='" + style + "' AND name='" + name.Replace("'", "''") + "'";
            // With a single match, the filtered view's current item is that symlink entry. It is
            // removed and symlinks.xml is rewritten.
            if (SymlinkSort.Count == 1)
            {
                SymlinkSort.RemoveCurrent();
                SymlinkSort.EndEdit();
                SymlinkData.WriteXml(MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\symlinks.xml");
            }
            SymlinkSort.RemoveFilter();
            // The file is deleted only if it exists and IsInsideFolder accepts its path as lying
            // under the Picons folder.
            if (File.Exists(picon) && IsInsideFolder(UnifyPath(MySettingsProperty.Settings.bouqueteditorpath + "\\Picons"), UnifyPath(picon)))
                File.Delete(picon);
        }

        // Viewer: FormDetails for the service, or for the service of the bouquet entry.
        private void MI_ServicePiconViewer_Click(object sender, EventArgs e)
        {
            if (ViewService.CurrentRow == null)
                return;
            // RowIndex is set to the current row before FormDetails opens, as the edit handler
            // checks RowIndex before opening the form.
            RowIndex = ViewService.CurrentRow.Index;
            MyProject.Forms.FormDetails.ShowDialog();
        }

        private void MI_BouquetPiconViewer_Click(object sender, EventArgs e)
        {
            if (ViewBouquet.CurrentRow == null)
                return;
            DataRow entry = ((DataRowView)ViewBouquet.CurrentRow.DataBoundItem).Row;
            foreach (DataGridViewRow row in ViewService.Rows)
            {
                DataRow service = ((DataRowView)row.DataBoundItem).Row;
                // The first service whose serviceid, namespace and transponderid equal the entry's
                // is used. Without a match, no form opens.
                if (Convert.ToString(service["serviceid"]) == Convert.ToString(entry["serviceid"]) && Convert.ToString(service["namespace"]) == Convert.ToString(entry["namespace"]) && Convert.ToString(service["transponderid"]) == Convert.ToString(entry["transponderid"]))
                {
                    RowIndex = row.Index;
                    // With autoselectrow set, the matching service row also becomes the grid's
                    // current row.
                    if (MySettingsProperty.Settings.autoselectrow)
                        ViewService.CurrentCell = row.Cells["DGV_Name"];
                    MyProject.Forms.FormDetails.ShowDialog();
                    return;
                }
            }
        }

        // The split button's own part opens its menu, like the menu item of the same name.
        private void TS_SplitButton_ButtonClick(object sender, EventArgs e)
        {
            ((ToolStripSplitButton)sender).ShowDropDown();
        }
    }
}
