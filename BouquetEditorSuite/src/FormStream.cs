using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BouquetEditorSuite.My;
using BouquetEditorSuite.MyNewLibVLC;

namespace BouquetEditorSuite
{
	/// <summary>
	/// The stream player window: plays the receiver's stream of one service (port 8001 and the service
	/// reference) through MyNewLibVLC and shows FormInfoBar, FormEPGBar and FormVolumeBar over it.
	/// The caller sets Reference (with '_') and ChannelName, then shows it. Up/Down and the mouse wheel
	/// change the volume, M mutes, I or a click shows the info bar, Escape closes.
	/// </summary>
	public partial class FormStream
	{
		public FormStream()
		{
			Load += FormStream_Load;
			Shown += FormStream_Shown;
			FormClosing += FormStream_FormClosing;
			KeyDown += FormStream_KeyDown;
			MouseWheel += FormStream_MouseWheel;
			Move += FormStream_Move;
			Resize += FormStream_Move;
			InitializeComponent();
		}

		public string Reference;
		public string ChannelName;
		public int Volume = 100;
		internal VlcInstance Instance;
		internal VlcMedia Media;
		internal VlcMediaPlayer Player;
		internal FormInfoBar InfoBar;
		internal FormEPGBar EPGBar;
		internal FormVolumeBar VolumeBar;

		private void FormStream_Load(object sender, EventArgs e)
		{
			try
			{
				Text = ChannelName;
				// The stream options of FormOStream: deinterlace mode (the first entry is off) and reconnect.
				FormOStream Options = MyProject.Forms.FormOStream;
				var Args = new List<string> { "--no-video-title-show" };
				if (Options.CB_Deinterlace.SelectedIndex > 0)
				{
					Args.Add("--deinterlace=1");
					Args.Add("--deinterlace-mode=" + Options.CB_Deinterlace.Text.ToLower());
				}
				if (Options.C_Reconnect.Checked)
				{
					Args.Add("--http-reconnect");
				}
				TI_InfoBarShow.Interval = Conversions.ToInteger(Options.TB_InfobarDelay.Text) * 1000;
				Instance = new VlcInstance(Args.ToArray());
				if (Instance.Handle == IntPtr.Zero)
				{
					throw new Exception("libvlc_new failed");
				}
				Media = new VlcMedia(Instance, "http://" + MyProject.Forms.FormMain.HTTPIP + ":8001/" + Reference.Replace("_", ":") + ":");
				Player = new VlcMediaPlayer(Media);
				// A window handle is a Windows one; elsewhere VLC shows the picture in its own window.
				if (Environment.OSVersion.Platform == PlatformID.Win32NT)
				{
					Player.Drawable = P_Video.Handle;
				}
				Player.Play();
				Player.setVolume(Volume);
			}
			catch (Exception ex)
			{
				MyProject.Forms.FormMain.ErrorLog("StreamError", ex.ToString());
				Interaction.MsgBox(MyProject.Forms.FormMain.Language.GetString("StreamError"), MsgBoxStyle.Critical, MyProject.Forms.FormMain.Language.GetString("Error"));
			}
		}

		private void FormStream_Shown(object sender, EventArgs e)
		{
			// The EPG bar is loaded before the info bar, whose data also fills the EPG bar.
			VolumeBar = MyProject.Forms.FormVolumeBar;
			VolumeBar.Show(this);
			EPGBar = MyProject.Forms.FormEPGBar;
			EPGBar.Show(this);
			InfoBar = MyProject.Forms.FormInfoBar;
			InfoBar.Show(this);
			PlaceBars();
			Ti_InfoBarFadeIn.Enabled = true;
		}

		/// <summary>The info bar at the bottom of the picture, the EPG bar above it, the volume bar at the top.</summary>
		private void PlaceBars()
		{
			if (InfoBar == null)
			{
				return;
			}
			Rectangle Picture = RectangleToScreen(ClientRectangle);
			InfoBar.Location = new Point(Picture.Left + (Picture.Width - InfoBar.Width) / 2, Picture.Bottom - InfoBar.Height - 20);
			EPGBar.Location = new Point(Picture.Left + (Picture.Width - EPGBar.Width) / 2, InfoBar.Top - EPGBar.Height - 10);
			VolumeBar.Location = new Point(Picture.Left + (Picture.Width - VolumeBar.Width) / 2, Picture.Top + 20);
		}

