/*
 * Fills a checkbox list of satellites read from an XML file next to the program, then turns the
 * checked rows into request URLs and display names for the caller. The Load handler first applies
 * the main form's translated strings and then loads the list, and the list's error message depends
 * on that order. Clicking Import rebuilds ImportList and ImportName from the checked rows and
 * returns OK from the dialog.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace BouquetEditorSuite
{
	public partial class FormKOSImport : Form
	{
		/// <summary>
		/// Both lists are rebuilt in step on each Import click, so index n of each refers to the
		/// same checked satellite.
		/// </summary>
		public List<string> ImportList;
		public List<string> ImportName;
		private System.Resources.ResourceManager Language;

		public FormKOSImport()
		{
			this.Load += new EventHandler(FormKOSImport_Load);
			this.ImportList = new List<string>();
			this.ImportName = new List<string>();
			InitializeComponent();
		}

		public void LoadSatellites()
		{
			IEnumerator enumerator = default(IEnumerator);
			int i = 0;

			try
			{
				this.LV_KingOfSat.Items.Clear();
				XmlDocument Crawler = new XmlDocument();
				// A missing file or malformed XML throws here and is handled by the catch below.
				Crawler.Load(Application.StartupPath + "/kingofsat.xml");
				XmlNodeList nodelist = Crawler.SelectNodes("satellites/sat");

				try
				{
					enumerator = nodelist.GetEnumerator();
					while (enumerator.MoveNext())
					{
						XmlNode node = (XmlNode)enumerator.Current;
						this.LV_KingOfSat.Items.Add("");
						string position = node.Attributes.GetNamedItem("position").InnerText;
						// The stored position has no decimal point, so one goes before the last
						// digit: "130" becomes "13.0E" and "-50" becomes "5.0W".
						position = position.Insert(position.Length - 1, ".");
						if (position.Contains("-"))
						{
							position = position.Replace("-", "");
							position = position + "W";
						}
						else
						{
							position = position + "E";
						}
						// Items[i] is the row just added, since i counts rows added after Clear.
						this.LV_KingOfSat.Items[i].SubItems.Add(position);
						this.LV_KingOfSat.Items[i].SubItems.Add(node.Attributes.GetNamedItem("name").InnerText);
						i++;
					}
				}
				finally
				{
					if (enumerator is IDisposable)
						((IDisposable)enumerator).Dispose();
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				// Language is only set by UpdateLanguage, which the Load handler runs before this
				// method.
				Interaction.MsgBox(this.Language.GetString("KOSDataError"), MsgBoxStyle.Critical, this.Language.GetString("Error"));
				this.Close();
				ProjectData.ClearProjectError();
			}
		}

		public void UpdateLanguage()
		{
			this.Language = My.MyProject.Forms.FormMain.Language;
			this.B_Import.Text = this.Language.GetString("Import");
			this.C_Feeds.Text = this.Language.GetString("NotFeedImport");
			this.Text = this.Language.GetString("KOSDataImport");
			this.LV_KingOfSat.Columns[0].Text = "D";
			this.LV_KingOfSat.Columns[1].Text = this.Language.GetString("Position");
			this.LV_KingOfSat.Columns[2].Text = this.Language.GetString("Satellite");
		}

		private void FormKOSImport_Load(object sender, EventArgs e)
		{
			this.UpdateLanguage();
			this.LoadSatellites();
		}

		private void B_Import_Click(object sender, EventArgs e)
		{
			this.ImportList.Clear();
			this.ImportName.Clear();
			int lastChecked = this.LV_KingOfSat.CheckedItems.Count - 1;
			int i = 0;
			while (i <= lastChecked)
			{
				// SubItems[1] holds the formatted position, such as "13.0E", which goes into the
				// query as it is.
				this.ImportList.Add("http://en.kingofsat.net/freqs.php?&pos=" + this.LV_KingOfSat.CheckedItems[i].SubItems[1].Text + "&standard=Digital&ordre=freq&filtre=no&aff=list");
				this.ImportName.Add(this.LV_KingOfSat.CheckedItems[i].SubItems[2].Text + " (" + this.LV_KingOfSat.CheckedItems[i].SubItems[1].Text + ")");
				i++;
			}
			// When the form is shown modally, this closes it and reports OK.
			this.DialogResult = DialogResult.OK;
		}
	}
}
