/*
 * Re-applies the current UI language to the main window and rebuilds the localized lookup lists it
 * shares with the details form. UpdateLanguage first empties the genre and country lists and the
 * combo boxes that display them. It then sets the captions of menus, toolbar buttons, labels, tree
 * roots and both grids' headers through Language.GetString. It refills GenreList/GenreListO and
 * LanguageList/LanguageListO as index-aligned pairs, copies the plain lists into the combos,
 * selects the first entry, and finally calls SetToolTips and SetStatus. Any exception ends the
 * pass early and is logged and reported to the user.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using BouquetEditorSuite.My;
using BouquetEditorSuite.My.Resources;

namespace BouquetEditorSuite
{
    public partial class FormMain : Form
    {

        /// <summary>
        /// Rebuilds everything from scratch instead of patching, so repeated calls leave captions
        /// and lists in the same state whichever language was active before. Nothing is rethrown:
        /// after a failure, controls assigned before the failing line already show the new strings,
        /// those after it keep the old ones, and the lists may be only partly filled.
        /// </summary>
        public void UpdateLanguage()
        {
            // One try block covers the whole pass, so a single bad key, missing grid column or
            // missing tree node stops every remaining step, including the list rebuild and the
            // SetToolTips and SetStatus calls at the end.
            try
            {
                // Clearing must come first because every later step only appends with Add.
                // Skipping a clear would keep the previous language's entries and append a second
                // copy: 36 genres would become 72 after a second call, and the index pairing
                // between the plain and O lists would no longer hold.
                LanguageList.Clear();
                GenreList.Clear();
                LanguageListO.Clear();
                GenreListO.Clear();
                // The combo item collections are cleared together with the lists because they are
                // filled by copying from those lists further down, not bound to them. Clearing
                // only the lists would leave stale and duplicated items in the pickers.
                MI_ChangeCategory.Items.Clear();
                // FormDetails is reached through MyProject.Forms, i.e. its default instance, which
                // Visual Basic's My.Forms creates on first access. This method therefore also
                // fills the details form's pickers even if that form has never been shown, so its
                // category and country choices always match the menu combos here.
                MyProject.Forms.FormDetails.C_Category.Items.Clear();
                MI_ChangeLanguage.Items.Clear();
                MyProject.Forms.FormDetails.C_Language.Items.Clear();
                // CM_Show is given the "Hide" text on every call, the same key MI_Hide uses below,
                // regardless of its current wording.
                CM_Show.Text = Language.GetString("Hide");
                // Main menu captions. Each key is looked up separately, so one key can feed
                // several controls; changing a key's text changes every control that reads it.
                MI_File.Text = Language.GetString("File");
                MI_OpenFile.Text = Language.GetString("Open");
                MI_SaveFile.Text = Language.GetString("Save");
                MI_SaveAs.Text = Language.GetString("SaveAs");
                MI_Options.Text = Language.GetString("Options");
                MI_EditOptions.Text = Language.GetString("EditOptions");
                MI_ImportOptions.Text = Language.GetString("ImportOptions");
                MI_ExportOptions.Text = Language.GetString("ExportOptions");
                MI_DeleteOptions.Text = Language.GetString("DeleteOptions");
                MI_Exit.Text = Language.GetString("Exit");
                MI_Functions.Text = Language.GetString("Functions");
                MI_Symlinks.Text = Language.GetString("Symlinks");
                MI_CheckSymlinks.Text = Language.GetString("CheckSymlinks");
                // The unused-picon entries read the shorter keys "RestorePicons" and
                // "DeletePicons", so their wording comes from those keys, not from the control
                // names.
                MI_Picons.Text = Language.GetString("Picons");
                MI_CheckPicons.Text = Language.GetString("CheckPicons");
                MI_CreatePicons.Text = Language.GetString("CreatePicons");
                MI_ConvertPicons.Text = Language.GetString("ConvertPicons");
                MI_ClearPicons.Text = Language.GetString("ClearPicons");
                MI_CheckUnusedPicons.Text = Language.GetString("CheckUnusedPicons");
                MI_RestoreUnusedPicons.Text = Language.GetString("RestorePicons");
                MI_DeleteUnusedPicons.Text = Language.GetString("DeletePicons");
                MI_ImportPicons.Text = Language.GetString("ImportPicons");
                MI_ExportPicons.Text = Language.GetString("ExportPicons");
                MI_ServiceBouquet.Text = Language.GetString("ServiceBouquet");
                MI_FileFormatChange.Text = Language.GetString("FormatChange");
                MI_Help.Text = Language.GetString("Help");
                MI_About.Text = Language.GetString("About");
                MI_AirVideo.Text = Language.GetString("AirVideo");
                MI_AirVideoExport.Text = Language.GetString("AirVideoExport");
                MI_AirVideoDelete.Text = Language.GetString("AirVideoDelete");
                // The single "Local" string labels four submenu entries here and their four
                // toolbar counterparts below; they differ only by the parent item they sit under.
                MI_OpenFileLocal.Text = Language.GetString("Local");
                MI_SaveAsLocal.Text = Language.GetString("Local");
                MI_ExportLocalPicons.Text = Language.GetString("Local");
                MI_ImportLocalPicons.Text = Language.GetString("Local");
                MI_Handbook.Text = Language.GetString("Handbook");
                MI_KingOfSat.Text = Language.GetString("KingOfSat");
                Mi_CreateSettings.Text = Language.GetString("KOSCreate");
                MI_ImportData.Text = Language.GetString("KOSImport");
                MI_ServiceFunktions.Text = Language.GetString("ServiceFunctions");
                MI_NotUpdateChannel.Text = Language.GetString("NotUpdateChannel");
                MI_HideChannels.Text = Language.GetString("HideChannels");
                // Toolbar captions mirror the menu captions above with the same keys. A command
                // present in both the menu and the toolbar needs a line in each block, or one of
                // the two keeps its old language.
                TS_OpenFile.Text = Language.GetString("Open");
                TS_SaveFile.Text = Language.GetString("Save");
                TS_SaveAs.Text = Language.GetString("SaveAs");
                TS_Options.Text = Language.GetString("Options");
                TS_EditOptions.Text = Language.GetString("EditOptions");
                TS_ImportOptions.Text = Language.GetString("ImportOptions");
                TS_ExportOptions.Text = Language.GetString("ExportOptions");
                TS_DeleteOptions.Text = Language.GetString("DeleteOptions");
                // Combines the localized label with the profile name read from settings at this
                // moment. For example, a "Profil" text of "Profile" and lastprofile "Box1" give
                // "Profile: Box1"; a null setting concatenates as empty, giving "Profile: ".
                TS_ProfileSelect.Text = Language.GetString("Profil") + ": " + MySettingsProperty.Settings.lastprofile;
                TS_FilesDownload.Text = Language.GetString("LoadServiceFile");
                TS_FilesUpload.Text = Language.GetString("SaveServiceFile");
                TS_CheckSymlinks.Text = Language.GetString("CheckSymlinks");
                TS_CheckPicons.Text = Language.GetString("CheckPicons");
                TS_CreatePicons.Text = Language.GetString("CreatePicons");
                TS_ConvertPicons.Text = Language.GetString("ConvertPicons");
                TS_ClearPicons.Text = Language.GetString("ClearPicons");
                TS_CheckUnusedPicons.Text = Language.GetString("CheckUnusedPicons");
                TS_RestoreUnusedPicons.Text = Language.GetString("RestorePicons");
                TS_DeleteUnusedPicons.Text = Language.GetString("DeletePicons");
                TS_ImportPicons.Text = Language.GetString("ImportPicons");
                TS_ExportPicons.Text = Language.GetString("ExportPicons");
                TS_FileFormatChange.Text = Language.GetString("FormatChange");
                TS_AirVideo.Text = Language.GetString("AirVideo");
                TS_AirVideoExport.Text = Language.GetString("AirVideoExport");
                TS_AirVideoDelete.Text = Language.GetString("AirVideoDelete");
                TS_OpenFileLocal.Text = Language.GetString("Local");
                TS_SaveAsLocal.Text = Language.GetString("Local");
                TS_ExportLocalPicons.Text = Language.GetString("Local");
                TS_ImportLocalPicons.Text = Language.GetString("Local");
                TS_KingOfSat.Text = Language.GetString("KingOfSat");
                TS_CreateSettings.Text = Language.GetString("KOSCreate");
                TS_ImportData.Text = Language.GetString("KOSImport");
                // The filter labels append a colon to the translated word, so a translation that
                // already ends in a colon would show two.
                GB_Filter.Text = Language.GetString("Filter");
                LB_NameFilter.Text = Language.GetString("Name") + @":";
                LB_TypeFilter.Text = Language.GetString("ServiceTypes") + @":";
                LB_SatFilter.Text = Language.GetString("Satellite") + @":";
                LB_ProviderFilter.Text = Language.GetString("Provider") + @":";
                // CM_Options and CM_Close reuse the main menu's "Options" and "Exit" keys, so both
                // menus always show identical wording.
                CM_Options.Text = Language.GetString("Options");
                CM_Close.Text = Language.GetString("Exit");
                // Service list context menu. The preview, upload, delete, zap and stream captions
                // are repeated below for the bouquet variants with the same keys.
                MI_EditService.Text = Language.GetString("EditService");
                MI_DeleteService.Text = Language.GetString("DeleteService");
                MI_ServicePiconViewer.Text = Language.GetString("PiconPreview");
                MI_ServicePiconUpload.Text = Language.GetString("PiconUpload");
                MI_ServicePiconDelete.Text = Language.GetString("PiconDelete");
                MI_ServiceZapChannel.Text = Language.GetString("ZapChannel");
                MI_ServiceStream.Text = Language.GetString("StreamChannel");
                MI_BouquetFunctions.Text = Language.GetString("BouquetFunctions");
                MI_SetMarker.Text = Language.GetString("SetMarker");
                MI_BouquetPiconViewer.Text = Language.GetString("PiconPreview");
                MI_BouquetUploadPicons.Text = Language.GetString("PiconUpload");
                MI_BouquetDeletePicons.Text = Language.GetString("PiconDelete");
                MI_BouquetZap.Text = Language.GetString("ZapChannel");
                MI_BouquetStream.Text = Language.GetString("StreamChannel");
                // Channel editing captions are fixed strings with no channel name or count in
                // them, so they only change when this method runs again.
                MI_ResetChannel.Text = Language.GetString("ResetChannel");
                MI_AlternativCreate.Text = Language.GetString("AddAlternativ");
                MI_AlternativeDelete.Text = Language.GetString("DeleteAlternativ");
                MI_RenameChannel.Text = Language.GetString("RenameChannel");
                MI_DeleteChannel.Text = Language.GetString("DeleteChannel");
                MI_CutChannel.Text = Language.GetString("CutChannel");
                MI_CopyChannel.Text = Language.GetString("CopyChannel");
                MI_PasteChannel.Text = Language.GetString("PasteChannel");
                MI_ChangeServiceType.Text = Language.GetString("ChangeServiceType");
                MI_NewBouquet.Text = Language.GetString("NewBouquet");
                MI_RenameBouquet.Text = Language.GetString("RenameBouquet");
                MI_DeleteBouquet.Text = Language.GetString("DeleteBouquet");
                MI_CollapseAll.Text = Language.GetString("CollapseAll");
                MI_ExpandAll.Text = Language.GetString("ExpandAll");
                MI_RemoveEmptyBouquets.Text = Language.GetString("RemoveEmptyBouquets");
                MI_SortBouquets.Text = Language.GetString("SortBouquets");
                // Menu items for the service grid's fields. They mostly use the same keys as the
                // ViewService headers further down, so an item and its column show the same word.
                // MI_Decryption and DGV_Decryption both read the "Encryption" key.
                MI_PiconStatus.Text = Language.GetString("Picon");
                MI_ShowPicon.Text = Language.GetString("ShowPicon");
                MI_Name.Text = Language.GetString("Name");
                MI_Provider.Text = Language.GetString("Provider");
                MI_ChannelNumber.Text = Language.GetString("Channel");
                MI_ServiceType.Text = Language.GetString("ServiceType");
                MI_TunerType.Text = Language.GetString("TunerType");
                MI_OrbitalPosition.Text = Language.GetString("OrbitalPosition");
                MI_Polarisation.Text = Language.GetString("Polarisation");
                MI_Frequence.Text = Language.GetString("Frequence");
                MI_SymbolRate.Text = Language.GetString("SymbolRate");
                MI_ServiceID.Text = Language.GetString("ServiceID");
                MI_TransponderID.Text = Language.GetString("TransponderID");
                MI_NetworkID.Text = Language.GetString("NetworkID");
                MI_Namespace.Text = Language.GetString("Namespace");
                MI_FEC.Text = Language.GetString("Fec");
                MI_Inversion.Text = Language.GetString("Inversion");
                MI_Bandwidth.Text = Language.GetString("Bandwidth");
                MI_CodeRateHP.Text = Language.GetString("CodeRateHP");
                MI_CodeRateLP.Text = Language.GetString("CodeRateLP");
                // The key, not the control name, decides the text: MI_TransmissionMode reads
                // "Transmission", MI_FEC reads "Fec", MI_Pmt reads "PMT" and MI_VideoPit reads
                // "VideoPID".
                MI_TransmissionMode.Text = Language.GetString("Transmission");
                MI_GuardInterval.Text = Language.GetString("GuardInterval");
                MI_Hierarchy.Text = Language.GetString("Hierarchy");
                MI_Modulation.Text = Language.GetString("Modulation");
                MI_Rolloff.Text = Language.GetString("Rolloff");
                MI_Pilot.Text = Language.GetString("Pilot");
                MI_System.Text = Language.GetString("System");
                MI_Keep.Text = Language.GetString("Keep");
                MI_Hide.Text = Language.GetString("Hide");
                MI_Pmt.Text = Language.GetString("PMT");
                MI_VideoPit.Text = Language.GetString("VideoPID");
                MI_AudioPid.Text = Language.GetString("AudioPID");
                MI_TeletextPid.Text = Language.GetString("TeletextPID");
                MI_PCRPid.Text = Language.GetString("PcrPID");
                MI_AC3Pid.Text = Language.GetString("Ac3PID");
                MI_BitstreamDelay.Text = Language.GetString("BitstreamDelay");
                MI_PCMDelay.Text = Language.GetString("PCMDelay");
                MI_Other.Text = Language.GetString("Other");
                MI_Flags.Text = Language.GetString("Flags");
                MI_SatName.Text = Language.GetString("SatName");
                MI_New.Text = Language.GetString("New");
                MI_RefreshService.Text = Language.GetString("RefreshService");
                MI_RefreshBouquet.Text = Language.GetString("RefreshBouquet");
                MI_CreateRefresh.Text = Language.GetString("CreateRefresh");
                MI_SortRefresh.Text = Language.GetString("SortRefresh");
                MI_DoubleDeleteRefresh.Text = Language.GetString("DoubleDeleteRefresh");
                MI_DeleteRefresh.Text = Language.GetString("DeleteRefresh");
                MI_Decryption.Text = Language.GetString("Encryption");
                // Root nodes 0 and 1 of the bouquet tree are addressed by position, so the tree
                // must already contain them when this runs. If they are absent the indexer throws
                // and the catch block ends the pass.
                ViewBouquetList.Nodes[0].Text = Language.GetString("TV");
                ViewBouquetList.Nodes[1].Text = Language.GetString("Radio");
                // A third root node is expected only while the epgrefresh setting is true. With
                // the setting off, Nodes[2] is never touched, so a tree with just two roots gets
                // through this step.
                if (MySettingsProperty.Settings.epgrefresh)
                    ViewBouquetList.Nodes[2].Text = Language.GetString("EPGRefresh");
                // Headers are addressed by column name. DataGridViewColumnCollection returns null
                // for an unknown name, so a column renamed without updating its string here makes
                // the HeaderText assignment throw NullReferenceException, which skips everything
                // after it.
                ViewService.Columns["DGV_ShowPicon"].HeaderText = Language.GetString("ShowPicon");
                ViewService.Columns["DGV_Name"].HeaderText = Language.GetString("Name");
                ViewService.Columns["DGV_Provider"].HeaderText = Language.GetString("Provider");
                ViewService.Columns["DGV_ChannelNumber"].HeaderText = Language.GetString("Channel");
                ViewService.Columns["DGV_ServiceType"].HeaderText = Language.GetString("ServiceType");
                ViewService.Columns["DGV_TunerType"].HeaderText = Language.GetString("TunerType");
                ViewService.Columns["DGV_OrbitalPosition"].HeaderText = Language.GetString("OrbitalPosition");
                ViewService.Columns["DGV_Polarisation"].HeaderText = Language.GetString("Polarisation");
                ViewService.Columns["DGV_Frequence"].HeaderText = Language.GetString("Frequence");
                ViewService.Columns["DGV_SymbolRate"].HeaderText = Language.GetString("SymbolRate");
                ViewService.Columns["DGV_ServiceID"].HeaderText = Language.GetString("ServiceID");
                ViewService.Columns["DGV_TransponderID"].HeaderText = Language.GetString("TransponderID");
                ViewService.Columns["DGV_NetworkID"].HeaderText = Language.GetString("NetworkID");
                ViewService.Columns["DGV_Namespace"].HeaderText = Language.GetString("Namespace");
                ViewService.Columns["DGV_Fec"].HeaderText = Language.GetString("Fec");
                ViewService.Columns["DGV_Inversion"].HeaderText = Language.GetString("Inversion");
                ViewService.Columns["DGV_Bandwidth"].HeaderText = Language.GetString("Bandwidth");
                ViewService.Columns["DGV_CodeRateHP"].HeaderText = Language.GetString("CodeRateHP");
                ViewService.Columns["DGV_CodeRateLP"].HeaderText = Language.GetString("CodeRateLP");
                ViewService.Columns["DGV_TransmissionMode"].HeaderText = Language.GetString("Transmission");
                ViewService.Columns["DGV_GuardInterval"].HeaderText = Language.GetString("GuardInterval");
                ViewService.Columns["DGV_Hierarchy"].HeaderText = Language.GetString("Hierarchy");
                ViewService.Columns["DGV_Modulation"].HeaderText = Language.GetString("Modulation");
                ViewService.Columns["DGV_Rolloff"].HeaderText = Language.GetString("Rolloff");
                ViewService.Columns["DGV_Pilot"].HeaderText = Language.GetString("Pilot");
                ViewService.Columns["DGV_System"].HeaderText = Language.GetString("System");
                ViewService.Columns["DGV_Keep"].HeaderText = Language.GetString("Keep");
                ViewService.Columns["DGV_Hide"].HeaderText = Language.GetString("Hide");
                ViewService.Columns["DGV_PMT"].HeaderText = Language.GetString("PMT");
                ViewService.Columns["DGV_VideoPID"].HeaderText = Language.GetString("VideoPID");
                ViewService.Columns["DGV_AudioPID"].HeaderText = Language.GetString("AudioPID");
                ViewService.Columns["DGV_TeletextPID"].HeaderText = Language.GetString("TeletextPID");
                ViewService.Columns["DGV_PcrPID"].HeaderText = Language.GetString("PcrPID");
                ViewService.Columns["DGV_Ac3PID"].HeaderText = Language.GetString("Ac3PID");
                ViewService.Columns["DGV_BitstreamDelay"].HeaderText = Language.GetString("BitstreamDelay");
                ViewService.Columns["DGV_PCMDelay"].HeaderText = Language.GetString("PCMDelay");
                ViewService.Columns["DGV_Other"].HeaderText = Language.GetString("Other");
                ViewService.Columns["DGV_Flags"].HeaderText = Language.GetString("Flags");
                ViewService.Columns["DGV_SatName"].HeaderText = Language.GetString("SatName");
                // DGV_Bouquet, DGV_Category and DGV_Language have no MI_ counterpart in the block
                // above. DGV_Language is headed with the "Country" key, matching the country names
                // stored in LanguageList.
                ViewService.Columns["DGV_Bouquet"].HeaderText = Language.GetString("Bouquet");
                ViewService.Columns["DGV_Decryption"].HeaderText = Language.GetString("Encryption");
                ViewService.Columns["DGV_Category"].HeaderText = Language.GetString("Category");
                ViewService.Columns["DGV_Language"].HeaderText = Language.GetString("Country");
                ViewService.Columns["DGV_New"].HeaderText = Language.GetString("New");
                // Menu items for the bouquet grid. Every ViewBouquet header below uses a key also
                // found on one of these B items, but with a swap: MI_NameB and DGV_BouquetName
                // read "ChannelName", while MI_ChannelName and DGV_BouquetChannelName read "Name".
                MI_ShowPiconB.Text = Language.GetString("ShowPicon");
                MI_PiconStatusB.Text = Language.GetString("Picon");
                MI_NameB.Text = Language.GetString("ChannelName");
                MI_ChannelB.Text = Language.GetString("Channel");
                MI_OrbitalPositionB.Text = Language.GetString("OrbitalPosition");
                MI_ServiceTypeB.Text = Language.GetString("ServiceType");
                MI_ServiceIDB.Text = Language.GetString("ServiceID");
                MI_TransponderIDB.Text = Language.GetString("TransponderID");
                MI_NetworkIDB.Text = Language.GetString("NetworkID");
                MI_NamespaceB.Text = Language.GetString("Namespace");
                MI_ChannelName.Text = Language.GetString("Name");
                MI_FlagsB.Text = Language.GetString("Flags");
                // Captions for choosing a category and a country. The choices themselves are the
                // combos filled from GenreList and LanguageList further down.
                MI_SetCategory.Text = Language.GetString("SelectCategory");
                MI_SetLanguage.Text = Language.GetString("SelectCountry");
                MI_EncryptedChannel.Text = Language.GetString("EncryptChannel");
                MI_EmptyBouquet.Text = Language.GetString("EmptyBouquet");
                MI_ProviderBouquet.Text = Language.GetString("ProviderBouquet");
                MI_SatelliteBouquet.Text = Language.GetString("SatelliteBouquet");
                MI_CountryBouquet.Text = Language.GetString("CountryBouquet");
                MI_CategoryBouquet.Text = Language.GetString("CategoryBouquet");
                MI_NewChannelBoquet.Text = Language.GetString("NewChannelBouquet");
                MI_NewChannel.Text = Language.GetString("NewChannel");
                // Receiver control commands are set on the menu and on the toolbar with the same
                // five keys, so both places always read the same.
                MI_Restart.Text = Language.GetString("BoxRestart");
                MI_GuiRestart.Text = Language.GetString("GuiRestart");
                MI_Standby.Text = Language.GetString("Standby");
                MI_DeepStandby.Text = Language.GetString("DeepStandby");
                MI_BoxControl.Text = Language.GetString("BoxControl");
                TS_Restart.Text = Language.GetString("BoxRestart");
                TS_GUIRestart.Text = Language.GetString("GuiRestart");
                TS_Standby.Text = Language.GetString("Standby");
                TS_DeepStandby.Text = Language.GetString("DeepStandby");
                TS_BoxControl.Text = Language.GetString("BoxControl");
                // Same lookup by column name as for ViewService. An unknown name here also throws
                // and skips the whole genre and country rebuild that follows.
                ViewBouquet.Columns["DGV_BouquetShowPicon"].HeaderText = Language.GetString("ShowPicon");
                ViewBouquet.Columns["DGV_BouquetName"].HeaderText = Language.GetString("ChannelName");
                ViewBouquet.Columns["DGV_BouquetServiceIndex"].HeaderText = Language.GetString("Channel");
                ViewBouquet.Columns["DGV_BouquetOrbitalPosition"].HeaderText = Language.GetString("OrbitalPosition");
                ViewBouquet.Columns["DGV_BouquetServiceType"].HeaderText = Language.GetString("ServiceType");
                ViewBouquet.Columns["DGV_BouquetServiceID"].HeaderText = Language.GetString("ServiceID");
                ViewBouquet.Columns["DGV_BouquetTransponderID"].HeaderText = Language.GetString("TransponderID");
                ViewBouquet.Columns["DGV_BouquetNetworkID"].HeaderText = Language.GetString("NetworkID");
                ViewBouquet.Columns["DGV_BouquetNamespace"].HeaderText = Language.GetString("Namespace");
                ViewBouquet.Columns["DGV_BouquetChannelName"].HeaderText = Language.GetString("Name");
                ViewBouquet.Columns["DGV_BouquetFlags"].HeaderText = Language.GetString("Flags");
                // Order matters. Both category combos receive items in this same order, so a
                // selected index i refers to GenreList[i]. Inserting or moving a genre shifts
                // every later index; for example, adding one before "Sport" moves Sport from index
                // 3 to 4.
                GenreList.Add(Language.GetString("General"));
                GenreList.Add(Language.GetString("News"));
                GenreList.Add(Language.GetString("Movies"));
                GenreList.Add(Language.GetString("Sport"));
                GenreList.Add(Language.GetString("Regional"));
                GenreList.Add(Language.GetString("Entertainment"));
                GenreList.Add(Language.GetString("Religious"));
                GenreList.Add(Language.GetString("Various"));
                GenreList.Add(Language.GetString("PayPerView"));
                GenreList.Add(Language.GetString("Documentaries"));
                GenreList.Add(Language.GetString("Music"));
                GenreList.Add(Language.GetString("History"));
                GenreList.Add(Language.GetString("Erotic"));
                GenreList.Add(Language.GetString("Children"));
                GenreList.Add(Language.GetString("Series"));
                GenreList.Add(Language.GetString("Lifestyle"));
                GenreList.Add(Language.GetString("RealTV"));
                GenreList.Add(Language.GetString("Teleshopping"));
                GenreList.Add(Language.GetString("Comedy"));
                GenreList.Add(Language.GetString("Porn"));
                GenreList.Add(Language.GetString("Racing"));
                GenreList.Add(Language.GetString("Travel"));
                GenreList.Add(Language.GetString("Presentations"));
                GenreList.Add(Language.GetString("Technology"));
                GenreList.Add(Language.GetString("Cultural"));
                GenreList.Add(Language.GetString("Weather"));
                GenreList.Add(Language.GetString("Cooking"));
                GenreList.Add(Language.GetString("Business"));
                GenreList.Add(Language.GetString("Politics"));
                GenreList.Add(Language.GetString("Chat"));
                GenreList.Add(Language.GetString("Game"));
                GenreList.Add(Language.GetString("Voyance"));
                GenreList.Add(Language.GetString("TalkShows"));
                GenreList.Add(Language.GetString("Theater"));
                GenreList.Add(Language.GetString("Health"));
                // "Unknown" closes the list, giving 36 entries with indexes 0 to 35.
                GenreList.Add(Language.GetString("Unknown"));
                // GenreListO is built parallel to GenreList, one entry for one, 36 each, so
                // GenreListO[i] belongs to GenreList[i]. A genre added, removed or moved above
                // must change here at the same position, or every later pair is off by one.
                GenreListO.Add(Language.GetString("GeneralO"));
                GenreListO.Add(Language.GetString("NewsO"));
                GenreListO.Add(Language.GetString("MoviesO"));
                GenreListO.Add(Language.GetString("SportO"));
                GenreListO.Add(Language.GetString("RegionalO"));
                GenreListO.Add(Language.GetString("EntertainmentO"));
                GenreListO.Add(Language.GetString("ReligiousO"));
                GenreListO.Add(Language.GetString("VariousO"));
                GenreListO.Add(Language.GetString("PayPerViewO"));
                GenreListO.Add(Language.GetString("DocumentariesO"));
                GenreListO.Add(Language.GetString("MusicO"));
                GenreListO.Add(Language.GetString("HistoryO"));
                GenreListO.Add(Language.GetString("EroticO"));
                GenreListO.Add(Language.GetString("ChildrenO"));
                GenreListO.Add(Language.GetString("SeriesO"));
                GenreListO.Add(Language.GetString("LifestyleO"));
                GenreListO.Add(Language.GetString("RealTVO"));
                GenreListO.Add(Language.GetString("TeleshoppingO"));
                GenreListO.Add(Language.GetString("ComedyO"));
                GenreListO.Add(Language.GetString("PornO"));
                GenreListO.Add(Language.GetString("RacingO"));
                GenreListO.Add(Language.GetString("TravelO"));
                GenreListO.Add(Language.GetString("PresentationsO"));
                GenreListO.Add(Language.GetString("TechnologyO"));
                GenreListO.Add(Language.GetString("CulturalO"));
                GenreListO.Add(Language.GetString("WeatherO"));
                GenreListO.Add(Language.GetString("CookingO"));
                GenreListO.Add(Language.GetString("BusinessO"));
                GenreListO.Add(Language.GetString("PoliticsO"));
                GenreListO.Add(Language.GetString("ChatO"));
                GenreListO.Add(Language.GetString("GameO"));
                GenreListO.Add(Language.GetString("VoyanceO"));
                GenreListO.Add(Language.GetString("TalkShowsO"));
                GenreListO.Add(Language.GetString("TheaterO"));
                GenreListO.Add(Language.GetString("HealthO"));
                // The last entry reuses the plain "Unknown" key rather than a key ending in O, so
                // both lists end with the same string.
                GenreListO.Add(Language.GetString("Unknown"));
                // Copies each genre into both category combos in list order, 36 iterations for the
                // list above (i from 0 through Count - 1). The combos hold their own items rather
                // than a binding, which is why they were cleared together with the list at the
                // start.
                for (int i = 0; i <= GenreList.Count - 1; i++)
                {
                    MI_ChangeCategory.Items.Add(GenreList[i]);
                    MyProject.Forms.FormDetails.C_Category.Items.Add(GenreList[i]);
                }
                // SelectedIndex 0 needs at least one item, which the genres above guarantee. After
                // every call both category pickers start again on the first genre, "General", and
                // any earlier selection is discarded.
                MyProject.Forms.FormDetails.C_Category.SelectedIndex = 0;
                MI_ChangeCategory.SelectedIndex = 0;
                // Country names in display order, with the same rule as the genres: combo index i
                // maps to LanguageList[i], so inserting a country shifts every later index.
                // "Undefined" is not last; it sits at index 23, right after Germany at index 22.
                LanguageList.Add(Language.GetString("Congo"));
                LanguageList.Add(Language.GetString("Denmark"));
                LanguageList.Add(Language.GetString("Norway"));
                LanguageList.Add(Language.GetString("Sweden"));
                LanguageList.Add(Language.GetString("Ukraine"));
                LanguageList.Add(Language.GetString("UnitedKingdom"));
                LanguageList.Add(Language.GetString("Russia"));
                LanguageList.Add(Language.GetString("Estonia"));
                LanguageList.Add(Language.GetString("Latvia"));
                LanguageList.Add(Language.GetString("Lithuania"));
                LanguageList.Add(Language.GetString("Chile"));
                LanguageList.Add(Language.GetString("France"));
                LanguageList.Add(Language.GetString("Netherlands"));
                LanguageList.Add(Language.GetString("Finland"));
                LanguageList.Add(Language.GetString("Poland"));
                LanguageList.Add(Language.GetString("Italy"));
                LanguageList.Add(Language.GetString("USA"));
                LanguageList.Add(Language.GetString("Romania"));
                LanguageList.Add(Language.GetString("Hungary"));
                LanguageList.Add(Language.GetString("Belgium"));
                LanguageList.Add(Language.GetString("Bulgaria"));
                LanguageList.Add(Language.GetString("Serbia"));
                LanguageList.Add(Language.GetString("Germany"));
                LanguageList.Add(Language.GetString("Undefined"));
                LanguageList.Add(Language.GetString("Moldova"));
                LanguageList.Add(Language.GetString("UnitedArabEmirates"));
                LanguageList.Add(Language.GetString("Turkey"));
                LanguageList.Add(Language.GetString("SaudiArabia"));
                LanguageList.Add(Language.GetString("Qatar"));
                LanguageList.Add(Language.GetString("Senegal"));
                LanguageList.Add(Language.GetString("Ethiopia"));
                LanguageList.Add(Language.GetString("Mali"));
                LanguageList.Add(Language.GetString("Angola"));
                LanguageList.Add(Language.GetString("DubaiEmirates"));
                LanguageList.Add(Language.GetString("Greece"));
                LanguageList.Add(Language.GetString("HongKong"));
                LanguageList.Add(Language.GetString("India"));
                LanguageList.Add(Language.GetString("Slovakia"));
                LanguageList.Add(Language.GetString("Israel"));
                LanguageList.Add(Language.GetString("Singapore"));
                LanguageList.Add(Language.GetString("Nepal"));
                LanguageList.Add(Language.GetString("Iraq"));
                LanguageList.Add(Language.GetString("SriLanka"));
                LanguageList.Add(Language.GetString("Pakistan"));
                LanguageList.Add(Language.GetString("Portugal"));
                LanguageList.Add(Language.GetString("China"));
                LanguageList.Add(Language.GetString("Spain"));
                LanguageList.Add(Language.GetString("Austria"));
                LanguageList.Add(Language.GetString("CzechRepublic"));
                LanguageList.Add(Language.GetString("Nigeria"));
                LanguageList.Add(Language.GetString("Luxembourg"));
                LanguageList.Add(Language.GetString("Kenya"));
                LanguageList.Add(Language.GetString("SouthAfrica"));
                LanguageList.Add(Language.GetString("Syria"));
                LanguageList.Add(Language.GetString("Lebanon"));
                LanguageList.Add(Language.GetString("Cyprus"));
                LanguageList.Add(Language.GetString("Iran"));
                LanguageList.Add(Language.GetString("Palestine"));
                LanguageList.Add(Language.GetString("SouthKorea"));
                LanguageList.Add(Language.GetString("Macedonia"));
                LanguageList.Add(Language.GetString("Thailand"));
                LanguageList.Add(Language.GetString("Vietnam"));
                LanguageList.Add(Language.GetString("Morocco"));
                LanguageList.Add(Language.GetString("Myanmar"));
                LanguageList.Add(Language.GetString("Somalia"));
                LanguageList.Add(Language.GetString("Armenia"));
                LanguageList.Add(Language.GetString("Algeria"));
                LanguageList.Add(Language.GetString("Azerbaidjan"));
                LanguageList.Add(Language.GetString("Switzerland"));
                LanguageList.Add(Language.GetString("Egypt"));
                LanguageList.Add(Language.GetString("Japan"));
                LanguageList.Add(Language.GetString("Afghanistan"));
                LanguageList.Add(Language.GetString("Brazil"));
                LanguageList.Add(Language.GetString("Kazakhstan"));
                LanguageList.Add(Language.GetString("AbuDhabi"));
                LanguageList.Add(Language.GetString("Venezuela"));
                LanguageList.Add(Language.GetString("Yemen"));
                LanguageList.Add(Language.GetString("Peru"));
                LanguageList.Add(Language.GetString("Tunisia"));
                LanguageList.Add(Language.GetString("Libya"));
                LanguageList.Add(Language.GetString("Jordan"));
                LanguageList.Add(Language.GetString("Slovenia"));
                LanguageList.Add(Language.GetString("Croatia"));
                LanguageList.Add(Language.GetString("SharjahEmirate"));
                LanguageList.Add(Language.GetString("Kuwait"));
                LanguageList.Add(Language.GetString("Sudan"));
                LanguageList.Add(Language.GetString("Oman"));
                LanguageList.Add(Language.GetString("Albania"));
                LanguageList.Add(Language.GetString("Kosovo"));
                LanguageList.Add(Language.GetString("BosniaHerzegovina"));
                LanguageList.Add(Language.GetString("Montenegro"));
                LanguageList.Add(Language.GetString("Cuba"));
                LanguageList.Add(Language.GetString("Mexico"));
                LanguageList.Add(Language.GetString("Belarus"));
                LanguageList.Add(Language.GetString("BahrainEmirates"));
                LanguageList.Add(Language.GetString("Philippines"));
                LanguageList.Add(Language.GetString("Eritrea"));
                LanguageList.Add(Language.GetString("Mauritania"));
                LanguageList.Add(Language.GetString("Djibouti"));
                LanguageList.Add(Language.GetString("Ireland"));
                LanguageList.Add(Language.GetString("Iceland"));
                LanguageList.Add(Language.GetString("Bangladesh"));
                LanguageList.Add(Language.GetString("Uganda"));
                LanguageList.Add(Language.GetString("Tanzania"));
                LanguageList.Add(Language.GetString("Ghana"));
                LanguageList.Add(Language.GetString("Mozambique"));
                LanguageList.Add(Language.GetString("Togo"));
                LanguageList.Add(Language.GetString("Benin"));
                LanguageList.Add(Language.GetString("Kyrgyzstan"));
                LanguageList.Add(Language.GetString("Georgia"));
                LanguageList.Add(Language.GetString("Uzbekistan"));
                LanguageList.Add(Language.GetString("Chad"));
                LanguageList.Add(Language.GetString("Zambia"));
                LanguageList.Add(Language.GetString("Tajikistan"));
                LanguageList.Add(Language.GetString("Cameroun"));
                LanguageList.Add(Language.GetString("Niger"));
                LanguageList.Add(Language.GetString("Gabon"));
                LanguageList.Add(Language.GetString("Mesopotamia"));
                LanguageList.Add(Language.GetString("Taiwan"));
                LanguageList.Add(Language.GetString("Gambia"));
                LanguageList.Add(Language.GetString("BurkinaFaso"));
                LanguageList.Add(Language.GetString("Greenland"));
                LanguageList.Add(Language.GetString("Guinea"));
                LanguageList.Add(Language.GetString("Argentina"));
                LanguageList.Add(Language.GetString("IvoryCoast"));
                LanguageList.Add(Language.GetString("Honduras"));
                LanguageList.Add(Language.GetString("Colombia"));
                LanguageList.Add(Language.GetString("CostaRica"));
                LanguageList.Add(Language.GetString("Paraguay"));
                LanguageList.Add(Language.GetString("Jamaica"));
                LanguageList.Add(Language.GetString("Bolivia"));
                LanguageList.Add(Language.GetString("Ecuador"));
                LanguageList.Add(Language.GetString("Barbados"));
                LanguageList.Add(Language.GetString("Panama"));
                LanguageList.Add(Language.GetString("Guatemala"));
                LanguageList.Add(Language.GetString("Nicaragua"));
                // LanguageListO runs parallel to LanguageList, 136 entries each, so
                // LanguageListO[i] belongs to LanguageList[i]. Most keys are the plain key plus O,
                // but some differ: "TheNetherlandsO" pairs with "Netherlands", "U.S.A.O" with
                // "USA", "undefinedO" with "Undefined" and "CzechrepublicO" with "CzechRepublic".
                // These strings are passed to GetString exactly as written.
                LanguageListO.Add(Language.GetString("CongoO"));
                LanguageListO.Add(Language.GetString("DenmarkO"));
                LanguageListO.Add(Language.GetString("NorwayO"));
                LanguageListO.Add(Language.GetString("SwedenO"));
                LanguageListO.Add(Language.GetString("UkraineO"));
                LanguageListO.Add(Language.GetString("UnitedKingdomO"));
                LanguageListO.Add(Language.GetString("RussiaO"));
                LanguageListO.Add(Language.GetString("EstoniaO"));
                LanguageListO.Add(Language.GetString("LatviaO"));
                LanguageListO.Add(Language.GetString("LithuaniaO"));
                LanguageListO.Add(Language.GetString("ChileO"));
                LanguageListO.Add(Language.GetString("FranceO"));
                LanguageListO.Add(Language.GetString("TheNetherlandsO"));
                LanguageListO.Add(Language.GetString("FinlandO"));
                LanguageListO.Add(Language.GetString("PolandO"));
                LanguageListO.Add(Language.GetString("ItalyO"));
                LanguageListO.Add(Language.GetString("U.S.A.O"));
                LanguageListO.Add(Language.GetString("RomaniaO"));
                LanguageListO.Add(Language.GetString("HungaryO"));
                LanguageListO.Add(Language.GetString("BelgiumO"));
                LanguageListO.Add(Language.GetString("BulgariaO"));
                LanguageListO.Add(Language.GetString("SerbiaO"));
                LanguageListO.Add(Language.GetString("GermanyO"));
                // Index 23, the partner of "Undefined" in LanguageList.
                LanguageListO.Add(Language.GetString("undefinedO"));
                LanguageListO.Add(Language.GetString("MoldovaO"));
                LanguageListO.Add(Language.GetString("UnitedArabEmiratesO"));
                LanguageListO.Add(Language.GetString("TurkeyO"));
                LanguageListO.Add(Language.GetString("SaudiArabiaO"));
                LanguageListO.Add(Language.GetString("QatarO"));
                LanguageListO.Add(Language.GetString("SenegalO"));
                LanguageListO.Add(Language.GetString("EthiopiaO"));
                LanguageListO.Add(Language.GetString("MaliO"));
                LanguageListO.Add(Language.GetString("AngolaO"));
                LanguageListO.Add(Language.GetString("DubaiEmiratesO"));
                LanguageListO.Add(Language.GetString("GreeceO"));
                LanguageListO.Add(Language.GetString("HongKongO"));
                LanguageListO.Add(Language.GetString("IndiaO"));
                LanguageListO.Add(Language.GetString("SlovakiaO"));
                LanguageListO.Add(Language.GetString("IsraelO"));
                LanguageListO.Add(Language.GetString("SingaporeO"));
                LanguageListO.Add(Language.GetString("NepalO"));
                LanguageListO.Add(Language.GetString("IraqO"));
                LanguageListO.Add(Language.GetString("SriLankaO"));
                LanguageListO.Add(Language.GetString("PakistanO"));
                LanguageListO.Add(Language.GetString("PortugalO"));
                LanguageListO.Add(Language.GetString("ChinaO"));
                LanguageListO.Add(Language.GetString("SpainO"));
                LanguageListO.Add(Language.GetString("AustriaO"));
                LanguageListO.Add(Language.GetString("CzechrepublicO"));
                LanguageListO.Add(Language.GetString("NigeriaO"));
                LanguageListO.Add(Language.GetString("LuxembourgO"));
                LanguageListO.Add(Language.GetString("KenyaO"));
                LanguageListO.Add(Language.GetString("SouthAfricaO"));
                LanguageListO.Add(Language.GetString("SyriaO"));
                LanguageListO.Add(Language.GetString("LebanonO"));
                LanguageListO.Add(Language.GetString("CyprusO"));
                LanguageListO.Add(Language.GetString("IranO"));
                LanguageListO.Add(Language.GetString("PalestineO"));
                LanguageListO.Add(Language.GetString("SouthKoreaO"));
                LanguageListO.Add(Language.GetString("MacedoniaO"));
                LanguageListO.Add(Language.GetString("ThailandO"));
                LanguageListO.Add(Language.GetString("VietnamO"));
                LanguageListO.Add(Language.GetString("MoroccoO"));
                LanguageListO.Add(Language.GetString("MyanmarO"));
                LanguageListO.Add(Language.GetString("SomaliaO"));
                LanguageListO.Add(Language.GetString("ArmeniaO"));
                LanguageListO.Add(Language.GetString("AlgeriaO"));
                LanguageListO.Add(Language.GetString("AzerbaidjanO"));
                LanguageListO.Add(Language.GetString("SwitzerlandO"));
                LanguageListO.Add(Language.GetString("EgyptO"));
                LanguageListO.Add(Language.GetString("JapanO"));
                LanguageListO.Add(Language.GetString("AfghanistanO"));
                LanguageListO.Add(Language.GetString("BrazilO"));
                LanguageListO.Add(Language.GetString("KazakhstanO"));
                LanguageListO.Add(Language.GetString("AbuDhabiO"));
                LanguageListO.Add(Language.GetString("VenezuelaO"));
                LanguageListO.Add(Language.GetString("YemenO"));
                LanguageListO.Add(Language.GetString("PeruO"));
                LanguageListO.Add(Language.GetString("TunisiaO"));
                LanguageListO.Add(Language.GetString("LibyaO"));
                LanguageListO.Add(Language.GetString("JordanO"));
                LanguageListO.Add(Language.GetString("SloveniaO"));
                LanguageListO.Add(Language.GetString("CroatiaO"));
                LanguageListO.Add(Language.GetString("SharjahEmirateO"));
                LanguageListO.Add(Language.GetString("KuwaitO"));
                LanguageListO.Add(Language.GetString("SudanO"));
                LanguageListO.Add(Language.GetString("OmanO"));
                LanguageListO.Add(Language.GetString("AlbaniaO"));
                LanguageListO.Add(Language.GetString("KosovoO"));
                LanguageListO.Add(Language.GetString("BosniaHerzegovinaO"));
                LanguageListO.Add(Language.GetString("MontenegroO"));
                LanguageListO.Add(Language.GetString("CubaO"));
                LanguageListO.Add(Language.GetString("MexicoO"));
                LanguageListO.Add(Language.GetString("BelarusO"));
                LanguageListO.Add(Language.GetString("BahrainEmiratesO"));
                LanguageListO.Add(Language.GetString("PhilippinesO"));
                LanguageListO.Add(Language.GetString("EritreaO"));
                LanguageListO.Add(Language.GetString("MauritaniaO"));
                LanguageListO.Add(Language.GetString("DjiboutiO"));
                LanguageListO.Add(Language.GetString("IrelandO"));
                LanguageListO.Add(Language.GetString("IcelandO"));
                LanguageListO.Add(Language.GetString("BangladeshO"));
                LanguageListO.Add(Language.GetString("UgandaO"));
                LanguageListO.Add(Language.GetString("TanzaniaO"));
                LanguageListO.Add(Language.GetString("GhanaO"));
                LanguageListO.Add(Language.GetString("MozambiqueO"));
                LanguageListO.Add(Language.GetString("TogoO"));
                LanguageListO.Add(Language.GetString("BeninO"));
                LanguageListO.Add(Language.GetString("KyrgyzstanO"));
                LanguageListO.Add(Language.GetString("GeorgiaO"));
                LanguageListO.Add(Language.GetString("UzbekistanO"));
                LanguageListO.Add(Language.GetString("ChadO"));
                LanguageListO.Add(Language.GetString("ZambiaO"));
                LanguageListO.Add(Language.GetString("TajikistanO"));
                LanguageListO.Add(Language.GetString("CamerounO"));
                LanguageListO.Add(Language.GetString("NigerO"));
                LanguageListO.Add(Language.GetString("GabonO"));
                LanguageListO.Add(Language.GetString("MesopotamiaO"));
                LanguageListO.Add(Language.GetString("TaiwanO"));
                LanguageListO.Add(Language.GetString("GambiaO"));
                LanguageListO.Add(Language.GetString("BurkinaFasoO"));
                LanguageListO.Add(Language.GetString("GreenlandO"));
                LanguageListO.Add(Language.GetString("GuineaO"));
                LanguageListO.Add(Language.GetString("ArgentinaO"));
                LanguageListO.Add(Language.GetString("IvoryCoastO"));
                LanguageListO.Add(Language.GetString("HondurasO"));
                LanguageListO.Add(Language.GetString("ColombiaO"));
                LanguageListO.Add(Language.GetString("CostaRicaO"));
                LanguageListO.Add(Language.GetString("ParaguayO"));
                LanguageListO.Add(Language.GetString("JamaicaO"));
                LanguageListO.Add(Language.GetString("BoliviaO"));
                LanguageListO.Add(Language.GetString("EcuadorO"));
                LanguageListO.Add(Language.GetString("BarbadosO"));
                LanguageListO.Add(Language.GetString("PanamaO"));
                LanguageListO.Add(Language.GetString("GuatemalaO"));
                LanguageListO.Add(Language.GetString("NicaraguaO"));
                // Same copying as for the genres, 136 iterations. Only the plain names reach the
                // combos; GenreListO and LanguageListO are filled here but not shown by any
                // control in this method.
                for (int i = 0; i <= LanguageList.Count - 1; i++)
                {
                    MI_ChangeLanguage.Items.Add(LanguageList[i]);
                    MyProject.Forms.FormDetails.C_Language.Items.Add(LanguageList[i]);
                }
                // Both country pickers are reset to index 0, which is "Congo", the first entry
                // above, not "Undefined". Earlier selections are discarded on every call.
                MyProject.Forms.FormDetails.C_Language.SelectedIndex = 0;
                MI_ChangeLanguage.SelectedIndex = 0;
                // Tool tips and the status area are refreshed only after every caption and list
                // has been rebuilt, and only if nothing above threw.
                SetToolTips();
                SetStatus();
            }
            catch (Exception ex)
            {
                // SetProjectError stores the exception in the Visual Basic Err object while the
                // handler runs, and ClearProjectError resets it once the error has been logged and
                // shown.
                ProjectData.SetProjectError(ex);
                // The log receives a fixed tag plus the full exception text with its stack trace,
                // while the user sees only the short localized message.
                ErrorLog("LanguageUpdateError", ex.ToString());
                // The message and the title are both looked up through Language.GetString, so they
                // appear in the current language. The critical message box blocks until the user
                // dismisses it.
                Interaction.MsgBox(Language.GetString("LanguageUpdateError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                ProjectData.ClearProjectError();
            }
        }
    }
}
