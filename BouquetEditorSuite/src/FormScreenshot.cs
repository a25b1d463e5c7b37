using System.Windows.Forms;

namespace BouquetEditorSuite
{
	/// <summary>
	/// Shows one image. The caller sets P_Screenshot.Image and sizes the window to it
	/// (image + 6 by image + 24, the frame of a tool window).
	/// </summary>
	public partial class FormScreenshot : Form
	{
		public FormScreenshot()
		{
			P_Screenshot = new PictureBox();
			P_Screenshot.Dock = DockStyle.Fill;
			P_Screenshot.Name = "P_Screenshot";
			Controls.Add(P_Screenshot);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Name = "FormScreenshot";
			ShowInTaskbar = false;
			Text = "Screenshot";
		}

		internal PictureBox P_Screenshot;
	}
}
