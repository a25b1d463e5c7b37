using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BouquetEditorSuite
{
    public partial class FormMain
    {
        private System.ComponentModel.IContainer components;

        // Backing fields of the WithEvents properties in FormMain.Designer.cs, FormMain.Views.Designer.cs,
        // FormMain.ChannelData.Designer.cs and FormMain.Parse.cs.
        private DataGridView _ViewBouquet, _ViewService;
        private TextBox _TB_NameFilter, _TB_TypeFilter;
        private Label _LB_NameFilter, _LB_ProviderFilter, _LB_SatFilter, _LB_TypeFilter;
        private GroupBox _GB_Filter;
        private CheckBox _CB_PiconFilter;
        private ToolStripMenuItem _CM_Close, _CM_Options, _CM_Show, _MI_About, _MI_CheckPicons, _MI_CheckSymlinks, _MI_CheckUnusedPicons,
            _MI_ClearPicons, _MI_ConvertPicons, _MI_CreatePicons, _MI_DeleteOptions, _MI_DeleteUnusedPicons,
            _MI_EditOptions, _MI_Exit, _MI_ExportLocalPicons, _MI_ExportOptions, _MI_ExportPicons, _MI_File,
            _MI_FileFormatChange, _MI_Functions, _MI_Help, _MI_ImportLocalPicons, _MI_ImportOptions,
            _MI_ImportPicons, _MI_OpenFile, _MI_OpenFileLocal, _MI_Options, _MI_Picons, _MI_RestoreUnusedPicons,
            _MI_SaveAs, _MI_SaveAsLocal, _MI_SaveFile, _MI_ServiceBouquet, _MI_Symlinks, _TS_CheckUnusedPicons,
            _TS_DeleteOptions, _TS_DeleteUnusedPicons, _TS_EditOptions, _TS_ExportLocalPicons, _TS_ExportOptions,
            _TS_ImportLocalPicons, _TS_ImportOptions, _TS_OpenFileLocal, _TS_RestoreUnusedPicons, _TS_SaveAsLocal;
        private ComboBox _C_ProviderFilter, _C_SatelliteFilter;
        private OpenFileDialog _F_Open;
        private DataSet _ChannelData, _DS_MergeData;
        private DataTable _DT_Bouquet, _DT_Service, _DT_Source, _DT_Transponder, _DataTable1, _DataTable2, _DataTable3,
            _DataTable5, _DataTable6;
        private DataColumn _DataColumn1, _DataColumn2, _DataColumn3, _DataColumn4, _DataColumn5, _DataColumn6, _DataColumn7,
            _DataColumn8, _DataColumn9, _DataColumn10, _DataColumn11, _DataColumn12, _DataColumn13, _DataColumn14,
            _DataColumn15, _DataColumn16, _DataColumn17, _DataColumn18, _DataColumn19, _DataColumn20, _DataColumn21,
            _DataColumn22, _DataColumn23, _DataColumn24, _DataColumn25, _DataColumn26, _DataColumn27, _DataColumn28,
            _DataColumn29, _DataColumn30, _DataColumn31, _DataColumn32, _DataColumn33, _DataColumn34, _DataColumn35,
            _DataColumn36, _DataColumn37, _DataColumn38, _DataColumn39, _DataColumn40, _DataColumn41, _DataColumn42,
            _DataColumn43, _DataColumn44, _DataColumn45, _DataColumn46, _DataColumn47, _DataColumn48, _DataColumn49,
            _DataColumn50, _DataColumn51, _DataColumn52, _DataColumn53, _DataColumn54, _DataColumn55, _DataColumn56,
            _DataColumn57, _DataColumn58, _DataColumn59, _DataColumn60, _DataColumn61, _DataColumn62, _DataColumn63,
            _DataColumn64, _DataColumn65, _DataColumn66, _DataColumn67, _DataColumn68, _DataColumn69, _DataColumn70,
            _DataColumn71, _DataColumn72, _DataColumn73, _DataColumn75, _DataColumn76, _DataColumn77, _DataColumn78,
            _DataColumn79, _DataColumn80, _DataColumn81, _DataColumn82, _DataColumn83, _DataColumn84, _DataColumn85,
            _DataColumn86, _DataColumn87, _DataColumn88, _DataColumn89, _DataColumn90, _DataColumn91, _DataColumn92,
            _DataColumn93, _DataColumn94, _DataColumn95, _DataColumn96, _DataColumn97, _DataColumn98, _DataColumn99,
            _DataColumn100, _DataColumn101, _DataColumn102, _DataColumn103, _DataColumn104, _DataColumn105,
            _DataColumn106, _DataColumn107, _DataColumn108, _DataColumn109, _DataColumn110, _DataColumn111,
            _DataColumn112, _DataColumn113, _DataColumn114, _DataColumn115, _DataColumn116, _DataColumn117,
            _DataColumn118, _DataColumn119, _DataColumn120, _DataColumn121, _DataColumn122, _DataColumn123,
            _DataColumn145, _DataColumn146, _DataColumn147, _DataColumn148, _DataColumn149, _DataColumn150,
            _DataColumn151, _DataColumn152, _DataColumn153, _DataColumn154, _DataColumn155, _DataColumn157,
            _DataColumn158, _DataColumn199;
        private BackgroundWorker _BW_LoadFiles, _BW_ParseFiles;
        private SaveFileDialog _F_Save;
        private StatusStrip _ST_Menu;
        private ToolStripStatusLabel _ST_Channels, _ST_Provider, _ST_Satellites;
        private TreeView _ViewBouquetList;
        private SplitContainer _SplitView1, _SplitView2;
        private ToolStripButton _TS_CheckPicons, _TS_CheckSymlinks, _TS_ConvertPicons, _TS_CreatePicons, _TS_FileFormatChange,
            _TS_FilesDownload, _TS_FilesUpload, _TS_SaveFile;
        private ToolStripSeparator _CM_Seperator, _MI_Seperator, _TS_Separator1, _TS_Separator2, _TS_Separator3, _TS_Seperator4;
        private ToolStripSplitButton _TS_ClearPicons, _TS_ExportPicons, _TS_ImportPicons, _TS_OpenFile, _TS_Options, _TS_ProfileSelect,
            _TS_SaveAs;
        private NotifyIcon _NI_Tray;
        private System.Windows.Forms.Timer _TI_FadeIn, _TI_FadeOut;
        private ContextMenuStrip _CM_Tray;
        private FolderBrowserDialog _F_Import;
        private DataGridViewTextBoxColumn _DGV_Ac3PID, _DGV_AudioPID, _DGV_BitstreamDelay, _DGV_Bouquet, _DGV_Flags, _DGV_New, _DGV_Other,
            _DGV_PCMDelay, _DGV_PcrPID, _DGV_TeletextPID, _DGV_VideoPID;
        // Controls the code uses that have no WithEvents property; their existing handlers are wired
        // in InitializeComponent.
        internal ToolStripMenuItem MI_AC3Pid, MI_AirVideo, MI_AirVideoDelete, MI_AirVideoExport, MI_AlternativCreate,
            MI_AlternativeDelete, MI_AudioPid, MI_Bandwidth, MI_BitstreamDelay, MI_BouquetDeletePicons, MI_BouquetFunctions,
            MI_BouquetPiconViewer, MI_BouquetStream, MI_BouquetUploadPicons, MI_BouquetZap, MI_BoxControl,
            MI_CategoryBouquet, MI_ChangeServiceType, MI_ChannelB, MI_ChannelName, MI_ChannelNumber, MI_CodeRateHP,
            MI_CodeRateLP, MI_CollapseAll, MI_CopyChannel, MI_CountryBouquet, MI_CreateRefresh, MI_CutChannel,
            MI_Decryption, MI_DeepStandby, MI_DeleteBouquet, MI_DeleteChannel, MI_DeleteRefresh, MI_DeleteService,
            MI_DoubleDeleteRefresh, MI_EditService, MI_EmptyBouquet, MI_EncryptedChannel, MI_ExpandAll, MI_FEC,
            MI_Flags, MI_FlagsB, MI_Frequence, MI_GuardInterval, MI_GuiRestart, MI_Handbook, MI_Hide,
            MI_HideChannels, MI_Hierarchy, MI_ImportData, MI_Inversion, MI_Keep, MI_KingOfSat, MI_Modulation,
            MI_Name, MI_NameB, MI_Namespace, MI_NamespaceB, MI_NetworkID, MI_NetworkIDB, MI_New, MI_NewBouquet,
            MI_NewChannel, MI_NewChannelBoquet, MI_NotUpdateChannel, MI_OrbitalPosition, MI_OrbitalPositionB,
            MI_Other, MI_PCMDelay, MI_PCRPid, MI_PasteChannel, MI_PiconStatus, MI_PiconStatusB, MI_Pilot, MI_Pmt,
            MI_Polarisation, MI_Provider, MI_ProviderBouquet, MI_RefreshBouquet, MI_RefreshService,
            MI_RemoveEmptyBouquets, MI_RenameBouquet, MI_RenameChannel, MI_ResetChannel, MI_Restart, MI_Rolloff,
            MI_SatName, MI_SatelliteBouquet, MI_ServiceFunktions, MI_ServiceID, MI_ServiceIDB,
            MI_ServicePiconDelete, MI_ServicePiconUpload, MI_ServicePiconViewer, MI_ServiceStream, MI_ServiceType,
            MI_ServiceTypeB, MI_ServiceZapChannel, MI_SetCategory, MI_SetLanguage, MI_SetMarker, MI_ShowPicon,
            MI_ShowPiconB, MI_SortBouquets, MI_SortRefresh, MI_Standby, MI_SymbolRate, MI_System, MI_TeletextPid,
            MI_TransmissionMode, MI_TransponderID, MI_TransponderIDB, MI_TunerType, MI_VideoPit, Mi_CreateSettings,
            TS_AirVideoDelete, TS_AirVideoExport, TS_CreateSettings, TS_DeepStandby, TS_GUIRestart, TS_ImportData,
            TS_Restart, TS_Standby;
        internal ToolStripComboBox MI_ChangeCategory, MI_ChangeLanguage;
        internal ToolStripSplitButton TS_AirVideo, TS_BoxControl, TS_KingOfSat;
        internal CheckBox CB_FTA, CB_InBouquet, CB_NewChannels;
        internal ToolTip FilterToolTip;
        internal WebBrowser W_DownloadData;
        internal BackgroundWorker BW_PiconCheck, BW_PiconCreate, BW_PiconConvert, BW_PiconImport, BW_PiconExport,
            BW_PiconUpload, BW_DeleteBouquet;
        // Containers: main menu, toolbar, bouquet status strip, the grids' and the tree's context menus
        // and the column choosers shown on the grids' column headers.
        internal MenuStrip MS_Menu;
        internal ToolStrip TS_Menu;
        internal StatusStrip ST_Bouquet;
        internal ContextMenuStrip CM_Service, CM_Bouquet, CM_BouquetList, CM_SelectServiceTypes, CM_SelectBouquetTypes;

        // Column names of the "service" table, shared by ChannelData and DS_MergeData.
        private const string ServiceColumns = "name,provider,servicetype,serviceid,transponderid,networkid,namespace," +
            "serviceindex,orbitalposition,satname,piconexist,piconfile,bouquet,category,language,new,flags,tunertype," +
            "frequence,symbolrate,polarisation,fec,inversion,modulation,rolloff,pilot,system,keep,hide,pmt,videopid," +
            "audiopid,teletextpid,pcrpid,ac3pid,bitstreamdelay,pcmdelay,decryption,other";
        private const string TransponderColumns = "tunertype,namespace,transponderid,networkid,frequence,symbolrate," +
            "polarisation,fec,orbitalposition,inversion,flags,system,modulation,rolloff,pilot," +
            "bandwidth,coderatehp,coderatelp,transmissionmode,guardinterval,hierarchy";
        // "flags" is column 2: CheckPicons reads it by position.
        private const string BouquetColumns = "filename,name,flags,channelname,servicetype,serviceid,transponderid," +
            "networkid,namespace,serviceindex,orbitalposition,piconexist,piconfile,alternativ";

        /// <summary>Adds string columns (piconfile holds image bytes) named in order and returns them.</summary>
        private static DataColumn[] AddColumns(DataTable table, string names)
        {
            var columns = new List<DataColumn>();
            foreach (string name in names.Split(','))
            {
                var column = new DataColumn(name);
                if (name == "piconfile")
                {
                    column.DataType = typeof(byte[]);
                    // FormDetails puts Images into the bound picon cells; .NET's grid stored them as bytes, mono's does not.
                    table.ColumnChanging += (s, e) => { if (e.Column == column && e.ProposedValue is Image) e.ProposedValue = new ImageConverter().ConvertTo(e.ProposedValue, typeof(byte[])); };
                }
                table.Columns.Add(column);
                columns.Add(column);
            }
            return columns.ToArray();
        }

        /// <summary>A menu item named like its field. UpdateLanguage sets the caption.</summary>
        private static ToolStripMenuItem Item(string name)
        {
            return new ToolStripMenuItem { Name = name, Text = name };
        }

        /// <summary>A column chooser entry: its Tag names the grid column it shows or hides.</summary>
        private static ToolStripMenuItem Chooser(string name, string column)
        {
            ToolStripMenuItem item = Item(name);
            item.Tag = column;
            item.Checked = true;
            return item;
        }

        private static DataGridViewTextBoxColumn Col(string name, string property)
        {
            return new DataGridViewTextBoxColumn { Name = name, HeaderText = name, DataPropertyName = property };
        }

        private static DataGridViewImageColumn ImageCol(string name, string property)
        {
            return new DataGridViewImageColumn { Name = name, HeaderText = name, DataPropertyName = property, ImageLayout = DataGridViewImageCellLayout.Zoom };
        }

        private static BackgroundWorker Worker(DoWorkEventHandler work, ProgressChangedEventHandler progress, RunWorkerCompletedEventHandler completed)
        {
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            if (work != null)
                worker.DoWork += work;
            if (progress != null)
                worker.ProgressChanged += progress;
            if (completed != null)
                worker.RunWorkerCompleted += completed;
            return worker;
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(FormMain));

            // Data: ChannelData holds what the editor works on, DS_MergeData the same tables for merging.
            DataColumn[] c;
            ChannelData = new DataSet("ChannelData");
            c = AddColumns(DataTable2 = new DataTable("bouquetindex"), "name,type,path,file,index");
            DataColumn81 = c[0]; DataColumn82 = c[1]; DataColumn83 = c[2]; DataColumn84 = c[3]; DataColumn85 = c[4];
            c = AddColumns(DataTable3 = new DataTable("service"), ServiceColumns);
            DataColumn86 = c[0]; DataColumn87 = c[1]; DataColumn88 = c[2]; DataColumn89 = c[3]; DataColumn90 = c[4];
            DataColumn91 = c[5]; DataColumn92 = c[6]; DataColumn93 = c[7]; DataColumn94 = c[8]; DataColumn95 = c[9];
            DataColumn96 = c[10]; DataColumn97 = c[11]; DataColumn98 = c[12]; DataColumn99 = c[13]; DataColumn100 = c[14];
            DataColumn101 = c[15]; DataColumn102 = c[16]; DataColumn103 = c[17]; DataColumn104 = c[18]; DataColumn105 = c[19];
            DataColumn106 = c[20]; DataColumn107 = c[21]; DataColumn108 = c[22]; DataColumn109 = c[23]; DataColumn110 = c[24];
            DataColumn111 = c[25]; DataColumn112 = c[26]; DataColumn113 = c[27]; DataColumn114 = c[28]; DataColumn115 = c[29];
            DataColumn116 = c[30]; DataColumn117 = c[31]; DataColumn118 = c[32]; DataColumn119 = c[33]; DataColumn120 = c[34];
            DataColumn121 = c[35]; DataColumn122 = c[36]; DataColumn123 = c[37]; DataColumn199 = c[38];
            // DVB-T values shown in ViewService (DGV_Bandwidth ... DGV_Hierarchy).
            AddColumns(DataTable3, "bandwidth,coderatehp,coderatelp,transmissionmode,guardinterval,hierarchy");
            c = AddColumns(DataTable5 = new DataTable("bouquet"), BouquetColumns);
            DataColumn145 = c[0]; DataColumn146 = c[1]; DataColumn147 = c[2]; DataColumn148 = c[3]; DataColumn149 = c[4];
            DataColumn150 = c[5]; DataColumn151 = c[6]; DataColumn152 = c[7]; DataColumn153 = c[8]; DataColumn154 = c[9];
            DataColumn155 = c[10]; DataColumn78 = c[11]; DataColumn79 = c[12]; DataColumn80 = c[13];
            // Rows added by drop, markers and the automatic bouquets carry no alternative.
            DataTable5.Columns["alternativ"].DefaultValue = "";
            c = AddColumns(DataTable6 = new DataTable("alternativindex"), "name,file,type");
            DataColumn157 = c[0]; DataColumn158 = c[1];
            var transponderTable = new DataTable("transponder");
            AddColumns(transponderTable, TransponderColumns);
            var sourceTable = new DataTable("source");
            AddColumns(sourceTable, "date,file,md5,type");
            ChannelData.Tables.AddRange(new DataTable[] { DataTable2, DataTable3, DataTable5, DataTable6, transponderTable, sourceTable });

            DS_MergeData = new DataSet("MergeData");
            c = AddColumns(DT_Source = new DataTable("source"), "date,file,md5,type");
            DataColumn1 = c[0]; DataColumn2 = c[1]; DataColumn3 = c[2]; DataColumn4 = c[3];
            c = AddColumns(DT_Service = new DataTable("service"), ServiceColumns);
            DataColumn5 = c[0]; DataColumn6 = c[1]; DataColumn7 = c[2]; DataColumn8 = c[3]; DataColumn9 = c[4];
            DataColumn10 = c[5]; DataColumn11 = c[6]; DataColumn12 = c[7]; DataColumn13 = c[8]; DataColumn14 = c[9];
            DataColumn15 = c[10]; DataColumn16 = c[11]; DataColumn17 = c[12]; DataColumn18 = c[13]; DataColumn19 = c[14];
            DataColumn20 = c[15]; DataColumn21 = c[16]; DataColumn22 = c[17]; DataColumn23 = c[18]; DataColumn24 = c[19];
            DataColumn25 = c[20]; DataColumn26 = c[21]; DataColumn27 = c[22]; DataColumn28 = c[23]; DataColumn29 = c[24];
            DataColumn30 = c[25]; DataColumn31 = c[26]; DataColumn32 = c[27]; DataColumn33 = c[28]; DataColumn34 = c[29];
            DataColumn35 = c[30]; DataColumn36 = c[31]; DataColumn37 = c[32]; DataColumn38 = c[33]; DataColumn39 = c[34];
            DataColumn40 = c[35]; DataColumn41 = c[36]; DataColumn42 = c[37]; DataColumn43 = c[38];
            c = AddColumns(DT_Transponder = new DataTable("transponder"), TransponderColumns);
            DataColumn44 = c[0]; DataColumn45 = c[1]; DataColumn46 = c[2]; DataColumn47 = c[3]; DataColumn48 = c[4];
            DataColumn49 = c[5]; DataColumn50 = c[6]; DataColumn51 = c[7]; DataColumn52 = c[8]; DataColumn53 = c[9];
            DataColumn54 = c[10]; DataColumn55 = c[11]; DataColumn56 = c[12]; DataColumn57 = c[13]; DataColumn58 = c[14];
            c = AddColumns(DT_Bouquet = new DataTable("bouquet"), BouquetColumns);
            DataColumn59 = c[0]; DataColumn60 = c[1]; DataColumn61 = c[2]; DataColumn62 = c[3]; DataColumn63 = c[4];
            DataColumn64 = c[5]; DataColumn65 = c[6]; DataColumn66 = c[7]; DataColumn67 = c[8]; DataColumn68 = c[9];
            DataColumn69 = c[10]; DataColumn70 = c[11]; DataColumn71 = c[12]; DataColumn72 = c[13];
            c = AddColumns(DataTable1 = new DataTable("bouquetindex"), "name,type,path,file,index");
            DataColumn73 = c[0]; DataColumn75 = c[1]; DataColumn76 = c[2]; DataColumn77 = c[3];
            DS_MergeData.Tables.AddRange(new DataTable[] { DT_Source, DT_Service, DT_Transponder, DT_Bouquet, DataTable1 });

            // Components
            BW_ParseFiles = Worker(null, null, null);
            BW_LoadFiles = Worker(null, null, null);
            BW_SaveFiles = Worker(BW_SaveFiles_DoWork, BW_SaveFiles_ProgressChanged, BW_SaveFiles_RunWorkerCompleted);
            BW_SymlinkCheck = Worker(BW_SymlinkCheck_DoWork, BW_SymlinkCheck_ProgressChanged, BW_SymlinkCheck_RunWorkerCompleted);
            BW_BouquetIndex = Worker(BW_BouquetIndex_DoWork, null, null);
            BW_BouquetIndex.WorkerSupportsCancellation = true;
            BW_PiconCheck = Worker(BW_PiconCheck_DoWork, BW_PiconCheck_ProgressChanged, BW_PiconCheck_RunWorkerCompleted);
            BW_PiconCreate = Worker(BW_PiconCreate_DoWork, BW_PiconCreate_ProgressChanged, BW_PiconCreate_RunWorkerCompleted);
            BW_PiconConvert = Worker(BW_PiconConvert_DoWork, BW_PiconConvert_ProgressChanged, BW_PiconConvert_RunWorkerCompleted);
            BW_AirVideo = Worker(BW_AirVideo_DoWork, BW_AirVideo_ProgressChanged, BW_AirVideo_RunWorkerCompleted);
            BW_PiconImport = Worker(BW_PiconImport_DoWork, BW_PiconImport_ProgressChanged, BW_PiconImport_RunWorkerCompleted);
            BW_PiconUpload = Worker(BW_PiconUpload_DoWork, BW_PiconUpload_ProgressChanged, BW_PiconUpload_RunWorkerCompleted);
            BW_PiconExport = Worker(BW_PiconExport_DoWork, BW_PiconExport_ProgressChanged, BW_PiconExport_RunWorkerCompleted);
            // The unused-picon check reports like the picon check and ends in the same log.
            BW_UnusedPicons = Worker(BW_UnusedPicons_DoWork, BW_PiconCheck_ProgressChanged, BW_PiconCheck_RunWorkerCompleted);
            BW_DeleteBouquet = Worker(BW_DeleteBouquet_DoWork, null, BW_DeleteBouquet_RunWorkerCompleted);
            TI_FadeIn = new System.Windows.Forms.Timer(components);
            TI_FadeOut = new System.Windows.Forms.Timer(components);
            F_Open = new OpenFileDialog();
            F_Save = new SaveFileDialog();
            F_Import = new FolderBrowserDialog();
            FilterToolTip = new ToolTip(components);

            // Menu items
            MI_File = Item("MI_File"); MI_OpenFile = Item("MI_OpenFile"); MI_OpenFileLocal = Item("MI_OpenFileLocal");
            MI_SaveFile = Item("MI_SaveFile"); MI_SaveAs = Item("MI_SaveAs"); MI_SaveAsLocal = Item("MI_SaveAsLocal");
            MI_Options = Item("MI_Options"); MI_EditOptions = Item("MI_EditOptions"); MI_ImportOptions = Item("MI_ImportOptions");
            MI_ExportOptions = Item("MI_ExportOptions"); MI_DeleteOptions = Item("MI_DeleteOptions");
            MI_Seperator = new ToolStripSeparator(); MI_Exit = Item("MI_Exit");
            MI_Functions = Item("MI_Functions"); MI_Symlinks = Item("MI_Symlinks"); MI_CheckSymlinks = Item("MI_CheckSymlinks");
            MI_Picons = Item("MI_Picons"); MI_CheckPicons = Item("MI_CheckPicons"); MI_CreatePicons = Item("MI_CreatePicons");
            MI_ConvertPicons = Item("MI_ConvertPicons"); MI_ClearPicons = Item("MI_ClearPicons");
            MI_CheckUnusedPicons = Item("MI_CheckUnusedPicons"); MI_RestoreUnusedPicons = Item("MI_RestoreUnusedPicons");
            MI_DeleteUnusedPicons = Item("MI_DeleteUnusedPicons"); MI_ImportPicons = Item("MI_ImportPicons");
            MI_ImportLocalPicons = Item("MI_ImportLocalPicons"); MI_ExportPicons = Item("MI_ExportPicons");
            MI_ExportLocalPicons = Item("MI_ExportLocalPicons"); MI_ServiceBouquet = Item("MI_ServiceBouquet");
            MI_FileFormatChange = Item("MI_FileFormatChange"); MI_KingOfSat = Item("MI_KingOfSat");
            Mi_CreateSettings = Item("Mi_CreateSettings"); MI_ImportData = Item("MI_ImportData");
            MI_AirVideo = Item("MI_AirVideo"); MI_AirVideoExport = Item("MI_AirVideoExport"); MI_AirVideoDelete = Item("MI_AirVideoDelete");
            MI_BoxControl = Item("MI_BoxControl"); MI_Restart = Item("MI_Restart"); MI_GuiRestart = Item("MI_GuiRestart");
            MI_Standby = Item("MI_Standby"); MI_DeepStandby = Item("MI_DeepStandby");
            MI_Help = Item("MI_Help"); MI_Handbook = Item("MI_Handbook"); MI_About = Item("MI_About");
            // ViewService context menu
            MI_EditService = Item("MI_EditService"); MI_NewChannel = Item("MI_NewChannel"); MI_DeleteService = Item("MI_DeleteService");
            MI_ServicePiconViewer = Item("MI_ServicePiconViewer"); MI_ServicePiconUpload = Item("MI_ServicePiconUpload");
            MI_ServicePiconDelete = Item("MI_ServicePiconDelete"); MI_ServiceZapChannel = Item("MI_ServiceZapChannel");
            MI_ServiceStream = Item("MI_ServiceStream"); MI_ServiceFunktions = Item("MI_ServiceFunktions");
            MI_NotUpdateChannel = Item("MI_NotUpdateChannel"); MI_HideChannels = Item("MI_HideChannels");
            MI_EncryptedChannel = Item("MI_EncryptedChannel"); MI_SetCategory = Item("MI_SetCategory"); MI_SetLanguage = Item("MI_SetLanguage");
            MI_ChangeCategory = new ToolStripComboBox { Name = "MI_ChangeCategory", DropDownStyle = ComboBoxStyle.DropDownList };
            MI_ChangeLanguage = new ToolStripComboBox { Name = "MI_ChangeLanguage", DropDownStyle = ComboBoxStyle.DropDownList };
            // ViewBouquet context menu
            MI_RenameChannel = Item("MI_RenameChannel"); MI_DeleteChannel = Item("MI_DeleteChannel");
            MI_CutChannel = Item("MI_CutChannel"); MI_CopyChannel = Item("MI_CopyChannel"); MI_PasteChannel = Item("MI_PasteChannel");
            MI_SetMarker = Item("MI_SetMarker"); MI_BouquetFunctions = Item("MI_BouquetFunctions");
            MI_ChangeServiceType = Item("MI_ChangeServiceType"); MI_ResetChannel = Item("MI_ResetChannel");
            MI_AlternativCreate = Item("MI_AlternativCreate"); MI_AlternativeDelete = Item("MI_AlternativeDelete");
            MI_BouquetPiconViewer = Item("MI_BouquetPiconViewer"); MI_BouquetUploadPicons = Item("MI_BouquetUploadPicons");
            MI_BouquetDeletePicons = Item("MI_BouquetDeletePicons"); MI_BouquetZap = Item("MI_BouquetZap");
            MI_BouquetStream = Item("MI_BouquetStream"); MI_CreateRefresh = Item("MI_CreateRefresh");
            MI_RefreshService = Item("MI_RefreshService"); MI_RefreshBouquet = Item("MI_RefreshBouquet");
            MI_SortRefresh = Item("MI_SortRefresh"); MI_DoubleDeleteRefresh = Item("MI_DoubleDeleteRefresh");
            MI_DeleteRefresh = Item("MI_DeleteRefresh");
            // ViewBouquetList context menu
            MI_NewBouquet = Item("MI_NewBouquet"); MI_EmptyBouquet = Item("MI_EmptyBouquet");
            MI_ProviderBouquet = Item("MI_ProviderBouquet"); MI_SatelliteBouquet = Item("MI_SatelliteBouquet");
            MI_CountryBouquet = Item("MI_CountryBouquet"); MI_CategoryBouquet = Item("MI_CategoryBouquet");
            MI_NewChannelBoquet = Item("MI_NewChannelBoquet"); MI_RenameBouquet = Item("MI_RenameBouquet");
            MI_DeleteBouquet = Item("MI_DeleteBouquet"); MI_CollapseAll = Item("MI_CollapseAll"); MI_ExpandAll = Item("MI_ExpandAll");
            MI_SortBouquets = Item("MI_SortBouquets"); MI_RemoveEmptyBouquets = Item("MI_RemoveEmptyBouquets");
            // Tray menu
            CM_Show = Item("CM_Show"); CM_Options = Item("CM_Options"); CM_Seperator = new ToolStripSeparator(); CM_Close = Item("CM_Close");

            // Toolbar items
            TS_OpenFile = new ToolStripSplitButton { Name = "TS_OpenFile", Text = "TS_OpenFile" };
            TS_OpenFile.ButtonClick += MI_OpenFileLocal_Click;
            TS_OpenFileLocal = Item("TS_OpenFileLocal");
            TS_SaveFile = new ToolStripButton { Name = "TS_SaveFile", Text = "TS_SaveFile" };
            TS_SaveAs = new ToolStripSplitButton { Name = "TS_SaveAs", Text = "TS_SaveAs" };
            TS_SaveAsLocal = Item("TS_SaveAsLocal");
            TS_Separator1 = new ToolStripSeparator();
            TS_ProfileSelect = new ToolStripSplitButton { Name = "TS_ProfileSelect", Text = "TS_ProfileSelect" };
            TS_FilesDownload = new ToolStripButton { Name = "TS_FilesDownload", Text = "TS_FilesDownload" };
            TS_FilesUpload = new ToolStripButton { Name = "TS_FilesUpload", Text = "TS_FilesUpload" };
            TS_Separator2 = new ToolStripSeparator();
            TS_CheckPicons = new ToolStripButton { Name = "TS_CheckPicons", Text = "TS_CheckPicons" };
            TS_CreatePicons = new ToolStripButton { Name = "TS_CreatePicons", Text = "TS_CreatePicons" };
            TS_ConvertPicons = new ToolStripButton { Name = "TS_ConvertPicons", Text = "TS_ConvertPicons" };
            TS_ClearPicons = new ToolStripSplitButton { Name = "TS_ClearPicons", Text = "TS_ClearPicons" };
            TS_CheckUnusedPicons = Item("TS_CheckUnusedPicons"); TS_RestoreUnusedPicons = Item("TS_RestoreUnusedPicons");
            TS_DeleteUnusedPicons = Item("TS_DeleteUnusedPicons");
            TS_CheckSymlinks = new ToolStripButton { Name = "TS_CheckSymlinks", Text = "TS_CheckSymlinks" };
            TS_Separator3 = new ToolStripSeparator();
            TS_ImportPicons = new ToolStripSplitButton { Name = "TS_ImportPicons", Text = "TS_ImportPicons" };
            TS_ImportLocalPicons = Item("TS_ImportLocalPicons");
            TS_ExportPicons = new ToolStripSplitButton { Name = "TS_ExportPicons", Text = "TS_ExportPicons" };
            TS_ExportLocalPicons = Item("TS_ExportLocalPicons");
            TS_Seperator4 = new ToolStripSeparator();
            TS_Options = new ToolStripSplitButton { Name = "TS_Options", Text = "TS_Options" };
            TS_EditOptions = Item("TS_EditOptions"); TS_ImportOptions = Item("TS_ImportOptions");
            TS_ExportOptions = Item("TS_ExportOptions"); TS_DeleteOptions = Item("TS_DeleteOptions");
            TS_FileFormatChange = new ToolStripButton { Name = "TS_FileFormatChange", Text = "TS_FileFormatChange" };
            TS_KingOfSat = new ToolStripSplitButton { Name = "TS_KingOfSat", Text = "TS_KingOfSat" };
            TS_CreateSettings = Item("TS_CreateSettings"); TS_ImportData = Item("TS_ImportData");
            TS_AirVideo = new ToolStripSplitButton { Name = "TS_AirVideo", Text = "TS_AirVideo" };
            TS_AirVideoExport = Item("TS_AirVideoExport"); TS_AirVideoDelete = Item("TS_AirVideoDelete");
            TS_BoxControl = new ToolStripSplitButton { Name = "TS_BoxControl", Text = "TS_BoxControl" };
            TS_Restart = Item("TS_Restart"); TS_GUIRestart = Item("TS_GUIRestart");
            TS_Standby = Item("TS_Standby"); TS_DeepStandby = Item("TS_DeepStandby");

            // Containers
            MS_Menu = new MenuStrip();
            TS_Menu = new ToolStrip();
            ST_Menu = new StatusStrip();
            ST_Channels = new ToolStripStatusLabel { Name = "ST_Channels" };
            ST_Provider = new ToolStripStatusLabel { Name = "ST_Provider" };
            ST_Satellites = new ToolStripStatusLabel { Name = "ST_Satellites" };
            ST_Bouquet = new StatusStrip();
            B_Channels = new ToolStripStatusLabel { Name = "B_Channels" };
            CM_Tray = new ContextMenuStrip(components);
            CM_Service = new ContextMenuStrip(components);
            CM_Bouquet = new ContextMenuStrip(components);
            CM_BouquetList = new ContextMenuStrip(components);
            CM_SelectServiceTypes = new ContextMenuStrip(components);
            CM_SelectBouquetTypes = new ContextMenuStrip(components);
            NI_Tray = new NotifyIcon(components);
            SplitView1 = new SplitContainer();
            SplitView2 = new SplitContainer();
            GB_Filter = new GroupBox();
            LB_NameFilter = new Label();
            TB_NameFilter = new TextBox();
            LB_TypeFilter = new Label();
            TB_TypeFilter = new TextBox();
            LB_SatFilter = new Label();
            C_SatelliteFilter = new ComboBox();
            LB_ProviderFilter = new Label();
            C_ProviderFilter = new ComboBox();
            CB_PiconFilter = new CheckBox();
            CB_FTA = new CheckBox();
            CB_InBouquet = new CheckBox();
            CB_NewChannels = new CheckBox();
            ViewService = new DataGridView();
            ViewBouquet = new DataGridView();
            ViewBouquetList = new TreeView();
            W_DownloadData = new WebBrowser();
            ((ISupportInitialize)ViewService).BeginInit();
            ((ISupportInitialize)ViewBouquet).BeginInit();
            SplitView1.Panel1.SuspendLayout();
            SplitView1.Panel2.SuspendLayout();
            SplitView1.SuspendLayout();
            SplitView2.Panel1.SuspendLayout();
            SplitView2.Panel2.SuspendLayout();
            SplitView2.SuspendLayout();
            GB_Filter.SuspendLayout();
            MS_Menu.SuspendLayout();
            TS_Menu.SuspendLayout();
            ST_Menu.SuspendLayout();
            ST_Bouquet.SuspendLayout();
            SuspendLayout();

            // MS_Menu
            MI_OpenFile.DropDownItems.Add(MI_OpenFileLocal);
            MI_SaveAs.DropDownItems.Add(MI_SaveAsLocal);
            MI_Options.DropDownItems.AddRange(new ToolStripItem[] { MI_EditOptions, MI_ImportOptions, MI_ExportOptions, MI_DeleteOptions });
            MI_File.DropDownItems.AddRange(new ToolStripItem[] { MI_OpenFile, MI_SaveFile, MI_SaveAs, MI_Options, MI_Seperator, MI_Exit });
            MI_Symlinks.DropDownItems.Add(MI_CheckSymlinks);
            MI_ClearPicons.DropDownItems.AddRange(new ToolStripItem[] { MI_CheckUnusedPicons, MI_RestoreUnusedPicons, MI_DeleteUnusedPicons });
            MI_ImportPicons.DropDownItems.Add(MI_ImportLocalPicons);
            MI_ExportPicons.DropDownItems.Add(MI_ExportLocalPicons);
            MI_Picons.DropDownItems.AddRange(new ToolStripItem[] { MI_CheckPicons, MI_CreatePicons, MI_ConvertPicons, MI_ClearPicons, MI_ImportPicons, MI_ExportPicons });
            MI_KingOfSat.DropDownItems.AddRange(new ToolStripItem[] { Mi_CreateSettings, MI_ImportData });
            MI_AirVideo.DropDownItems.AddRange(new ToolStripItem[] { MI_AirVideoExport, MI_AirVideoDelete });
            MI_BoxControl.DropDownItems.AddRange(new ToolStripItem[] { MI_Restart, MI_GuiRestart, MI_Standby, MI_DeepStandby });
            MI_Functions.DropDownItems.AddRange(new ToolStripItem[] { MI_Symlinks, MI_Picons, MI_FileFormatChange, MI_KingOfSat, MI_AirVideo, MI_BoxControl });
            MI_Help.DropDownItems.AddRange(new ToolStripItem[] { MI_Handbook, MI_About });
            MS_Menu.Items.AddRange(new ToolStripItem[] { MI_File, MI_Functions, MI_Help });
            MS_Menu.Name = "MS_Menu";

            // TS_Menu
            TS_OpenFile.DropDownItems.Add(TS_OpenFileLocal);
            TS_SaveAs.DropDownItems.Add(TS_SaveAsLocal);
            TS_ClearPicons.DropDownItems.AddRange(new ToolStripItem[] { TS_CheckUnusedPicons, TS_RestoreUnusedPicons, TS_DeleteUnusedPicons });
            TS_ImportPicons.DropDownItems.Add(TS_ImportLocalPicons);
            TS_ExportPicons.DropDownItems.Add(TS_ExportLocalPicons);
            TS_Options.DropDownItems.AddRange(new ToolStripItem[] { TS_EditOptions, TS_ImportOptions, TS_ExportOptions, TS_DeleteOptions });
            TS_KingOfSat.DropDownItems.AddRange(new ToolStripItem[] { TS_CreateSettings, TS_ImportData });
            TS_AirVideo.DropDownItems.AddRange(new ToolStripItem[] { TS_AirVideoExport, TS_AirVideoDelete });
            TS_BoxControl.DropDownItems.AddRange(new ToolStripItem[] { TS_Restart, TS_GUIRestart, TS_Standby, TS_DeepStandby });
            TS_Menu.Items.AddRange(new ToolStripItem[] {
                TS_OpenFile, TS_SaveFile, TS_SaveAs, TS_Separator1, TS_ProfileSelect, TS_FilesDownload, TS_FilesUpload,
                TS_Separator2, TS_CheckPicons, TS_CreatePicons, TS_ConvertPicons, TS_ClearPicons, TS_CheckSymlinks,
                TS_Separator3, TS_ImportPicons, TS_ExportPicons, TS_Seperator4, TS_Options, TS_FileFormatChange,
                TS_KingOfSat, TS_AirVideo, TS_BoxControl });
            TS_Menu.Name = "TS_Menu";

            // ST_Menu, ST_Bouquet
            ST_Menu.Items.AddRange(new ToolStripItem[] { ST_Channels, ST_Provider, ST_Satellites });
            ST_Menu.Name = "ST_Menu";
            ST_Bouquet.Items.Add(B_Channels);
            ST_Bouquet.Name = "ST_Bouquet";

            // CM_Tray, NI_Tray
            CM_Tray.Items.AddRange(new ToolStripItem[] { CM_Show, CM_Options, CM_Seperator, CM_Close });
            CM_Tray.Name = "CM_Tray";
            NI_Tray.ContextMenuStrip = CM_Tray;
            NI_Tray.Icon = (Icon)resources.GetObject("NI_Tray.Icon");
            NI_Tray.Text = "Bouquet Editor Suite";

            // CM_Service
            MI_SetCategory.DropDownItems.Add(MI_ChangeCategory);
            MI_SetLanguage.DropDownItems.Add(MI_ChangeLanguage);
            MI_ServiceFunktions.DropDownItems.AddRange(new ToolStripItem[] { MI_NotUpdateChannel, MI_HideChannels, MI_EncryptedChannel, MI_SetCategory, MI_SetLanguage });
            CM_Service.Items.AddRange(new ToolStripItem[] {
                MI_EditService, MI_NewChannel, MI_DeleteService, MI_ServiceBouquet, new ToolStripSeparator(),
                MI_ServicePiconViewer, MI_ServicePiconUpload, MI_ServicePiconDelete, new ToolStripSeparator(),
                MI_ServiceZapChannel, MI_ServiceStream, new ToolStripSeparator(), MI_ServiceFunktions });
            CM_Service.Name = "CM_Service";

            // CM_Bouquet
            MI_BouquetFunctions.DropDownItems.AddRange(new ToolStripItem[] { MI_ChangeServiceType, MI_ResetChannel });
            MI_CreateRefresh.DropDownItems.AddRange(new ToolStripItem[] { MI_RefreshService, MI_RefreshBouquet });
            CM_Bouquet.Items.AddRange(new ToolStripItem[] {
                MI_RenameChannel, MI_DeleteChannel, new ToolStripSeparator(), MI_CutChannel, MI_CopyChannel, MI_PasteChannel,
                new ToolStripSeparator(), MI_SetMarker, MI_BouquetFunctions, MI_AlternativCreate, MI_AlternativeDelete,
                new ToolStripSeparator(), MI_BouquetPiconViewer, MI_BouquetUploadPicons, MI_BouquetDeletePicons,
                new ToolStripSeparator(), MI_BouquetZap, MI_BouquetStream, new ToolStripSeparator(),
                MI_CreateRefresh, MI_SortRefresh, MI_DoubleDeleteRefresh, MI_DeleteRefresh });
            CM_Bouquet.Name = "CM_Bouquet";
            CM_Bouquet.Opening += CM_Bouquet_Opening;

            // CM_BouquetList; NewBouquet holds the kinds of new bouquet: an empty one and the automatic ones.
            MI_NewBouquet.DropDownItems.AddRange(new ToolStripItem[] {
                MI_EmptyBouquet, new ToolStripSeparator(), MI_ProviderBouquet, MI_SatelliteBouquet, MI_CountryBouquet,
                MI_CategoryBouquet, MI_NewChannelBoquet });
            CM_BouquetList.Items.AddRange(new ToolStripItem[] {
                MI_NewBouquet, MI_RenameBouquet, MI_DeleteBouquet, new ToolStripSeparator(), MI_CollapseAll, MI_ExpandAll,
                new ToolStripSeparator(), MI_SortBouquets, MI_RemoveEmptyBouquets });
            CM_BouquetList.Name = "CM_BouquetList";

            // Column choosers; ShowSelect wires CMServiceItem_Click / CMBouquetItem_Click to every item.
            CM_SelectServiceTypes.Items.AddRange(new ToolStripItem[] {
                MI_ShowPicon = Chooser("MI_ShowPicon", "DGV_ShowPicon"), MI_PiconStatus = Chooser("MI_PiconStatus", "DGV_Picon"),
                MI_Name = Chooser("MI_Name", "DGV_Name"), MI_Provider = Chooser("MI_Provider", "DGV_Provider"),
                MI_ChannelNumber = Chooser("MI_ChannelNumber", "DGV_ChannelNumber"), MI_ServiceType = Chooser("MI_ServiceType", "DGV_ServiceType"),
                MI_TunerType = Chooser("MI_TunerType", "DGV_TunerType"), MI_OrbitalPosition = Chooser("MI_OrbitalPosition", "DGV_OrbitalPosition"),
                MI_Polarisation = Chooser("MI_Polarisation", "DGV_Polarisation"), MI_Frequence = Chooser("MI_Frequence", "DGV_Frequence"),
                MI_SymbolRate = Chooser("MI_SymbolRate", "DGV_SymbolRate"), MI_ServiceID = Chooser("MI_ServiceID", "DGV_ServiceID"),
                MI_TransponderID = Chooser("MI_TransponderID", "DGV_TransponderID"), MI_NetworkID = Chooser("MI_NetworkID", "DGV_NetworkID"),
                MI_Namespace = Chooser("MI_Namespace", "DGV_Namespace"), MI_FEC = Chooser("MI_FEC", "DGV_Fec"),
                MI_Inversion = Chooser("MI_Inversion", "DGV_Inversion"), MI_Bandwidth = Chooser("MI_Bandwidth", "DGV_Bandwidth"),
                MI_CodeRateHP = Chooser("MI_CodeRateHP", "DGV_CodeRateHP"), MI_CodeRateLP = Chooser("MI_CodeRateLP", "DGV_CodeRateLP"),
                MI_TransmissionMode = Chooser("MI_TransmissionMode", "DGV_TransmissionMode"), MI_GuardInterval = Chooser("MI_GuardInterval", "DGV_GuardInterval"),
                MI_Hierarchy = Chooser("MI_Hierarchy", "DGV_Hierarchy"), MI_Modulation = Chooser("MI_Modulation", "DGV_Modulation"),
                MI_Rolloff = Chooser("MI_Rolloff", "DGV_Rolloff"), MI_Pilot = Chooser("MI_Pilot", "DGV_Pilot"),
                MI_System = Chooser("MI_System", "DGV_System"), MI_Keep = Chooser("MI_Keep", "DGV_Keep"), MI_Hide = Chooser("MI_Hide", "DGV_Hide"),
                MI_Pmt = Chooser("MI_Pmt", "DGV_PMT"), MI_VideoPit = Chooser("MI_VideoPit", "DGV_VideoPID"),
                MI_AudioPid = Chooser("MI_AudioPid", "DGV_AudioPID"), MI_TeletextPid = Chooser("MI_TeletextPid", "DGV_TeletextPID"),
                MI_PCRPid = Chooser("MI_PCRPid", "DGV_PcrPID"), MI_AC3Pid = Chooser("MI_AC3Pid", "DGV_Ac3PID"),
                MI_BitstreamDelay = Chooser("MI_BitstreamDelay", "DGV_BitstreamDelay"), MI_PCMDelay = Chooser("MI_PCMDelay", "DGV_PCMDelay"),
                MI_Other = Chooser("MI_Other", "DGV_Other"), MI_Flags = Chooser("MI_Flags", "DGV_Flags"),
                MI_SatName = Chooser("MI_SatName", "DGV_SatName"), MI_New = Chooser("MI_New", "DGV_New"),
                MI_Decryption = Chooser("MI_Decryption", "DGV_Decryption") });
            CM_SelectServiceTypes.Name = "CM_SelectServiceTypes";
            CM_SelectBouquetTypes.Items.AddRange(new ToolStripItem[] {
                MI_ShowPiconB = Chooser("MI_ShowPiconB", "DGV_BouquetShowPicon"), MI_PiconStatusB = Chooser("MI_PiconStatusB", "DGV_BouquetPicon"),
                MI_NameB = Chooser("MI_NameB", "DGV_BouquetName"), MI_ChannelB = Chooser("MI_ChannelB", "DGV_BouquetServiceIndex"),
                MI_OrbitalPositionB = Chooser("MI_OrbitalPositionB", "DGV_BouquetOrbitalPosition"),
                MI_ServiceTypeB = Chooser("MI_ServiceTypeB", "DGV_BouquetServiceType"), MI_ServiceIDB = Chooser("MI_ServiceIDB", "DGV_BouquetServiceID"),
                MI_TransponderIDB = Chooser("MI_TransponderIDB", "DGV_BouquetTransponderID"),
                MI_NetworkIDB = Chooser("MI_NetworkIDB", "DGV_BouquetNetworkID"), MI_NamespaceB = Chooser("MI_NamespaceB", "DGV_BouquetNamespace"),
                MI_ChannelName = Chooser("MI_ChannelName", "DGV_BouquetChannelName"), MI_FlagsB = Chooser("MI_FlagsB", "DGV_BouquetFlags") });
            CM_SelectBouquetTypes.Name = "CM_SelectBouquetTypes";

            // Filter box
            LB_NameFilter.AutoSize = true;
            LB_NameFilter.Location = new Point(6, 22);
            LB_NameFilter.Name = "LB_NameFilter";
            TB_NameFilter.Location = new Point(90, 19);
            TB_NameFilter.Name = "TB_NameFilter";
            TB_NameFilter.Size = new Size(150, 20);
            LB_TypeFilter.AutoSize = true;
            LB_TypeFilter.Location = new Point(250, 22);
            LB_TypeFilter.Name = "LB_TypeFilter";
            TB_TypeFilter.Location = new Point(340, 19);
            TB_TypeFilter.Name = "TB_TypeFilter";
            TB_TypeFilter.Size = new Size(100, 20);
            LB_SatFilter.AutoSize = true;
            LB_SatFilter.Location = new Point(6, 49);
            LB_SatFilter.Name = "LB_SatFilter";
            C_SatelliteFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            // Item 0 of each filter box stands for "all".
            C_SatelliteFilter.Items.Add("");
            C_SatelliteFilter.Location = new Point(90, 46);
            C_SatelliteFilter.Name = "C_SatelliteFilter";
            C_SatelliteFilter.Size = new Size(150, 21);
            LB_ProviderFilter.AutoSize = true;
            LB_ProviderFilter.Location = new Point(250, 49);
            LB_ProviderFilter.Name = "LB_ProviderFilter";
            C_ProviderFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            C_ProviderFilter.Items.Add("");
            C_ProviderFilter.Location = new Point(340, 46);
            C_ProviderFilter.Name = "C_ProviderFilter";
            C_ProviderFilter.Size = new Size(180, 21);
            CB_PiconFilter.AutoSize = true;
            CB_PiconFilter.Location = new Point(450, 21);
            CB_PiconFilter.Name = "CB_PiconFilter";
            CB_FTA.AutoSize = true;
            CB_FTA.Location = new Point(470, 21);
            CB_FTA.Name = "CB_FTA";
            CB_InBouquet.AutoSize = true;
            CB_InBouquet.Location = new Point(490, 21);
            CB_InBouquet.Name = "CB_InBouquet";
            CB_NewChannels.AutoSize = true;
            CB_NewChannels.Location = new Point(510, 21);
            CB_NewChannels.Name = "CB_NewChannels";
            CB_FTA.CheckedChanged += CB_PiconFilter_CheckedChanged;
            CB_InBouquet.CheckedChanged += CB_PiconFilter_CheckedChanged;
            CB_NewChannels.CheckedChanged += CB_PiconFilter_CheckedChanged;
            GB_Filter.Controls.AddRange(new Control[] {
                LB_NameFilter, TB_NameFilter, LB_TypeFilter, TB_TypeFilter, LB_SatFilter, C_SatelliteFilter,
                LB_ProviderFilter, C_ProviderFilter, CB_PiconFilter, CB_FTA, CB_InBouquet, CB_NewChannels });
            GB_Filter.Dock = DockStyle.Top;
            GB_Filter.Name = "GB_Filter";
            GB_Filter.Size = new Size(560, 76);
            GB_Filter.Text = "GB_Filter";

            // ViewService: the services table, bound in code through ChannelSort.
            ViewService.AutoGenerateColumns = false;
            ViewService.Columns.AddRange(new DataGridViewColumn[] {
                ImageCol("DGV_ShowPicon", "piconfile"), Col("DGV_Picon", "piconexist"), Col("DGV_Name", "name"),
                Col("DGV_Provider", "provider"), Col("DGV_ChannelNumber", "serviceindex"), Col("DGV_ServiceType", "servicetype"),
                Col("DGV_TunerType", "tunertype"), Col("DGV_OrbitalPosition", "orbitalposition"),
                Col("DGV_Polarisation", "polarisation"), Col("DGV_Frequence", "frequence"), Col("DGV_SymbolRate", "symbolrate"),
                Col("DGV_ServiceID", "serviceid"), Col("DGV_TransponderID", "transponderid"), Col("DGV_NetworkID", "networkid"),
                Col("DGV_Namespace", "namespace"), Col("DGV_Fec", "fec"), Col("DGV_Inversion", "inversion"),
                Col("DGV_Bandwidth", "bandwidth"), Col("DGV_CodeRateHP", "coderatehp"), Col("DGV_CodeRateLP", "coderatelp"),
                Col("DGV_TransmissionMode", "transmissionmode"), Col("DGV_GuardInterval", "guardinterval"),
                Col("DGV_Hierarchy", "hierarchy"), Col("DGV_Modulation", "modulation"), Col("DGV_Rolloff", "rolloff"),
                Col("DGV_Pilot", "pilot"), Col("DGV_System", "system"), Col("DGV_Keep", "keep"), Col("DGV_Hide", "hide"),
                Col("DGV_PMT", "pmt"), DGV_VideoPID = Col("DGV_VideoPID", "videopid"), DGV_AudioPID = Col("DGV_AudioPID", "audiopid"),
                DGV_TeletextPID = Col("DGV_TeletextPID", "teletextpid"), DGV_PcrPID = Col("DGV_PcrPID", "pcrpid"),
                DGV_Ac3PID = Col("DGV_Ac3PID", "ac3pid"), DGV_BitstreamDelay = Col("DGV_BitstreamDelay", "bitstreamdelay"),
                DGV_PCMDelay = Col("DGV_PCMDelay", "pcmdelay"), DGV_Other = Col("DGV_Other", "other"),
                DGV_Flags = Col("DGV_Flags", "flags"), Col("DGV_SatName", "satname"), DGV_Bouquet = Col("DGV_Bouquet", "bouquet"),
                Col("DGV_Decryption", "decryption"), Col("DGV_Category", "category"), Col("DGV_Language", "language"),
                DGV_New = Col("DGV_New", "new") });
            foreach (DataGridViewColumn column in ViewService.Columns)
                column.HeaderCell.ContextMenuStrip = CM_SelectServiceTypes;
            ViewService.AllowDrop = true;
            ViewService.AllowUserToAddRows = false;
            ViewService.ContextMenuStrip = CM_Service;
            ViewService.Dock = DockStyle.Fill;
            ViewService.Name = "ViewService";
            ViewService.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ViewService.DragEnter += ViewService_DragEnter;

            // ViewBouquetList: the TV and Radio roots (FormMain_Load adds EPGRefresh when EPG refresh is on).
            ViewBouquetList.AllowDrop = true;
            ViewBouquetList.ContextMenuStrip = CM_BouquetList;
            ViewBouquetList.Dock = DockStyle.Fill;
            ViewBouquetList.LabelEdit = true;
            ViewBouquetList.Name = "ViewBouquetList";
            ViewBouquetList.Nodes.Add("TV", "TV");
            ViewBouquetList.Nodes.Add("Radio", "Radio");

            // ViewBouquet: the bouquet table filtered to the selected bouquet through BouquetSort. Row
            // positions map to table positions, so the columns do not sort.
            ViewBouquet.AutoGenerateColumns = false;
            ViewBouquet.Columns.AddRange(new DataGridViewColumn[] {
                ImageCol("DGV_BouquetShowPicon", "piconfile"), Col("DGV_BouquetPicon", "piconexist"),
                Col("DGV_BouquetName", "name"), Col("DGV_BouquetServiceIndex", "serviceindex"),
                Col("DGV_BouquetOrbitalPosition", "orbitalposition"), Col("DGV_BouquetServiceType", "servicetype"),
                Col("DGV_BouquetServiceID", "serviceid"), Col("DGV_BouquetTransponderID", "transponderid"),
                Col("DGV_BouquetNetworkID", "networkid"), Col("DGV_BouquetNamespace", "namespace"),
                Col("DGV_BouquetChannelName", "channelname"), Col("DGV_BouquetFlags", "flags"),
                Col("DGV_BouquetAlternative", "alternativ") });
            ViewBouquet.Columns["DGV_BouquetAlternative"].Visible = false;
            foreach (DataGridViewColumn column in ViewBouquet.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.HeaderCell.ContextMenuStrip = CM_SelectBouquetTypes;
            }
            ViewBouquet.AllowDrop = true;
            ViewBouquet.AllowUserToAddRows = false;
            ViewBouquet.ContextMenuStrip = CM_Bouquet;
            ViewBouquet.Dock = DockStyle.Fill;
            ViewBouquet.Name = "ViewBouquet";
            // ViewBouquet_CellPainting indexes Columns[e.ColumnIndex], which row header cells (-1) would break.
            ViewBouquet.RowHeadersVisible = false;
            ViewBouquet.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Split views: services | (bouquet tree | bouquet channels)
            SplitView2.Dock = DockStyle.Fill;
            SplitView2.Name = "SplitView2";
            SplitView2.Panel1.Controls.Add(ViewBouquetList);
            SplitView2.Panel2.Controls.Add(ViewBouquet);
            SplitView2.Panel2.Controls.Add(ST_Bouquet);
            SplitView2.Size = new Size(460, 600);
            SplitView2.SplitterDistance = 160;
            SplitView1.Dock = DockStyle.Fill;
            SplitView1.Name = "SplitView1";
            SplitView1.Panel1.Controls.Add(ViewService);
            SplitView1.Panel1.Controls.Add(GB_Filter);
            SplitView1.Panel2.Controls.Add(SplitView2);
            SplitView1.Size = new Size(1024, 600);
            SplitView1.SplitterDistance = 560;

            W_DownloadData.Name = "W_DownloadData";
            W_DownloadData.Visible = false;

            // Existing handlers of controls without a WithEvents property
            MI_RefreshService.Click += MI_RefreshService_Click;
            MI_RefreshBouquet.Click += MI_RefreshBouquet_Click;
            MI_SortRefresh.Click += MI_SortRefresh_Click;
            MI_DoubleDeleteRefresh.Click += MI_DoubleDeleteRefresh_Click;
            MI_DeleteRefresh.Click += MI_DeleteRefresh_Click;
            Mi_CreateSettings.Click += MI_CreateSettings_Click;
            TS_CreateSettings.Click += MI_CreateSettings_Click;
            MI_ImportData.Click += MI_CreateSettings_Click;
            TS_ImportData.Click += MI_CreateSettings_Click;
            TS_KingOfSat.ButtonClick += TS_KingOfSat_ButtonClick;
            TS_AirVideo.ButtonClick += TS_AirVideo_ButtonClick;
            MI_AirVideoExport.Click += MI_AirVideoExport_Click;
            TS_AirVideoExport.Click += MI_AirVideoExport_Click;
            MI_AirVideoDelete.Click += MI_AirVideoDelete_Click;
            TS_AirVideoDelete.Click += MI_AirVideoDelete_Click;
            MI_CategoryBouquet.Click += MI_CategoryBouquet_Click;
            MI_CountryBouquet.Click += MI_CountryBouquet_Click;
            MI_ProviderBouquet.Click += MI_ProviderBouquet_Click;
            MI_SatelliteBouquet.Click += MI_SatelliteBouquet_Click;
            MI_NewChannelBoquet.Click += MI_NewChannelBoquet_Click;
            MI_AlternativCreate.Click += MI_AlternativCreate_Click;
            MI_AlternativeDelete.Click += MI_AlternativeDelete_Click;
            MI_ServicePiconViewer.Click += MI_ServicePiconViewer_Click;
            MI_ServicePiconUpload.Click += MI_ServicePiconUpload_Click;
            MI_ServicePiconDelete.Click += MI_ServicePiconDelete_Click;
            MI_BouquetPiconViewer.Click += MI_BouquetPiconViewer_Click;
            MI_BouquetUploadPicons.Click += MI_BouquetUploadPicons_Click;
            MI_BouquetDeletePicons.Click += MI_BouquetDeletePicons_Click;
            TS_ClearPicons.ButtonClick += TS_SplitButton_ButtonClick;
            TS_ImportPicons.ButtonClick += TS_SplitButton_ButtonClick;
            TS_ExportPicons.ButtonClick += TS_SplitButton_ButtonClick;
            // Context menus of ViewService, ViewBouquetList and ViewBouquet
            MI_EditService.Click += MI_EditService_Click;
            MI_DeleteService.Click += MI_DeleteService_Click;
            MI_ServiceBouquet.Click += MI_ServiceBouquet_Click;
            MI_ChangeCategory.SelectedIndexChanged += MI_ChangeCategory_SelectedIndexChanged;
            MI_ChangeLanguage.SelectedIndexChanged += MI_ChangeLanguage_SelectedIndexChanged;
            MI_NewChannel.Click += MI_NewChannel_Click;
            MI_NotUpdateChannel.Click += MI_NotUpdateChannel_Click;
            MI_HideChannels.Click += MI_HideChannels_Click;
            MI_EncryptedChannel.Click += MI_EncryptedChannel_Click;
            MI_EmptyBouquet.Click += MI_NewBouquet_Click;
            MI_RenameBouquet.Click += MI_RenameBouquet_Click;
            MI_DeleteBouquet.Click += MI_DeleteBouquet_Click;
            MI_SortBouquets.Click += MI_SortBouquets_Click;
            MI_RemoveEmptyBouquets.Click += MI_RemoveEmptyBouquets_Click;
            MI_ExpandAll.Click += MI_ExpandAll_Click;
            MI_CollapseAll.Click += MI_CollapseAll_Click;
            MI_SetMarker.Click += MI_SetMarker_Click;
            MI_RenameChannel.Click += MI_RenameChannel_Click;
            MI_DeleteChannel.Click += MI_DeleteChannel_Click;
            MI_CutChannel.Click += MI_CutChannel_Click;
            MI_CopyChannel.Click += MI_CopyChannel_Click;
            MI_PasteChannel.Click += MI_PasteChannel_Click;
            MI_ChangeServiceType.Click += MI_ChangeServiceType_Click;
            MI_ResetChannel.Click += MI_ResetChannel_Click;
            MI_Restart.Click += MI_Restart_Click;
            TS_Restart.Click += MI_Restart_Click;
            MI_GuiRestart.Click += MI_GuiRestart_Click;
            TS_GUIRestart.Click += MI_GuiRestart_Click;
            MI_Standby.Click += MI_Standby_Click;
            TS_Standby.Click += MI_Standby_Click;
            MI_DeepStandby.Click += MI_DeepStandby_Click;
            TS_DeepStandby.Click += MI_DeepStandby_Click;
            MI_ServiceZapChannel.Click += MI_ServiceZapChannel_Click;
            MI_BouquetZap.Click += MI_BouquetZap_Click;
            MI_ServiceStream.Click += MI_ServiceStream_Click;
            MI_BouquetStream.Click += MI_BouquetStream_Click;

            // FormMain
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1024, 700);
            Controls.Add(SplitView1);
            Controls.Add(W_DownloadData);
            Controls.Add(ST_Menu);
            Controls.Add(TS_Menu);
            Controls.Add(MS_Menu);
            MainMenuStrip = MS_Menu;
            Name = "FormMain";
            Text = "Bouquet Editor Suite";
            ((ISupportInitialize)ViewService).EndInit();
            ((ISupportInitialize)ViewBouquet).EndInit();
            SplitView1.Panel1.ResumeLayout(false);
            SplitView1.Panel2.ResumeLayout(false);
            SplitView1.ResumeLayout(false);
            SplitView2.Panel1.ResumeLayout(false);
            SplitView2.Panel2.ResumeLayout(false);
            SplitView2.Panel2.PerformLayout();
            SplitView2.ResumeLayout(false);
            GB_Filter.ResumeLayout(false);
            GB_Filter.PerformLayout();
            MS_Menu.ResumeLayout(false);
            MS_Menu.PerformLayout();
            TS_Menu.ResumeLayout(false);
            TS_Menu.PerformLayout();
            ST_Menu.ResumeLayout(false);
            ST_Menu.PerformLayout();
            ST_Bouquet.ResumeLayout(false);
            ST_Bouquet.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
