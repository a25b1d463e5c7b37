/*
 * Holds FormMain's shared fields and its main handlers: start-up and shutdown, tray fading, the
 * service filter, grid and tree mouse handling, list files, receiver files and upload, telnet and
 * picon jobs. ChannelData is the live data bound to the grids. Jobs work on ExportData instead.
 * LoadList fills ExportData from the decrypted file and merges it back, while SaveFiles and the
 * picon imports set it to a copy of ChannelData. Each long job starts with RunWorkerAsync and then
 * shows FormProgress modally, so the statements after it wait until that form is closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using BouquetEditorSuite.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
    public partial class FormMain : Form
    {
        // Parse state
        private string Line, tmpType;
        private bool AddTransponder, AddService, AddSubService, T_DVBS2;
        private List<string> tmpTransponderList, tmpServiceList, tmpSubServiceList, tmpBonquetList, tmpBonquetIndexList, tmpAlternativList, tmpAlternativIndex, tmptimerlist;
        private Dictionary<string, string> BFileList;
        private int TVIndex, RadioIndex, BouquetIndex, LineNumber;
        private string BonquetName, BonquetDetails, BouquetOriginalPath, ChannelName, AlternativName, AlternativDetails, AlternativType, AlternativFile, timerservice, timerdetails;
        // Split results
        private string T_Namespace, T_TransponderID, T_NetworkID, T_TransponderType, T_Frequency, T_Symbolrate, T_Polarisation, T_Fec, T_OrbitalPosition, T_Inversion, T_Flags, T_System, T_Modulation, T_Rolloff, T_Pilot, T_Bandwidth, T_CodeRateHP, T_CodeRateLP, T_TransmissionMode, T_GuardInterval, T_Hierarchy;
        private string S_ServiceID, S_Namespace, S_TransponderID, S_NetworkID, S_ServiceType, S_ServiceIndex, S_Provider;
        private string BI_FileName, BI_Path, BI_BouquetName;
        private string B_FileName, B_Name, B_ServiceIndex, B_Flags, B_ServiceType, B_ServiceID, B_TransponderID, B_NetworkID, B_Namespace, B_ChannelName, B_AlternativName;
        private string F_Keep, F_Hide, F_PMT, F_New, F_Other, F_Flag;
        private int P_Video, P_Audio, P_Teletext, P_PCR, P_AC3, P_Bitstream, P_PCMDelay;
        // Profile and telnet
        public string HTTPIP, HTTPPort, HTTPAuth, HTTPSSL, httpType;
        public string TelnetPort, TelnetUserName, TelnetPassword, TelnetAuthU, TelnetAuthP, MultiTuner, ServicePath, BouquetPath, SatXMLPath, PiconPath;
        /// <summary>
        /// Connected telnet socket that SendCommand writes to and reads replies from.
        /// </summary>
        private Socket Telnet;
        private StreamWriter TelnetLog;
        private FileStream TelnetStream;
        /// <summary>
        /// Text received by the last SendCommand call, which is also appended to Telnetlog.txt.
        /// </summary>
        private string RecvString;
        /// <summary>
        /// Set by SendCommand after a "username" command when the reply asks for a password.
        /// </summary>
        private bool SendPassword;
        // FTP picon state
        private BytesRoad.Net.Ftp.FtpClient FTPClient;
        private string imagepath, SubImagePath, PiconSubPath, CheckPath, PiconType, PiconStyle;
        private int i, PiconCount;
        private DataRow NewLogRow;
        // UI and state
        public BindingSource CheckSort, CheckBouquetSort, BouquetSort, RemoveSort;
        private List<DataGridViewRow> RowList;
        private string droptype;
        /// <summary>
        /// Drag-size rectangle around the last press on a grid row, or Rectangle.Empty when the
        /// press hit no row. mdindex holds that row index, or -1.
        /// </summary>
        private Rectangle mdrect;
        private int mdindex;
        private List<string> CutRowDetails;
        private List<byte[]> CutRowByte;
        private string treesorting;
        private List<string> LanguageList, LanguageListO, GenreList, GenreListO, newrowdetails, newTransponderlist, removelist, Transponder, TransponderDetails, S2List, Types;
        private Dictionary<string, string> transponderlist, BouquetList;
        /// <summary>
        /// "SaveBox" or "SaveLocal" once SaveFiles has run; SaveService reads it.
        /// </summary>
        private string FindString, E1Path, SelectType;
        private XmlDocument XML_Doc;
        private bool Loaded, downloaded, ExportPiconInside;
        /// <summary>
        /// Blank image used where no picon exists, set in FormMain_Load.
        /// </summary>
        public Image NoImage;

        // Key and IV length of the saved lists (.bef), for EncryptData and DecryptData.
        private const string ListKey = "BouquetEditorSuite";
        private const int ListIvLength = 16;

        /// <summary>
        /// Static access to the FormMain instance held by MyProject.Forms.
        /// </summary>
        public static FormMain Default
        {
            get { return MyProject.Forms.FormMain; }
        }

        // ================================================================
        // Start and end
        // ================================================================

        private void FormMain_Load(object sender, EventArgs e)
        {
            // FormSplash has read it: a restart from the options skips the splash once.
            MySettingsProperty.Settings.restart = false;
            // Creates the data folders under bouqueteditorpath. CreateDirectory leaves existing
            // folders alone, so this can run on every start.
            string path = MySettingsProperty.Settings.bouqueteditorpath;
            foreach (string dir in new[] { "\\Logs", "\\Services", "\\Templates", "\\Backgrounds" })
                Directory.CreateDirectory(path + dir);
            // The shipped info bar skins go into the data folder, where the stream overlays read them.
            if (!Directory.Exists(path + "\\Skins") && Directory.Exists(Application.StartupPath + "\\Skins"))
                Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(Application.StartupPath + "\\Skins", path + "\\Skins");
            // One picon folder per style and naming, six in all, matching the Picons/<style>/<Name
            // or Reference> paths the picon code builds.
            foreach (string style in new[] { "HD", "SD", "3D" })
                foreach (string type in new[] { "Name", "Reference" })
                    Directory.CreateDirectory(path + "\\Picons\\" + style + "\\" + type);
            // The blank templates and default picon that the picon code reads are shipped like the skins.
            foreach (string blank in new[] { "\\Templates\\None.png", "\\Backgrounds\\None.png", "\\Picons\\Default Picon.png" })
                if (!File.Exists(path + blank) && File.Exists(Application.StartupPath + blank))
                    File.Copy(Application.StartupPath + blank, path + blank);
            Language = new LanguageStandIn.KeyNameResourceManager();
            // NoImage starts as a 1 by 1 bitmap, so it is set even without None.png. It is
            // replaced by None.png when that exists, and NoPicon keeps the result as PNG bytes.
            NoImage = new Bitmap(1, 1);
            if (File.Exists(path + "\\Templates\\None.png"))
                NoImage = OpenImage(path + "\\Templates\\None.png");
            MemoryStream stream = new MemoryStream();
            NoImage.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            NoPicon = stream.ToArray();
            // UpdateLanguage names a third root node when epgrefresh is on.
            if (MySettingsProperty.Settings.epgrefresh && ViewBouquetList.Nodes.Count == 2)
                ViewBouquetList.Nodes.Add(new TreeNode("EPGRefresh") { Tag = "EPGRefresh" });
            UpdateLanguage();
            LoadProfiles();
            LoadProfil(MySettingsProperty.Settings.lastprofile);
            // ChannelSort and BouquetSort show the live tables, so filters set on them change the
            // grids; the check jobs get separate views from BindCheckSorts.
            ChannelSort.DataSource = ChannelData.Tables["service"];
            BouquetSort.DataSource = ChannelData.Tables["bouquet"];
            RemoveSort.DataSource = ChannelData.Tables["bouquetindex"];
            BindCheckSorts();
            // The symlink table gets its five columns before ReadXml, so symlinks.xml loads into a
            // known schema and a missing file leaves the table empty.
            DataTable symlinks = SymlinkData.Tables.Add("symlink");
            foreach (string column in new[] { "type", "style", "path", "name", "ref" })
                symlinks.Columns.Add(column);
            if (File.Exists(path + "\\Picons\\symlinks.xml"))
                SymlinkData.ReadXml(path + "\\Picons\\symlinks.xml");
            SymlinkSort.DataSource = symlinks;
            ViewService.DataSource = ChannelSort;
            // Column choosers: the settings hold the positions of the checked items, each item's Tag
            // names its column.
            // With nothing saved yet the designer's choice stays.
            for (int k = 0; MySettingsProperty.Settings.showservicecells.Count > 0 && k <= CM_SelectServiceTypes.Items.Count - 1; k++)
            {
                ToolStripMenuItem item = (ToolStripMenuItem)CM_SelectServiceTypes.Items[k];
                // Item k is checked when the text of k is in the saved list. For example, a saved
                // "0" and "2" shows the first and third columns and hides the rest.
                item.Checked = MySettingsProperty.Settings.showservicecells.Contains(Conversions.ToString(k));
                ViewService.Columns[Conversions.ToString(item.Tag)].Visible = item.Checked;
            }
            for (int k = 0; MySettingsProperty.Settings.showbouquetcells.Count > 0 && k <= CM_SelectBouquetTypes.Items.Count - 1; k++)
            {
                ToolStripMenuItem item = (ToolStripMenuItem)CM_SelectBouquetTypes.Items[k];
                item.Checked = MySettingsProperty.Settings.showbouquetcells.Contains(Conversions.ToString(k));
                ViewBouquet.Columns[Conversions.ToString(item.Tag)].Visible = item.Checked;
            }
            ShowSelect();
            // The picon column width and row height follow the thumbnail size settings; rows are
            // 17 pixels high while the picon column is hidden.
            ViewService.Columns["DGV_ShowPicon"].Width = MySettingsProperty.Settings.thumbnailsize1.Width;
            ViewService.RowTemplate.Height = ViewService.Columns["DGV_ShowPicon"].Visible ? MySettingsProperty.Settings.thumbnailsize1.Height : 17;
            ViewBouquet.Columns["DGV_BouquetShowPicon"].Width = MySettingsProperty.Settings.thumbnailsize2.Width;
            ViewBouquet.RowTemplate.Height = ViewBouquet.Columns["DGV_BouquetShowPicon"].Visible ? MySettingsProperty.Settings.thumbnailsize2.Height : 17;
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
            // A file given on the command line replaces the last file and loads even without
            // autoload. A file that no longer exists is skipped.
            if (Start.CommandStart)
                MySettingsProperty.Settings.lastsourcefile = Start.CommandFile;
            if ((Start.CommandStart || MySettingsProperty.Settings.autoload) && File.Exists(MySettingsProperty.Settings.lastsourcefile))
                LoadList(MySettingsProperty.Settings.lastsourcefile);
        }

        private void FormMain_Closing(object sender, CancelEventArgs e)
        {
            // The splash form stays the application's main form, so closing this one ends the program.
            MySettingsProperty.Settings.Save();
            NI_Tray.Visible = false;
            Environment.Exit(0);
        }

        private void MI_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CM_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MI_About_Click(object sender, EventArgs e)
        {
            MyProject.Forms.FormAbout.ShowDialog();
        }

        private void MI_EditOptions_Click(object sender, EventArgs e)
        {
            MyProject.Forms.FormOptions.ShowDialog();
        }

        private void CM_Options_Click(object sender, EventArgs e)
        {
            MI_EditOptions_Click(sender, e);
        }

        // ================================================================
        // Tray
        // ================================================================

        private void CM_Show_Click(object sender, EventArgs e)
        {
            // The menu text names the next action. Hiding starts TI_FadeOut, which calls Hide at
            // opacity 0. Showing starts at opacity 0 so TI_FadeIn can raise it.
            if (Visible)
            {
                CM_Show.Text = Language.GetString("Show");
                TI_FadeOut.Enabled = true;
            }
            else
            {
                CM_Show.Text = Language.GetString("Hide");
                Opacity = 0;
                Show();
                TI_FadeIn.Enabled = true;
            }
        }

        private void NI_Tray_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            CM_Show_Click(sender, e);
        }

        private void TI_FadeIn_Tick(object sender, EventArgs e)
        {
            // With formeffect each tick adds 0.03, so a full fade takes about 34 ticks. Without
            // it, opacity jumps to 1 at the first tick.
            Opacity = MySettingsProperty.Settings.formeffect ? Opacity + 0.03 : 1;
            if (Opacity >= 1)
                TI_FadeIn.Enabled = false;
        }

        private void TI_FadeOut_Tick(object sender, EventArgs e)
        {
            // The same step downwards; Hide runs only once opacity has reached 0.
            Opacity = MySettingsProperty.Settings.formeffect ? Opacity - 0.03 : 0;
            if (Opacity <= 0)
            {
                TI_FadeOut.Enabled = false;
                Hide();
            }
        }

        // ================================================================
        // Filter
        // ================================================================

        public void SetFilter()
        {
            try
            {
                // Filter is rebuilt from all controls on every call, and its parts are joined with
                // AND into the DataView's row filter.
                Filter.Clear();
                // Quotes are doubled, and [, ], * and % are wrapped in brackets so LIKE takes them
                // literally. For example, "Sky [HD]" becomes "Sky [[]HD[]]" inside '%...%'.
                if (TB_NameFilter.Text != "")
                    Filter.Add("name LIKE '%" + Regex.Replace(TB_NameFilter.Text.Replace("'", "''"), @"[\[\]*%]", "[$0]") + "%'");
                // A type list such as 1,2,25 keeps those service types; a part that is not a number
                // keeps the list whole.
                List<string> types = new List<string>();
                foreach (string type in TB_TypeFilter.Text.Split(','))
                {
                    // "1, 2,25" yields servicetype='1' OR servicetype='2' OR servicetype='25'. An
                    // empty box splits into one empty part, which is not numeric, so no type
                    // filter is set; "1,x" likewise sets none.
                    if (!Versioned.IsNumeric(type.Trim()))
                    {
                        types.Clear();
                        break;
                    }
                    types.Add("servicetype='" + type.Trim() + "'");
                }
                if (types.Count > 0)
                    Filter.Add("(" + string.Join(" OR ", types) + ")");
                // Item 0 of the satellite and provider boxes stands for all.
                if (C_SatelliteFilter.SelectedIndex > 0)
                {
                    string sat = C_SatelliteFilter.Text.Replace("'", "''");
                    // The chosen text is matched against either the satellite name or the orbital
                    // position column.
                    Filter.Add("(satname='" + sat + "' OR orbitalposition='" + sat + "')");
                }
                if (C_ProviderFilter.SelectedIndex > 0)
                    Filter.Add("provider='" + C_ProviderFilter.Text.Replace("'", "''") + "'");
                if (CB_PiconFilter.Checked)
                    Filter.Add("piconexist='0'");
                // These columns hold the localized Yes and No words, so the filter compares
                // against Language strings rather than fixed text.
                if (CB_FTA.Checked)
                    Filter.Add("decryption='" + Language.GetString("No").Replace("'", "''") + "'");
                if (CB_InBouquet.Checked)
                    Filter.Add("bouquet='" + Language.GetString("Yes").Replace("'", "''") + "'");
                if (CB_NewChannels.Checked)
                    Filter.Add("new='" + Language.GetString("Yes").Replace("'", "''") + "'");
                // With no part, the filter is removed instead of being set to an empty string.
                if (Filter.Count > 0)
                    ChannelSort.Filter = string.Join(" AND ", Filter);
                else
                    ChannelSort.RemoveFilter();
            }
            catch (Exception ex)
            {
                // An expression the DataView rejects lands here; SetStatus still runs afterwards.
                ErrorLog("SetFilterError", ex.ToString());
                Interaction.MsgBox(Language.GetString("SetFilterError"), MsgBoxStyle.Critical, Language.GetString("Error"));
            }
            SetStatus();
        }

        public void ResetFilter()
        {
            TB_NameFilter.Text = "";
            TB_TypeFilter.Text = "";
            // Index 0 is the all entry. An empty box gets -1, since index 0 would be out of range.
            C_SatelliteFilter.SelectedIndex = C_SatelliteFilter.Items.Count > 0 ? 0 : -1;
            C_ProviderFilter.SelectedIndex = C_ProviderFilter.Items.Count > 0 ? 0 : -1;
            CB_PiconFilter.Checked = false;
            CB_FTA.Checked = false;
            CB_InBouquet.Checked = false;
            CB_NewChannels.Checked = false;
            ChannelSort.RemoveFilter();
            SetStatus();
        }

        // The name filter works while typing with the channelfilter option, else on leaving the box.
        private void TB_NameFilter_TextChanged(object sender, EventArgs e)
        {
            if (MySettingsProperty.Settings.channelfilter)
                SetFilter();
        }

        private void TB_NameFilter_LostFocus(object sender, EventArgs e)
        {
            if (!MySettingsProperty.Settings.channelfilter)
                SetFilter();
        }

        private void TB_TypeFilter_LostFocus(object sender, EventArgs e)
        {
            SetFilter();
        }

        private void C_SatelliteFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetFilter();
        }

        private void C_ProviderFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetFilter();
        }

        // Also serves CB_FTA, CB_InBouquet and CB_NewChannels.
        private void CB_PiconFilter_CheckedChanged(object sender, EventArgs e)
        {
            SetFilter();
        }

        // ================================================================
        // Grids and tree
        // ================================================================

        private void ViewService_MouseDown(object sender, MouseEventArgs e)
        {
            // mdindex is -1 when the press hits no row. Only a row hit updates RowIndex and sets a
            // drag-size rectangle centred on the press point.
            DataGridView.HitTestInfo hit = ViewService.HitTest(e.X, e.Y);
            mdindex = hit.RowIndex;
            if (hit.RowIndex != -1)
            {
                RowIndex = hit.RowIndex;
                mdrect = new Rectangle(new Point(e.X - SystemInformation.DragSize.Width / 2, e.Y - SystemInformation.DragSize.Height / 2), SystemInformation.DragSize);
            }
            else
            {
                mdrect = Rectangle.Empty;
            }
            // The service menu is set for the row or no-row case on every press.
            SetServiceMenu(hit.RowIndex != -1);
        }

        private void ViewBouquet_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = ViewBouquet.HitTest(e.X, e.Y);
            mdindex = hit.RowIndex;
            if (hit.RowIndex != -1)
            {
                RowIndex = hit.RowIndex;
                mdrect = new Rectangle(new Point(e.X - SystemInformation.DragSize.Width / 2, e.Y - SystemInformation.DragSize.Height / 2), SystemInformation.DragSize);
                // A non-empty alternative cell gives the alternative menu. Otherwise flags "64"
                // give the flag menu, and anything else the plain one. A press off the rows leaves
                // the menu as it was.
                if (Convert.ToString(ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetAlternative"].Value) != "")
                    SetBouquetMenu("alternativ");
                else if (Convert.ToString(ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetFlags"].Value) == "64")
                    SetBouquetMenu("flag");
                else
                    SetBouquetMenu("");
            }
            else
            {
                mdrect = Rectangle.Empty;
            }
        }

        private void ViewService_DragLeave(object sender, EventArgs e)
        {
        }

        private void ViewService_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Same colours as the bouquet grid: "1" green, "0" red, "5" yellow.
            if (e.RowIndex != -1 && e.ColumnIndex != -1 && ViewService.Columns[e.ColumnIndex].Name == "DGV_Picon")
            {
                string value = Convert.ToString(e.Value);
                Color color = value == "1" ? Color.Green : value == "0" ? Color.Red : value == "5" ? Color.Yellow : Color.Empty;
                if (color != Color.Empty)
                {
                    e.CellStyle.BackColor = color;
                    e.CellStyle.ForeColor = color;
                    e.CellStyle.SelectionBackColor = color;
                }
            }
        }

        private void ViewService_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The double-clicked row is stored in RowIndex, as a mouse press does, before the edit
            // handler runs.
            RowIndex = e.RowIndex;
            MI_EditService_Click(sender, e);
        }

        private static TreeNode FindNode(TreeNodeCollection nodes, string name)
        {
            // Depth-first: a node's own tag is checked before its children, and its children
            // before its later siblings, so the first match in that order wins. A null tag
            // compares as empty text.
            foreach (TreeNode node in nodes)
            {
                if (Convert.ToString(node.Tag) == name)
                    return node;
                TreeNode found = FindNode(node.Nodes, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        // Selects the tree node whose tag (its file name) equals name.
        public void SelectedNode(TreeNodeCollection nodes, string name)
        {
            // A name with no node leaves the selection unchanged.
            TreeNode node = FindNode(nodes, name);
            if (node != null)
                ViewBouquetList.SelectedNode = node;
        }

        public void DeleteNode(TreeNodeCollection nodes, string name)
        {
            TreeNode node = FindNode(nodes, name);
            if (node != null)
                node.Remove();
        }

        // ================================================================
        // Lists
        // ================================================================

        public void ClearFile()
        {
            // ChannelData keeps its tables and loses its rows. The root nodes stay and lose only
            // their children.
            ChannelData.Clear();
            foreach (TreeNode node in ViewBouquetList.Nodes)
                node.Nodes.Clear();
            // SetProvider fills the boxes again only while item 0 is all they hold.
            while (C_SatelliteFilter.Items.Count > 1)
                C_SatelliteFilter.Items.RemoveAt(1);
            while (C_ProviderFilter.Items.Count > 1)
                C_ProviderFilter.Items.RemoveAt(1);
            SetStatus();
        }

        // Writes ChannelData as XML, encrypted, into the list file lastsourcefile.
        public void SaveList()
        {
            try
            {
                // The XML goes to a temporary file, and EncryptData returns the path of its
                // encrypted copy. That copy overwrites lastsourcefile, and both temporary files
                // are deleted afterwards.
                string xml = Path.GetTempFileName();
                ChannelData.WriteXml(xml);
                string crypted = EncryptData(xml, ListKey, ListIvLength);
                File.Copy(crypted, MySettingsProperty.Settings.lastsourcefile, true);
                File.Delete(crypted);
                File.Delete(xml);
            }
            catch (Exception ex)
            {
                ErrorLog("SaveListError", ex.ToString());
                Interaction.MsgBox(Language.GetString("SaveListError"), MsgBoxStyle.Critical, Language.GetString("Error"));
            }
        }

        public void SaveListIntern()
        {
            SaveList();
        }

        private void LoadList(string file)
        {
            // Old data and tree nodes are cleared before the worker starts. ProgressType is set
            // before ShowDialog, which blocks until RunWorkerCompleted closes the progress form.
            ClearFile();
            BW_LoadFiles.RunWorkerAsync(file);
            MyProject.Forms.FormProgress.ProgressType = "LoadFile";
            MyProject.Forms.FormProgress.ShowDialog();
        }

        private void BW_LoadFiles_DoWork(object sender, DoWorkEventArgs e)
        {
            // DecryptData yields the path of a temporary XML file, or null, which leaves the list
            // empty. ExportData gets only ChannelData's schema, so the worker reads into its own
            // DataSet.
            string xml = DecryptData(Conversions.ToString(e.Argument), ListKey, ListIvLength);
            ExportData = ChannelData.Clone();
            // The file becomes the current list once it has loaded; until then the list is a new one.
            MySettingsProperty.Settings.lastsourcefile = xml != null ? Conversions.ToString(e.Argument) : "";
            if (xml != null)
            {
                ExportData.ReadXml(xml);
                File.Delete(xml);
            }
        }

        private void BW_LoadFiles_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void BW_LoadFiles_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // After an exception in DoWork nothing is merged. ExportData is replaced either way,
            // so the loaded copy is not kept.
            if (e.Error == null)
            {
                // Merge adds the worker's rows into the bound tables on the UI thread. Bouquets of
                // type "TV" then go under root 0 and any other type under root 1, each node tagged
                // with its file name.
                ChannelData.Merge(ExportData);
                CheckPicon();
                // Bouquets go under the TV and Radio roots in index order, alternatives under the
                // bouquet that holds their placeholder row.
                foreach (DataRow row in ChannelData.Tables["bouquetindex"].Rows.Cast<DataRow>().OrderBy(r => Conversions.ToInteger(r["index"])))
                    ViewBouquetList.Nodes[Convert.ToString(row["type"]) == "TV" ? 0 : 1].Nodes.Add(new TreeNode(Convert.ToString(row["name"])) { Tag = row["file"] });
                foreach (DataRow row in ChannelData.Tables["alternativindex"].Rows)
                {
                    DataRow[] holder = ChannelData.Tables["bouquet"].Select("alternativ='" + Convert.ToString(row["file"]).Replace("'", "''") + "'");
                    // The parent is the node tagged with the file of the first bouquet row whose
                    // alternativ column names this alternative. Without such a row or node, the
                    // alternative gets no tree node.
                    TreeNode parent = holder.Length > 0 ? FindNode(ViewBouquetList.Nodes, Convert.ToString(holder[0]["filename"])) : null;
                    if (parent != null)
                        parent.Nodes.Add(new TreeNode(Convert.ToString(row["name"])) { Tag = row["file"] });
                }
                SetProvider();
                ResetFilter();
                // The first TV bouquet is selected when there is one.
                if (ViewBouquetList.Nodes[0].Nodes.Count > 0)
                    ViewBouquetList.SelectedNode = ViewBouquetList.Nodes[0].Nodes[0];
            }
            ExportData = new DataSet();
            MyProject.Forms.FormProgress.Close();
        }

        private void MI_OpenFileLocal_Click(object sender, EventArgs e)
        {
            if (F_Open.ShowDialog() != DialogResult.OK)
                return;
            // A .bef file is a saved list. Any other chosen file is opened through OpenSettings by
            // its folder.
            if (Path.GetExtension(F_Open.FileName).ToLower() == ".bef")
            {
                LoadList(F_Open.FileName);
                return;
            }
            OpenSettings(Path.GetDirectoryName(F_Open.FileName), false);
        }

        private void MI_SaveFile_Click(object sender, EventArgs e)
        {
            // A list without a file name asks for one first; cancelling saves nothing.
            if (Operators.CompareString(Strings.Trim(MySettingsProperty.Settings.lastsourcefile), "", false) == 0)
            {
                if (F_Save.ShowDialog() != DialogResult.OK)
                    return;
                MySettingsProperty.Settings.lastsourcefile = F_Save.FileName;
            }
            SaveList();
        }

        private void MI_FileFormatChange_Click(object sender, EventArgs e)
        {
            MyProject.Forms.FormFormat.ShowDialog();
        }

        // ================================================================
        // Receiver files
        // ================================================================

        private void SaveFiles(string dir, bool box)
        {
            // ExportData is a full copy of ChannelData, so BW_SaveFiles works on rows the grids
            // cannot change while it runs. SaveBox and SelectType tell the save code whether this
            // is an upload.
            Directory.CreateDirectory(dir);
            SaveBox = box;
            SelectType = box ? "SaveBox" : "SaveLocal";
            ExportData = ChannelData.Copy();
            BW_SaveFiles.RunWorkerAsync(dir);
            MyProject.Forms.FormProgress.ProgressType = "SaveFiles";
            MyProject.Forms.FormProgress.ShowDialog();
        }

        private void MI_SaveAsLocal_Click(object sender, EventArgs e)
        {
            if (F_Import.ShowDialog() == DialogResult.OK)
                SaveFiles(F_Import.SelectedPath, false);
        }

        private void TS_FilesUpload_Click(object sender, EventArgs e)
        {
            // Files for the receiver are written to Services\<list name>\, where SaveTimer keeps
            // timers.xml.
            // A list without a file uses the profile's name. Only the files of this save go up:
            // earlier ones (a download's satellites.xml, removed bouquets) are cleared first.
            string name = Path.GetFileNameWithoutExtension(Strings.Trim(MySettingsProperty.Settings.lastsourcefile));
            string dir = MySettingsProperty.Settings.bouqueteditorpath + "\\Services\\" + (name != "" ? name : ProfilName) + "\\";
            // Only files directly in the folder are deleted; subfolders stay.
            if (Directory.Exists(dir))
                foreach (string file in Directory.GetFiles(dir))
                    File.Delete(file);
            SaveFiles(dir, true);
        }

        private void MI_SaveAsBox_Click(object sender, EventArgs e)
        {
            // The clicked item's text is the profile name, which becomes the current profile
            // before the upload.
            SelectProfil(((ToolStripItem)sender).Text);
            TS_FilesUpload_Click(sender, e);
        }

        private void SelectProfil(string profil)
        {
            LoadProfil(profil);
            MySettingsProperty.Settings.lastprofile = profil;
            TS_ProfileSelect.Text = Language.GetString("Profil") + ": " + profil;
        }

        private void TS_ProfileSelect_Click(object sender, EventArgs e)
        {
            SelectProfil(((ToolStripItem)sender).Text);
        }

        // Writes the lamedb (E2) or services (E1) file in the format the source table names.
        public void SaveService(string filename)
        {
            try
            {
                // A local save with no BoxType falls back to the mainservice setting. E1 writes a
                // file named services, and anything else writes lamedb.
                if ((Operators.CompareString(SelectType, "SaveLocal", false) == 0) & (Operators.CompareString(BoxType, "", false) == 0))
                    BoxType = MySettingsProperty.Settings.mainservice;
                string file = Operators.CompareString(BoxType, "E1", false) == 0 ? "services" : "lamedb";
                // The first line repeats the format from row 0 of the source table; only "eDVB
                // services /4/" adds each transponder's flags.
                string format = Convert.ToString(ExportData.Tables["source"].Rows[0]["type"]);
                bool flags = format == "eDVB services /4/";
                StreamWriter writer = new StreamWriter(Path.Combine(filename, file));
                BW_SaveFiles.ReportProgress(0, file);
                writer.WriteLine(format);
                writer.WriteLine("transponders");
                foreach (DataRow r in ExportData.Tables["transponder"].Rows)
                {
                    string type = Convert.ToString(r["tunertype"]);
                    // Transponder key in hex: namespace with 8 digits, then transponder and
                    // network id with 4 each. Transponder id 1 and network id 133 end in
                    // ":0001:0085".
                    writer.WriteLine(Conversions.ToLong(r["namespace"]).ToString("x8") + ":" + Conversions.ToLong(r["transponderid"]).ToString("x4") + ":" + Conversions.ToLong(r["networkid"]).ToString("x4"));
                    string[] fields;
                    // Tuner types s and c and any other type each have their own field order. The
                    // fields are joined with ':' and written after a tab and the type letter,
                    // followed by a "/" line.
                    if (type == "s")
                        fields = new[] { "frequence", "symbolrate", "polarisation", "fec", "orbitalposition", "inversion" };
                    else if (type == "c")
                        fields = new[] { "frequence", "symbolrate", "inversion", "modulation", "fec" };
                    else
                        fields = new[] { "frequence", "bandwidth", "coderatehp", "coderatelp", "modulation", "transmissionmode", "guardinterval", "hierarchy", "inversion" };
                    string line = string.Join(":", fields.Select(f => Convert.ToString(r[f])));
                    if (flags)
                        line += ":" + Convert.ToString(r["flags"]);
                    // DVB-S2 adds system, modulation, rolloff and, when set, pilot.
                    if (type == "s" && Convert.ToString(r["system"]) != "")
                    {
                        line += ":" + r["system"] + ":" + r["modulation"] + ":" + r["rolloff"];
                        if (Convert.ToString(r["pilot"]) != "")
                            line += ":" + r["pilot"];
                    }
                    writer.WriteLine("\t" + type + " " + line);
                    writer.WriteLine("/");
                }
                writer.WriteLine("end");
                writer.WriteLine("services");
                string yes = Language.GetString("Yes");
                string[] pids = { "videopid", "audiopid", "teletextpid", "pcrpid", "ac3pid", "bitstreamdelay", "pcmdelay" };
                foreach (DataRow r in ExportData.Tables["service"].Rows)
                {
                    // Service key: service id, namespace, transponder id and network id in hex,
                    // then service type and index as stored.
                    writer.WriteLine(Conversions.ToLong(r["serviceid"]).ToString("x4") + ":" + Conversions.ToLong(r["namespace"]).ToString("x8") + ":" + Conversions.ToLong(r["transponderid"]).ToString("x4") + ":" + Conversions.ToLong(r["networkid"]).ToString("x4") + ":" + Convert.ToString(r["servicetype"]) + ":" + Convert.ToString(r["serviceindex"]));
                    writer.WriteLine(Convert.ToString(r["name"]));
                    // The inverse of SplitOther: provider, c:NN<pid hex>, f:<flags>, then the other entries.
                    List<string> details = new List<string> { "p:" + Convert.ToString(r["provider"]) };
                    for (int k = 0; k <= pids.Length - 1; k++)
                    {
                        // Prefixing "0" turns an empty cell into 0, which is skipped. k is the
                        // pid's position in pids, so a videopid of 511 at k = 0 gives "c:0001ff".
                        long pid = Conversions.ToLong("0" + Convert.ToString(r[pids[k]]));
                        if (pid != 0)
                            details.Add("c:0" + k + pid.ToString("x4"));
                    }
                    // keep, hide and pmt set bits 1, 2 and 4, written with four digits, so keep
                    // plus pmt gives "f:0005". The new marker "f:40" is written only when none of
                    // the three is set.
                    int flag = (Convert.ToString(r["keep"]) == yes ? 1 : 0) | (Convert.ToString(r["hide"]) == yes ? 2 : 0) | (Convert.ToString(r["pmt"]) == yes ? 4 : 0);
                    if (flag != 0)
                        details.Add("f:" + flag.ToString("0000"));
                    else if (Convert.ToString(r["new"]) == yes)
                        details.Add("f:40");
                    if (Convert.ToString(r["other"]) != "")
                        details.Add(Convert.ToString(r["other"]));
                    writer.WriteLine(string.Join(",", details));
                }
                writer.WriteLine("end");
                writer.WriteLine("");
                writer.Write("Saved with Bouquet Editor Suite v1.10");
                writer.Close();
            }
            catch (Exception ex)
            {
                ErrorLog("ExportServiceError", ex.ToString());
                Interaction.MsgBox(Language.GetString("ExportServiceError"), MsgBoxStyle.Critical, Language.GetString("Error"));
            }
        }

        // Puts the saved files into the profile's receiver folders over FTP.
        public void UploadFiles(string filename)
        {
            try
            {
                // Progress value 1 is reported before connecting, and 2 with each file name.
                BW_SaveFiles.ReportProgress(1, "");
                int timeout = Conversions.ToInteger(MySettingsProperty.Settings.ftptimeout);
                BytesRoad.Net.Ftp.FtpClient ftp = new BytesRoad.Net.Ftp.FtpClient();
                ftp.PassiveMode = FTPMode;
                ftp.Connect(timeout, FTPIP, Conversions.ToInteger(FTPPort));
                ftp.Login(timeout, FTPUserName, FTPPassword);
                ftp.UsedEncoding = Encoding.Default;
                foreach (string file in Directory.GetFiles(filename))
                {
                    string name = Path.GetFileName(file);
                    // lamedb and services go to ServicePath, timers.xml to TimerXMLPath, and every
                    // other file to BouquetPath. A missing trailing slash is added.
                    string target = name == "lamedb" || name == "services" ? ServicePath : name == "timers.xml" ? TimerXMLPath : BouquetPath;
                    if (!target.EndsWith("/"))
                        target += "/";
                    BW_SaveFiles.ReportProgress(2, name);
                    ftp.PutFile(timeout, target + name, file);
                }
                ftp.Disconnect(timeout);
                // The reload request runs only after every file is up and the connection is
                // closed; any failure on the way skips it.
                ReloadAfterUpload();
            }
            catch (Exception ex)
            {
                ErrorLog("UploadFilesError", ex.ToString());
                Interaction.MsgBox(Language.GetString("ConnectionError"), MsgBoxStyle.Critical, Language.GetString("Error"));
            }
        }

        public void SendCommand(string Command, string type)
        {
            try
            {
                byte[] buffer = Encoding.Default.GetBytes(Command + "\r\n");
                byte[] buf = new byte[256];
                // The reply must end with this prompt: "# " for E2, "> " otherwise.
                string prompt = Operators.CompareString(BoxType, "E2", false) == 0 ? "# " : "> ";
                RecvString = string.Empty;
                // Each call appends its reply to Logs/Telnetlog.txt. When the socket is not
                // connected, only a line break is written.
                TelnetStream = new FileStream(MySettingsProperty.Settings.bouqueteditorpath + "/Logs/Telnetlog.txt", FileMode.Append);
                TelnetLog = new StreamWriter(TelnetStream);
                if (Telnet.Connected)
                {
                    Telnet.Send(buffer, buffer.Length, SocketFlags.None);
                    try
                    {
                        // Reads until the shell prompt, the password question after the user name,
                        // or a refused password; the socket's receive timeout ends a silent wait.
                        while (true)
                        {
                            // Receive fills at most 256 bytes per call; 0 means the other side
                            // closed the connection.
                            int size = Telnet.Receive(buf);
                            if (size == 0)
                                break;
                            RecvString = RecvString + Encoding.Default.GetString(buf, 0, size);
                            if (RecvString.EndsWith(prompt) | RecvString.EndsWith("Password: ") | RecvString.Contains("incorrect"))
                                break;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // After the user name is sent, SendPassword records whether the reply asks for
                    // a password.
                    if (Operators.CompareString(type, "username", false) == 0)
                        SendPassword = RecvString.Contains("Password");
                }
                // Space-backspace pairs are removed before logging.
                TelnetLog.Write(RecvString.Replace(" \b", "") + "\r\n");
                TelnetLog.Close();
                TelnetStream.Close();
            }
            catch (Exception ex)
            {
                // On an error, the writer and stream are closed if they were opened. The error
                // goes to the error log without a message box.
                if (TelnetLog != null)
                    TelnetLog.Close();
                if (TelnetStream != null)
                    TelnetStream.Close();
                ErrorLog("SendCommandError", ex.ToString());
            }
        }

        // SaveTimer's refresh time as FormInfoBar reckons its EPG times.
        public int GetTimestamp(DateTime FromDateTime)
        {
            return FormInfoBar.GetTimestamp(FromDateTime);
        }

        // ================================================================
        // Picons
        // ================================================================

        // The check sources get views of their own, so the workers' filters leave the grids alone.
        private void BindCheckSorts()
        {
            CheckSort.DataSource = new DataView(ChannelData.Tables["service"]);
            CheckBouquetSort.DataSource = new DataView(ChannelData.Tables["bouquet"]);
        }

        private void RunPiconJob(BackgroundWorker worker, List<string> types, string progressType)
        {
            // The worker starts before the modal progress form is shown and receives the list as
            // its argument. ShowDialog then blocks until that form is closed.
            worker.RunWorkerAsync(types);
            MyProject.Forms.FormProgress.ProgressType = progressType;
            MyProject.Forms.FormProgress.ShowDialog();
        }

        private void MI_CheckSymlinks_Click(object sender, EventArgs e)
        {
            BW_SymlinkCheck.RunWorkerAsync();
            MyProject.Forms.FormProgress.ProgressType = "SymlinkCheck";
            MyProject.Forms.FormProgress.ShowDialog();
        }

        private void MI_CheckPicons_Click(object sender, EventArgs e)
        {
            MyProject.Forms.FormCheck.ProgressType = "CheckPicons";
            // Only when ShowChoice returns true does the check run; CheckPicon follows after the
            // progress form has closed.
            if (ShowChoice(MyProject.Forms.FormCheck))
            {
                // New views over the tables are bound before each check, so filters left by an
                // earlier job are dropped.
                BindCheckSorts();
                RunPiconJob(BW_PiconCheck, new List<string>(MyProject.Forms.FormCheck.TypeList), "PiconCheck");
                CheckPicon();
            }
        }

        private void MI_CreatePicons_Click(object sender, EventArgs e)
        {
            if (ShowChoice(MyProject.Forms.FormSelect))
                RunPiconJob(BW_PiconCreate, new List<string>(MyProject.Forms.FormSelect.TypeList), "PiconCreate");
        }

        private void MI_ConvertPicons_Click(object sender, EventArgs e)
        {
            if (ShowChoice(MyProject.Forms.FormConvert))
                RunPiconJob(BW_PiconConvert, new List<string>(MyProject.Forms.FormConvert.TypeList), "PiconConvert");
        }

        private void MI_ImportLocalPicons_Click(object sender, EventArgs e)
        {
            // The import list is style, Name or Reference, "Local" and the source folder.
            if (ShowChoice(MyProject.Forms.FormImport) && F_Import.ShowDialog() == DialogResult.OK)
            {
                // ExportData is copied from ChannelData before the import starts, so the worker
                // reads from its own rows.
                List<string> types = new List<string>(MyProject.Forms.FormImport.TypeList) { "Local", F_Import.SelectedPath };
                ExportData = ChannelData.Copy();
                RunPiconJob(BW_PiconImport, types, "ImportLocalPicons");
            }
        }

        private void MI_ImportBoxPicons_Click(object sender, EventArgs e)
        {
            string profil = ((ToolStripItem)sender).Text;
            SelectProfil(profil);
            if (ShowChoice(MyProject.Forms.FormImport))
            {
                // For a box import the profile name takes the place of "Local" and the folder.
                // PiconStyle keeps the chosen style from types[0].
                List<string> types = new List<string>(MyProject.Forms.FormImport.TypeList) { profil };
                PiconStyle = types[0];
                ExportData = ChannelData.Copy();
                RunPiconJob(BW_PiconImport, types, "ImportBoxPicons");
            }
        }

        private void MI_ExportBoxPicons_Click(object sender, EventArgs e)
        {
            SelectProfil(((ToolStripItem)sender).Text);
            MyProject.Forms.FormCheck.ProgressType = "ExportPicons";
            if (ShowChoice(MyProject.Forms.FormCheck))
            {
                BindCheckSorts();
                RunPiconJob(BW_PiconExport, new List<string>(MyProject.Forms.FormCheck.TypeList), "ExportBoxPicons");
            }
        }

        private void BW_PiconExport_DoWork(object sender, DoWorkEventArgs e)
        {
            // A fourth entry is the folder of a local export (MI_ExportLocalPicons_Click).
            if (((List<string>)e.Argument).Count > 3)
                PiconExportLocal((List<string>)e.Argument);
            else
                PiconExportBox((List<string>)e.Argument);
        }

        private void BW_PiconExport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // 0 carries "Connect", "Delete" or the row count; other values are the rows done.
            if (e.ProgressPercentage == 0)
            {
                // "Connect" switches the bar to a marquee and adds the profile name to the title.
                // "Delete" changes nothing. Any other text is the row count, which sets the block
                // bar's maximum.
                if (Operators.CompareString(e.UserState.ToString(), "Connect", false) == 0)
                {
                    MyProject.Forms.FormProgress.LB_Details.Text = Language.GetString("ConnectTo") + " " + MySettingsProperty.Settings.lastprofile;
                    MyProject.Forms.FormProgress.Text = MyProject.Forms.FormProgress.Text + " - " + MySettingsProperty.Settings.lastprofile;
                    MyProject.Forms.FormProgress.LB_Status.Visible = false;
                    MyProject.Forms.FormProgress.P_Status.MarqueeAnimationSpeed = 30;
                    MyProject.Forms.FormProgress.P_Status.Style = ProgressBarStyle.Marquee;
                }
                else if (Operators.CompareString(e.UserState.ToString(), "Delete", false) != 0)
                {
                    MyProject.Forms.FormProgress.P_Status.Style = ProgressBarStyle.Blocks;
                    MyProject.Forms.FormProgress.P_Status.Maximum = Conversions.ToInteger(e.UserState);
                }
            }
            else
            {
                // The count label hidden during the connect step shows again with the first row.
                MyProject.Forms.FormProgress.LB_Status.Visible = true;
                MyProject.Forms.FormProgress.P_Status.PerformStep();
                MyProject.Forms.FormProgress.LB_Status.Text = Conversions.ToString(e.ProgressPercentage) + "/" + Conversions.ToString(MyProject.Forms.FormProgress.P_Status.Maximum);
                MyProject.Forms.FormProgress.LB_Details.Text = Language.GetString("Exporting") + " " + Path.GetFileName(Conversions.ToString(e.UserState));
            }
        }

        private void BW_PiconExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the progress form ends the ShowDialog in RunPiconJob; the log form then
            // opens modally.
            MyProject.Forms.FormProgress.Close();
            MyProject.Forms.FormLog.ShowDialog();
        }
    }
}
