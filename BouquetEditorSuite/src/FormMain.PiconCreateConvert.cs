/*
 * Copies and re-renders channel logo PNGs between style/type folders under the editor's Picons
 * directory. PiconCreate walks the channel view, builds a source and a destination file name for
 * each row (by channel name or by a service reference from MakeReference), copies the file, and
 * falls back to the symlink table when the source file is absent. PiconConvert draws every PNG of
 * a source folder onto a fixed-size canvas with a background colour, background image and mask,
 * then passes it through pngquant into the destination folder. Both run inside BackgroundWorker
 * DoWork handlers. Progress value 0 carries the item total, and 73525000 switches the progress
 * form to a marquee before ReCheckPicon. Each pass writes its log DataSet to an XML file in the
 * Logs folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Threading;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Drawing.Text;
using System.Resources;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
    public partial class FormMain : Form
    {
        //create piconlist from picon folder
        public void PiconCreate(List<string> types)
        {
            try
            {
                // Works on a copy of the log form's DataSet, so rows added here do not touch the
                // form's own data until the XML file is written at the end.
                DataSet Log = My.MyProject.Forms.FormLog.LogData.Copy();
                List<string> filters = new List<string>();
                string filter = "";
                filters.Clear();
                Log.Clear();
                // Each comma-separated entry becomes one equality test. For example "1,2" becomes
                // "servicetype='1' OR servicetype='2'", and an empty setting yields the single
                // test "servicetype=''".
                string[] servicetypes = My.MySettings.Default.servicetypes.Split(',');
                for (int i = 0; i <= servicetypes.Length - 1; i++)
                {
                    filters.Add("servicetype='" + servicetypes[i] + "'");
                }

                //create channel filter
                for (int i = 0; i <= (filters.Count - 1); i++)
                {
                    // Every term except the last is followed by " OR ", so the expression has no
                    // trailing operator.
                    if (i != (filters.Count - 1))
                    {
                        filter = filter + filters[i] + " OR ";
                    }
                    else { filter = filter + filters[i]; }
                }

                //check if filter applied
                CheckSort.RemoveFilter();
                // The filter is cleared first and applied only when the setting is on, so the loop
                // below covers either the filtered rows or all rows of CheckSort.
                if (My.MySettings.Default.channelfilter)
                {
                    CheckSort.Filter = filter;
                }

                //create progress
                BW_PiconCreate.ReportProgress(0, CheckSort.Count);
                // Progress value 0 has already sent CheckSort.Count as the total, and the loop
                // reports i + 1 starting at 1, so item reports never collide with that value.
                for (int i = 0; i <= (CheckSort.Count - 1); i++)
                {
                    string path = "";
                    // types[0] and types[1] are the source style and naming type, and types[2] and
                    // types[3] are the destination style and naming type. A type of "Name" names
                    // the file after the channel; any other value names it by the service
                    // reference.
                    if (types[1] == "Name")
                    {
                        string export_row = Convert.ToString(((DataRowView)CheckSort[i]).Row["name"]);
                        // The regex class replaces colon, asterisk, question mark, double quote,
                        // angle brackets and pipe with the configured replacement character before
                        // ".png" is appended.
                        path = My.MySettings.Default.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + Regex.Replace(export_row, "[\\:*?\"<>|]", My.MySettings.Default.replacechar) + ".png";
                    }
                    else
                    {
                        // The five service fields are joined with ':' and split straight back into
                        // an array in the order servicetype, serviceid, transponderid, networkid,
                        // namespace, which is the form MakeReference receives.
                        string[] spl = (((DataRowView)CheckSort[i]).Row["servicetype"] + ":" + ((DataRowView)CheckSort[i]).Row["serviceid"] + ":" + ((DataRowView)CheckSort[i]).Row["transponderid"] + ":" + ((DataRowView)CheckSort[i]).Row["networkid"] + ":" + ((DataRowView)CheckSort[i]).Row["namespace"]).Split(':');
                        path = My.MySettings.Default.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + MakeReference(spl) + ".png";
                    }
                    string _path = "";
                    // The destination name is built the same way as the source, only from types[2]
                    // and types[3], so source and destination can use different naming schemes.
                    if (types[3] == "Name")
                    {
                        string export_row = Convert.ToString(((DataRowView)CheckSort[i]).Row["name"]);
                        _path = My.MySettings.Default.bouqueteditorpath + "\\Picons\\" + types[2] + "\\" + types[3] + "\\" + Regex.Replace(export_row, "[\\:*?\"<>|]", My.MySettings.Default.replacechar) + ".png";
                    }
                    else
                    {
                        string[] spl = (((DataRowView)CheckSort[i]).Row["servicetype"] + ":" + ((DataRowView)CheckSort[i]).Row["serviceid"] + ":" + ((DataRowView)CheckSort[i]).Row["transponderid"] + ":" + ((DataRowView)CheckSort[i]).Row["networkid"] + ":" + ((DataRowView)CheckSort[i]).Row["namespace"]).Split(':');
                        _path = My.MySettings.Default.bouqueteditorpath + "\\Picons\\" + types[2] + "\\" + types[3] + "\\" + MakeReference(spl) + ".png";
                    }

                    // Reports the destination path. The progress handler shows only its file name.
                    BW_PiconCreate.ReportProgress(i + 1, _path);
                    // A real source file is copied directly, overwriting any destination file, and
                    // the copy is logged as created.
                    if (File.Exists(path))
                    {
                        //if output folder not exists, create it
                        if (!Directory.Exists(Path.GetDirectoryName(_path))) { Directory.CreateDirectory(Path.GetDirectoryName(_path)); }

                        //copy file
                        File.Copy(path, _path, true);
                        DataRow logRow = Log.Tables["log"].NewRow();
                        logRow["rowid"] = i;
                        logRow["date"] = DateTime.Now;
                        logRow["error"] = Language.GetString("PiconCreated");
                        logRow["description"] = Language.GetString("PiconCreatedDescription").Replace("%N", Path.GetFileName(path));
                        Log.Tables["log"].Rows.Add(logRow);
                    }
                    else
                    {
                        // With no real file, the source may exist only as a symlink entry. The
                        // lookup matches style, type and the path relative to the Picons folder,
                        // with single quotes doubled so names containing an apostrophe stay valid
                        // inside the DataView filter string.
                        SymlinkSort.RemoveFilter();
                        SymlinkSort.Filter = "type='" + types[1] + "' AND style='" + types[0] + "' AND name='" + path.Replace(My.MySettings.Default.bouqueteditorpath + "\\Picons", "").Replace("'", "''") + "'";
                        // Exactly one matching entry is required. Zero or several matches both
                        // fall to the "not created" log entry below.
                        if (SymlinkSort.Count == 1)
                        {
                            //make real path
                            string piconpath = My.MySettings.Default.bouqueteditorpath + "\\Picons" + ((DataRowView)SymlinkSort[0])["ref"];

                            //check if symlink exists
                            SymlinkSort.RemoveFilter();
                            // Looks up a symlink entry for the destination name. When one exists
                            // it is removed and symlinks.xml is rewritten at once, because a real
                            // file is about to be written under that name.
                            SymlinkSort.Filter = "type='" + types[3] + "' AND style='" + types[2] + "' AND name='" + _path.Replace(My.MySettings.Default.bouqueteditorpath + "\\Picons", "").Replace("'", "''") + "'";
                            if (SymlinkSort.Count == 1)
                            {
                                SymlinkSort.RemoveCurrent();
                                SymlinkSort.EndEdit();
                                //save symlinks
                                SymlinkData.WriteXml(My.MySettings.Default.bouqueteditorpath + "\\Picons\\symlinks.xml");
                            }

                            // The symlink's target is resolved as "Picons" plus its ref column. A
                            // copy made through the symlink adds no log row; only a missing target
                            // is logged.
                            if (File.Exists(piconpath))
                            {
                                if (!Directory.Exists(Path.GetDirectoryName(_path))) { Directory.CreateDirectory(Path.GetDirectoryName(_path)); }
                                File.Copy(piconpath, _path, true);
                            }
                            else
                            {
                                DataRow logRow = Log.Tables["log"].NewRow();
                                logRow["rowid"] = i;
                                logRow["date"] = DateTime.Now;
                                logRow["error"] = Language.GetString("PiconNotCreated");
                                logRow["description"] = Language.GetString("PiconNotCreatedDescription").Replace("%N", Path.GetFileName(path));
                                Log.Tables["log"].Rows.Add(logRow);
                            }
                        }
                        else
                        {
                            DataRow logRow = Log.Tables["log"].NewRow();
                            logRow["rowid"] = i;
                            logRow["date"] = DateTime.Now;
                            logRow["error"] = Language.GetString("PiconNotCreated");
                            logRow["description"] = Language.GetString("PiconNotCreatedDescription").Replace("%N", Path.GetFileName(path));
                            Log.Tables["log"].Rows.Add(logRow);
                        }
                    }
                    // Adds 10 ms per channel row, so 1000 rows take at least about 10 extra
                    // seconds.
                    System.Threading.Thread.Sleep(10);
                }
                //write logfile
                string log = My.MySettings.Default.bouqueteditorpath + "/Logs/PiconCreateLog.xml";
                // Any previous log file is deleted first, so the file holds only this run's rows.
                if (File.Exists(log)) { File.Delete(log); }
                Log.WriteXml(log);
            }
            catch (Exception e)
            {
                // The local copy is scoped to the try block, so this path writes the form's
                // LogData instead of the rows gathered so far.
                ErrorLog("CreatePiconError", e.ToString());
                Interaction.MsgBox(Language.GetString("CreatePiconError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                string log = My.MySettings.Default.bouqueteditorpath + "/Logs/PiconCreateLog.xml";
                if (File.Exists(log)) { File.Delete(log); }
                LogData.WriteXml(log);
            }
        }

        // Backgorundworker File creating in the view
        private void BW_PiconCreate_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. The list from RunWorkerAsync is passed through unchanged
            // to PiconCreate.
            PiconCreate((List<string>)e.Argument);
            // This sentinel switches the progress form to marquee mode while ReCheckPicon runs,
            // since that step reports no counted progress.
            BW_PiconCreate.ReportProgress(73525000, "");
            ExportData = ChannelData; 
            ReCheckPicon();
        }

        // Update file progress in the view
        private void BW_PiconCreate_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Value 0 carries the total item count in UserState and sets the bar maximum. Every
            // later numbered report advances the bar by one step.
            if (e.ProgressPercentage == 0)
            {
                My.MyProject.Forms.FormProgress.P_Status.Maximum = Convert.ToInt32(e.UserState);
            }
            else if (e.ProgressPercentage == 73525000)
            {
                My.MyProject.Forms.FormProgress.LB_Status.Visible = false;
                My.MyProject.Forms.FormProgress.LB_Details.TextAlign = ContentAlignment.MiddleCenter;
                My.MyProject.Forms.FormProgress.P_Status.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
                My.MyProject.Forms.FormProgress.P_Status.MarqueeAnimationSpeed = 30;
                My.MyProject.Forms.FormProgress.LB_Details.Text = Language.GetString("CheckPicons");
            }
            else
            {
                My.MyProject.Forms.FormProgress.P_Status.PerformStep();
                // Shows a counter such as "3/120" from the reported index and the bar maximum.
                My.MyProject.Forms.FormProgress.LB_Status.Text = Convert.ToString(e.ProgressPercentage) + "/" + Convert.ToString(My.MyProject.Forms.FormProgress.P_Status.Maximum);
                My.MyProject.Forms.FormProgress.LB_Details.Text = Language.GetString("Creating") + " " + Path.GetFileName(Convert.ToString(e.UserState));
            }
        }

        // When opperation is completed perform these actions
        private void BW_PiconCreate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after DoWork returns, including after the sentinel and ReCheckPicon. The log
            // dialog is shown modally after the progress form closes.
            My.MyProject.Forms.FormProgress.Close();
            My.MyProject.Forms.FormLog.ShowDialog();
        }

        //convert picons based on backround and masking
        public void PiconConvert(List<string> types)
        {
            try
            {
                // Besides the four folder entries, types holds: [4] mask template name, [5]
                // background colour as an ARGB integer, [6] background image name, [7] canvas size
                // as "width;height", [9] the number passed to pngquant, [10] the border flag, and
                // [12] the margin percentage.
                DataSet Log = My.MyProject.Forms.FormLog.LogData.Copy();
                //create temp
                string tmp = Path.GetTempFileName();

                //create variables
                int quality = Convert.ToInt32(types[9]);
                // The canvas size comes from types[7]; "220;132" gives a 220 by 132 bitmap.
                string[] rect = types[7].Split(';');
                Size rect2 = new Size(Convert.ToInt32(rect[0]), Convert.ToInt32(rect[1]));
                int progress = 1;

                //clear log
                Log.Clear();

                //open mask and backround
                Image mask; if (types[4] != "None.png") {mask = OpenImage(My.MySettings.Default.bouqueteditorpath + "/Templates/" + types[4] + ".png");} else {mask = OpenImage(My.MySettings.Default.bouqueteditorpath + "/Templates/None.png");}
                // Both images load once before the loop and are reused for every file. A setting
                // of "None.png" loads the None.png file from the same folder.
                Image back; if (types[6] != "None.png") {back = OpenImage(My.MySettings.Default.bouqueteditorpath + "/Backgrounds/" + types[6] + ".png");} else {back = OpenImage(My.MySettings.Default.bouqueteditorpath + "/Backgrounds/None.png");}


                //convert
                BW_PiconConvert.ReportProgress(0, Directory.GetFiles(My.MySettings.Default.bouqueteditorpath + "/Picons/" + types[0] + "/" + types[1], "*.png", SearchOption.AllDirectories).Length);
                // Directory.GetFiles returns paths starting with the folder string exactly as
                // passed here, which the Replace that builds the output path relies on.
                string[] files = Directory.GetFiles(My.MySettings.Default.bouqueteditorpath + "/Picons/" + types[0] + "/" + types[1], "*.png", SearchOption.AllDirectories);
                for (int i = 0; i < files.Length; i++)
                {
                    string s = files[i];
                    //report progress
                    BW_PiconConvert.ReportProgress(progress, Path.GetFileName(s));

                    //open picon and prepair results
                    Image imgPhoto;
                    // A listed file normally exists. If it has vanished since the listing, the
                    // default picon image is used in its place.
                    if (File.Exists(s))
                    {
                        imgPhoto = OpenImage(s);
                    }
                    else
                    {
                        imgPhoto = OpenImage(My.MySettings.Default.bouqueteditorpath + "/Picons/Default Picon.png");
                    }
                    Bitmap img = new Bitmap(rect2.Width, rect2.Height, PixelFormat.Format32bppArgb);
                    // The canvas is filled with the types[5] colour first, so any area left
                    // uncovered by the images keeps that colour.
                    Graphics objGraphics = Graphics.FromImage(img);
                    //backround
                    objGraphics.FillRectangle(new SolidBrush(Color.FromArgb(Convert.ToInt32(types[5]))), new RectangleF(0, 0, rect2.Width, rect2.Height));
                    string[] border = types[7].Split(';');
                    int width = Convert.ToInt32(border[0]);
                    int height = Convert.ToInt32(border[1]);

                    //check if border is activated
                    if (Conversions.ToBoolean(types[10]))
                    {
                        // The margin on each side is half the types[12] percentage of the canvas
                        // size. For example 220 by 132 with "10" gives round(2.2 * 5) = 11 and
                        // round(1.32 * 5) = 7, leaving a 198 by 118 area.
                        int outer_border = (int)Math.Round((width / 100.0) * (Convert.ToDouble(types[12]) / 2.0));
                        int outer_borderh = (int)Math.Round((height / 100.0) * (Convert.ToDouble(types[12]) / 2.0));
                        int width2 = width - (outer_border * 2);
                        int height2 = height - (outer_borderh * 2);
                        int img2_width = imgPhoto.Width;
                        int img2_height = imgPhoto.Height;

                        float resize = 0.0F;
                        float widthratio;
                        float heightratio;
                        // The logo is scaled by the smaller of the two ratios, so it keeps its
                        // aspect ratio and fits the area. A 400 by 240 logo gives 198/400 = 0.495
                        // and 118/240 ≈ 0.4917, so it is drawn at 197 by 118.
                        widthratio = (float)width2 / (float)img2_width;
                        heightratio = (float)height2 / (float)img2_height;
                        if (heightratio < widthratio)
                        {
                            resize = heightratio;
                        }
                        else
                        {
                            resize = widthratio;
                        }
                        int registered_width2 = (int)Math.Round(img2_width * resize);
                        int registered_height2 = (int)Math.Round(img2_height * resize);
                        objGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        // The same entry types[12] sets the margin percentage above and, through
                        // Conversions.ToBoolean, chooses here whether the mask covers only the
                        // logo rectangle or the whole canvas.
                        if (Conversions.ToBoolean(types[12]))
                        {
                            // Centres the scaled logo inside the margin area. With the numbers
                            // above, (198 - 197) / 2 = 0.5 rounds to 0 under Math.Round's
                            // round-half-to-even rule, so the logo lands at (11, 7).
                            int mid_width = (int)Math.Round((width2 - registered_width2) / 2.0);
                            int mid_height = (int)Math.Round((height2 - registered_height2) / 2.0);
                            // The background image is drawn from -1, -1 at one pixel larger than
                            // the canvas so it reaches every edge.
                            objGraphics.DrawImage(back, -1, -1, width + 1, height + 1);
                            objGraphics.DrawImage(imgPhoto, mid_width + outer_border, mid_height + outer_borderh, registered_width2, registered_height2);
                            objGraphics.DrawImage(mask, mid_width + outer_border, mid_height + outer_borderh, registered_width2, registered_height2);
                            objGraphics.Dispose();
                        }
                        else
                        {
                            int mid_width = (int)Math.Round((width2 - registered_width2) / 2.0);
                            int mid_height = (int)Math.Round((height2 - registered_height2) / 2.0);
                            //backround
                            objGraphics.FillRectangle(new SolidBrush(Color.FromArgb(Convert.ToInt32(types[5]))), new RectangleF(0, 0, width, height));
                            objGraphics.DrawImage(back, -1, -1, width + 1, height + 1);
                            objGraphics.DrawImage(imgPhoto, mid_width + outer_border, mid_height + outer_borderh, registered_width2, registered_height2);
                            objGraphics.DrawImage(mask, -1, -1, width + 1, height + 1);
                            objGraphics.Dispose();
                        }
                    }
                    else
                    {
                        int outer_border = (int)Math.Round((width / 100.0) * (Convert.ToDouble(types[12]) / 2.0));
                        int outer_borderh = (int)Math.Round((height / 100.0) * (Convert.ToDouble(types[12]) / 2.0));

                        // Without the border flag the logo is stretched to the full margin area
                        // with no aspect ratio kept. The example canvas gives a 198 by 118 logo at
                        // (11, 7).
                        int new_width = width - (outer_border * 2);
                        int new_height = height - (outer_borderh * 2);
                        objGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        if (Conversions.ToBoolean(types[12]))
                        {
                            objGraphics.DrawImage(back, -1, -1, width + 1, height + 1);
                            objGraphics.DrawImage(imgPhoto, outer_border, outer_borderh, new_width, new_height);
                            objGraphics.DrawImage(mask, outer_border, outer_borderh, new_width, new_height);

                            objGraphics.Dispose();
                        }
                        else
                        {
                            //backround
                            objGraphics.FillRectangle(new SolidBrush(Color.FromArgb(Convert.ToInt32(types[5]))), new RectangleF(0, 0, width, height));
                            objGraphics.DrawImage(back, -1, -1, width + 1, height + 1);
                            objGraphics.DrawImage(imgPhoto, outer_border, outer_borderh, new_width, new_height);
                            objGraphics.DrawImage(mask, -1, -1, width + 1, height + 1);

                            objGraphics.Dispose();
                        }
                    }

                    //save picture
                    img.Save(tmp);

                    //convert png to pngquant
                    Process conv = new Process();
                    conv.StartInfo.FileName = Application.StartupPath + My.MySettings.Default.pngquant;
                    // Passes the types[9] value and the quoted temp path. The result is read from
                    // the temp path plus "-fs8.png" further down.
                    conv.StartInfo.Arguments = " -force " + quality + " \"" + tmp + "\"";
                    conv.StartInfo.CreateNoWindow = true;
                    conv.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    conv.StartInfo.UseShellExecute = false;
                    conv.StartInfo.RedirectStandardError = true;
                    conv.Start();

                    // Standard error is read to the end before WaitForExit, so a full pipe cannot
                    // block the child while this thread waits. Any text on it shows a message box
                    // and returns from the whole method, skipping the remaining files and the log
                    // file.
                    string convError = conv.StandardError.ReadToEnd();
                    if (convError != "") { Interaction.MsgBox(convError, MsgBoxStyle.OkOnly); conv.Dispose(); return; }
                    conv.WaitForExit();
                    if (conv.HasExited)
                    {
                        //make new dir
                        string output = s.Replace(My.MySettings.Default.bouqueteditorpath + "/Picons/" + types[0] + "/" + types[1], My.MySettings.Default.bouqueteditorpath + "/Picons/" + types[2] + "/" + types[3]);
                        if (!Directory.Exists(Path.GetDirectoryName(output))) { Directory.CreateDirectory(Path.GetDirectoryName(output)); }
                        //copy file
                        File.Copy(tmp + "-fs8.png", output, true);
                        //log
                        DataRow logRow = Log.Tables["log"].NewRow();
                        // Log rows here use the running 1-based counter, while PiconCreate uses
                        // the 0-based row index.
                        logRow["rowid"] = progress;
                        logRow["date"] = DateTime.Now;
                        logRow["error"] = Language.GetString("ConvertOK");
                        logRow["description"] = Language.GetString("ConvertOKDescription").Replace("%N", Path.GetFileName(s));
                        Log.Tables["log"].Rows.Add(logRow);
                    }
                    else
                    {
                        //log
                        DataRow logRow = Log.Tables["log"].NewRow();
                        logRow["rowid"] = progress;
                        logRow["date"] = DateTime.Now;
                        logRow["error"] = Language.GetString("ConvertError");
                        logRow["description"] = Language.GetString("ConvertErrorDescription").Replace("%N", Path.GetFileName(s));
                        Log.Tables["log"].Rows.Add(logRow);
                    }
                    //update progress
                    progress += 1;
                }
                //write log file
                string logString = My.MySettings.Default.bouqueteditorpath + "/Logs/PiconConvertLog.xml";
                if (File.Exists(logString)) { File.Delete(logString); }
                // As in PiconCreate, the old log file is deleted and replaced with this run's
                // rows.
                Log.WriteXml(logString);
            }
            catch (Exception e)
            {
                ErrorLog("ConvertPiconError", e.ToString());
                Interaction.MsgBox(Language.GetString("ConvertPiconError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                string log = My.MySettings.Default.bouqueteditorpath + "/Logs/PiconConvertLog.xml";
                if (File.Exists(log)) { File.Delete(log); }
                // The local log copy is out of scope here, so the form's LogData is written
                // instead.
                LogData.WriteXml(log);
            }
        }

        // Backgorundworker File creating in the view
        private void BW_PiconConvert_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread with the settings list from RunWorkerAsync, then follows
            // the same sentinel and recheck order as the create worker.
            PiconConvert((List<string>)e.Argument);
            BW_PiconConvert.ReportProgress(73525000, "");
            ExportData = ChannelData;
            ReCheckPicon();
        }

        // Update file progress in the view
        private void BW_PiconConvert_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Mirrors the create handler: 0 sets the maximum from the file count, the sentinel
            // switches to marquee, and any other value advances the bar.
            if (e.ProgressPercentage == 0)
            {
                My.MyProject.Forms.FormProgress.P_Status.Maximum = Convert.ToInt32(e.UserState);
            }
            else if (e.ProgressPercentage == 73525000)
            {
                My.MyProject.Forms.FormProgress.LB_Status.Visible = false;
                My.MyProject.Forms.FormProgress.LB_Details.TextAlign = ContentAlignment.MiddleCenter;
                My.MyProject.Forms.FormProgress.P_Status.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
                My.MyProject.Forms.FormProgress.P_Status.MarqueeAnimationSpeed = 30;
                My.MyProject.Forms.FormProgress.LB_Details.Text = Language.GetString("CheckPicons");
            }
            else
            {
                My.MyProject.Forms.FormProgress.P_Status.PerformStep();
                // The reported number is the running counter, so the label reads for example
                // "5/40".
                My.MyProject.Forms.FormProgress.LB_Status.Text = Convert.ToString(e.ProgressPercentage) + "/" + Convert.ToString(My.MyProject.Forms.FormProgress.P_Status.Maximum);
                My.MyProject.Forms.FormProgress.LB_Details.Text = Language.GetString("Creating") + " " + Path.GetFileName(Convert.ToString(e.UserState));
            }
        }

        // When opperation is completed perform these actions
        private void BW_PiconConvert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closes the progress form once the conversion and the recheck have both finished,
            // then opens the log dialog modally.
            My.MyProject.Forms.FormProgress.Close();
            My.MyProject.Forms.FormLog.ShowDialog();
        }
    }
}
