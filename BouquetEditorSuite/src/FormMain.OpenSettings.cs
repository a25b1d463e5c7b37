/*
 * Reads a receiver's settings folder into the editor's data set. OpenSettings checks the folder
 * unless a download is asked for, then starts the BW_ParseFiles worker behind a modal progress
 * dialog. DoWork may first fetch the files over FTP. It then fills the tmp lists through the Parse
 * helpers and turns them, via the Split helpers and their fields, into rows of the source,
 * transponder, service, bouquetindex, alternativindex and bouquet tables. RunWorkerCompleted
 * either shows the error key the worker returned or clears the current file and hands over to the
 * load-completion handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BouquetEditorSuite.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
    public partial class FormMain : Form
    {
        // The lamedb (E2) or services (E1) file of a settings folder, or null when it has neither.
        private static string ServiceFile(string dir)
        {
            // lamedb is tried first, so a folder holding both files is read as E2.
            foreach (string name in new[] { "lamedb", "services" })
                if (File.Exists(Path.Combine(dir, name)))
                    return Path.Combine(dir, name);
            return null;
        }

        // Reads the receiver files of dir into the list, after fetching them from the profile's
        // receiver first when download is set.
        internal void OpenSettings(string dir, bool download)
        {
            // With download set the check is skipped, since the folder may be empty until
            // DownloadFiles fills it; DoWork checks again after downloading.
            if (!download && ServiceFile(dir) == null)
            {
                Interaction.MsgBox(Language.GetString("FileError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                return;
            }
            // downloaded is a field that DoWork reads on the worker thread, so it is set before
            // the worker starts.
            downloaded = download;
            BW_ParseFiles.RunWorkerAsync(dir);
            MyProject.Forms.FormProgress.ProgressType = "ParseFile";
            // ShowDialog blocks until the dialog closes. The worker's progress reports write into
            // its label, and on an error result RunWorkerCompleted closes it.
            MyProject.Forms.FormProgress.ShowDialog();
        }

        // Fetches the settings files from the profile's folders into dir over FTP.
        private void DownloadFiles(string dir)
        {
            // One timeout from the ftptimeout setting is passed to every FTP call below.
            int timeout = Conversions.ToInteger(MySettingsProperty.Settings.ftptimeout);
            BytesRoad.Net.Ftp.FtpClient ftp = new BytesRoad.Net.Ftp.FtpClient();
            ftp.PassiveMode = FTPMode;
            BW_ParseFiles.ReportProgress(1, "");
            ftp.Connect(timeout, FTPIP, Conversions.ToInteger(FTPPort));
            ftp.Login(timeout, FTPUserName, FTPPassword);
            ftp.UsedEncoding = System.Text.Encoding.Default;
            // Earlier files are deleted, so a file no longer on the receiver is not parsed again
            // from an old download.
            Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(dir))
                File.Delete(file);
            // Distinct lists a remote folder only once when several of these paths name the same
            // folder.
            foreach (string path in new[] { ServicePath, BouquetPath, TimerXMLPath, SatXMLPath }.Distinct())
            {
                // The trailing slash lets remote + name form the file's remote path.
                string remote = path.EndsWith("/") ? path : path + "/";
                foreach (BytesRoad.Net.Ftp.FtpItem item in ftp.GetDirectoryList(timeout, remote))
                {
                    string name = item.Name;
                    // Directories are skipped, and files are kept only by exact name or prefix.
                    // For example, userbouquet.favourites.tv passes by prefix, while lamedb5
                    // matches no rule and is skipped.
                    if (item.ItemType == BytesRoad.Net.Ftp.FtpItemType.Directory || !(name == "lamedb" || name == "services" || name == "satellites.xml" || name == "timers.xml" || name == "timer.epl" || name.StartsWith("bouquets.") || name.StartsWith("userbouquet") || name.StartsWith("alternatives.")))
                        continue;
                    BW_ParseFiles.ReportProgress(2, name);
                    // Every file lands directly in dir under its own name, so when two remote
                    // folders hold the same name, the later folder's copy is the one kept.
                    ftp.GetFile(timeout, Path.Combine(dir, name), remote + name);
                }
            }
            ftp.Disconnect(timeout);
        }

        private void BW_ParseFiles_DoWork(object sender, DoWorkEventArgs e)
        {
            string dir = Conversions.ToString(e.Argument);
            // DataSet.Clone copies only the table structure of ChannelData, so ExportData starts
            // with empty tables that the steps below fill.
            ExportData = ChannelData.Clone();
            if (downloaded)
            {
                try
                {
                    DownloadFiles(dir);
                }
                catch (Exception ex)
                {
                    // The exception goes to the error log, and the result is a language key that
                    // RunWorkerCompleted shows as the error message.
                    ErrorLog("DownloadFilesError", ex.ToString());
                    e.Result = "ConnectionError";
                    return;
                }
            }
            // Checked here too because a download may leave the folder without a service file.
            string file = ServiceFile(dir);
            if (file == null)
            {
                e.Result = "FileError";
                return;
            }
            MySettingsProperty.Settings.lastservicefile = file;
            // The list takes the folder's name, so uploads and timers use Services\<name>\.
            MySettingsProperty.Settings.lastsourcefile = Path.Combine(MySettingsProperty.Settings.bouqueteditorpath, "Services", Path.GetFileName(dir.TrimEnd('/', '\\')) + ".bef");
            // BoxType decides which index and timer file names are read below.
            BoxType = Path.GetFileName(file) == "services" ? "E1" : "E2";
            // These lists and counters are fields that the Parse helpers fill, and they are
            // cleared so a second open does not add to the previous folder's entries.
            foreach (List<string> list in new[] { tmpTransponderList, tmpServiceList, tmpSubServiceList, tmpBonquetList, tmpBonquetIndexList, tmpAlternativList, tmpAlternativIndex, tmptimerlist })
                list.Clear();
            BFileList.Clear();
            BouquetIndex = 0;
            LineNumber = 0;
            tmpType = "";
            BW_ParseFiles.ReportProgress(0, file);
            ParseServiceFile(file);
            foreach (string index in BoxType == "E1" ? new[] { "userbouquets.tv.epl", "userbouquets.radio.epl" } : new[] { "bouquets.tv", "bouquets.radio" })
            {
                BW_ParseFiles.ReportProgress(0, index);
                ParseBonquetIndexFile(Path.Combine(dir, index));
            }
            // The first colon-separated field of each index entry is taken as a bouquet file name
            // in dir, e.g. an entry beginning userbouquet.favourites.tv reads that file.
            foreach (string entry in tmpBonquetIndexList)
            {
                BW_ParseFiles.ReportProgress(0, entry.Split(':')[0]);
                ParseBonquetFile(Path.Combine(dir, entry.Split(':')[0]));
            }
            // Timers are read only when the epgrefresh setting is on.
            if (MySettingsProperty.Settings.epgrefresh)
                ParseTimersFile(Path.Combine(dir, BoxType == "E1" ? "timer.epl" : "timers.xml"));

            DataRow row = ExportData.Tables["source"].NewRow();
            row["date"] = DateTime.Now;
            row["file"] = file;
            // The source row records when, which service file and its MD5 hash, with the tmpType
            // the parsers left.
            row["md5"] = MD5Hash(file);
            row["type"] = tmpType;
            ExportData.Tables["source"].Rows.Add(row);

            // Satellite names by orbital position, from satellites.xml where the folder has one.
            Dictionary<string, string> satellites = new Dictionary<string, string>();
            if (File.Exists(Path.Combine(dir, "satellites.xml")))
            {
                XmlDocument xml = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched.
                xml.XmlResolver = null;
                xml.Load(Path.Combine(dir, "satellites.xml"));
                foreach (XmlElement sat in xml.SelectNodes("satellites/sat"))
                    satellites[sat.GetAttribute("position")] = sat.GetAttribute("name");
            }

            // Transponders come as a header entry (namespace:tsid:onid) and a data entry.
            Dictionary<string, DataRow> transponders = new Dictionary<string, DataRow>();
            // Entries are taken in pairs; with 5 entries k runs 0 and 2, and the unpaired last
            // entry is ignored.
            for (int k = 0; k + 1 <= tmpTransponderList.Count - 1; k += 2)
            {
                // Header and data are joined with ':' and split again, so SplitTransponder gets
                // one field array and sets the T_ fields read below.
                SplitTransponder((tmpTransponderList[k] + ":" + tmpTransponderList[k + 1]).Split(':'));
                row = ExportData.Tables["transponder"].NewRow();
                row["tunertype"] = T_TransponderType;
                row["namespace"] = T_Namespace;
                row["transponderid"] = T_TransponderID;
                row["networkid"] = T_NetworkID;
                row["frequence"] = T_Frequency;
                row["symbolrate"] = T_Symbolrate;
                row["polarisation"] = T_Polarisation;
                row["fec"] = T_Fec;
                row["orbitalposition"] = T_OrbitalPosition;
                row["inversion"] = T_Inversion;
                row["flags"] = T_Flags;
                row["system"] = T_System;
                row["modulation"] = T_Modulation;
                row["rolloff"] = T_Rolloff;
                row["pilot"] = T_Pilot;
                row["bandwidth"] = T_Bandwidth;
                row["coderatehp"] = T_CodeRateHP;
                row["coderatelp"] = T_CodeRateLP;
                row["transmissionmode"] = T_TransmissionMode;
                row["guardinterval"] = T_GuardInterval;
                row["hierarchy"] = T_Hierarchy;
                ExportData.Tables["transponder"].Rows.Add(row);
                // The key order namespace:tsid:onid matches the lookup for services; a later
                // duplicate transponder replaces the earlier one in the map.
                transponders[T_Namespace + ":" + T_TransponderID + ":" + T_NetworkID] = row;
            }

            // Services take three entries: reference, name, and the provider/pid/flag list.
            string yes = Language.GetString("Yes");
            string no = Language.GetString("No");
            Dictionary<string, DataRow> services = new Dictionary<string, DataRow>();
            // Entries are taken in threes, and a trailing incomplete group is ignored.
            for (int k = 0; k + 2 <= tmpServiceList.Count - 1; k += 3)
            {
                SplitService(tmpServiceList[k].Split(':'));
                // Reset so that values SplitOther does not set come out as "" and "0" rather than
                // those of the previous service.
                S_Provider = "";
                F_Flag = "0";
                SplitOther(tmpServiceList[k + 2].Split(','));
                row = ExportData.Tables["service"].NewRow();
                row["name"] = tmpServiceList[k + 1];
                row["provider"] = S_Provider;
                row["servicetype"] = S_ServiceType;
                row["serviceid"] = S_ServiceID;
                row["transponderid"] = S_TransponderID;
                row["networkid"] = S_NetworkID;
                row["namespace"] = S_Namespace;
                row["serviceindex"] = S_ServiceIndex;
                // These flags are stored only as the localized yes or no; any other value becomes
                // no.
                row["keep"] = F_Keep == yes ? yes : no;
                row["hide"] = F_Hide == yes ? yes : no;
                row["pmt"] = F_PMT == yes ? yes : no;
                row["new"] = F_New == yes ? yes : no;
                row["flags"] = F_Flag;
                row["videopid"] = P_Video;
                row["audiopid"] = P_Audio;
                row["teletextpid"] = P_Teletext;
                row["pcrpid"] = P_PCR;
                row["ac3pid"] = P_AC3;
                row["bitstreamdelay"] = P_Bitstream;
                row["pcmdelay"] = P_PCMDelay;
                row["other"] = F_Other;
                // Upper-case C: entries are the CA systems of encrypted services.
                row["decryption"] = F_Other.Contains("C:") ? yes : no;
                // Turned to yes later when a bouquet entry refers to this service.
                row["bouquet"] = no;
                DataRow transponder;
                if (transponders.TryGetValue(S_Namespace + ":" + S_TransponderID + ":" + S_NetworkID, out transponder))
                {
                    foreach (string column in new[] { "orbitalposition", "frequence", "symbolrate", "polarisation", "fec", "inversion", "modulation", "rolloff", "pilot", "system", "bandwidth", "coderatehp", "coderatelp", "transmissionmode", "guardinterval", "hierarchy" })
                        row[column] = transponder[column];
                    string type = Convert.ToString(transponder["tunertype"]);
                    // Tuner letter s gives DVB-S2 when system is "1" and DVB-S otherwise, c gives
                    // DVB-C, and any other letter gives DVB-T. A service with no matching
                    // transponder keeps these columns unset.
                    row["tunertype"] = type == "s" ? (Convert.ToString(transponder["system"]) == "1" ? "DVB-S2" : "DVB-S") : type == "c" ? "DVB-C" : "DVB-T";
                    if (type == "s" && satellites.ContainsKey(Convert.ToString(transponder["orbitalposition"])))
                        row["satname"] = satellites[Convert.ToString(transponder["orbitalposition"])];
                }
                ExportData.Tables["service"].Rows.Add(row);
                // Keyed as sid:tsid:onid:namespace, the same order the bouquet lookup below
                // builds.
                services[S_ServiceID + ":" + S_TransponderID + ":" + S_NetworkID + ":" + S_Namespace] = row;
            }

            // Index entries are numbered from 0 per type, in file order.
            int tv = 0, radio = 0;
            foreach (string entry in tmpBonquetIndexList)
            {
                SplitBouquetIndex(entry.Split(':'));
                row = ExportData.Tables["bouquetindex"].NewRow();
                row["name"] = BI_BouquetName;
                row["type"] = BI_FileName.EndsWith(".tv") ? "TV" : "Radio";
                row["path"] = BI_Path;
                row["file"] = BI_FileName;
                // Post-increment numbers each type separately: index files in the order tv, tv,
                // radio get 0, 1 and 0.
                row["index"] = BI_FileName.EndsWith(".tv") ? tv++ : radio++;
                ExportData.Tables["bouquetindex"].Rows.Add(row);
            }
            foreach (string entry in tmpAlternativIndex)
            {
                SplitAlternativIndex(entry.Split(':'));
                // Only the first entry per file is kept. A quote is doubled for the filter
                // expression, so a file a'b is looked up as 'a''b'.
                if (ExportData.Tables["alternativindex"].Select("file='" + AlternativFile.Replace("'", "''") + "'").Length == 0)
                    ExportData.Tables["alternativindex"].Rows.Add(AlternativName, AlternativFile, AlternativType);
            }

            // Bouquet, EPG refresh and alternative entries; names come from the services they name.
            foreach (string entry in tmpBonquetList.Concat(tmpAlternativList.Distinct()))
            {
                SplitBouquet(entry.Split(':'));
                row = ExportData.Tables["bouquet"].NewRow();
                row["filename"] = B_FileName;
                row["flags"] = B_Flags;
                row["servicetype"] = B_ServiceType;
                row["serviceid"] = B_ServiceID;
                row["transponderid"] = B_TransponderID;
                row["networkid"] = B_NetworkID;
                row["namespace"] = B_Namespace;
                row["serviceindex"] = B_ServiceIndex;
                row["alternativ"] = B_AlternativName;
                row["name"] = "";
                DataRow service;
                if (services.TryGetValue(B_ServiceID + ":" + B_TransponderID + ":" + B_NetworkID + ":" + B_Namespace, out service))
                {
                    row["name"] = service["name"];
                    row["orbitalposition"] = service["orbitalposition"];
                    // The service's index replaces the one split from the bouquet entry.
                    row["serviceindex"] = service["serviceindex"];
                    service["bouquet"] = yes;
                }
                // The entry's own channel name is used when present; otherwise the service's name,
                // or "" when no service matched.
                row["channelname"] = B_ChannelName != "" ? B_ChannelName : row["name"];
                ExportData.Tables["bouquet"].Rows.Add(row);
            }
        }

        private void BW_ParseFiles_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // 0 reads a file, 1 connects to the receiver, 2 downloads a file.
            if (e.ProgressPercentage == 0)
                MyProject.Forms.FormProgress.LB_Details.Text = Language.GetString("Reading") + " " + Path.GetFileName(Conversions.ToString(e.UserState));
            else if (e.ProgressPercentage == 1)
                MyProject.Forms.FormProgress.LB_Details.Text = Language.GetString("ConnectTo") + " " + ProfilName;
            else
                MyProject.Forms.FormProgress.LB_Details.Text = Language.GetString("Downloading") + " " + Conversions.ToString(e.UserState);
        }

        private void BW_ParseFiles_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Without files to read (a failed download) the open list stays.
            if (e.Error == null && e.Result != null)
            {
                // The partly filled clone is replaced by an empty set, so none of its rows reach
                // the list.
                ExportData = new DataSet();
                MyProject.Forms.FormProgress.Close();
                Interaction.MsgBox(Language.GetString(Conversions.ToString(e.Result)), MsgBoxStyle.Critical, Language.GetString("Error"));
                return;
            }
            ClearFile();
            // Filled like a loaded list: tree, picons, filters and counts.
            BW_LoadFiles_RunWorkerCompleted(sender, e);
        }

        private void MI_OpenFileBox_Click(object sender, EventArgs e)
        {
            // The menu item's text is the profile name. Selecting it first makes ProfilName and
            // the FTP settings refer to that receiver before the download starts.
            SelectProfil(((ToolStripItem)sender).Text);
            TS_FilesDownload_Click(sender, e);
        }

        // The receiver's files go to Services\<profile>\ and are opened from there.
        private void TS_FilesDownload_Click(object sender, EventArgs e)
        {
            OpenSettings(Path.Combine(MySettingsProperty.Settings.bouqueteditorpath, "Services", ProfilName), true);
        }
    }
}
