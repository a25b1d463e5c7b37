/*
 * Dialog that collects a source and a target choice, each a style (HD, SD or 3D) and a type (Name
 * or Reference), with captions from the main form's resource manager. Load fills the lists through
 * UpdateLanguage and preselects the source from saved settings. Create then writes four entries
 * into TypeList and sets an OK result. In TypeList the style entries hold the displayed localized
 * text, while the type entries hold the fixed keys "Name" or "Reference".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
	public partial class FormSelect : System.Windows.Forms.Form
	{

		public FormSelect() : base()
		{
			this.Load += new System.EventHandler(this.FormSelect_Load);

			// Created here so callers can read it after the dialog closes; B_Create_Click clears
			// and refills it on each use.
			TypeList = new List<string>();

			//Der Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();
		}

		public List<string> TypeList;
		private System.Resources.ResourceManager Language;


		private void FormSelect_Load(object sender, EventArgs e)
		{
			// Cleared first because UpdateLanguage only appends, so a second load would otherwise
			// list every entry twice.
			CB_SourceStyle.Items.Clear();
			CB_SourceType.Items.Clear();
			CB_TargetStyle.Items.Clear();
			CB_TargetType.Items.Clear();
			UpdateLanguage();

			// The saved setting is matched against the localized display text; with no exact match
			// FindStringExact gives -1 and the list stays unselected.
			CB_SourceStyle.SelectedIndex = CB_SourceStyle.FindStringExact(My.MySettingsProperty.Settings.mainpiconstyle);
			if (My.MySettingsProperty.Settings.mainpicontype == "Reference") {
				CB_SourceType.SelectedIndex = CB_SourceType.FindStringExact(Language.GetString("Reference"));
			} else {
				CB_SourceType.SelectedIndex = CB_SourceType.FindStringExact(Language.GetString("Name"));
			}
			// Index 0 means HD and Name, following the add order in UpdateLanguage.
			CB_TargetStyle.SelectedIndex = 0;
			CB_TargetType.SelectedIndex = 0;

		}

		public void UpdateLanguage()
		{
			Language = My.MyProject.Forms.FormMain.Language;
			Text = Language.GetString("CreatePicons");
			CB_SourceStyle.Items.Add(Language.GetString("HD"));
			CB_SourceStyle.Items.Add(Language.GetString("SD"));
			CB_SourceStyle.Items.Add(Language.GetString("3D"));
			CB_SourceType.Items.Add(Language.GetString("Name"));
			CB_SourceType.Items.Add(Language.GetString("Reference"));
			CB_TargetStyle.Items.Add(Language.GetString("HD"));
			CB_TargetStyle.Items.Add(Language.GetString("SD"));
			CB_TargetStyle.Items.Add(Language.GetString("3D"));
			CB_TargetType.Items.Add(Language.GetString("Name"));
			CB_TargetType.Items.Add(Language.GetString("Reference"));

			B_Create.Text = Language.GetString("Create");
			LB_SourceType.Text = Language.GetString("Source");
			LB_TargetType.Text = Language.GetString("Target");
		}

		private void B_Create_Click(object sender, EventArgs e)
		{
			TypeList.Clear();
			TypeList.Add(Conversions.ToString(CB_SourceStyle.SelectedItem));

			// Anything not equal to the localized Name text, including no selection, is stored as
			// Reference.
			if (Operators.ConditionalCompareObjectEqual(CB_SourceType.SelectedItem, Language.GetString("Name"), false)) {
				TypeList.Add("Name");
			} else {
				TypeList.Add("Reference");
			}

			TypeList.Add(Conversions.ToString(CB_TargetStyle.SelectedItem));

			if (Operators.ConditionalCompareObjectEqual(CB_TargetType.SelectedItem, Language.GetString("Name"), false)) {
				TypeList.Add("Name");
			} else {
				TypeList.Add("Reference");
			}
			Close();
			DialogResult = DialogResult.OK;
		}
	}
}
