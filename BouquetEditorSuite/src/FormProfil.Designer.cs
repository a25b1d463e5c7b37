using System.Diagnostics;
using System.Windows.Forms;

namespace BouquetEditorSuite
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	partial class FormProfil : System.Windows.Forms.Form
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
			LB_Profil = new System.Windows.Forms.Label();
			TB_Profil = new System.Windows.Forms.TextBox();
			B_OK = new System.Windows.Forms.Button();
			SuspendLayout();
			// 
			// LB_Profil
			// 
			this.LB_Profil.Location = new System.Drawing.Point(5, 15);
			this.LB_Profil.Name = "LB_Profil";
			this.LB_Profil.Size = new System.Drawing.Size(74, 13);
			this.LB_Profil.TabIndex = 0;
			this.LB_Profil.Text = "Profil";
			this.LB_Profil.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TB_Profil
			// 
			this.TB_Profil.Location = new System.Drawing.Point(85, 12);
			this.TB_Profil.Name = "TB_Profil";
			this.TB_Profil.Size = new System.Drawing.Size(165, 20);
			this.TB_Profil.TabIndex = 1;
			// 
			// B_OK
			// 
			this.B_OK.Location = new System.Drawing.Point(88, 41);
			this.B_OK.Name = "B_OK";
			this.B_OK.Size = new System.Drawing.Size(86, 23);
			this.B_OK.TabIndex = 2;
			this.B_OK.Text = "OK";
			this.B_OK.UseVisualStyleBackColor = true;
			this.B_OK.Click += new System.EventHandler(B_OK_Click);
			// 
			// FormProfil
			// 
			this.AcceptButton = B_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(262, 71);
			this.Controls.Add(B_OK);
			this.Controls.Add(TB_Profil);
			this.Controls.Add(LB_Profil);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormProfil";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Profil";
			ResumeLayout(false);
			PerformLayout();
		}

		internal virtual Label LB_Profil { get; set; }
		internal virtual TextBox TB_Profil { get; set; }
		internal virtual Button B_OK { get; set; }
	}
}
