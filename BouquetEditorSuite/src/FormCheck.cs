/*
 * Shows a small dialog of localized choices and turns the user's picks into fixed keywords for the
 * caller. On load, the three combo boxes are filled with text from the main form's resource
 * manager, and the picon style and type come preselected from the saved settings. The caller sets
 * ProgressType before showing the dialog, and that value chooses the title and button text.
 * Clicking the button fills TypeList with style, type and service keywords, then closes the dialog
 * with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
	public partial class FormCheck
	{
		public FormCheck()
		{
			Load += FormSelect_Load;

			// Dieser Aufruf ist für den Designer erforderlich.
			InitializeComponent();
			TypeList = new List<string>();
		}
		public List<string> TypeList;
		private System.Resources.ResourceManager Language;
		public string ProgressType;

		private void FormSelect_Load(object sender, EventArgs e)
		{
			// UpdateLanguage adds items on every load, so the lists are cleared first or reopening
			// the form would show each choice twice.
			CB_PiconStyle.Items.Clear();
			CB_PiconType.Items.Clear();
			CB_ServiceType.Items.Clear();
			UpdateLanguage();

			// FindStringExact returns -1 when the saved value is not in the list, which leaves the
			// box with no selection.
			CB_PiconStyle.SelectedIndex = CB_PiconStyle.FindStringExact(My.MySettingsProperty.Settings.mainpiconstyle);
			if (My.MySettingsProperty.Settings.mainpicontype == "Name")
			{
				CB_PiconType.SelectedIndex = CB_PiconType.FindStringExact(Language.GetString("Name"));
			}
			else
			{
				CB_PiconType.SelectedIndex = CB_PiconType.FindStringExact(Language.GetString("Reference"));
			}
			CB_ServiceType.SelectedIndex = 0;
		}

		public void UpdateLanguage()
		{
			Language = BouquetEditorSuite.My.MyProject.Forms.FormMain.Language;
			LB_PiconStyle.Text = Language.GetString("PiconStyle");
			LB_ServiceType.Text = Language.GetString("ServiceType");

			CB_PiconStyle.Items.Add(Language.GetString("HD"));
			CB_PiconStyle.Items.Add(Language.GetString("SD"));
			CB_PiconStyle.Items.Add(Language.GetString("3D"));
			CB_PiconType.Items.Add(Language.GetString("Name"));
			CB_PiconType.Items.Add(Language.GetString("Reference"));
			CB_ServiceType.Items.Add(Language.GetString("Services"));
			CB_ServiceType.Items.Add(Language.GetString("Bouquets"));

			// Any other ProgressType keeps the designer's title and button text.
			if (ProgressType == "CheckPicons")
			{
				B_Select.Text = Language.GetString("Check");
				Text = Language.GetString("CheckPicons");
			}
			else if (ProgressType == "ExportPicons")
			{
				B_Select.Text = Language.GetString("Export");
				Text = Language.GetString("ExportPicons");
			}
			else if (ProgressType == "RestorePicons")
			{
				B_Select.Text = Language.GetString("Restore");
				Text = Language.GetString("RestorePicons");
			}
			else if (ProgressType == "DeletePicons")
			{
				B_Select.Text = Language.GetString("Delete");
				Text = Language.GetString("DeletePicons");
			}
			else if (ProgressType == "CheckUnusedPicons")
			{
				B_Select.Text = Language.GetString("Check");
				Text = Language.GetString("CheckUnusedPicons");
			}
		}

		private void B_Select_Click(object sender, EventArgs e)
		{
			TypeList.Clear();
			TypeList.Add(Conversions.ToString(CB_PiconStyle.SelectedItem));
			// The localized item text is mapped back to fixed keywords, so TypeList holds "Name"
			// or "Reference" in any UI language.
			if (Equals(CB_PiconType.SelectedItem, Language.GetString("Name")))
			{
				TypeList.Add("Name");
			}
			else
			{
				TypeList.Add("Reference");
			}
			if (Equals(CB_ServiceType.SelectedItem, Language.GetString("Services")))
			{
				TypeList.Add("Service");
			}
			else
			{
				TypeList.Add("Bouquets");
			}

			this.Close();
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}
	}
}
