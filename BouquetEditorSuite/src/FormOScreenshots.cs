using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;


namespace BouquetEditorSuite
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	 
	public class FormOScreenshots : Form
	{
		public FormOScreenshots()
		{
			InitializeComponent();
		}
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

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.GB_Screenshot = new System.Windows.Forms.GroupBox();
			this.CB_Format = new System.Windows.Forms.ComboBox();
			this.LB_Format = new System.Windows.Forms.Label();
			this.C_SaveScreenshot = new System.Windows.Forms.CheckBox();
			this.TB_Resolution = new System.Windows.Forms.TextBox();
			this.LB_Resolution = new System.Windows.Forms.Label();
			this.GB_Type = new System.Windows.Forms.GroupBox();
			this.RB_All = new System.Windows.Forms.RadioButton();
			this.RB_Video = new System.Windows.Forms.RadioButton();
			this.RB_OSD = new System.Windows.Forms.RadioButton();
			this.GB_Screenshot.SuspendLayout();
			this.GB_Type.SuspendLayout();
			this.SuspendLayout();
			// 
			// GB_Screenshot
			// 
			this.GB_Screenshot.Controls.Add(this.CB_Format);
			this.GB_Screenshot.Controls.Add(this.LB_Format);
			this.GB_Screenshot.Controls.Add(this.C_SaveScreenshot);
			this.GB_Screenshot.Controls.Add(this.TB_Resolution);
			this.GB_Screenshot.Controls.Add(this.LB_Resolution);
			this.GB_Screenshot.Controls.Add(this.GB_Type);
			this.GB_Screenshot.Location = new System.Drawing.Point(35, 32);
			this.GB_Screenshot.Name = "GB_Screenshot";
			this.GB_Screenshot.Size = new System.Drawing.Size(308, 102);
			this.GB_Screenshot.TabIndex = 24;
			this.GB_Screenshot.TabStop = false;
			this.GB_Screenshot.Text = "Screenshot";
			// 
			// CB_Format
			// 
			this.CB_Format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CB_Format.FormattingEnabled = true;
			this.CB_Format.Location = new System.Drawing.Point(93, 19);
			this.CB_Format.Name = "CB_Format";
			this.CB_Format.Size = new System.Drawing.Size(96, 21);
			this.CB_Format.TabIndex = 1;
			// 
			// LB_Format
			// 
			this.LB_Format.Location = new System.Drawing.Point(6, 22);
			this.LB_Format.Name = "LB_Format";
			this.LB_Format.Size = new System.Drawing.Size(81, 13);
			this.LB_Format.TabIndex = 28;
			this.LB_Format.Text = "Format";
			this.LB_Format.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// C_SaveScreenshot
			// 
			this.C_SaveScreenshot.AutoSize = true;
			this.C_SaveScreenshot.Location = new System.Drawing.Point(37, 73);
			this.C_SaveScreenshot.Name = "C_SaveScreenshot";
			this.C_SaveScreenshot.Size = new System.Drawing.Size(129, 17);
			this.C_SaveScreenshot.TabIndex = 6;
			this.C_SaveScreenshot.Text = "Screenshot speichern";
			this.C_SaveScreenshot.UseVisualStyleBackColor = true;
			// 
			// TB_Resolution
			// 
			this.TB_Resolution.Location = new System.Drawing.Point(93, 46);
			this.TB_Resolution.Name = "TB_Resolution";
			this.TB_Resolution.Size = new System.Drawing.Size(96, 20);
			this.TB_Resolution.TabIndex = 2;
			// 
			// LB_Resolution
			// 
			this.LB_Resolution.Location = new System.Drawing.Point(6, 49);
			this.LB_Resolution.Name = "LB_Resolution";
			this.LB_Resolution.Size = new System.Drawing.Size(81, 13);
			this.LB_Resolution.TabIndex = 25;
			this.LB_Resolution.Text = "Auflösung";
			this.LB_Resolution.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// GB_Type
			// 
			this.GB_Type.Controls.Add(this.RB_All);
			this.GB_Type.Controls.Add(this.RB_Video);
			this.GB_Type.Controls.Add(this.RB_OSD);
			this.GB_Type.Location = new System.Drawing.Point(208, 16);
			this.GB_Type.Name = "GB_Type";
			this.GB_Type.Size = new System.Drawing.Size(83, 75);
			this.GB_Type.TabIndex = 24;
			this.GB_Type.TabStop = false;
			this.GB_Type.Text = "Type";
			// 
			// RB_All
			// 
			this.RB_All.AutoSize = true;
			this.RB_All.Location = new System.Drawing.Point(15, 49);
			this.RB_All.Name = "RB_All";
			this.RB_All.Size = new System.Drawing.Size(57, 17);
			this.RB_All.TabIndex = 5;
			this.RB_All.TabStop = true;
			this.RB_All.Text = "Beides";
			this.RB_All.UseVisualStyleBackColor = true;
			// 
			// RB_Video
			// 
			this.RB_Video.AutoSize = true;
			this.RB_Video.Location = new System.Drawing.Point(15, 33);
			this.RB_Video.Name = "RB_Video";
			this.RB_Video.Size = new System.Drawing.Size(52, 17);
			this.RB_Video.TabIndex = 4;
			this.RB_Video.TabStop = true;
			this.RB_Video.Text = "Video";
			this.RB_Video.UseVisualStyleBackColor = true;
			// 
			// RB_OSD
			// 
			this.RB_OSD.AutoSize = true;
			this.RB_OSD.Location = new System.Drawing.Point(15, 17);
			this.RB_OSD.Name = "RB_OSD";
			this.RB_OSD.Size = new System.Drawing.Size(48, 17);
			this.RB_OSD.TabIndex = 3;
			this.RB_OSD.TabStop = true;
			this.RB_OSD.Text = "OSD";
			this.RB_OSD.UseVisualStyleBackColor = true;
			// 
			// FormOScreenshots
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(380, 450);
			this.Controls.Add(this.GB_Screenshot);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormOScreenshots";
			this.Text = "FormOScreenshots";
			this.GB_Screenshot.ResumeLayout(false);
			this.GB_Screenshot.PerformLayout();
			this.GB_Type.ResumeLayout(false);
			this.GB_Type.PerformLayout();
			this.ResumeLayout(false);

		}
		internal GroupBox GB_Screenshot;
		internal ComboBox CB_Format;
		internal Label LB_Format;
		internal CheckBox C_SaveScreenshot;
		internal TextBox TB_Resolution;
		internal Label LB_Resolution;
		internal GroupBox GB_Type;
		internal RadioButton RB_All;
		internal RadioButton RB_Video;
		internal RadioButton RB_OSD;

    }
}
