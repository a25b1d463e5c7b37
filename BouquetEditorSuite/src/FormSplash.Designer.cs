using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
	[DesignerGenerated()]
	public partial class FormSplash : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		[System.Runtime.CompilerServices.AccessedThroughProperty("TI_FadeOut")]
		private System.Windows.Forms.Timer _TI_FadeOut;
		[System.Runtime.CompilerServices.AccessedThroughProperty("TI_FadeIn")]
		private System.Windows.Forms.Timer _TI_FadeIn;

		[System.Diagnostics.DebuggerNonUserCode()]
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

		//Das ist für den Windows Form-Designer erforderlich.
		//Sie können dies mit dem Windows Form-Designer ändern.  
		//Verwenden Sie nicht den Code-Editor zum Ändern.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.TI_FadeOut = new System.Windows.Forms.Timer(this.components);
			this.TI_FadeIn = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			//
			//TI_FadeOut
			//
			this.TI_FadeOut.Interval = 1;
			//
			//TI_FadeIn
			//
			this.TI_FadeIn.Interval = 1;
			//
			//FormSplash
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = BouquetEditorSuite.My.Resources.Resources.Splash_1;
			this.ClientSize = new System.Drawing.Size(300, 150);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSplash";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormSplash";
			this.TopMost = true;
			this.TransparencyKey = System.Drawing.SystemColors.Control;
			this.ResumeLayout(false);
		}

		internal virtual System.Windows.Forms.Timer TI_FadeOut
		{
			get
			{
				return _TI_FadeOut;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value1 = Fade_Out_Tick;
				if ((_TI_FadeOut != null))
				{
					_TI_FadeOut.Tick -= value1;
				}
				_TI_FadeOut = value;
				if ((_TI_FadeOut != null))
				{
					_TI_FadeOut.Tick += value1;
				}
			}
		}

		internal virtual System.Windows.Forms.Timer TI_FadeIn
		{
			get
			{
				return _TI_FadeIn;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value1 = Fade_In_Tick;
				if ((_TI_FadeIn != null))
				{
					_TI_FadeIn.Tick -= value1;
				}
				_TI_FadeIn = value;
				if ((_TI_FadeIn != null))
				{
					_TI_FadeIn.Tick += value1;
				}
			}
		}
	}
}
