using System;
using System.Windows.Forms;

namespace BouquetEditorSuite
{
	/// <summary>
	/// Asks for a new profile name (FormOProfil's add button). On OK the name is added to the
	/// profile list and selected; closing the window cancels.
	/// </summary>
	public partial class FormProfil
	{
		public FormProfil()
		{
			Load += FormProfil_Load;
			InitializeComponent();
		}

		private void FormProfil_Load(object sender, EventArgs e)
		{
			Text = My.MyProject.Forms.FormMain.Language.GetString("Profil");
			LB_Profil.Text = My.MyProject.Forms.FormMain.Language.GetString("Profil");
			B_OK.Text = My.MyProject.Forms.FormMain.Language.GetString("OK");
		}

		private void B_OK_Click(object sender, EventArgs e)
		{
			string name = TB_Profil.Text.Trim();
			if (name != "" && !My.MyProject.Forms.FormOProfil.CB_Profil.Items.Contains(name))
			{
				My.MyProject.Forms.FormOProfil.CB_Profil.Items.Add(name);
				My.MyProject.Forms.FormOProfil.CB_Profil.SelectedItem = name;
				DialogResult = DialogResult.OK;
			}
			TB_Profil.Text = "";
		}
	}
}
