using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	partial class FormCheck : System.Windows.Forms.Form
	{
		// Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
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
		// Wird vom Windows Form-Designer benötigt.
		private System.ComponentModel.IContainer components;

		// Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
		// Das Bearbeiten ist mit dem Windows Form-Designer möglich.  
		// Das Bearbeiten mit dem Code-Editor ist nicht möglich.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			CB_PiconStyle = new System.Windows.Forms.ComboBox();
			CB_PiconType = new System.Windows.Forms.ComboBox();
			CB_ServiceType = new System.Windows.Forms.ComboBox();
			B_Select = new System.Windows.Forms.Button();
			LB_PiconStyle = new System.Windows.Forms.Label();
			LB_ServiceType = new System.Windows.Forms.Label();
			SuspendLayout();
			// 
			// CB_PiconStyle
			// 
			this.CB_PiconStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CB_PiconStyle.FormattingEnabled = true;
			this.CB_PiconStyle.Location = new System.Drawing.Point(91, 12);
			this.CB_PiconStyle.Name = "CB_PiconStyle";
			this.CB_PiconStyle.Size = new System.Drawing.Size(45, 21);
			this.CB_PiconStyle.TabIndex = 1;
			// 
			// CB_PiconType
			// 
			this.CB_PiconType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CB_PiconType.FormattingEnabled = true;
			this.CB_PiconType.Location = new System.Drawing.Point(142, 12);
			this.CB_PiconType.Name = "CB_PiconType";
			this.CB_PiconType.Size = new System.Drawing.Size(108, 21);
			this.CB_PiconType.TabIndex = 2;
			// 
			// CB_ServiceType
			// 
			this.CB_ServiceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CB_ServiceType.FormattingEnabled = true;
			this.CB_ServiceType.Location = new System.Drawing.Point(91, 42);
			this.CB_ServiceType.Name = "CB_ServiceType";
			this.CB_ServiceType.Size = new System.Drawing.Size(159, 21);
			this.CB_ServiceType.TabIndex = 3;
			// 
			// B_Select
			// 
			this.B_Select.Location = new System.Drawing.Point(85, 71);
			this.B_Select.Name = "B_Select";
			this.B_Select.Size = new System.Drawing.Size(86, 23);
			this.B_Select.TabIndex = 4;
			this.B_Select.Text = "Überprüfen";
			this.B_Select.UseVisualStyleBackColor = true;
			this.B_Select.Click += new System.EventHandler(B_Select_Click);
			// 
			// LB_PiconStyle
			// 
			this.LB_PiconStyle.Location = new System.Drawing.Point(5, 15);
			this.LB_PiconStyle.Name = "LB_PiconStyle";
			this.LB_PiconStyle.Size = new System.Drawing.Size(74, 13);
			this.LB_PiconStyle.TabIndex = 13;
			this.LB_PiconStyle.Text = "Piconstyle";
			this.LB_PiconStyle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LB_ServiceType
			// 
			this.LB_ServiceType.Location = new System.Drawing.Point(5, 45);
			this.LB_ServiceType.Name = "LB_ServiceType";
			this.LB_ServiceType.Size = new System.Drawing.Size(74, 13);
			this.LB_ServiceType.TabIndex = 15;
			this.LB_ServiceType.Text = "Servicetype";
			this.LB_ServiceType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FormCheck
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(262, 100);
			this.Controls.Add(LB_ServiceType);
			this.Controls.Add(LB_PiconStyle);
			this.Controls.Add(B_Select);
			this.Controls.Add(CB_ServiceType);
			this.Controls.Add(CB_PiconType);
			this.Controls.Add(CB_PiconStyle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCheck";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select";
			ResumeLayout(false);
		}

		internal virtual ComboBox CB_PiconStyle { get; set; }
		internal virtual ComboBox CB_PiconType { get; set; }
		internal virtual ComboBox CB_ServiceType { get; set; }
		internal virtual Button B_Select { get; set; }
		internal virtual Label LB_PiconStyle { get; set; }
		internal virtual Label LB_ServiceType { get; set; }
	}
}
