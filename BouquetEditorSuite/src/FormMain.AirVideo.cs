/*
 * Exports the channels of chosen bouquets for AirVideo and deletes that export again. The export
 * writes a one-entry .m3u stream playlist and a PNG thumbnail per channel, plus a combined
 * channels.m3u. Both menu items start BW_AirVideo through RunPiconJob: the export passes a copy of
 * FormAirVideo's TypeList and the delete passes null, and DoWork picks the job by that null. Each
 * job reports progress in two steps: 0 with the total, which sets the bar's maximum, then one call
 * per item, which the ProgressChanged handler turns into FormProgress text. Each job collects rows
 * in its own empty copy of FormLog's log DataSet and writes it as XML under Logs.
 * RunWorkerCompleted then closes the progress form and opens the log form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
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
        /// Worker for both jobs. The export and delete menu items hand it to RunPiconJob, and
        /// AirVideoConvert and AirVideoRemove report through its ReportProgress.
        /// </summary>
        internal BackgroundWorker BW_AirVideo;

        // The split buttons' own part opens their menu; the KingOfSat items run MI_CreateSettings_Click.
        private void TS_KingOfSat_ButtonClick(object sender, EventArgs e)
        {
            TS_KingOfSat.ShowDropDown();
        }

        private void TS_AirVideo_ButtonClick(object sender, EventArgs e)
        {
            TS_AirVideo.ShowDropDown();
        }

        private void MI_AirVideoExport_Click(object sender, EventArgs e)
        {
            // The same check as FormOAirVideo's B_CreateLink: both folders must exist.
            if (!Directory.Exists(MySettingsProperty.Settings.videofiles) || MySettingsProperty.Settings.videolist == "" || !Directory.Exists(Path.GetDirectoryName(MySettingsProperty.Settings.videolist)))
            {
                Interaction.MsgBox(Language.GetString("AirVideoDirs"), MsgBoxStyle.Information);
                return;
            }
            // Only OK starts the export. The worker gets a new List copied from TypeList, so later
            // changes to the form's list do not reach the running job.
            if (MyProject.Forms.FormAirVideo.ShowDialog() == DialogResult.OK)
                RunPiconJob(BW_AirVideo, new List<string>(MyProject.Forms.FormAirVideo.TypeList), "AirVideoConvert");
        }

        private void MI_AirVideoDelete_Click(object sender, EventArgs e)
        {
            // A null argument is what BW_AirVideo_DoWork reads as the delete job.
            RunPiconJob(BW_AirVideo, null, "AirVideoDelete");
        }

        private void BW_AirVideo_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument == null)
                AirVideoDelete();
            else
                AirVideoConvert((List<string>)e.Argument);
        }

        private void BW_AirVideo_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress 0 carries the item count as UserState and sets the bar's maximum. Any other
            // value is the 1-based number of the item done, so with 3 channels the label reads
            // 1/3, 2/3 and then 3/3, while UserState names the channel or file.
            if (e.ProgressPercentage == 0)
            {
                MyProject.Forms.FormProgress.P_Status.Maximum = Conversions.ToInteger(e.UserState);
            }
            else
            {
                MyProject.Forms.FormProgress.P_Status.PerformStep();
                MyProject.Forms.FormProgress.LB_Status.Text = Conversions.ToString(e.ProgressPercentage) + "/" + Conversions.ToString(MyProject.Forms.FormProgress.P_Status.Maximum);
                MyProject.Forms.FormProgress.LB_Details.Text = Language.GetString("Creating") + " " + Conversions.ToString(e.UserState);
            }
        }

        private void BW_AirVideo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the modal progress form ends the ShowDialog in RunPiconJob; the log form
            // then opens modally.
            MyProject.Forms.FormProgress.Close();
            MyProject.Forms.FormLog.ShowDialog();
        }

        private string AirVideoFileName(string name)
        {
            // Replaces backslash, slash, colon, star, question mark, double quote, angle brackets
            // and bar with the replacechar setting. For example, "News: 24/7" with "_" becomes
            // "News_ 24_7".
            return Regex.Replace(name, "[\\\\/:*?\"<>|]", MySettingsProperty.Settings.replacechar);
        }

        private void AirVideoLog(DataSet Log, string error, string description)
        {
            DataRow logRow = Log.Tables["log"].NewRow();
            // rowid counts up from 1 within this DataSet, since it is the row count before the add
            // plus one.
            logRow["rowid"] = Log.Tables["log"].Rows.Count + 1;
            logRow["date"] = DateTime.Now;
            logRow["error"] = error;
            logRow["description"] = description;
            Log.Tables["log"].Rows.Add(logRow);
        }

        /// <summary>
        /// FormAirVideo's slots: 0 style, 1 Name/Reference, 2 template, 3 ARGB colour, 4 background,
        /// 5 "w;h", 6 format, 7 spacing, 8 aspect, 9 image as background, 10 directories, 11 bouquet
        /// files joined with "|#", 12 AirVideoType. Each channel of the chosen bouquets gets an entry
        /// "&lt;name&gt;.m3u" (its stream) and a thumbnail "&lt;name&gt;.png" in the videofiles folder (or a
        /// folder per bouquet), and a line in channels.m3u beside the videolist file.
        /// </summary>
        public void AirVideoConvert(List<string> types)
        {
            string logfile = MySettingsProperty.Settings.bouqueteditorpath + "/Logs/AirVideoConvertLog.xml";
            // Log rows go into a copy of FormLog.LogData cleared of its rows, so the job keeps the
            // log's tables and columns without writing into the form's own DataSet from the worker
            // thread.
            DataSet Log = MyProject.Forms.FormLog.LogData.Copy();
            Log.Clear();
            try
            {
                var channels = new List<DataRow>();
                var folders = new List<string>();
                // types[11] holds bouquet file names joined with "|#". RemoveEmptyEntries drops
                // the empty piece after a trailing separator, and single quotes are doubled for
                // the Select filter.
                foreach (string file in types[11].Split(new[] { "|#" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    DataRow[] index = ChannelData.Tables["bouquetindex"].Select("file='" + file.Replace("'", "''") + "'");
                    string folder = MySettingsProperty.Settings.videofiles;
                    // With the per-bouquet option (types[10]), the bouquet's index name, made
                    // file-safe, becomes a subfolder of videofiles. A file with no bouquetindex
                    // row stays in videofiles itself.
                    if (Conversions.ToBoolean(types[10]) && index.Length > 0)
                        folder = folder + "/" + AirVideoFileName(Conversions.ToString(index[0]["name"]));
                    foreach (DataRow row in ChannelData.Tables["bouquet"].Select("filename='" + file.Replace("'", "''") + "'"))
                    {
                        // Markers, sub-bouquets and alternative groups carry flags other than 0.
                        if (Conversions.ToString(row["flags"]) == "0")
                        {
                            // channels and folders grow together, so folders[i] is the target
                            // folder of channels[i].
                            channels.Add(row);
                            folders.Add(folder);
                        }
                    }
                }
                // The total is reported even when it is 0, which sets the bar's maximum before the
                // loop reports any item.
                BW_AirVideo.ReportProgress(0, channels.Count);
                if (channels.Count > 0)
                {
                    // The AirVideo option "delete video files before the export".
                    if (MySettingsProperty.Settings.deletevideofiles)
                        AirVideoRemove(Log, false);
                    // types[5] is "w;h", so "220;132" gives a 220 by 132 thumbnail.
                    string size = types[5];
                    int width = Conversions.ToInteger(size.Split(';')[0]);
                    int height = Conversions.ToInteger(size.Split(';')[1]);
                    // The localized NoTemplate or NoBackground choice maps to None.png in the
                    // Templates or Backgrounds folder. FormMain_Load copies that file from the
                    // startup folder when it is missing.
                    Image Template = OpenImage(MySettingsProperty.Settings.bouqueteditorpath + "/Templates/" + (types[2] == Language.GetString("NoTemplate") ? "None" : types[2]) + ".png");
                    Image Background = OpenImage(MySettingsProperty.Settings.bouqueteditorpath + "/Backgrounds/" + (types[4] == Language.GetString("NoBackground") ? "None" : types[4]) + ".png");
                    var m3u = new System.Text.StringBuilder("#EXTM3U\r\n");
                    for (int i = 0; i < channels.Count; i++)
                    {
                        DataRow row = channels[i];
                        string name = Conversions.ToString(row["name"]);
                        BW_AirVideo.ReportProgress(i + 1, name);
                        // The five key columns are joined with ':' and split again to give
                        // MakeReference its parts, as RowReference does for the grids.
                        string[] spl = (row["servicetype"] + ":" + row["serviceid"] + ":" + row["transponderid"] + ":" + row["networkid"] + ":" + row["namespace"]).Split(':');
                        string reference = MakeReference(spl);
                        // Enigma2 streams a service over HTTP on port 8001 by its reference.
                        string url = "http://" + HTTPIP + ":8001/" + reference.Replace("_", ":") + ":";
                        // The picon is looked up under Picons/<style>/<Name or Reference>. With
                        // Name the file is the channel name after the Regex replacement; otherwise
                        // it is the reference. A missing file falls back to Default Picon.png.
                        string picon = MySettingsProperty.Settings.bouqueteditorpath + "/Picons/" + types[0] + "/" + types[1] + "/" + (types[1] == "Name" ? Regex.Replace(name, "[\\:*?\"<>|]", MySettingsProperty.Settings.replacechar) : reference) + ".png";
                        if (!File.Exists(picon))
                            picon = MySettingsProperty.Settings.bouqueteditorpath + "/Picons/Default Picon.png";
                        // The channel's .m3u and .png share this base path. CreateDirectory does
                        // nothing for an existing folder, so every channel can call it.
                        string entry = folders[i] + "/" + AirVideoFileName(name);
                        Directory.CreateDirectory(folders[i]);
                        // The single-channel playlist holds the same #EXTINF line and URL that is
                        // appended to the combined list.
                        File.WriteAllText(entry + ".m3u", "#EXTM3U\r\n#EXTINF:-1," + name + "\r\n" + url + "\r\n");
                        m3u.Append("#EXTINF:-1," + name + "\r\n" + url + "\r\n");

                        // The thumbnail is drawn as FormAirVideo.MakePicon draws its preview.
                        Image Picon = OpenImage(picon);
                        var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
                        Graphics g = Graphics.FromImage(bitmap);
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        // types[7] is a total margin in percent, split over both sides. TopSpacing
                        // comes from the width and becomes the horizontal offset X; BottomSpacing
                        // comes from the height and becomes Y. With 220 by 132 and spacing 10,
                        // 220/100*5 = 11 and 132/100*5 = 6.6, which rounds to 7, leaving a 198 by
                        // 118 inner area at (11, 7).
                        int TopSpacing = Conversions.ToInteger(Math.Round(width / 100d * (Conversions.ToDouble(types[7]) / 2d)));
                        int BottomSpacing = Conversions.ToInteger(Math.Round(height / 100d * (Conversions.ToDouble(types[7]) / 2d)));
                        int Width2 = width - TopSpacing * 2;
                        int Height2 = height - BottomSpacing * 2;
                        int X = TopSpacing, Y = BottomSpacing;
                        // With aspect kept (types[8]), the picon is scaled by the smaller of the
                        // two ratios and centred in the inner area. A 100 by 100 picon in 198 by
                        // 118 scales by 1.18 to 118 by 118 and moves to X = 11 + 40 = 51, Y = 7.
                        if (Conversions.ToBoolean(types[8]))
                        {
                            float scaleFactor = Math.Min((float)Width2 / Picon.Width, (float)Height2 / Picon.Height);
                            int newWidth = Conversions.ToInteger(Math.Round(Picon.Width * scaleFactor));
                            int newHeight = Conversions.ToInteger(Math.Round(Picon.Height * scaleFactor));
                            X += Conversions.ToInteger(Math.Round((Width2 - newWidth) / 2d));
                            Y += Conversions.ToInteger(Math.Round((Height2 - newHeight) / 2d));
                            Width2 = newWidth;
                            Height2 = newHeight;
                        }
                        // With image-as-background (types[9]), the background fills the whole
                        // thumbnail. Otherwise the thumbnail is filled with the ARGB colour from
                        // types[3] and the background is drawn only in the picon's rectangle.
                        if (Conversions.ToBoolean(types[9]))
                        {
                            g.DrawImage(Background, 0, 0, width, height);
                        }
                        else
                        {
                            g.FillRectangle(new SolidBrush(Color.FromArgb(Conversions.ToInteger(types[3]))), new RectangleF(0, 0, width, height));
                            g.DrawImage(Background, X, Y, Width2, Height2);
                        }
                        // The picon goes over the background and the template is drawn last, over
                        // the picon, in the same rectangle.
                        g.DrawImage(Picon, X, Y, Width2, Height2);
                        g.DrawImage(Template, X, Y, Width2, Height2);
                        g.Dispose();
                        bitmap.Save(entry + ".png", ImageFormat.Png);
                        bitmap.Dispose();
                        AirVideoLog(Log, Language.GetString("AirVideoExport"), entry + ".m3u");
                    }
                    // channels.m3u is written once, after all channels, into the folder of the
                    // videolist setting; the videolist file name itself is not used.
                    string list = Path.GetDirectoryName(MySettingsProperty.Settings.videolist) + "/channels.m3u";
                    File.WriteAllText(list, m3u.ToString());
                    AirVideoLog(Log, Language.GetString("AirVideoExport"), list);
                }
            }
            catch (Exception ex)
            {
                ErrorLog("AirVideoExport", ex.ToString());
                Interaction.MsgBox(Language.GetString("AirVideoExport"), MsgBoxStyle.Critical, Language.GetString("Error"));
            }
            // The log file is replaced on every run, also after a failure, so it holds the rows
            // written up to the error.
            if (File.Exists(logfile))
                File.Delete(logfile);
            Log.WriteXml(logfile);
        }

        /// <summary>
        /// Removes what AirVideoConvert wrote: every entry "*.m3u" under the videofiles folder with
        /// its thumbnail, the bouquet folders left empty, and channels.m3u beside the videolist file.
        /// </summary>
        public void AirVideoDelete()
        {
            string logfile = MySettingsProperty.Settings.bouqueteditorpath + "/Logs/AirVideoDeleteLog.xml";
            DataSet Log = MyProject.Forms.FormLog.LogData.Copy();
            Log.Clear();
            try
            {
                AirVideoRemove(Log, true);
            }
            catch (Exception ex)
            {
                ErrorLog("AirVideoDelete", ex.ToString());
                Interaction.MsgBox(Language.GetString("AirVideoDelete"), MsgBoxStyle.Critical, Language.GetString("Error"));
            }
            if (File.Exists(logfile))
                File.Delete(logfile);
            Log.WriteXml(logfile);
        }

        private void AirVideoRemove(DataSet Log, bool progress)
        {
            var files = new List<string>();
            // An empty or missing videofiles setting contributes no files. The search also covers
            // the bouquet subfolders.
            if (MySettingsProperty.Settings.videofiles != "" && Directory.Exists(MySettingsProperty.Settings.videofiles))
                files.AddRange(Directory.GetFiles(MySettingsProperty.Settings.videofiles, "*.m3u", SearchOption.AllDirectories));
            if (MySettingsProperty.Settings.videolist != "")
            {
                string list = Path.GetDirectoryName(MySettingsProperty.Settings.videolist) + "/channels.m3u";
                // Contains keeps channels.m3u from being listed twice when it lies inside the
                // videofiles tree.
                if (File.Exists(list) && !files.Contains(list))
                    files.Add(list);
            }
            // Only the stand-alone delete job reports progress. The export's pre-delete passes
            // false, so the bar keeps the channel count already reported.
            if (progress)
                BW_AirVideo.ReportProgress(0, files.Count);
            for (int i = 0; i < files.Count; i++)
            {
                if (progress)
                    BW_AirVideo.ReportProgress(i + 1, Path.GetFileName(files[i]));
                File.Delete(files[i]);
                AirVideoLog(Log, Language.GetString("AirVideoDelete"), files[i]);
                // Each .m3u's thumbnail has the same base name. For channels.m3u, a channels.png
                // is removed too if one exists.
                string thumbnail = Path.ChangeExtension(files[i], ".png");
                if (File.Exists(thumbnail))
                {
                    File.Delete(thumbnail);
                    AirVideoLog(Log, Language.GetString("AirVideoDelete"), thumbnail);
                }
            }
            // After deleting, first-level folders of videofiles that are now empty are removed.
            // Deeper and non-empty folders stay, and nothing is removed when no file was found.
            if (files.Count > 0 && Directory.Exists(MySettingsProperty.Settings.videofiles))
            {
                foreach (string dir in Directory.GetDirectories(MySettingsProperty.Settings.videofiles))
                {
                    if (Directory.GetFileSystemEntries(dir).Length == 0)
                        Directory.Delete(dir);
                }
            }
        }
    }
}