		private void FormStream_Move(object sender, EventArgs e)
		{
			PlaceBars();
		}

		public void ChangeVolume(int Value)
		{
			Volume = Math.Max(0, Math.Min(100, Value));
			Player.setVolume(Volume);
			VolumeBar.P_VolumeBar.Width = VolumeBar.MaxSize.Width * Volume / 100;
			VolumeBar.P_Mute.Visible = Volume == 0;
			VolumeBar.Opacity = Conversions.ToDouble(VolumeBar.MaxOpacity);
			TI_VolumeBar.Enabled = false;
			TI_VolumeBar.Enabled = true;
		}

		private void FormStream_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Up:
				case Keys.Add:
					ChangeVolume(Volume + 10);
					break;
				case Keys.Down:
				case Keys.Subtract:
					ChangeVolume(Volume - 10);
					break;
				case Keys.M:
					ChangeVolume(Volume == 0 ? 100 : 0);
					break;
				case Keys.I:
					Ti_InfoBarFadeIn.Enabled = true;
					break;
				case Keys.Escape:
					Close();
					break;
			}
		}

		private void FormStream_MouseWheel(object sender, MouseEventArgs e)
		{
			ChangeVolume(Volume + Math.Sign(e.Delta) * 5);
		}

		private void P_Video_Click(object sender, EventArgs e)
		{
			Ti_InfoBarFadeIn.Enabled = true;
		}

		private void TI_Update_Tick(object sender, EventArgs e)
		{
			InfoBar.UpdateInfobar();
		}

		private void Ti_InfoBarFadeIn_Tick(object sender, EventArgs e)
		{
			TI_InfoBarFadeOut.Enabled = false;
			double Max = Conversions.ToDouble(InfoBar.MaxOpacity);
			InfoBar.Opacity = Math.Min(InfoBar.Opacity + 0.1, Max);
			EPGBar.Opacity = Math.Min(InfoBar.Opacity, Conversions.ToDouble(EPGBar.MaxOpacity));
			if (InfoBar.Opacity >= Max)
			{
				Ti_InfoBarFadeIn.Enabled = false;
				TI_InfoBarShow.Enabled = true;
			}
		}

		private void TI_InfoBarShow_Tick(object sender, EventArgs e)
		{
			TI_InfoBarShow.Enabled = false;
			TI_InfoBarFadeOut.Enabled = true;
		}

		private void TI_InfoBarFadeOut_Tick(object sender, EventArgs e)
		{
			InfoBar.Opacity = Math.Max(InfoBar.Opacity - 0.1, 0);
			EPGBar.Opacity = Math.Min(InfoBar.Opacity, EPGBar.Opacity);
			if (InfoBar.Opacity <= 0)
			{
				TI_InfoBarFadeOut.Enabled = false;
			}
		}

		private void TI_VolumeBar_Tick(object sender, EventArgs e)
		{
			TI_VolumeBar.Enabled = false;
			VolumeBar.Opacity = 0;
		}

		private void FormStream_FormClosing(object sender, FormClosingEventArgs e)
		{
			TI_Update.Enabled = false;
			Ti_InfoBarFadeIn.Enabled = false;
			TI_InfoBarShow.Enabled = false;
			TI_InfoBarFadeOut.Enabled = false;
			TI_VolumeBar.Enabled = false;
			foreach (Form Bar in new Form[] { InfoBar, EPGBar, VolumeBar })
			{
				if (Bar != null)
				{
					Bar.Close();
				}
			}
			if (Player != null)
			{
				Player.Stop();
				Player.Dispose();
				Media.Dispose();
			}
			if (Instance != null && Instance.Handle != IntPtr.Zero)
			{
				Instance.Dispose();
			}
		}
	}
}
