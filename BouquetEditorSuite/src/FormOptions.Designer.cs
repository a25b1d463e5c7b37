using System.Diagnostics;
using System.Windows.Forms;

namespace BouquetEditorSuite
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	partial class FormOptions : System.Windows.Forms.Form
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
		private System.ComponentModel.IContainer components;

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			LB_Options = new System.Windows.Forms.ListBox();
			P_Options = new System.Windows.Forms.Panel();
			B_OK = new System.Windows.Forms.Button();
			B_Cancel = new System.Windows.Forms.Button();
			SuspendLayout();
			// 
			// LB_Options
			// 
			this.LB_Options.IntegralHeight = false;
			this.LB_Options.ItemHeight = 20;
			this.LB_Options.Location = new System.Drawing.Point(8, 8);
			this.LB_Options.Name = "LB_Options";
			this.LB_Options.Size = new System.Drawing.Size(130, 450);
			this.LB_Options.TabIndex = 0;
			this.LB_Options.SelectedIndexChanged += new System.EventHandler(LB_Options_SelectedIndexChanged);
			// 
			// P_Options
			// 
			this.P_Options.BackColor = System.Drawing.Color.White;
			this.P_Options.Location = new System.Drawing.Point(146, 8);
			this.P_Options.Name = "P_Options";
			this.P_Options.Size = new System.Drawing.Size(380, 450);
			this.P_Options.TabIndex = 1;
			// 
			// B_OK
			// 
			this.B_OK.Location = new System.Drawing.Point(346, 466);
			this.B_OK.Name = "B_OK";
			this.B_OK.Size = new System.Drawing.Size(86, 23);
			this.B_OK.TabIndex = 2;
			this.B_OK.Text = "OK";
			this.B_OK.UseVisualStyleBackColor = true;
			this.B_OK.Click += new System.EventHandler(B_OK_Click);
			// 
			// B_Cancel
			// 
			this.B_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.B_Cancel.Location = new System.Drawing.Point(440, 466);
			this.B_Cancel.Name = "B_Cancel";
			this.B_Cancel.Size = new System.Drawing.Size(86, 23);
			this.B_Cancel.TabIndex = 3;
			this.B_Cancel.Text = "Cancel";
			this.B_Cancel.UseVisualStyleBackColor = true;
			// 
			// FormOptions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = B_Cancel;
			this.ClientSize = new System.Drawing.Size(534, 497);
			this.Controls.Add(B_Cancel);
			this.Controls.Add(B_OK);
			this.Controls.Add(P_Options);
			this.Controls.Add(LB_Options);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormOptions";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			ResumeLayout(false);
		}

		internal virtual ListBox LB_Options { get; set; }
		internal virtual Panel P_Options { get; set; }
		internal virtual Button B_OK { get; set; }
		internal virtual Button B_Cancel { get; set; }
	}
}
