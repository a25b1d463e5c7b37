/*
 * Splash window that shows one of five background images, picked at random when the form is built,
 * fades it in, holds it for two seconds, then fades it out. Two timers drive the fade, and each
 * steps Opacity by 0.03 per tick. If the formeffect setting is off, a single step jumps straight
 * to the end. When fade-out reaches zero, the main form and its tray icon are shown. If the
 * restart setting is on, the fade is skipped and the main form opens directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
	public partial class FormSplash : System.Windows.Forms.Form
	{

		public FormSplash() : base()
		{
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormSplash_Closing);
			this.Load += new System.EventHandler(this.FormSplash_Load);

			// The range 0..4 matches the five images indexed in OnPaintBackground; it is picked
			// before InitializeComponent and kept for the form's lifetime.
			number = GetRandom(0, 4);
			//HINWEIS : Dies ist für den Windows Form-Designer nötig.
			InitializeComponent();
		}

		private int number;

		/// <summary>
		/// Left empty so nothing is painted over the scaled image drawn in OnPaintBackground.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			Graphics g = pevent.Graphics;
			List<Image> Images = new List<Image>();
			Images.Add(BouquetEditorSuite.My.Resources.Resources.Splash_1);
			Images.Add(BouquetEditorSuite.My.Resources.Resources.Splash_2);
			Images.Add(BouquetEditorSuite.My.Resources.Resources.Splash_3);
			Images.Add(BouquetEditorSuite.My.Resources.Resources.Splash_4);
			Images.Add(BouquetEditorSuite.My.Resources.Resources.Splash_5);
			g.DrawImage(Images[number], new Rectangle(0, 0, this.Width, this.Height));
		}

		public int GetRandom(int minimum, int maximum)
		{
			int TempSplashNumber = 0;

			try {
				VBMath.Randomize();
				// Example for 0..4: Rnd is below 1, so 5*Rnd rounds to a value from 0 to 5; a 5
				// fails the loop test and is drawn again. Any exception falls back to minimum.
				TempSplashNumber = Convert.ToInt32(Math.Round(minimum + (maximum - minimum + 1) * VBMath.Rnd()));
				while (TempSplashNumber < minimum | TempSplashNumber > maximum) {
					VBMath.Randomize();
					TempSplashNumber = Convert.ToInt32(Math.Round(minimum + (maximum - minimum + 1) * VBMath.Rnd()));
				}
				return TempSplashNumber;
			} catch (Exception) {
				return minimum;
			}
		}

		private void FormSplash_Load(object sender, EventArgs e)
		{
			try {
				if (My.MySettingsProperty.Settings.restart) {
					My.MyProject.Forms.FormMain.ShowDialog();
					My.MyProject.Forms.FormMain.Show();
					return;
				} else {
					Opacity = 0;
					TI_FadeIn.Enabled = true;
				}
			} catch (Exception) {
				Interaction.MsgBox("Can't start the Program!", MsgBoxStyle.Critical, null);
				Environment.Exit(0);
			}
		}

		private void FormSplash_Closing(object sender, EventArgs e)
		{
			My.MyProject.Forms.FormMain.Show();
		}

		private void Fade_In_Tick(object sender, EventArgs e)
		{
			if (My.MySettingsProperty.Settings.formeffect) {
				Opacity = Opacity + 0.03;
			} else {
				Opacity = 1;
			}

			if (Opacity >= 1) {
				TI_FadeIn.Enabled = false;
				// Lets the fully opaque splash paint before Thread.Sleep blocks the UI thread for
				// two seconds.
				Application.DoEvents();
				Thread.Sleep(2000);
				TI_FadeOut.Enabled = true;
			}
		}

		private void Fade_Out_Tick(object sender, EventArgs e)
		{
			if (My.MySettingsProperty.Settings.formeffect) {
				Opacity = Opacity - 0.03;
			} else {
				Opacity = 0;
			}
			if (Opacity == 0) {
				TI_FadeOut.Enabled = false;
				My.MyProject.Forms.FormMain.NI_Tray.Visible = true;
				My.MyProject.Forms.FormMain.Show();
			}
		}
	}
}
