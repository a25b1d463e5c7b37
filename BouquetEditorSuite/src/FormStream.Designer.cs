using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BouquetEditorSuite
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class FormStream : Form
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
			components = new System.ComponentModel.Container();
			P_Video = new Panel();
			TI_Update = new Timer(components);
			Ti_InfoBarFadeIn = new Timer(components);
			TI_InfoBarShow = new Timer(components);
			TI_InfoBarFadeOut = new Timer(components);
			TI_VolumeBar = new Timer(components);
			SuspendLayout();
			//
			//P_Video
			//
			P_Video.BackColor = Color.Black;
			P_Video.Dock = DockStyle.Fill;
			P_Video.Name = "P_Video";
			//
			//Timers: TI_Update refreshes the info bar each minute, the fade timers step its opacity,
			//TI_InfoBarShow keeps it shown for the options' delay, TI_VolumeBar hides the volume bar.
			//
			TI_Update.Interval = 60000;
			Ti_InfoBarFadeIn.Interval = 50;
			TI_InfoBarFadeOut.Interval = 50;
			TI_InfoBarShow.Interval = 5000;
			TI_VolumeBar.Interval = 2000;
			//
			//FormStream
			//
			AutoScaleDimensions = new SizeF(6.0F, 13.0F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Black;
			ClientSize = new Size(720, 576);
			Controls.Add(P_Video);
			KeyPreview = true;
			Name = "FormStream";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "FormStream";
			ResumeLayout(false);
		}

		internal virtual Panel P_Video
		{
			get { return _P_Video; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_P_Video != null)
				{
					_P_Video.Click -= P_Video_Click;
				}
				_P_Video = value;
				if (_P_Video != null)
				{
					_P_Video.Click += P_Video_Click;
				}
			}
		}
		private Panel _P_Video;

		internal virtual Timer TI_Update
		{
			get { return _TI_Update; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_TI_Update != null)
				{
					_TI_Update.Tick -= TI_Update_Tick;
				}
				_TI_Update = value;
				if (_TI_Update != null)
				{
					_TI_Update.Tick += TI_Update_Tick;
				}
			}
		}
		private Timer _TI_Update;

		internal virtual Timer Ti_InfoBarFadeIn
		{
			get { return _Ti_InfoBarFadeIn; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_Ti_InfoBarFadeIn != null)
				{
					_Ti_InfoBarFadeIn.Tick -= Ti_InfoBarFadeIn_Tick;
				}
				_Ti_InfoBarFadeIn = value;
				if (_Ti_InfoBarFadeIn != null)
				{
					_Ti_InfoBarFadeIn.Tick += Ti_InfoBarFadeIn_Tick;
				}
			}
		}
		private Timer _Ti_InfoBarFadeIn;

		internal virtual Timer TI_InfoBarShow
		{
			get { return _TI_InfoBarShow; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_TI_InfoBarShow != null)
				{
					_TI_InfoBarShow.Tick -= TI_InfoBarShow_Tick;
				}
				_TI_InfoBarShow = value;
				if (_TI_InfoBarShow != null)
				{
					_TI_InfoBarShow.Tick += TI_InfoBarShow_Tick;
				}
			}
		}
		private Timer _TI_InfoBarShow;

		internal virtual Timer TI_InfoBarFadeOut
		{
			get { return _TI_InfoBarFadeOut; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_TI_InfoBarFadeOut != null)
				{
					_TI_InfoBarFadeOut.Tick -= TI_InfoBarFadeOut_Tick;
				}
				_TI_InfoBarFadeOut = value;
				if (_TI_InfoBarFadeOut != null)
				{
					_TI_InfoBarFadeOut.Tick += TI_InfoBarFadeOut_Tick;
				}
			}
		}
		private Timer _TI_InfoBarFadeOut;

		internal virtual Timer TI_VolumeBar
		{
			get { return _TI_VolumeBar; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_TI_VolumeBar != null)
				{
					_TI_VolumeBar.Tick -= TI_VolumeBar_Tick;
				}
				_TI_VolumeBar = value;
				if (_TI_VolumeBar != null)
				{
					_TI_VolumeBar.Tick += TI_VolumeBar_Tick;
				}
			}
		}
		private Timer _TI_VolumeBar;
	}
}
