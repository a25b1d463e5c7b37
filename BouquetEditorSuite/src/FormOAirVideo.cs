/*
 * A borderless panel with no taskbar entry that collects Air Video export settings: a folder for
 * video files, a save path for a channels.ini list, per-aspect-ratio size and spacing, and a
 * choice between an FFMPEG-only and a VLC + FFMPEG mode. The control properties hook their event
 * handlers when InitializeComponent assigns them, and the Load handler copies the localized
 * resource manager from FormMain. The two aspect-ratio handlers pass values between the text boxes
 * and My.Settings: GotFocus stores the current values under the selected ratio, and
 * SelectedIndexChanged loads the values for the new ratio. The VLC link button is enabled only
 * while the VLC + FFMPEG mode is checked, and it writes a desktop shortcut through Shell32.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace BouquetEditorSuite
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class FormOAirVideo : Form
	{
		/// <summary>
		/// Disposed in Dispose, but nothing in this class assigns it, so it stays null and Dispose
		/// skips the call.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Each AccessedThroughProperty attribute ties a backing field to the property of the same
		/// name below, and code goes through that property.
		/// </summary>
		[System.Runtime.CompilerServices.AccessedThroughProperty("GB_Pathes")]
		private GroupBox _GB_Pathes;
		[System.Runtime.CompilerServices.AccessedThroughProperty("TB_Videolist")]
		private TextBox _TB_Videolist;
		[System.Runtime.CompilerServices.AccessedThroughProperty("TB_Videofiles")]
		private TextBox _TB_Videofiles;
		[System.Runtime.CompilerServices.AccessedThroughProperty("LB_Videolist")]
		private Label _LB_Videolist;
		[System.Runtime.CompilerServices.AccessedThroughProperty("LB_Videofiles")]
		private Label _LB_Videofiles;
		[System.Runtime.CompilerServices.AccessedThroughProperty("LB_Size")]
		private Label _LB_Size;
		[System.Runtime.CompilerServices.AccessedThroughProperty("TB_Size")]
		private TextBox _TB_Size;
		[System.Runtime.CompilerServices.AccessedThroughProperty("LB_Format")]
		private Label _LB_Format;
		[System.Runtime.CompilerServices.AccessedThroughProperty("C_VideoFormat")]
		private ComboBox _C_VideoFormat;
		[System.Runtime.CompilerServices.AccessedThroughProperty("GB_Options")]
		private GroupBox _GB_Options;
		[System.Runtime.CompilerServices.AccessedThroughProperty("LB_Spacing")]
		private Label _LB_Spacing;
		[System.Runtime.CompilerServices.AccessedThroughProperty("TB_Spacing")]
		private TextBox _TB_Spacing;
		[System.Runtime.CompilerServices.AccessedThroughProperty("B_Videolist")]
		private Button _B_Videolist;
		[System.Runtime.CompilerServices.AccessedThroughProperty("B_Videofiles")]
		private Button _B_Videofiles;
		[System.Runtime.CompilerServices.AccessedThroughProperty("CB_DeleteVideofiles")]
		private CheckBox _CB_DeleteVideofiles;
		[System.Runtime.CompilerServices.AccessedThroughProperty("F_Folder")]
		private FolderBrowserDialog _F_Folder;
		[System.Runtime.CompilerServices.AccessedThroughProperty("F_Save")]
		private SaveFileDialog _F_Save;
		[System.Runtime.CompilerServices.AccessedThroughProperty("GB_Type")]
		private GroupBox _GB_Type;
		[System.Runtime.CompilerServices.AccessedThroughProperty("RB_Mod2")]
		private RadioButton _RB_Mod2;
		[System.Runtime.CompilerServices.AccessedThroughProperty("RB_Mod1")]
		private RadioButton _RB_Mod1;
		[System.Runtime.CompilerServices.AccessedThroughProperty("B_CreateLink")]
		private Button _B_CreateLink;
		[System.Runtime.CompilerServices.AccessedThroughProperty("GB_Format")]
		private GroupBox _GB_Format;
		/// <summary>
		/// Localized message source, null until FormOAirVideo_Load runs; the folder, link and
		/// shortcut handlers read it and depend on Load having happened first.
		/// </summary>
		private System.Resources.ResourceManager Language;

		/// <summary>
		/// Load is subscribed here, but the control event hooks are made by the property setters
		/// while InitializeComponent assigns each control.
		/// </summary>
		public FormOAirVideo()
		{
			// This call is required by the designer.
			Load += FormOAirVideo_Load;
			InitializeComponent();
		}

		internal virtual GroupBox GB_Pathes {
			get { return _GB_Pathes; }
			// Synchronized on an instance member locks on the form itself, so concurrent
			// assignments to any of these properties run one at a time.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _GB_Pathes = value; }
		}
		internal virtual TextBox TB_Videolist {
			get { return _TB_Videolist; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _TB_Videolist = value; }
		}
		internal virtual TextBox TB_Videofiles {
			get { return _TB_Videofiles; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _TB_Videofiles = value; }
		}
		internal virtual Label LB_Videolist {
			get { return _LB_Videolist; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _LB_Videolist = value; }
		}
		internal virtual Label LB_Videofiles {
			get { return _LB_Videofiles; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _LB_Videofiles = value; }
		}
		internal virtual Label LB_Size {
			get { return _LB_Size; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _LB_Size = value; }
		}
		internal virtual TextBox TB_Size {
			get { return _TB_Size; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _TB_Size = value; }
		}
		internal virtual Label LB_Format {
			get { return _LB_Format; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _LB_Format = value; }
		}
		internal virtual ComboBox C_VideoFormat {
			get { return _C_VideoFormat; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				// Handlers are detached from the old combo box before the new one is stored and
				// attached afterwards, so replacing the control never leaves handlers on the old
				// one. Removal works with a fresh delegate because delegates compare by target and
				// method.
				EventHandler __C_VideoFormat_SelectedIndexChangedEventHandler = this.C_VideoFormat_SelectedIndexChanged;
				EventHandler __C_VideoFormat_GotFocusEventHandler = this.C_VideoFormat_GotFocus;
				if (_C_VideoFormat != null) {
					_C_VideoFormat.SelectedIndexChanged -= __C_VideoFormat_SelectedIndexChangedEventHandler;
					_C_VideoFormat.GotFocus -= __C_VideoFormat_GotFocusEventHandler;
				}
				_C_VideoFormat = value;
				if (_C_VideoFormat != null) {
					_C_VideoFormat.SelectedIndexChanged += __C_VideoFormat_SelectedIndexChangedEventHandler;
					_C_VideoFormat.GotFocus += __C_VideoFormat_GotFocusEventHandler;
				}
			}
		}
		internal virtual GroupBox GB_Options {
			get { return _GB_Options; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _GB_Options = value; }
		}
		internal virtual Label LB_Spacing {
			get { return _LB_Spacing; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _LB_Spacing = value; }
		}
		internal virtual TextBox TB_Spacing {
			get { return _TB_Spacing; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _TB_Spacing = value; }
		}
		internal virtual Button B_Videolist {
			get { return _B_Videolist; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				// Same detach-then-attach pattern as C_VideoFormat, for the Click handler.
				EventHandler __B_Videolist_ClickEventHandler = this.B_Videolist_Click;
				if (_B_Videolist != null) {
					_B_Videolist.Click -= __B_Videolist_ClickEventHandler;
				}
				_B_Videolist = value;
				if (_B_Videolist != null) {
					_B_Videolist.Click += __B_Videolist_ClickEventHandler;
				}
			}
		}
		internal virtual Button B_Videofiles {
			get { return _B_Videofiles; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler __B_Videofiles_ClickEventHandler = this.B_Videofiles_Click;
				if (_B_Videofiles != null) {
					_B_Videofiles.Click -= __B_Videofiles_ClickEventHandler;
				}
				_B_Videofiles = value;
				if (_B_Videofiles != null) {
					_B_Videofiles.Click += __B_Videofiles_ClickEventHandler;
				}
			}
		}
		internal virtual CheckBox CB_DeleteVideofiles {
			get { return _CB_DeleteVideofiles; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _CB_DeleteVideofiles = value; }
		}
		internal virtual FolderBrowserDialog F_Folder {
			get { return _F_Folder; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _F_Folder = value; }
		}
		internal virtual SaveFileDialog F_Save {
			get { return _F_Save; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _F_Save = value; }
		}
		internal virtual GroupBox GB_Type {
			get { return _GB_Type; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _GB_Type = value; }
		}
		internal virtual RadioButton RB_Mod2 {
			get { return _RB_Mod2; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				// Only RB_Mod2 is hooked; CheckedChanged fires both when it becomes checked and
				// when checking RB_Mod1 clears it, so this one handler is enough to drive
				// B_CreateLink.
				EventHandler __RB_Mod2_CheckedChangedEventHandler = this.RB_Mod2_CheckedChanged;
				if (_RB_Mod2 != null) {
					_RB_Mod2.CheckedChanged -= __RB_Mod2_CheckedChangedEventHandler;
				}
				_RB_Mod2 = value;
				if (_RB_Mod2 != null) {
					_RB_Mod2.CheckedChanged += __RB_Mod2_CheckedChangedEventHandler;
				}
			}
		}
		/// <summary>
		/// No handler; its state is read only through RB_Mod2's, since the two share GB_Type.
		/// </summary>
		internal virtual RadioButton RB_Mod1 {
			get { return _RB_Mod1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _RB_Mod1 = value; }
		}
		internal virtual Button B_CreateLink {
			get { return _B_CreateLink; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler __B_CreateLink_ClickEventHandler = this.B_CreateLink_Click;
				if (_B_CreateLink != null) {
					_B_CreateLink.Click -= __B_CreateLink_ClickEventHandler;
				}
				_B_CreateLink = value;
				if (_B_CreateLink != null) {
					_B_CreateLink.Click += __B_CreateLink_ClickEventHandler;
				}
			}
		}
		internal virtual GroupBox GB_Format {
			get { return _GB_Format; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _GB_Format = value; }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The finally block makes sure the base form is disposed even if disposing the
			// container throws.
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			GB_Pathes = new GroupBox();
			B_Videolist = new Button();
			B_Videofiles = new Button();
			TB_Videolist = new TextBox();
			TB_Videofiles = new TextBox();
			LB_Videolist = new Label();
			LB_Videofiles = new Label();
			LB_Size = new Label();
			TB_Size = new TextBox();
			LB_Format = new Label();
			C_VideoFormat = new ComboBox();
			GB_Options = new GroupBox();
			CB_DeleteVideofiles = new CheckBox();
			LB_Spacing = new Label();
			TB_Spacing = new TextBox();
			F_Folder = new FolderBrowserDialog();
			F_Save = new SaveFileDialog();
			GB_Type = new GroupBox();
			RB_Mod2 = new RadioButton();
			RB_Mod1 = new RadioButton();
			B_CreateLink = new Button();
			GB_Format = new GroupBox();
			GB_Pathes.SuspendLayout();
			GB_Options.SuspendLayout();
			GB_Type.SuspendLayout();
			GB_Format.SuspendLayout();
			SuspendLayout();
			//
			//GB_Pathes
			//
			GB_Pathes.Controls.Add(B_Videolist);
			GB_Pathes.Controls.Add(B_Videofiles);
			GB_Pathes.Controls.Add(TB_Videolist);
			GB_Pathes.Controls.Add(TB_Videofiles);
			GB_Pathes.Controls.Add(LB_Videolist);
			GB_Pathes.Controls.Add(LB_Videofiles);
			GB_Pathes.Location = new Point(33, 22);
			GB_Pathes.Name = "GB_Pathes";
			GB_Pathes.Size = new Size(308, 124);
			GB_Pathes.TabIndex = 25;
			GB_Pathes.TabStop = false;
			GB_Pathes.Text = "Air Video Pfade";
			//
			//B_Videolist
			//
			B_Videolist.Location = new Point(196, 83);
			B_Videolist.Name = "B_Videolist";
			B_Videolist.Size = new Size(92, 23);
			B_Videolist.TabIndex = 4;
			B_Videolist.Text = "Durchsuchen";
			B_Videolist.UseVisualStyleBackColor = true;
			//
			//B_Videofiles
			//
			B_Videofiles.Location = new Point(196, 36);
			B_Videofiles.Name = "B_Videofiles";
			B_Videofiles.Size = new Size(92, 23);
			B_Videofiles.TabIndex = 2;
			B_Videofiles.Text = "Durchsuchen";
			B_Videofiles.UseVisualStyleBackColor = true;
			//
			//TB_Videolist
			//
			TB_Videolist.Location = new Point(20, 85);
			TB_Videolist.Name = "TB_Videolist";
			TB_Videolist.ReadOnly = true;
			TB_Videolist.Size = new Size(170, 20);
			TB_Videolist.TabIndex = 3;
			//
			//TB_Videofiles
			//
			TB_Videofiles.Location = new Point(20, 38);
			TB_Videofiles.Name = "TB_Videofiles";
			TB_Videofiles.ReadOnly = true;
			TB_Videofiles.Size = new Size(170, 20);
			TB_Videofiles.TabIndex = 1;
			//
			//LB_Videolist
			//
			LB_Videolist.Location = new Point(17, 69);
			LB_Videolist.Name = "LB_Videolist";
			LB_Videolist.Size = new Size(101, 13);
			LB_Videolist.TabIndex = 29;
			LB_Videolist.Text = "Videoliste";
			LB_Videolist.TextAlign = ContentAlignment.MiddleLeft;
			//
			//LB_Videofiles
			//
			LB_Videofiles.Location = new Point(17, 22);
			LB_Videofiles.Name = "LB_Videofiles";
			LB_Videofiles.Size = new Size(101, 13);
			LB_Videofiles.TabIndex = 27;
			LB_Videofiles.Text = "Videodateien";
			LB_Videofiles.TextAlign = ContentAlignment.MiddleLeft;
			//
			//LB_Size
			//
			LB_Size.AutoSize = true;
			LB_Size.Location = new Point(38, 51);
			LB_Size.Name = "LB_Size";
			LB_Size.Size = new Size(36, 13);
			LB_Size.TabIndex = 26;
			LB_Size.Text = "Größe";
			//
			//TB_Size
			//
			TB_Size.Location = new Point(114, 48);
			TB_Size.Name = "TB_Size";
			TB_Size.Size = new Size(78, 20);
			TB_Size.TabIndex = 9;
			//
			//LB_Format
			//
			LB_Format.AutoSize = true;
			LB_Format.Location = new Point(38, 22);
			LB_Format.Name = "LB_Format";
			LB_Format.Size = new Size(39, 13);
			LB_Format.TabIndex = 26;
			LB_Format.Text = "Format";
			//
			//C_VideoFormat
			//
			C_VideoFormat.DropDownStyle = ComboBoxStyle.DropDownList;
			C_VideoFormat.FormattingEnabled = true;
			C_VideoFormat.Location = new Point(114, 19);
			C_VideoFormat.Name = "C_VideoFormat";
			C_VideoFormat.Size = new Size(50, 21);
			C_VideoFormat.TabIndex = 8;
			//
			//GB_Options
			//
			GB_Options.Controls.Add(CB_DeleteVideofiles);
			GB_Options.Controls.Add(LB_Spacing);
			GB_Options.Controls.Add(TB_Spacing);
			GB_Options.Controls.Add(C_VideoFormat);
			GB_Options.Controls.Add(LB_Size);
			GB_Options.Controls.Add(LB_Format);
			GB_Options.Controls.Add(TB_Size);
			GB_Options.Location = new Point(33, 262);
			GB_Options.Name = "GB_Options";
			GB_Options.Size = new Size(308, 104);
			GB_Options.TabIndex = 27;
			GB_Options.TabStop = false;
			GB_Options.Text = "Einstellungen";
			//
			//CB_DeleteVideofiles
			//
			CB_DeleteVideofiles.AutoSize = true;
			CB_DeleteVideofiles.Location = new Point(51, 78);
			CB_DeleteVideofiles.Name = "CB_DeleteVideofiles";
			CB_DeleteVideofiles.Size = new Size(202, 17);
			CB_DeleteVideofiles.TabIndex = 11;
			CB_DeleteVideofiles.Text = "Videodateien vor dem Export löschen";
			CB_DeleteVideofiles.UseVisualStyleBackColor = true;
			//
			//LB_Spacing
			//
			LB_Spacing.AutoSize = true;
			LB_Spacing.Location = new Point(231, 51);
			LB_Spacing.Name = "LB_Spacing";
			LB_Spacing.Size = new Size(57, 13);
			LB_Spacing.TabIndex = 29;
			LB_Spacing.Text = "% Abstand";
			//
			//TB_Spacing
			//
			TB_Spacing.Location = new Point(203, 48);
			TB_Spacing.Name = "TB_Spacing";
			TB_Spacing.Size = new Size(22, 20);
			TB_Spacing.TabIndex = 10;
			//
			//F_Folder
			//
			F_Folder.ShowNewFolderButton = false;
			//
			//GB_Type
			//
			GB_Type.Controls.Add(RB_Mod2);
			GB_Type.Controls.Add(RB_Mod1);
			GB_Type.Location = new Point(17, 18);
			GB_Type.Name = "GB_Type";
			GB_Type.Size = new Size(117, 63);
			GB_Type.TabIndex = 1;
			GB_Type.TabStop = false;
			GB_Type.Text = "Typ";
			//
			//RB_Mod2
			//
			RB_Mod2.AutoSize = true;
			RB_Mod2.Location = new Point(8, 37);
			RB_Mod2.Name = "RB_Mod2";
			RB_Mod2.Size = new Size(100, 17);
			RB_Mod2.TabIndex = 6;
			RB_Mod2.Text = "VLC + FFMPEG";
			RB_Mod2.UseVisualStyleBackColor = true;
			//
			//RB_Mod1
			//
			RB_Mod1.AutoSize = true;
			RB_Mod1.Checked = true;
			RB_Mod1.Location = new Point(8, 17);
			RB_Mod1.Name = "RB_Mod1";
			RB_Mod1.Size = new Size(88, 17);
			RB_Mod1.TabIndex = 5;
			RB_Mod1.TabStop = true;
			RB_Mod1.Text = "Nur FFMPEG";
			RB_Mod1.UseVisualStyleBackColor = true;
			//
			//B_CreateLink
			//
			B_CreateLink.Enabled = false;
			B_CreateLink.Location = new Point(143, 39);
			B_CreateLink.Name = "B_CreateLink";
			B_CreateLink.Size = new Size(155, 23);
			B_CreateLink.TabIndex = 7;
			B_CreateLink.Text = "VLC Verknüfpung erstellen";
			B_CreateLink.UseVisualStyleBackColor = true;
			//
			//GB_Format
			//
			GB_Format.Controls.Add(GB_Type);
			GB_Format.Controls.Add(B_CreateLink);
			GB_Format.Location = new Point(33, 157);
			GB_Format.Name = "GB_Format";
			GB_Format.Size = new Size(308, 95);
			GB_Format.TabIndex = 28;
			GB_Format.TabStop = false;
			GB_Format.Text = "Format";
			//
			//FormOAirVideo
			//
			AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			ClientSize = new Size(380, 450);
			Controls.Add(GB_Format);
			Controls.Add(GB_Options);
			Controls.Add(GB_Pathes);
			FormBorderStyle = FormBorderStyle.None;
			Name = "FormOAirVideo";
			ShowInTaskbar = false;
			Text = "FormOAirVideo";
			GB_Pathes.ResumeLayout(false);
			GB_Pathes.PerformLayout();
			GB_Options.ResumeLayout(false);
			GB_Options.PerformLayout();
			GB_Type.ResumeLayout(false);
			GB_Type.PerformLayout();
			GB_Format.ResumeLayout(false);
			ResumeLayout(false);
		}

	#region Controlbox
		/// <summary>
		/// Stores the TextBox-Values for the selected AR right after it got the Focus
		/// </summary>
		private void C_VideoFormat_GotFocus(object sender, EventArgs e)
		{
			// Skipped while FormOptions reports TBError. Otherwise the text boxes are stored under
			// the ratio that is selected when the box is entered, which is before the user picks a
			// new one, so the old ratio keeps its edits.
			if (BouquetEditorSuite.My.MyProject.Forms.FormOptions.TBError == false) {
				// Passing false selects a case-sensitive comparison. Any item other than "4:3",
				// including no selection, falls into the second settings slot.
				if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(C_VideoFormat.SelectedItem, "4:3", false)) {
					// "720;576" splits into "720" and "576" and becomes Size(720, 576). Text
					// without a ';' makes index [1] throw, and non-numeric parts make ToInteger
					// throw.
					My.MySettingsProperty.Settings.videosize1 = new System.Drawing.Size(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(TB_Size.Text.Split(';')[0]), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(TB_Size.Text.Split(';')[1]));
					My.MySettingsProperty.Settings.videospacing1 = TB_Spacing.Text;
				} else {
					My.MySettingsProperty.Settings.videosize2 = new System.Drawing.Size(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(TB_Size.Text.Split(';')[0]), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(TB_Size.Text.Split(';')[1]));
					My.MySettingsProperty.Settings.videospacing2 = TB_Spacing.Text;
				}
			}

		}

		/// <summary>
		/// Changes the TextBox-Values for the selected AR
		/// </summary>
		private void C_VideoFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The reverse of GotFocus: Size(720, 576) is written as "720;576", the same form that
			// GotFocus parses back.
			if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(C_VideoFormat.SelectedItem, "4:3", false)) {
				TB_Size.Text = My.MySettingsProperty.Settings.videosize1.Width + ";" + My.MySettingsProperty.Settings.videosize1.Height;
				TB_Spacing.Text = My.MySettingsProperty.Settings.videospacing1;
			} else {
				TB_Size.Text = My.MySettingsProperty.Settings.videosize2.Width + ";" + My.MySettingsProperty.Settings.videosize2.Height;
				TB_Spacing.Text = My.MySettingsProperty.Settings.videospacing2;
			}

		}

		/// <summary>
		/// Regex the Videosize
		/// </summary>
		/// <param name="size">The Video-Size like ###;###</param>
		public bool RegexSize(string size)
		{
			// Allows one to three digits, optionally followed by ';' and one to three more digits.
			string RegexStr = @"^\d{1,3}(\;\d{1,3})?$";

			// Because strings without ';' are rejected first, only the "###;###" form can pass.
			// "720;576" returns true, "1280;720" fails the pattern, and "720" fails here. '|'
			// evaluates both sides, so a null size throws at Contains.
			if (!size.Contains(";") | size == "")
				return false;
			if (System.Text.RegularExpressions.Regex.IsMatch(size, RegexStr))
				return true;

			return false;
		}

		private void B_Videolist_Click(object sender, EventArgs e)
		{
			// Reads the resource manager from FormMain directly rather than from the Language
			// field.
			F_Save.Title = BouquetEditorSuite.My.MyProject.Forms.FormMain.Language.GetString("ChooseAirVideoChannelFile");
			F_Save.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
			// With "channels.ini" as the pattern, the dialog lists only files with exactly that
			// name.
			F_Save.Filter = BouquetEditorSuite.My.MyProject.Forms.FormMain.Language.GetString("AirVideoFile") + "|channels.ini";
			F_Save.FilterIndex = 0;
			F_Save.FileName = "channels.ini";
			if (F_Save.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				TB_Videolist.Text = F_Save.FileName;
				// Moves the caret near the end so the tail of a long path shows in the narrow
				// read-only box.
				TB_Videolist.SelectionStart = TB_Videolist.Text.Length - 1;
			}

		}

		private void B_Videofiles_Click(object sender, EventArgs e)
		{
			F_Folder.RootFolder = Environment.SpecialFolder.MyComputer;
			if (F_Folder.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				// Rejects the "Air Video Files" folder under bouqueteditorpath. Passing false
				// makes the comparison case-sensitive, so the same folder typed with different
				// casing is not caught. A cancelled dialog or a folder that no longer exists
				// leaves the text box unchanged.
				if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(F_Folder.SelectedPath, My.MySettingsProperty.Settings.bouqueteditorpath + @"\Air Video Files", false) != 0) {
					if (System.IO.Directory.Exists(F_Folder.SelectedPath)) {
						TB_Videofiles.Text = F_Folder.SelectedPath;
						TB_Videofiles.SelectionStart = TB_Videofiles.Text.Length - 1;
					}
				} else {
					Interaction.MsgBox(Language.GetString("FolderNotAllow"), MsgBoxStyle.Critical);
				}
			}

		}

		private void FormOAirVideo_Load(object sender, System.EventArgs e)
		{
			// Copies the reference to FormMain's resource manager, so both forms share one object.
			Language = BouquetEditorSuite.My.MyProject.Forms.FormMain.Language;
		}

		private void RB_Mod2_CheckedChanged(object sender, EventArgs e)
		{
			// The shortcut only makes sense for the VLC + FFMPEG mode, so the button follows that
			// radio button.
			if (RB_Mod2.Checked) {
				B_CreateLink.Enabled = true;
			} else {
				B_CreateLink.Enabled = false;
			}
		}

		private void B_CreateLink_Click(object sender, EventArgs e)
		{
			// Checks the saved settings, not this form's text boxes, in this order: VLC folder,
			// video folder, channel list. The first failure shows a message and stops.
			if (!System.IO.Directory.Exists(My.MySettingsProperty.Settings.vlc)) {
				Interaction.MsgBox(Language.GetString("NoVLCPath"), MsgBoxStyle.Information);
				return;
			}
			if (!System.IO.Directory.Exists(My.MySettingsProperty.Settings.videofiles)) {
				Interaction.MsgBox(Language.GetString("AirVideoDirs"), MsgBoxStyle.Information);
				return;
			}
			// The empty-string test comes first and short-circuits, so GetDirectoryName is never
			// called with "".
			if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(My.MySettingsProperty.Settings.videolist, "", false) == 0 || !System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(My.MySettingsProperty.Settings.videolist))) {
				Interaction.MsgBox(Language.GetString("AirVideoDirs"), MsgBoxStyle.Information);
				return;
			}

			// Creates Desktop\VLC-AirVideoServer.lnk pointing at vlc.exe in the VLC folder. The
			// arguments play the channels.m3u beside the channel list and stream it as MPEG-TS
			// over HTTP on port 1234 on all interfaces. The return value is ignored because
			// CreateShortcut shows its own error message.
			CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\VLC-AirVideoServer.lnk", My.MySettingsProperty.Settings.vlc + @"\vlc.exe", "--play-and-stop \"" + System.IO.Path.GetDirectoryName(My.MySettingsProperty.Settings.videolist) + "/channels.m3u \" --sout=#standard{mux=ts,dst=0.0.0.0:1234,access=http}");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		public bool CreateShortcut(string sLinkFile, string sTargetFile, string sArguments = "", string sDescription = "", string sWorkingDir = "")
		{
			// FolderItem.GetLink needs an existing item, so the method first creates an empty file
			// at sLinkFile, looks it up by name in its folder, then fills in and saves its link
			// data.
			try {
				Shell32.Shell shell = new Shell32.ShellClass();
				// Splits at the last backslash: "C:\Desk\a.lnk" gives folder "C:\Desk" and name
				// "a.lnk". A path with no backslash makes Substring(0, -1) throw and lands in the
				// catch.
				string FilePath = sLinkFile.Substring(0, sLinkFile.LastIndexOf("\\"));
				string FileName = sLinkFile.Substring(sLinkFile.LastIndexOf("\\") + 1);
				// FreeFile returns an unused VB file number, and opening for Output creates or
				// truncates the file, leaving zero bytes.
				short FileNumber = (short)FileSystem.FreeFile();
				FileSystem.FileOpen(FileNumber, sLinkFile, OpenMode.Output);
				FileSystem.FileClose(FileNumber);
				Shell32.Folder objShellFolder = shell.NameSpace(FilePath);
				Shell32.ShellLinkObject objShellLink = (Shell32.ShellLinkObject)objShellFolder.Items().Item(FileName).GetLink;
				// Optional values are applied only when non-empty, so the "" defaults leave those
				// link fields untouched.
				if (sArguments.Length > 0)
					objShellLink.Arguments = sArguments;
				if (sDescription.Length > 0)
					objShellLink.Description = sDescription;
				if (sWorkingDir.Length > 0)
					objShellLink.WorkingDirectory = sWorkingDir;
				objShellLink.Path = sTargetFile;
				// Passing Missing.Value saves the link back to the file it was read from.
				objShellLink.Save(System.Reflection.Missing.Value);
				objShellLink = null;
				objShellFolder = null;
				shell = null;
				return true;
			} catch (Exception) {
				Interaction.MsgBox(Language.GetString("VLCShortcutError"), MsgBoxStyle.Information);
				if (System.IO.File.Exists(sLinkFile)) {
					System.IO.File.Delete(sLinkFile);
				}
				return false;
			}
		}
	#endregion

	}

}
