using System.Diagnostics;
using System.Windows.Forms;

namespace BouquetEditorSuite
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	partial class FormProgress : System.Windows.Forms.Form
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
			LB_Details = new System.Windows.Forms.Label();
			P_Status = new System.Windows.Forms.ProgressBar();
			LB_Status = new System.Windows.Forms.Label();
			SuspendLayout();
			// 
			// LB_Details
			// 
			this.LB_Details.Location = new System.Drawing.Point(12, 9);
			this.LB_Details.Name = "LB_Details";
			this.LB_Details.Size = new System.Drawing.Size(296, 13);
			this.LB_Details.TabIndex = 0;
			this.LB_Details.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// P_Status
			// 
			this.P_Status.Location = new System.Drawing.Point(12, 28);
			this.P_Status.Name = "P_Status";
			this.P_Status.Size = new System.Drawing.Size(296, 23);
			this.P_Status.Step = 1;
			this.P_Status.TabIndex = 1;
			// 
			// LB_Status
			// 
			this.LB_Status.Location = new System.Drawing.Point(12, 57);
			this.LB_Status.Name = "LB_Status";
			this.LB_Status.Size = new System.Drawing.Size(296, 13);
			this.LB_Status.TabIndex = 2;
			this.LB_Status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FormProgress
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(320, 79);
			this.Controls.Add(LB_Status);
			this.Controls.Add(P_Status);
			this.Controls.Add(LB_Details);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormProgress";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Progress";
			ResumeLayout(false);
		}

		internal virtual Label LB_Details { get; set; }
		internal virtual ProgressBar P_Status { get; set; }
		internal virtual Label LB_Status { get; set; }
	}
}
