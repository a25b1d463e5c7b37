/*
 * Moves every option between MySettings and the controls of eight page forms, whose order in Pages
 * matches the list captions UpdateLanguage builds, so a list index names a page. Each time the
 * window is shown, LoadOptions fills the pages and the flags are cleared; OK either stops on a
 * flagged box or writes the pages back, saves, has FormMain reload and may restart the program. A
 * network profile lives in networkprofiles as one '†'-joined string: SetProfil splits the selected
 * one into FormOProfil's boxes, and SaveProfil joins them back, replacing the entry of that name
 * or appending a new one.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BouquetEditorSuite.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
	/// <summary>
	/// The options window. It hosts the FormO* pages as borderless children, one shown at a time as
	/// chosen in the list, fills them from My.Settings each time it opens and saves them on OK. The
	/// pages report to it through Restart, TBError and TBErrorName.
	/// </summary>
	public partial class FormOptions
	{
		/// <summary>
		/// Cleared on every show; when true after saving, OK offers to restart the program.
		/// </summary>
		public bool Restart;
		/// <summary>
		/// Cleared on every show together with TBErrorName, which holds the name of a control that
		/// OK searches for across all pages with Controls.Find.
		/// </summary>
		public bool TBError;
		public string TBErrorName = "";
		/// <summary>
		/// Full paths of the files found in the languages folder, rebuilt by LoadOptions; position
		/// i matches item i of CB_Language.
		/// </summary>
		public List<string> languages = new List<string>();
		/// <summary>
		/// Field 21 of the profile SetProfil last filled in.
		/// </summary>
		public string PiconPath;
		/// <summary>
		/// The chosen language, read from settings when the window opens and written back only on
		/// OK, so Cancel drops a choice made through UpdateLanguageInstantly.
		/// </summary>
		private string LanguageFile;
		/// <summary>
		/// Order must match the caption keys in UpdateLanguage, because
		/// LB_Options_SelectedIndexChanged and B_OK_Click use a list index as a page index.
		/// </summary>
		private Form[] Pages;
		// Codes of the profile string for C_BoxType (field 17; E2 boxes use E2A) and C_PiconsType (field 20).
		private static readonly string[] BoxCodes = { "E1S", "E1C", "E1T", "O" };
		/// <summary>
		/// Indexed by C_PiconsType: FLASH, USB, CF, HDD, Other.
		/// </summary>
		private static readonly string[] PiconCodes = { "F", "U", "C", "H", "O" };

		public FormOptions()
		{
			// Hooked before the first show, so the first opening also runs LoadOptions.
			VisibleChanged += FormOptions_VisibleChanged;
			InitializeComponent();
			Pages = new Form[] { MyProject.Forms.FormOGeneral, MyProject.Forms.FormOService, MyProject.Forms.FormOPicons, MyProject.Forms.FormOProfil, MyProject.Forms.FormOEPGRefresh, MyProject.Forms.FormOStream, MyProject.Forms.FormOScreenshots, MyProject.Forms.FormOAirVideo };
			// Every page is shown once with the window, so its Load has run before the values are filled in.
			foreach (Form page in Pages)
			{
				// Windows Forms refuses to add a top-level form to another control's Controls, so
				// each page is made a child first.
				page.TopLevel = false;
				page.Location = new Point(0, 0);
				P_Options.Controls.Add(page);
				page.Show();
			}
			// Combo items are added once here, and LoadOptions selects them by these exact
			// strings; the localized ones keep the language active at construction.
			System.Resources.ResourceManager lang = MyProject.Forms.FormMain.Language;
			MyProject.Forms.FormOService.CB_Service.Items.AddRange(new object[] { "E1", "E2" });
			MyProject.Forms.FormOPicons.C_PiconType.Items.AddRange(new object[] { "Name", "Reference" });
			MyProject.Forms.FormOPicons.C_PiconStyle.Items.AddRange(new object[] { "HD", "SD", "3D" });
			FormOProfil profil = MyProject.Forms.FormOProfil;
			// Index 1 (E2) is what SaveProfil and ProfilServiceUpdate test; field 16 of a profile
			// stores this item's text, and SetProfil selects by that text.
			profil.C_BoxTypeSoftware.Items.AddRange(new object[] { lang.GetString("E1"), lang.GetString("E2") });
			profil.C_BoxTypeSoftware.Visible = true;
			// Order Sat, Cable, Terrestrial, Other matches BoxCodes, and index 3 is what
			// ProfilServiceUpdate and SaveProfil treat as Other.
			profil.C_BoxType.Items.AddRange(new object[] { lang.GetString("Sat"), lang.GetString("Cable"), lang.GetString("Terrestrial"), lang.GetString("Other") });
			profil.C_PiconsType.Items.AddRange(new object[] { lang.GetString("FLASH"), lang.GetString("USB"), lang.GetString("CF"), lang.GetString("HDD"), lang.GetString("Other") });
			// VLC's own names of its deinterlace modes and audio visualizations.
			MyProject.Forms.FormOStream.CB_Deinterlace.Items.AddRange(new object[] { "none", "discard", "blend", "mean", "bob", "linear", "x", "yadif" });
			MyProject.Forms.FormOStream.CB_Visualization.Items.AddRange(new object[] { "none", "spectrum", "scope", "spectrometer", "vuMeter", "goom" });
			MyProject.Forms.FormOScreenshots.CB_Format.Items.AddRange(new object[] { "jpg", "png", "bmp" });
			MyProject.Forms.FormOAirVideo.C_VideoFormat.Items.AddRange(new object[] { "4:3", "16:9" });
			UpdateLanguage();
		}

		/// <summary>
		/// Also called from the constructor and from UpdateLanguageInstantly, so the captions
		/// follow the current FormMain.Language.
		/// </summary>
		public void UpdateLanguage()
		{
			System.Resources.ResourceManager lang = MyProject.Forms.FormMain.Language;
			Text = lang.GetString("Options");
			B_OK.Text = lang.GetString("OK");
			B_Cancel.Text = lang.GetString("Cancel");
			// Clearing the list drops the selection and fires SelectedIndexChanged with -1, which
			// the handler ignores; the saved index is put back so the same page stays shown.
			int index = LB_Options.SelectedIndex;
			LB_Options.Items.Clear();
			foreach (string key in new[] { "General", "Services", "Picons", "Profil", "EPGRefresh", "Stream", "Screenshot", "AirVideo" })
				LB_Options.Items.Add(lang.GetString(key));
			// The index is -1 before the window has first been shown, and nothing is selected
			// then.
			if (index >= 0)
				LB_Options.SelectedIndex = index;
		}

		// No language pack can be loaded: the choice is kept for OK and the captions are refreshed.
		public void UpdateLanguageInstantly(string languageFile)
		{
			LanguageFile = languageFile;
			UpdateLanguage();
			MyProject.Forms.FormMain.UpdateLanguage();
		}

		private void LB_Options_SelectedIndexChanged(object sender, EventArgs e)
		{
			// On -1 the visibility is left as it was, so the last page shown stays visible.
			if (LB_Options.SelectedIndex < 0)
				return;
			for (int i = 0; i <= Pages.Length - 1; i++)
				Pages[i].Visible = i == LB_Options.SelectedIndex;
		}

		private void FormOptions_VisibleChanged(object sender, EventArgs e)
		{
			// VisibleChanged fires both when the window opens and when it closes; only the opening
			// fills the pages.
			if (!Visible)
			{
				// Choosing a profile on the page loads it into FormMain; the selected one comes back.
				MyProject.Forms.FormMain.LoadProfil(MySettingsProperty.Settings.lastprofile);
				return;
			}
			// A modal window disables the other open forms, the pages among them (mono).
			foreach (Form page in Pages)
				page.Enabled = true;
			// The flags are cleared after the values are filled in, so anything a page flags while
			// being filled does not survive to OK.
			LoadOptions();
			Restart = false;
			TBError = false;
			TBErrorName = "";
			// The General page is the one shown on every opening.
			LB_Options.SelectedIndex = 0;
		}

		private static string SizeText(Size size)
		{
			// For example, a width of 100 and a height of 60 give "100;60".
			return size.Width + ";" + size.Height;
		}

		private static Size TextSize(string text)
		{
			// "100;60" gives 100 by 60; extra parts are ignored, and text without a ';' or with a
			// non-numeric part throws.
			return new Size(Conversions.ToInteger(text.Split(';')[0]), Conversions.ToInteger(text.Split(';')[1]));
		}

		private void LoadOptions()
		{
			MySettings s = MySettingsProperty.Settings;
			FormOGeneral general = MyProject.Forms.FormOGeneral;
			LanguageFile = s.languagefile;
			languages.Clear();
			// Without the folder the list stays empty, FindIndex returns -1 and CB_Language ends
			// up with no selection.
			if (Directory.Exists(Application.StartupPath + "/languages"))
				languages.AddRange(Directory.GetFiles(Application.StartupPath + "/languages"));
			general.CB_Language.Items.Clear();
			foreach (string file in languages)
				general.CB_Language.Items.Add(new ComboBoxIconItem(Path.GetFileNameWithoutExtension(file), -1));
			// A file matches only when the startup path, "/languages/" and its name equal the
			// stored string exactly.
			general.CB_Language.SelectedIndex = languages.FindIndex(f => Application.StartupPath + "/languages/" + Path.GetFileName(f) == s.languagefile);
			general.TB_Path.Text = s.bouqueteditorpath;
			general.C_AutoLoad.Checked = s.autoload;
			general.C_AutoSave.Checked = s.autosave;
			general.C_FormEffects.Checked = s.formeffect;
			general.TB_ListDelete.Text = s.listdelete;

			FormOService service = MyProject.Forms.FormOService;
			service.C_AutoReload.Checked = s.autoreload;
			// The hard reset group follows the auto reload setting, just as GB_ServiceTypes
			// follows the service filter below.
			service.GB_HardReset.Enabled = s.autoreload;
			service.CB_HardReset.Checked = s.hardreset;
			service.C_Zapping.Checked = s.zapping;
			service.C_SelectService.Checked = s.autoselectrow;
			service.C_ShowDetails.Checked = s.autoshowdetails;
			service.C_DynamicFilter.Checked = s.dynamicfilter;
			service.C_LoadList.Checked = s.loadlist;
			service.CB_ServiceFilter.Checked = s.channelfilter;
			service.GB_ServiceTypes.Enabled = s.channelfilter;
			service.TB_ServiceTypes.Text = s.servicetypes;
			service.CB_Service.SelectedItem = s.mainservice;
			service.TB_Service.Text = SizeText(s.thumbnailsize1);
			service.TB_Bouquet.Text = SizeText(s.thumbnailsize2);

			FormOPicons picons = MyProject.Forms.FormOPicons;
			picons.C_PiconType.SelectedItem = s.mainpicontype;
			picons.C_PiconStyle.SelectedItem = s.mainpiconstyle;
			picons.TB_SpecialChar.Text = s.replacechar;
			picons.P_Color.BackColor = s.piconbgcolor;
			string defaultPicon = s.bouqueteditorpath + "/Picons/Default Picon.png";
			// A "Default Picon.png" under the editor path takes precedence over the built-in
			// picture.
			picons.P_DefaultPicon.Image = File.Exists(defaultPicon) ? MyProject.Forms.FormMain.OpenImage(defaultPicon) : My.Resources.Resources.Default_Picon;
			picons.C_SymlinksType.Checked = s.symlinktype;
			picons.C_ExportPiconsInside.Checked = s.exportpiconsinside;
			picons.C_LinkBouquetChannels.Checked = s.renamedbouquetlink;
			picons.C_TransparentError.Checked = s.transparenterror;
			picons.C_ToLowerName.Checked = s.tolowername;
			picons.TB_HDPiconSize.Text = SizeText(s.hdpiconsize);
			picons.TB_SDPiconSize.Text = SizeText(s.sdpiconsize);
			picons.TB_3DPiconSize.Text = SizeText(s.d3piconsize);

			// Selecting the profile fills the page through C_Profil_SelectedIndexChanged and SetProfil.
			FormOProfil profil = MyProject.Forms.FormOProfil;
			// Field 0 of each profile string is its name.
			profil.CB_Profil.Items.Clear();
			foreach (string entry in s.networkprofiles)
				profil.CB_Profil.Items.Add(entry.Split('†')[0]);
			profil.CB_Profil.SelectedItem = s.lastprofile;
			// If lastprofile is no longer in the list the first profile is taken; with an empty
			// networkprofiles, setting index 0 throws ArgumentOutOfRangeException.
			if (profil.CB_Profil.SelectedIndex == -1)
				profil.CB_Profil.SelectedIndex = 0;

			FormOEPGRefresh epg = MyProject.Forms.FormOEPGRefresh;
			epg.CB_EPGRefresh.Checked = s.epgrefresh;
			epg.GB_EPGRefresh.Enabled = s.epgrefresh;
			epg.TB_StartTime.Text = s.epgtime;
			epg.TB_Interval.Text = s.epginterval;
			// Only "deepstandby" selects index 1; any other stored value shows index 0, and OK
			// writes that back as "standby".
			epg.C_AfterRefresh.SelectedIndex = s.afterrefresh == "deepstandby" ? 1 : 0;

			FormOStream stream = MyProject.Forms.FormOStream;
			stream.TB_Path.Text = s.vlc;
			stream.CB_Deinterlace.SelectedItem = s.deinterlace;
			stream.CB_Visualization.SelectedItem = s.visualization;
			stream.C_Reconnect.Checked = s.reconnect;
			stream.C_SaveStream.Checked = s.savestream;
			// Each subfolder of the editor's Skins folder is offered as an infobar skin under its
			// folder name.
			stream.CB_Skins.Items.Clear();
			if (Directory.Exists(s.bouqueteditorpath + "/Skins"))
				foreach (string dir in Directory.GetDirectories(s.bouqueteditorpath + "/Skins"))
					stream.CB_Skins.Items.Add(Path.GetFileName(dir));
			stream.CB_Skins.SelectedItem = s.infobarskin;
			stream.TB_InfobarDelay.Text = s.infobardelay;
			stream.C_EventChange.Checked = s.infobareventchange;

			FormOScreenshots shots = MyProject.Forms.FormOScreenshots;
			shots.CB_Format.Text = s.screenshotformat;
			shots.TB_Resolution.Text = s.screenshotresolution;
			// A stored value other than the three leaves every button unchecked, and OK then saves
			// "all".
			shots.RB_OSD.Checked = s.screenshottype == "osd";
			shots.RB_Video.Checked = s.screenshottype == "video";
			shots.RB_All.Checked = s.screenshottype == "all";
			shots.C_SaveScreenshot.Checked = s.savescreenshot;

			// Size and spacing of the chosen format come in through C_VideoFormat_SelectedIndexChanged.
			FormOAirVideo air = MyProject.Forms.FormOAirVideo;
			air.TB_Videolist.Text = s.videolist;
			air.TB_Videofiles.Text = s.videofiles;
			// Resetting to -1 first makes the selection below change even when the stored format
			// was already selected, so size and spacing are loaded again.
			air.C_VideoFormat.SelectedIndex = -1;
			air.C_VideoFormat.SelectedItem = s.videoformat;
			air.RB_Mod2.Checked = s.AirVideoType == "2";
			// Any value but "2" counts as mode 1.
			air.RB_Mod1.Checked = s.AirVideoType != "2";
			air.CB_DeleteVideofiles.Checked = s.deletevideofiles;
		}

		private void B_OK_Click(object sender, EventArgs e)
		{
			System.Resources.ResourceManager lang = MyProject.Forms.FormMain.Language;
			// A box a page has marked as wrong keeps the options from being saved; its page is shown.
			if (TBError)
			{
				for (int i = 0; i <= Pages.Length - 1; i++)
				{
					// The search includes nested controls; the first page holding the named
					// control is shown, and if none holds it the selection stays.
					if (Pages[i].Controls.Find(TBErrorName, true).Length > 0)
					{
						LB_Options.SelectedIndex = i;
						break;
					}
				}
				Interaction.MsgBox(lang.GetString("FormatError"), MsgBoxStyle.Information, lang.GetString("Error"));
				return;
			}
			MySettings s = MySettingsProperty.Settings;
			FormOGeneral general = MyProject.Forms.FormOGeneral;
			// On OK the settings take the page values in turn; the null checks on the combos keep
			// the previous setting when nothing is selected.
			s.languagefile = LanguageFile;
			s.bouqueteditorpath = general.TB_Path.Text;
			s.autoload = general.C_AutoLoad.Checked;
			s.autosave = general.C_AutoSave.Checked;
			s.formeffect = general.C_FormEffects.Checked;
			s.listdelete = general.TB_ListDelete.Text;

			FormOService service = MyProject.Forms.FormOService;
			s.autoreload = service.C_AutoReload.Checked;
			s.hardreset = service.CB_HardReset.Checked;
			s.zapping = service.C_Zapping.Checked;
			s.autoselectrow = service.C_SelectService.Checked;
			s.autoshowdetails = service.C_ShowDetails.Checked;
			s.dynamicfilter = service.C_DynamicFilter.Checked;
			s.loadlist = service.C_LoadList.Checked;
			s.channelfilter = service.CB_ServiceFilter.Checked;
			s.servicetypes = service.TB_ServiceTypes.Text;
			if (service.CB_Service.SelectedItem != null)
				s.mainservice = Conversions.ToString(service.CB_Service.SelectedItem);
			s.thumbnailsize1 = TextSize(service.TB_Service.Text);
			s.thumbnailsize2 = TextSize(service.TB_Bouquet.Text);

			FormOPicons picons = MyProject.Forms.FormOPicons;
			if (picons.C_PiconType.SelectedItem != null)
				s.mainpicontype = Conversions.ToString(picons.C_PiconType.SelectedItem);
			if (picons.C_PiconStyle.SelectedItem != null)
				s.mainpiconstyle = Conversions.ToString(picons.C_PiconStyle.SelectedItem);
			s.replacechar = picons.TB_SpecialChar.Text;
			s.piconbgcolor = picons.P_Color.BackColor;
			s.symlinktype = picons.C_SymlinksType.Checked;
			s.exportpiconsinside = picons.C_ExportPiconsInside.Checked;
			s.renamedbouquetlink = picons.C_LinkBouquetChannels.Checked;
			s.transparenterror = picons.C_TransparentError.Checked;
			s.tolowername = picons.C_ToLowerName.Checked;
			s.hdpiconsize = TextSize(picons.TB_HDPiconSize.Text);
			s.sdpiconsize = TextSize(picons.TB_SDPiconSize.Text);
			s.d3piconsize = TextSize(picons.TB_3DPiconSize.Text);

			// Runs before s.Save, so the edited profile string is stored with the other settings.
			SaveProfil();

			FormOEPGRefresh epg = MyProject.Forms.FormOEPGRefresh;
			s.epgrefresh = epg.CB_EPGRefresh.Checked;
			s.epgtime = epg.TB_StartTime.Text;
			s.epginterval = epg.TB_Interval.Text;
			s.afterrefresh = epg.C_AfterRefresh.SelectedIndex == 1 ? "deepstandby" : "standby";

			FormOStream stream = MyProject.Forms.FormOStream;
			s.vlc = stream.TB_Path.Text;
			s.deinterlace = Conversions.ToString(stream.CB_Deinterlace.SelectedItem);
			s.visualization = Conversions.ToString(stream.CB_Visualization.SelectedItem);
			s.reconnect = stream.C_Reconnect.Checked;
			s.savestream = stream.C_SaveStream.Checked;
			if (stream.CB_Skins.SelectedItem != null)
				s.infobarskin = Conversions.ToString(stream.CB_Skins.SelectedItem);
			s.infobardelay = stream.TB_InfobarDelay.Text;
			s.infobareventchange = stream.C_EventChange.Checked;

			FormOScreenshots shots = MyProject.Forms.FormOScreenshots;
			s.screenshotformat = shots.CB_Format.Text;
			s.screenshotresolution = shots.TB_Resolution.Text;
			s.screenshottype = shots.RB_OSD.Checked ? "osd" : shots.RB_Video.Checked ? "video" : "all";
			s.savescreenshot = shots.C_SaveScreenshot.Checked;

			FormOAirVideo air = MyProject.Forms.FormOAirVideo;
			s.videolist = air.TB_Videolist.Text;
			s.videofiles = air.TB_Videofiles.Text;
			s.videoformat = Conversions.ToString(air.C_VideoFormat.SelectedItem);
			// TB_Size and TB_Spacing show only the chosen format's values, so they go to the 4:3
			// pair or, for any other format, to videosize2 and videospacing2.
			if (s.videoformat == "4:3")
			{
				s.videosize1 = TextSize(air.TB_Size.Text);
				s.videospacing1 = air.TB_Spacing.Text;
			}
			else
			{
				s.videosize2 = TextSize(air.TB_Size.Text);
				s.videospacing2 = air.TB_Spacing.Text;
			}
			s.AirVideoType = air.RB_Mod2.Checked ? "2" : "1";
			s.deletevideofiles = air.CB_DeleteVideofiles.Checked;

			// Settings are saved before FormMain.ReloadOptions runs.
			s.Save();
			MyProject.Forms.FormMain.ReloadOptions();
			// A restart needs both a page's flag and a Yes; otherwise the dialog just closes with
			// OK.
			if (Restart && Interaction.MsgBox(lang.GetString("RestartQuestion"), MsgBoxStyle.YesNo, lang.GetString("Restart")) == MsgBoxResult.Yes)
			{
				// The new start skips the splash (FormSplash reads restart).
				s.restart = true;
				// Saved again so the restart flag is on disk before the new process starts.
				s.Save();
				Process.Start(new ProcessStartInfo(Application.ExecutablePath) { UseShellExecute = false });
				// The running process ends here, so DialogResult below is never set on this path.
				Environment.Exit(0);
			}
			// Setting DialogResult closes the modal window, which fires VisibleChanged and reloads
			// the last profile in FormMain.
			DialogResult = DialogResult.OK;
		}

		// Sets the path boxes of FormOProfil to the box type's folders; "Other" leaves them to the user.
		public void ProfilServiceUpdate()
		{
			FormOProfil page = MyProject.Forms.FormOProfil;
			int type = page.C_BoxType.SelectedIndex;
			page.TB_ServicesPath.ReadOnly = type != 3;
			page.TB_BonquetPath.ReadOnly = type != 3;
			page.T_SatXML.ReadOnly = type != 3;
			if (type == 3 || type == -1 || page.C_BoxTypeSoftware.SelectedIndex == -1)
				return;
			// Index 1 of C_BoxTypeSoftware is E2, whose paths do not depend on the box type.
			if (page.C_BoxTypeSoftware.SelectedIndex == 1)
			{
				page.TB_ServicesPath.Text = "/etc/enigma2/";
				page.TB_BonquetPath.Text = "/etc/enigma2/";
				page.T_SatXML.Text = "/etc/tuxbox/";
			}
			else
			{
				page.TB_ServicesPath.Text = "/var/tuxbox/config/enigma/";
				// Only indices 0 to 2 reach this line: Sat, Cable, Terrestrial. For example, E1
				// with Cable gives "/var/tuxbox/config/enigma/cable" and "/var/etc/", while
				// Terrestrial gives "/etc/tuxbox/" for the sat XML path.
				page.TB_BonquetPath.Text = new[] { "/var/tuxbox/config/enigma/", "/var/tuxbox/config/enigma/cable", "/var/tuxbox/config/enigma/terrestrial" }[type];
				page.T_SatXML.Text = type == 2 ? "/etc/tuxbox/" : "/var/etc/";
			}
		}

		// Writes the page's profile into networkprofiles as the '†' string FormMain.LoadProfil reads.
		public void SaveProfil()
		{
			FormOProfil p = MyProject.Forms.FormOProfil;
			// Without a selected profile there is no name to store under, so nothing is written.
			if (p.CB_Profil.SelectedItem == null)
				return;
			string name = Conversions.ToString(p.CB_Profil.SelectedItem);
			bool e2 = p.C_BoxTypeSoftware.SelectedIndex == 1;
			// Other gives "O", any E2 box gives "E2A", and otherwise BoxCodes is indexed with -1
			// clamped to 0; for example, E1 with Cable gives "E1C".
			string box = p.C_BoxType.SelectedIndex == 3 ? "O" : e2 ? "E2A" : BoxCodes[Math.Max(p.C_BoxType.SelectedIndex, 0)];
			// Fields 0 to 22 in order: name; FTP IP, port, user, password; "0" for active FTP and
			// "1" for passive; HTTP IP, port, protected and SSL flags; telnet port, user,
			// password; a constant "1"; a flag that is "0" only for an E2 box with telnet password
			// "dreambox"; multituner; software text; box code; services and bouquet paths; picon
			// code; picons path; sat XML path.
			string entry = string.Join("†", new[] { name, p.TB_FTPIP.Text, p.TB_FTPPort.Text, p.TB_FTPUserName.Text, p.TB_FTPPassword.Text, p.RB_Active.Checked ? "0" : "1",
				p.TB_HTTPIP.Text, p.TB_HTTPPort.Text, p.C_ProtectedInterface.Checked ? "1" : "0", p.C_SSLActive.Checked ? "1" : "0",
				p.TB_TelnetPort.Text, p.TB_TelnetUserName.Text, p.TB_TelnetPassword.Text, "1", !e2 || p.TB_TelnetPassword.Text != "dreambox" ? "1" : "0",
				p.CB_Multituner.Checked ? "1" : "0", Conversions.ToString(p.C_BoxTypeSoftware.SelectedItem), box,
				p.TB_ServicesPath.Text, p.TB_BonquetPath.Text, PiconCodes[Math.Max(p.C_PiconsType.SelectedIndex, 0)], p.TB_PiconsPath.Text, p.T_SatXML.Text });
			StringCollection profiles = MySettingsProperty.Settings.networkprofiles;
			// Names are compared on field 0 and the first match is replaced; an unknown name is
			// appended as a new profile.
			for (int i = 0; i <= profiles.Count - 1; i++)
			{
				if (profiles[i].Split('†')[0] == name)
				{
					profiles[i] = entry;
					return;
				}
			}
			profiles.Add(entry);
		}

		// Fills FormOProfil from the selected profile's string; a new name keeps the values shown.
		public void SetProfil()
		{
			FormOProfil page = MyProject.Forms.FormOProfil;
			foreach (string entry in MySettingsProperty.Settings.networkprofiles)
			{
				string[] p = entry.Split('†');
				// Profiles whose name differs from the selected one are skipped, so with no match
				// the page keeps what it shows.
				if (p[0] != Conversions.ToString(page.CB_Profil.SelectedItem))
					continue;
				page.TB_FTPIP.Text = p[1];
				page.TB_FTPPort.Text = p[2];
				page.TB_FTPUserName.Text = p[3];
				page.TB_FTPPassword.Text = p[4];
				page.RB_Active.Checked = p[5] == "0";
				page.RB_Passive.Checked = p[5] != "0";
				page.TB_HTTPIP.Text = p[6];
				page.C_ProtectedInterface.Checked = p[8] == "1";
				page.C_SSLActive.Checked = p[9] == "1";
				page.TB_HTTPPort.Text = p[7];
				page.TB_TelnetPort.Text = p[10];
				page.TB_TelnetUserName.Text = p[11];
				page.TB_TelnetPassword.Text = p[12];
				page.CB_Multituner.Checked = p[15] == "1";
				page.C_BoxTypeSoftware.SelectedItem = p[16];
				// A code not found in BoxCodes, such as "E2A", falls back to index 0 (Sat), while
				// "O" maps to 3 (Other).
				page.C_BoxType.SelectedIndex = Math.Max(Array.IndexOf(BoxCodes, p[17]), 0);
				page.TB_ServicesPath.Text = p[18];
				page.TB_BonquetPath.Text = p[19];
				page.T_SatXML.Text = p[22];
				PiconPath = p[21];
				// An unknown picon code falls back to index 0 (FLASH).
				page.C_PiconsType.SelectedIndex = Math.Max(Array.IndexOf(PiconCodes, p[20]), 0);
				page.TB_PiconsPath.Text = p[21];
				return;
			}
		}
	}
}
