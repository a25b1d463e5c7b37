using System.Collections.Generic;
using System.Windows.Forms;

namespace BouquetEditorSuite
{
	/// <summary>
	/// The options window that hosts the FormO* pages. The pages report to it through these
	/// members. The window and the method bodies are completed by a later issue.
	/// </summary>
	public partial class FormOptions : Form
	{
		public bool Restart;
		public bool TBError;
		public string TBErrorName = "";
		public List<string> languages = new List<string>();
		public string PiconPath;

		public void UpdateLanguageInstantly(string languageFile)
		{
		}

		public void ProfilServiceUpdate()
		{
		}

		public void SaveProfil()
		{
		}

		public void SetProfil()
		{
		}
	}
}
