using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BouquetEditorSuite
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class FormKOSImport : Form
	{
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
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FormKOSImport));
			this.B_Import = new Button();
			this.LV_KingOfSat = new ListView();
			this.Laden = new ColumnHeader();
			this.Pos = new ColumnHeader();
			this.NameS = new ColumnHeader();
			this.IL_Thumbnails = new ImageList(this.components);
			this.C_Feeds = new CheckBox();
			this.SuspendLayout();
			//
			// B_Import
			//
			this.B_Import.Location = new Point(114, 389);
			this.B_Import.Name = "B_Import";
			this.B_Import.Size = new Size(75, 23);
			this.B_Import.TabIndex = 8;
			this.B_Import.Text = "Importieren";
			this.B_Import.UseVisualStyleBackColor = true;
			//
			// LV_KingOfSat
			//
			this.LV_KingOfSat.CheckBoxes = true;
			this.LV_KingOfSat.Columns.AddRange(new ColumnHeader[] { this.Laden, this.Pos, this.NameS });
			this.LV_KingOfSat.FullRowSelect = true;
			this.LV_KingOfSat.Location = new Point(5, 5);
			this.LV_KingOfSat.Name = "LV_KingOfSat";
			this.LV_KingOfSat.Size = new Size(302, 355);
			this.LV_KingOfSat.TabIndex = 6;
			this.LV_KingOfSat.UseCompatibleStateImageBehavior = false;
			this.LV_KingOfSat.View = View.Details;
			//
			// Laden
			//
			this.Laden.Text = "D";
			this.Laden.Width = 25;
			//
			// Pos
			//
			this.Pos.Text = "Pos";
			this.Pos.TextAlign = HorizontalAlignment.Center;
			//
			// NameS
			//
			this.NameS.Text = "Satellite";
			this.NameS.TextAlign = HorizontalAlignment.Center;
			this.NameS.Width = 199;
			//
			// IL_Thumbnails
			//
			this.IL_Thumbnails.ImageStream = (ImageListStreamer)resources.GetObject("IL_Thumbnails.ImageStream");
			this.IL_Thumbnails.TransparentColor = Color.Transparent;
			this.IL_Thumbnails.Images.SetKeyName(0, "en.png");
			this.IL_Thumbnails.Images.SetKeyName(1, "de.png");
			this.IL_Thumbnails.Images.SetKeyName(2, "nl.png");
			this.IL_Thumbnails.Images.SetKeyName(3, "it.png");
			this.IL_Thumbnails.Images.SetKeyName(4, "cz.png");
			this.IL_Thumbnails.Images.SetKeyName(5, "fr.png");
			this.IL_Thumbnails.Images.SetKeyName(6, "es.png");
			this.IL_Thumbnails.Images.SetKeyName(7, "pt.png");
			this.IL_Thumbnails.Images.SetKeyName(8, "tr.png");
			this.IL_Thumbnails.Images.SetKeyName(9, "hu.png");
			this.IL_Thumbnails.Images.SetKeyName(10, "se.png");
			this.IL_Thumbnails.Images.SetKeyName(11, "no.png");
			this.IL_Thumbnails.Images.SetKeyName(12, "fi.png");
			this.IL_Thumbnails.Images.SetKeyName(13, "pl.png");
			this.IL_Thumbnails.Images.SetKeyName(14, "ru.png");
			this.IL_Thumbnails.Images.SetKeyName(15, "ro.png");
			this.IL_Thumbnails.Images.SetKeyName(16, "gr.png");
			//
			// C_Feeds
			//
			this.C_Feeds.AutoSize = true;
			this.C_Feeds.Checked = true;
			this.C_Feeds.CheckState = CheckState.Checked;
			this.C_Feeds.Location = new Point(89, 366);
			this.C_Feeds.Name = "C_Feeds";
			this.C_Feeds.Size = new Size(135, 17);
			this.C_Feeds.TabIndex = 10;
			this.C_Feeds.Text = "Feeds nicht importieren";
			this.C_Feeds.UseVisualStyleBackColor = true;
			//
			// FormKOSImport
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(312, 416);
			this.Controls.Add(this.C_Feeds);
			this.Controls.Add(this.B_Import);
			this.Controls.Add(this.LV_KingOfSat);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormKOSImport";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "KingOfSat Daten importieren";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private Button _B_Import;
		internal virtual Button B_Import
		{
			get
			{
				return _B_Import;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_Click = new EventHandler(this.B_Import_Click);
				if (_B_Import != null)
				{
					_B_Import.Click -= value_Click;
				}
				_B_Import = value;
				if (_B_Import != null)
				{
					_B_Import.Click += value_Click;
				}
			}
		}

		private ListView _LV_KingOfSat;
		internal virtual ListView LV_KingOfSat
		{
			get
			{
				return _LV_KingOfSat;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LV_KingOfSat = value;
			}
		}

		private ColumnHeader _Laden;
		internal virtual ColumnHeader Laden
		{
			get
			{
				return _Laden;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Laden = value;
			}
		}

		private ColumnHeader _Pos;
		internal virtual ColumnHeader Pos
		{
			get
			{
				return _Pos;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Pos = value;
			}
		}

		private ColumnHeader _NameS;
		internal virtual ColumnHeader NameS
		{
			get
			{
				return _NameS;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_NameS = value;
			}
		}

		private ImageList _IL_Thumbnails;
		internal virtual ImageList IL_Thumbnails
		{
			get
			{
				return _IL_Thumbnails;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_IL_Thumbnails = value;
			}
		}

		private CheckBox _C_Feeds;
		internal virtual CheckBox C_Feeds
		{
			get
			{
				return _C_Feeds;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_C_Feeds = value;
			}
		}

		private System.ComponentModel.IContainer components;
	}
}
