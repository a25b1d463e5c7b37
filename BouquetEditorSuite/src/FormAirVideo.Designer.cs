using System.Windows.Forms;
using BouquetEditorSuite;
using BouquetEditorSuite.My.Resources;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace BouquetEditorSuite
{
	// 
	// FormAirVideo
	// 

	[DesignerGenerated()]
	public partial class FormAirVideo : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer

		private System.ComponentModel.IContainer components;

		[AccessedThroughProperty("B_Convert")]
		private Button _B_Convert;
		[AccessedThroughProperty("C_Directorys")]
		private CheckBox _C_Directorys;
		[AccessedThroughProperty("GB_Options")]
		private GroupBox _GB_Options;
		[AccessedThroughProperty("CB_Templates")]
		private ComboIcon _CB_Templates;
		[AccessedThroughProperty("LB_Template")]
		private Label _LB_Template;
		[AccessedThroughProperty("CB_Format")]
		private ComboBox _CB_Format;
		[AccessedThroughProperty("CB_Backgrounds")]
		private ComboIcon _CB_Backgrounds;
		[AccessedThroughProperty("TB_Size")]
		private TextBox _TB_Size;
		[AccessedThroughProperty("LB_Background")]
		private Label _LB_Background;
		[AccessedThroughProperty("LB_Size")]
		private Label _LB_Size;
		[AccessedThroughProperty("P_Color")]
		private PictureBox _P_Color;
		[AccessedThroughProperty("LB_Color")]
		private Label _LB_Color;
		[AccessedThroughProperty("LB_Format")]
		private Label _LB_Format;
		[AccessedThroughProperty("GB_Choose")]
		private GroupBox _GB_Choose;
		[AccessedThroughProperty("CB_SourceStyle")]
		private ComboBox _CB_SourceStyle;
		[AccessedThroughProperty("LB_Source")]
		private Label _LB_Source;
		[AccessedThroughProperty("CB_SourceType")]
		private ComboBox _CB_SourceType;
		[AccessedThroughProperty("IL_Templates")]
		private ImageList _IL_Templates;
		[AccessedThroughProperty("IL_Backgrounds")]
		private ImageList _IL_Backgrounds;
		[AccessedThroughProperty("IL_TemplatesThumb")]
		private ImageList _IL_TemplatesThumb;
		[AccessedThroughProperty("IL_BackgroundsThumb")]
		private ImageList _IL_BackgroundsThumb;
		[AccessedThroughProperty("CD_Change")]
		private ColorDialog _CD_Change;
		[AccessedThroughProperty("P_NextPicon")]
		private PictureBox _P_NextPicon;
		[AccessedThroughProperty("GB_BlackLine")]
		private GroupBox _GB_BlackLine;
		[AccessedThroughProperty("LB_Edited")]
		private Label _LB_Edited;
		[AccessedThroughProperty("LB_Original")]
		private Label _LB_Original;
		[AccessedThroughProperty("P_Original")]
		private PictureBox _P_Original;
		[AccessedThroughProperty("P_Edited")]
		private PictureBox _P_Edited;
		[AccessedThroughProperty("TT_Details")]
		private ToolTip _TT_Details;
		[AccessedThroughProperty("C_Background")]
		private CheckBox _C_Background;
		[AccessedThroughProperty("C_Aspect")]
		private CheckBox _C_Aspect;
		[AccessedThroughProperty("LB_Spacing")]
		private Label _LB_Spacing;
		[AccessedThroughProperty("TB_Spacing")]
		private TextBox _TB_Spacing;
		[AccessedThroughProperty("LB_Bouquets")]
		private Label _LB_Bouquets;
		[AccessedThroughProperty("L_Bouquets")]
		private ListBox _L_Bouquets;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAirVideo));
			this.B_Convert = new System.Windows.Forms.Button();
			this.C_Directorys = new System.Windows.Forms.CheckBox();
			this.GB_Options = new System.Windows.Forms.GroupBox();
			this.LB_Spacing = new System.Windows.Forms.Label();
			this.TB_Spacing = new System.Windows.Forms.TextBox();
			this.C_Background = new System.Windows.Forms.CheckBox();
			this.C_Aspect = new System.Windows.Forms.CheckBox();
			this.CB_Templates = new ComboIcon();
			this.IL_TemplatesThumb = new System.Windows.Forms.ImageList(this.components);
			this.LB_Template = new System.Windows.Forms.Label();
			this.CB_Format = new System.Windows.Forms.ComboBox();
			this.CB_Backgrounds = new ComboIcon();
			this.IL_BackgroundsThumb = new System.Windows.Forms.ImageList(this.components);
			this.TB_Size = new System.Windows.Forms.TextBox();
			this.LB_Background = new System.Windows.Forms.Label();
			this.LB_Size = new System.Windows.Forms.Label();
			this.P_Color = new System.Windows.Forms.PictureBox();
			this.LB_Color = new System.Windows.Forms.Label();
			this.LB_Format = new System.Windows.Forms.Label();
			this.GB_Choose = new System.Windows.Forms.GroupBox();
			this.LB_Bouquets = new System.Windows.Forms.Label();
			this.L_Bouquets = new System.Windows.Forms.ListBox();
			this.CB_SourceStyle = new System.Windows.Forms.ComboBox();
			this.LB_Source = new System.Windows.Forms.Label();
			this.CB_SourceType = new System.Windows.Forms.ComboBox();
			this.IL_Templates = new System.Windows.Forms.ImageList(this.components);
			this.IL_Backgrounds = new System.Windows.Forms.ImageList(this.components);
			this.CD_Change = new System.Windows.Forms.ColorDialog();
			this.P_NextPicon = new System.Windows.Forms.PictureBox();
			this.GB_BlackLine = new System.Windows.Forms.GroupBox();
			this.LB_Edited = new System.Windows.Forms.Label();
			this.LB_Original = new System.Windows.Forms.Label();
			this.P_Original = new System.Windows.Forms.PictureBox();
			this.P_Edited = new System.Windows.Forms.PictureBox();
			this.TT_Details = new System.Windows.Forms.ToolTip(this.components);
			this.GB_Options.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.P_Color).BeginInit();
			this.GB_Choose.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.P_NextPicon).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.P_Original).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.P_Edited).BeginInit();
			this.SuspendLayout();
			//
			//B_Convert
			//
			this.B_Convert.Location = new System.Drawing.Point(116, 541);
			this.B_Convert.Name = "B_Convert";
			this.B_Convert.Size = new System.Drawing.Size(75, 23);
			this.B_Convert.TabIndex = 12;
			this.B_Convert.Text = "Erstellen";
			this.B_Convert.UseVisualStyleBackColor = true;
			//
			//C_Directorys
			//
			this.C_Directorys.AutoSize = true;
			this.C_Directorys.Location = new System.Drawing.Point(63, 188);
			this.C_Directorys.Name = "C_Directorys";
			this.C_Directorys.Size = new System.Drawing.Size(140, 17);
			this.C_Directorys.TabIndex = 11;
			this.C_Directorys.Text = "Ordner Struktur erstellen";
			this.C_Directorys.UseVisualStyleBackColor = true;
			//
			//GB_Options
			//
			this.GB_Options.Controls.Add(this.LB_Spacing);
			this.GB_Options.Controls.Add(this.TB_Spacing);
			this.GB_Options.Controls.Add(this.C_Background);
			this.GB_Options.Controls.Add(this.C_Aspect);
			this.GB_Options.Controls.Add(this.CB_Templates);
			this.GB_Options.Controls.Add(this.LB_Template);
			this.GB_Options.Controls.Add(this.C_Directorys);
			this.GB_Options.Controls.Add(this.CB_Format);
			this.GB_Options.Controls.Add(this.CB_Backgrounds);
			this.GB_Options.Controls.Add(this.TB_Size);
			this.GB_Options.Controls.Add(this.LB_Background);
			this.GB_Options.Controls.Add(this.LB_Size);
			this.GB_Options.Controls.Add(this.P_Color);
			this.GB_Options.Controls.Add(this.LB_Color);
			this.GB_Options.Controls.Add(this.LB_Format);
			this.GB_Options.Location = new System.Drawing.Point(20, 319);
			this.GB_Options.Name = "GB_Options";
			this.GB_Options.Size = new System.Drawing.Size(281, 216);
			this.GB_Options.TabIndex = 5;
			this.GB_Options.TabStop = false;
			this.GB_Options.Text = "Einstellungen";
			//
			//LB_Spacing
			//
			this.LB_Spacing.AutoSize = true;
			this.LB_Spacing.Location = new System.Drawing.Point(200, 107);
			this.LB_Spacing.Name = "LB_Spacing";
			this.LB_Spacing.Size = new System.Drawing.Size(57, 13);
			this.LB_Spacing.TabIndex = 79;
			this.LB_Spacing.Text = "% Abstand";
			//
			//TB_Spacing
			//
			this.TB_Spacing.Location = new System.Drawing.Point(179, 104);
			this.TB_Spacing.Name = "TB_Spacing";
			this.TB_Spacing.Size = new System.Drawing.Size(23, 20);
			this.TB_Spacing.TabIndex = 7;
			this.TB_Spacing.Text = "5";
			this.TB_Spacing.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//C_Background
			//
			this.C_Background.AutoSize = true;
			this.C_Background.Location = new System.Drawing.Point(63, 172);
			this.C_Background.Name = "C_Background";
			this.C_Background.Size = new System.Drawing.Size(164, 17);
			this.C_Background.TabIndex = 10;
			this.C_Background.Text = "Bild als Hintergrund benutzen";
			this.C_Background.UseVisualStyleBackColor = true;
			//
			//C_Aspect
			//
			this.C_Aspect.AutoSize = true;
			this.C_Aspect.Location = new System.Drawing.Point(63, 157);
			this.C_Aspect.Name = "C_Aspect";
			this.C_Aspect.Size = new System.Drawing.Size(160, 17);
			this.C_Aspect.TabIndex = 9;
			this.C_Aspect.Text = "Seitenverhältnis Beibehalten";
			this.C_Aspect.UseVisualStyleBackColor = true;
			//
			//CB_Templates
			//
			this.CB_Templates.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.CB_Templates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CB_Templates.FormattingEnabled = true;
			this.CB_Templates.ImageList = this.IL_TemplatesThumb;
			this.CB_Templates.Location = new System.Drawing.Point(89, 20);
			this.CB_Templates.Name = "CB_Templates";
			this.CB_Templates.Size = new System.Drawing.Size(168, 21);
			this.CB_Templates.TabIndex = 4;
			//
			//IL_TemplatesThumb
			//
			this.IL_TemplatesThumb.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.IL_TemplatesThumb.ImageSize = new System.Drawing.Size(16, 16);
			this.IL_TemplatesThumb.TransparentColor = System.Drawing.Color.Transparent;
			//
			//LB_Template
			//
			this.LB_Template.Location = new System.Drawing.Point(5, 23);
			this.LB_Template.Name = "LB_Template";
			this.LB_Template.Size = new System.Drawing.Size(74, 13);
			this.LB_Template.TabIndex = 49;
			this.LB_Template.Text = "Template";
			this.LB_Template.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//CB_Format
			//
			this.CB_Format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CB_Format.FormattingEnabled = true;
			this.CB_Format.Location = new System.Drawing.Point(88, 129);
			this.CB_Format.Name = "CB_Format";
			this.CB_Format.Size = new System.Drawing.Size(88, 21);
			this.CB_Format.TabIndex = 8;
			//
			//CB_Backgrounds
			//
			this.CB_Backgrounds.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.CB_Backgrounds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CB_Backgrounds.FormattingEnabled = true;
			this.CB_Backgrounds.ImageList = this.IL_BackgroundsThumb;
			this.CB_Backgrounds.Location = new System.Drawing.Point(88, 77);
			this.CB_Backgrounds.Name = "CB_Backgrounds";
			this.CB_Backgrounds.Size = new System.Drawing.Size(169, 21);
			this.CB_Backgrounds.TabIndex = 5;
			//
			//IL_BackgroundsThumb
			//
			this.IL_BackgroundsThumb.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.IL_BackgroundsThumb.ImageSize = new System.Drawing.Size(16, 16);
			this.IL_BackgroundsThumb.TransparentColor = System.Drawing.Color.Transparent;
			//
			//TB_Size
			//
			this.TB_Size.Location = new System.Drawing.Point(88, 104);
			this.TB_Size.Name = "TB_Size";
			this.TB_Size.Size = new System.Drawing.Size(60, 20);
			this.TB_Size.TabIndex = 6;
			this.TB_Size.Text = "640;480";
			//
			//LB_Background
			//
			this.LB_Background.Location = new System.Drawing.Point(5, 80);
			this.LB_Background.Name = "LB_Background";
			this.LB_Background.Size = new System.Drawing.Size(74, 13);
			this.LB_Background.TabIndex = 67;
			this.LB_Background.Text = "Hintergrund";
			this.LB_Background.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//LB_Size
			//
			this.LB_Size.Location = new System.Drawing.Point(4, 107);
			this.LB_Size.Name = "LB_Size";
			this.LB_Size.Size = new System.Drawing.Size(74, 13);
			this.LB_Size.TabIndex = 50;
			this.LB_Size.Text = "Grösse";
			this.LB_Size.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//P_Color
			//
			this.P_Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.P_Color.Location = new System.Drawing.Point(89, 47);
			this.P_Color.Name = "P_Color";
			this.P_Color.Size = new System.Drawing.Size(26, 24);
			this.P_Color.TabIndex = 66;
			this.P_Color.TabStop = false;
			//
			//LB_Color
			//
			this.LB_Color.Location = new System.Drawing.Point(5, 53);
			this.LB_Color.Name = "LB_Color";
			this.LB_Color.Size = new System.Drawing.Size(74, 13);
			this.LB_Color.TabIndex = 65;
			this.LB_Color.Text = "Farbe";
			this.LB_Color.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//LB_Format
			//
			this.LB_Format.Location = new System.Drawing.Point(4, 132);
			this.LB_Format.Name = "LB_Format";
			this.LB_Format.Size = new System.Drawing.Size(74, 13);
			this.LB_Format.TabIndex = 54;
			this.LB_Format.Text = "Format";
			this.LB_Format.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//GB_Choose
			//
			this.GB_Choose.Controls.Add(this.LB_Bouquets);
			this.GB_Choose.Controls.Add(this.L_Bouquets);
			this.GB_Choose.Controls.Add(this.CB_SourceStyle);
			this.GB_Choose.Controls.Add(this.LB_Source);
			this.GB_Choose.Controls.Add(this.CB_SourceType);
			this.GB_Choose.Location = new System.Drawing.Point(20, 145);
			this.GB_Choose.Name = "GB_Choose";
			this.GB_Choose.Size = new System.Drawing.Size(281, 156);
			this.GB_Choose.TabIndex = 77;
			this.GB_Choose.TabStop = false;
			this.GB_Choose.Text = "Auswahl";
			//
			//LB_Bouquets
			//
			this.LB_Bouquets.Location = new System.Drawing.Point(4, 53);
			this.LB_Bouquets.Name = "LB_Bouquets";
			this.LB_Bouquets.Size = new System.Drawing.Size(78, 16);
			this.LB_Bouquets.TabIndex = 72;
			this.LB_Bouquets.Text = "Bouquets";
			this.LB_Bouquets.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//L_Bouquets
			//
			this.L_Bouquets.FormattingEnabled = true;
			this.L_Bouquets.HorizontalScrollbar = true;
			this.L_Bouquets.Location = new System.Drawing.Point(88, 52);
			this.L_Bouquets.Name = "L_Bouquets";
			this.L_Bouquets.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.L_Bouquets.Size = new System.Drawing.Size(169, 95);
			this.L_Bouquets.TabIndex = 3;
			//
			//CB_SourceStyle
			//
			this.CB_SourceStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CB_SourceStyle.FormattingEnabled = true;
			this.CB_SourceStyle.Location = new System.Drawing.Point(89, 22);
			this.CB_SourceStyle.Name = "CB_SourceStyle";
			this.CB_SourceStyle.Size = new System.Drawing.Size(50, 21);
			this.CB_SourceStyle.TabIndex = 1;
			//
			//LB_Source
			//
			this.LB_Source.Location = new System.Drawing.Point(4, 25);
			this.LB_Source.Name = "LB_Source";
			this.LB_Source.Size = new System.Drawing.Size(74, 13);
			this.LB_Source.TabIndex = 56;
			this.LB_Source.Text = "Source";
			this.LB_Source.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//CB_SourceType
			//
			this.CB_SourceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CB_SourceType.FormattingEnabled = true;
			this.CB_SourceType.Location = new System.Drawing.Point(148, 22);
			this.CB_SourceType.Name = "CB_SourceType";
			this.CB_SourceType.Size = new System.Drawing.Size(98, 21);
			this.CB_SourceType.TabIndex = 2;
			//
			//IL_Templates
			//
			this.IL_Templates.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.IL_Templates.ImageSize = new System.Drawing.Size(132, 99);
			this.IL_Templates.TransparentColor = System.Drawing.Color.Transparent;
			//
			//IL_Backgrounds
			//
			this.IL_Backgrounds.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.IL_Backgrounds.ImageSize = new System.Drawing.Size(132, 99);
			this.IL_Backgrounds.TransparentColor = System.Drawing.Color.Transparent;
			//
			//P_NextPicon
			//
			this.P_NextPicon.Image = (Image)resources.GetObject("P_NextPicon.Image");
			this.P_NextPicon.Location = new System.Drawing.Point(151, 71);
			this.P_NextPicon.Name = "P_NextPicon";
			this.P_NextPicon.Size = new System.Drawing.Size(16, 16);
			this.P_NextPicon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.P_NextPicon.TabIndex = 83;
			this.P_NextPicon.TabStop = false;
			//
			//GB_BlackLine
			//
			this.GB_BlackLine.BackColor = System.Drawing.Color.Black;
			this.GB_BlackLine.Location = new System.Drawing.Point(11, 136);
			this.GB_BlackLine.Name = "GB_BlackLine";
			this.GB_BlackLine.Size = new System.Drawing.Size(300, 2);
			this.GB_BlackLine.TabIndex = 82;
			this.GB_BlackLine.TabStop = false;
			//
			//LB_Edited
			//
			this.LB_Edited.Location = new System.Drawing.Point(192, 9);
			this.LB_Edited.Name = "LB_Edited";
			this.LB_Edited.Size = new System.Drawing.Size(103, 13);
			this.LB_Edited.TabIndex = 81;
			this.LB_Edited.Text = "Bearbeitet";
			this.LB_Edited.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//LB_Original
			//
			this.LB_Original.Location = new System.Drawing.Point(24, 9);
			this.LB_Original.Name = "LB_Original";
			this.LB_Original.Size = new System.Drawing.Size(103, 13);
			this.LB_Original.TabIndex = 80;
			this.LB_Original.Text = "Original";
			this.LB_Original.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//P_Original
			//
			this.P_Original.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.P_Original.Location = new System.Drawing.Point(12, 27);
			this.P_Original.Name = "P_Original";
			this.P_Original.Size = new System.Drawing.Size(132, 99);
			this.P_Original.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.P_Original.TabIndex = 79;
			this.P_Original.TabStop = false;
			//
			//P_Edited
			//
			this.P_Edited.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.P_Edited.Location = new System.Drawing.Point(176, 27);
			this.P_Edited.Name = "P_Edited";
			this.P_Edited.Size = new System.Drawing.Size(132, 99);
			this.P_Edited.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.P_Edited.TabIndex = 78;
			this.P_Edited.TabStop = false;
			//
			//FormAirVideo
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(320, 571);
			this.Controls.Add(this.P_NextPicon);
			this.Controls.Add(this.GB_BlackLine);
			this.Controls.Add(this.LB_Edited);
			this.Controls.Add(this.LB_Original);
			this.Controls.Add(this.P_Original);
			this.Controls.Add(this.P_Edited);
			this.Controls.Add(this.GB_Choose);
			this.Controls.Add(this.GB_Options);
			this.Controls.Add(this.B_Convert);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAirVideo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FormAirVideo";
			this.GB_Options.ResumeLayout(false);
			this.GB_Options.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.P_Color).EndInit();
			this.GB_Choose.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.P_NextPicon).EndInit();
			((System.ComponentModel.ISupportInitialize)this.P_Original).EndInit();
			((System.ComponentModel.ISupportInitialize)this.P_Edited).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		internal virtual Button B_Convert
		{
			get { return _B_Convert; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.B_Convert_Click;
				if (_B_Convert != null)
				{
					_B_Convert.Click -= eventHandler;
				}
				_B_Convert = value;
				if (_B_Convert != null)
				{
					_B_Convert.Click += eventHandler;
				}
			}
		}
		internal virtual CheckBox C_Directorys
		{
			get { return _C_Directorys; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.C_Directorys_CheckedChanged;
				if (_C_Directorys != null)
				{
					_C_Directorys.CheckedChanged -= eventHandler;
				}
				_C_Directorys = value;
				if (_C_Directorys != null)
				{
					_C_Directorys.CheckedChanged += eventHandler;
				}
			}
		}
		internal virtual GroupBox GB_Options
		{
			get { return _GB_Options; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GB_Options = value; }
		}
		internal virtual ComboIcon CB_Templates
		{
			get { return _CB_Templates; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.CB_Templates_SelectedIndexChanged;
				if (_CB_Templates != null)
				{
					_CB_Templates.SelectedIndexChanged -= eventHandler;
				}
				_CB_Templates = value;
				if (_CB_Templates != null)
				{
					_CB_Templates.SelectedIndexChanged += eventHandler;
				}
			}
		}
		internal virtual Label LB_Template
		{
			get { return _LB_Template; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LB_Template = value; }
		}
		internal virtual ComboBox CB_Format
		{
			get { return _CB_Format; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.CB_Format_SelectedIndexChanged;
				if (_CB_Format != null)
				{
					_CB_Format.SelectedIndexChanged -= eventHandler;
				}
				_CB_Format = value;
				if (_CB_Format != null)
				{
					_CB_Format.SelectedIndexChanged += eventHandler;
				}
			}
		}
		internal virtual ComboIcon CB_Backgrounds
		{
			get { return _CB_Backgrounds; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.CB_Backgrounds_SelectedIndexChanged;
				if (_CB_Backgrounds != null)
				{
					_CB_Backgrounds.SelectedIndexChanged -= eventHandler;
				}
				_CB_Backgrounds = value;
				if (_CB_Backgrounds != null)
				{
					_CB_Backgrounds.SelectedIndexChanged += eventHandler;
				}
			}
		}
		internal virtual TextBox TB_Size
		{
			get { return _TB_Size; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.TB_Size_LostFocus;
				if (_TB_Size != null)
				{
					_TB_Size.LostFocus -= eventHandler;
				}
				_TB_Size = value;
				if (_TB_Size != null)
				{
					_TB_Size.LostFocus += eventHandler;
				}
			}
		}
		internal virtual Label LB_Background
		{
			get { return _LB_Background; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LB_Background = value; }
		}
		internal virtual Label LB_Size
		{
			get { return _LB_Size; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LB_Size = value; }
		}
		internal virtual PictureBox P_Color
		{
			get { return _P_Color; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.P_Color_ClickHandler;
				if (_P_Color != null)
				{
					_P_Color.Click -= eventHandler;
				}
				_P_Color = value;
				if (_P_Color != null)
				{
					_P_Color.Click += eventHandler;
				}
			}
		}
		internal virtual Label LB_Color
		{
			get { return _LB_Color; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LB_Color = value; }
		}
		internal virtual Label LB_Format
		{
			get { return _LB_Format; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LB_Format = value; }
		}
		internal virtual GroupBox GB_Choose
		{
			get { return _GB_Choose; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GB_Choose = value; }
		}
		internal virtual ComboBox CB_SourceStyle
		{
			get { return _CB_SourceStyle; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.CB_SourceStyle_SelectedIndexChanged;
				if (_CB_SourceStyle != null)
				{
					_CB_SourceStyle.SelectedIndexChanged -= eventHandler;
				}
				_CB_SourceStyle = value;
				if (_CB_SourceStyle != null)
				{
					_CB_SourceStyle.SelectedIndexChanged += eventHandler;
				}
			}
		}
		internal virtual Label LB_Source
		{
			get { return _LB_Source; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LB_Source = value; }
		}
		internal virtual ComboBox CB_SourceType
		{
			get { return _CB_SourceType; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _CB_SourceType = value; }
		}
		internal virtual ImageList IL_Templates
		{
			get { return _IL_Templates; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _IL_Templates = value; }
		}
		internal virtual ImageList IL_Backgrounds
		{
			get { return _IL_Backgrounds; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _IL_Backgrounds = value; }
		}
		internal virtual ImageList IL_TemplatesThumb
		{
			get { return _IL_TemplatesThumb; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _IL_TemplatesThumb = value; }
		}
		internal virtual ImageList IL_BackgroundsThumb
		{
			get { return _IL_BackgroundsThumb; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _IL_BackgroundsThumb = value; }
		}
		internal virtual ColorDialog CD_Change
		{
			get { return _CD_Change; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _CD_Change = value; }
		}
		internal virtual PictureBox P_NextPicon
		{
			get { return _P_NextPicon; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.P_NextPicon_Click;
				if (_P_NextPicon != null)
				{
					_P_NextPicon.Click -= eventHandler;
				}
				_P_NextPicon = value;
				if (_P_NextPicon != null)
				{
					_P_NextPicon.Click += eventHandler;
				}
			}
		}
		internal virtual GroupBox GB_BlackLine
		{
			get { return _GB_BlackLine; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GB_BlackLine = value; }
		}
		internal virtual Label LB_Edited
		{
			get { return _LB_Edited; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LB_Edited = value; }
		}
		internal virtual Label LB_Original
		{
			get { return _LB_Original; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LB_Original = value; }
		}
		internal virtual PictureBox P_Original
		{
			get { return _P_Original; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _P_Original = value; }
		}
		internal virtual PictureBox P_Edited
		{
			get { return _P_Edited; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _P_Edited = value; }
		}
		internal virtual ToolTip TT_Details
		{
			get { return _TT_Details; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TT_Details = value; }
		}
		internal virtual CheckBox C_Background
		{
			get { return _C_Background; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.C_Background_CheckedChanged;
				if (_C_Background != null)
				{
					_C_Background.CheckedChanged -= eventHandler;
				}
				_C_Background = value;
				if (_C_Background != null)
				{
					_C_Background.CheckedChanged += eventHandler;
				}
			}
		}
		internal virtual CheckBox C_Aspect
		{
			get { return _C_Aspect; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.C_Aspect_CheckedChanged;
				if (_C_Aspect != null)
				{
					_C_Aspect.CheckedChanged -= eventHandler;
				}
				_C_Aspect = value;
				if (_C_Aspect != null)
				{
					_C_Aspect.CheckedChanged += eventHandler;
				}
			}
		}
		internal virtual Label LB_Spacing
		{
			get { return _LB_Spacing; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LB_Spacing = value; }
		}
		internal virtual TextBox TB_Spacing
		{
			get { return _TB_Spacing; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.TB_Spacing_LostFocus;
				if (_TB_Spacing != null)
				{
					_TB_Spacing.LostFocus -= eventHandler;
				}
				_TB_Spacing = value;
				if (_TB_Spacing != null)
				{
					_TB_Spacing.LostFocus += eventHandler;
				}
			}
		}
		internal virtual Label LB_Bouquets
		{
			get { return _LB_Bouquets; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LB_Bouquets = value; }
		}
		internal virtual ListBox L_Bouquets
		{
			get { return _L_Bouquets; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _L_Bouquets = value; }
		}
	}
}
