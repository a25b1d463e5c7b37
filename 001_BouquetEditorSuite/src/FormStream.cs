using System.Windows.Forms;

namespace BouquetEditorSuite
{
	/// <summary>
	/// The stream player window. FormInfoBar and FormEPGBar read these members. The window itself
	/// is completed by a later issue.
	/// </summary>
	public partial class FormStream : Form
	{
		public FormStream()
		{
			TI_Update = new Timer();
			Ti_InfoBarFadeIn = new Timer();
		}

		public string Reference;
		public string ChannelName;
		internal Timer TI_Update;
		internal Timer Ti_InfoBarFadeIn;
	}
}
