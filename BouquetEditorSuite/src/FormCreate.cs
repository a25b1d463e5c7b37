/*
 * A small dialog that either creates a marker, creates a bouquet or changes a service type, chosen
 * by the caller through BouquetType; for the service-type mode RowIndex picks the row of
 * FormMain.ViewBouquet. The caller must set BouquetType, and RowIndex where used, before showing
 * the form, because the Load handler reads them. Load copies FormMain's resource manager, sets the
 * captions and fills the text box. The button handler reads and writes FormMain's grids, tables,
 * tree and settings path directly, then closes the form.
 */
using System;
using System.Data;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FormCreate : Form
	{
        /// <summary>
        /// Load is subscribed before InitializeComponent; assigning B_Rename inside
        /// InitializeComponent runs its property setter, which wires the Click handler.
        /// </summary>
        public FormCreate() : base()
        {
			this.Load += new System.EventHandler(this.FormCreate_Load);

            // This call is required by the designer.
            InitializeComponent();
        }
		
		/// <summary>
		/// Assigned only in FormCreate_Load, so UpdateLanguage throws on a null manager if called
		/// before Load.
		/// </summary>
		ResourceManager Language;
		/// <summary>
		/// Only "CreateMarker", "CreateBouquet" and "ChangeServiceType" are handled; any other
		/// value keeps the designer captions and the button just closes the form.
		/// </summary>
		public string BouquetType;
		/// <summary>
		/// Used only in ChangeServiceType mode; marker creation uses FormMain's own RowIndex
		/// instead.
		/// </summary>
		public int RowIndex;
		
		public void UpdateLanguage()
		{
			switch (BouquetType)
			{
				case "CreateMarker":
					Text = Language.GetString("SetMarker");
					LB_Rename.Text = Language.GetString("Name");
					B_Rename.Text = Language.GetString("Create");
					break;
				case "CreateBouquet":
					Text = Language.GetString("SetBouquet");
					LB_Rename.Text = Language.GetString("Name");
					B_Rename.Text = Language.GetString("Create");
					break;
				case "ChangeServiceType":
					Text = Language.GetString("ChangeServiceType");
					LB_Rename.Text = Language.GetString("Type");
					B_Rename.Text = Language.GetString("Change");
					break;
			}
		}
		#region "Events"
		private void FormCreate_Load(System.Object sender, System.EventArgs e)
		{
			Language = My.MyProject.Forms.FormMain.Language;
			UpdateLanguage();
			// Passing false makes this a binary, case-sensitive comparison.
			if (Operators.CompareString(BouquetType, "ChangeServiceType", false) == 0)
			{
                TB_Rename.Text = Conversions.ToString(My.MyProject.Forms.FormMain.ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetServiceType"].Value);
			}
			else
			{
				TB_Rename.Text = "";
			}
		}
		private void B_Rename_Click(System.Object sender, System.EventArgs e)
		{
			switch (BouquetType)
			{
				case "ChangeServiceType":
					// The old type is read before the cell is overwritten, because it is needed
					// below to build the old picon reference.
					object servicetype = My.MyProject.Forms.FormMain.ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetServiceType"].Value;
					// If the text equals the current type, no symlink work is done, but the picon
					// recheck below still runs.
					if (Operators.ConditionalCompareObjectNotEqual(servicetype, TB_Rename.Text, false))
					{
						My.MyProject.Forms.FormMain.ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetServiceType"].Value = TB_Rename.Text;
						// Each of the three picon style folders is handled in turn with the same
						// steps.
						foreach (string servicetyperef in Strings.Split("HD,SD,3D", ","))
						{
							string[] refer;
							string reference;
							string referenceorg;
							// The reference is built from the old service type plus the service,
							// transponder, network and namespace cells.
							refer = Strings.Split(servicetype + ":" + My.MyProject.Forms.FormMain.ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetServiceID"].Value + ":" + My.MyProject.Forms.FormMain.ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetTransponderID"].Value + ":" + My.MyProject.Forms.FormMain.ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetNetworkID"].Value + ":" + My.MyProject.Forms.FormMain.ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetNamespace"].Value, ":");
							reference = My.MyProject.Forms.FormMain.MakeReference(refer);
							referenceorg = My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + servicetyperef + "\\Reference\\" + reference + ".png";
							// The same parts are rebuilt after the cell update, so this yields the
							// reference for the new type.
							refer = Strings.Split(My.MyProject.Forms.FormMain.ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetServiceType"].Value + ":" + My.MyProject.Forms.FormMain.ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetServiceID"].Value + ":" + My.MyProject.Forms.FormMain.ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetTransponderID"].Value + ":" + My.MyProject.Forms.FormMain.ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetNetworkID"].Value + ":" + My.MyProject.Forms.FormMain.ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetNamespace"].Value, ":");
							reference = My.MyProject.Forms.FormMain.MakeReference(refer);
							string links = My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + servicetyperef + "\\Reference\\" + reference + ".png";
							if (!File.Exists(links))
							{
								My.MyProject.Forms.FormMain.SymlinkSort.RemoveFilter();
								// The Replace strips the settings path plus "\Picons" without its
								// trailing backslash, so with path C:\BE the name is
								// "\HD\Reference\R.png", the same form stored in the name column.
								My.MyProject.Forms.FormMain.SymlinkSort.Filter = "type='Reference' AND style='" + servicetyperef + "' AND name='" + referenceorg.Replace(My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons", "") + "'";
								// No row is named after the old reference, so a new row maps the
								// new reference name to the old picon as its ref.
								if (My.MyProject.Forms.FormMain.SymlinkSort.Count == 0)
								{
									My.MyProject.Forms.FormMain.SymlinkSort.AddNew();
									((DataRowView)My.MyProject.Forms.FormMain.SymlinkSort.Current)["type"] = "Reference";
									((DataRowView)My.MyProject.Forms.FormMain.SymlinkSort.Current)["style"] = servicetyperef;
									((DataRowView)My.MyProject.Forms.FormMain.SymlinkSort.Current)["path"] = "Windows";
									((DataRowView)My.MyProject.Forms.FormMain.SymlinkSort.Current)["name"] = "\\" + links.Replace(My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\", "");
									((DataRowView)My.MyProject.Forms.FormMain.SymlinkSort.Current)["ref"] = "\\" + referenceorg.Replace(My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\", "");
									// A matching row exists, so its name is moved to the new
									// reference while its ref column keeps pointing at the
									// existing picon.
									My.MyProject.Forms.FormMain.SymlinkSort.EndEdit();
								}
								else
								{
									((DataRowView)My.MyProject.Forms.FormMain.SymlinkSort.Current)["type"] = "Reference";
									((DataRowView)My.MyProject.Forms.FormMain.SymlinkSort.Current)["style"] = servicetyperef;
									((DataRowView)My.MyProject.Forms.FormMain.SymlinkSort.Current)["path"] = "Windows";
									((DataRowView)My.MyProject.Forms.FormMain.SymlinkSort.Current)["name"] = "\\" + links.Replace(My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\", "");
									My.MyProject.Forms.FormMain.SymlinkSort.EndEdit();
								}
							}
							else
							{
								// A real picon already exists for the new reference, so a symlink
								// row for the old reference is removed, but only when exactly one
								// row matches.
								My.MyProject.Forms.FormMain.SymlinkSort.RemoveFilter();
								My.MyProject.Forms.FormMain.SymlinkSort.Filter = "type='Reference' AND style='" + servicetyperef + "' AND name='" + referenceorg.Replace(My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons", "") + "'";
								if (My.MyProject.Forms.FormMain.SymlinkSort.Count == 1)
								{
									My.MyProject.Forms.FormMain.SymlinkSort.RemoveCurrent();
									My.MyProject.Forms.FormMain.SymlinkSort.EndEdit();
								}
							}
						}
						// The symlink table is written to disk once, after all three styles are
						// processed.
						My.MyProject.Forms.FormMain.SymlinkData.WriteXml(My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\symlinks.xml");
						// Setting DataSource to null before reassigning it forces the grid to
						// rebind.
						My.MyProject.Forms.FormMain.ViewBouquet.DataSource = null;
						My.MyProject.Forms.FormMain.ViewBouquet.DataSource = My.MyProject.Forms.FormMain.BouquetSort;
					}
					My.MyProject.Forms.FormMain.ReCheckBouquetPicon();
					break;
				case "CreateMarker":
					DataRow newbouq = My.MyProject.Forms.FormMain.ChannelData.Tables["bouquet"].NewRow();
					// A marker gets the placeholder None.png picon, zero IDs, service type 1 and
					// flags 64; the typed text becomes its channel name.
					newbouq["piconfile"] = My.MyProject.Forms.FormMain.ImageToByteArray(My.MySettingsProperty.Settings.bouqueteditorpath + "\\Templates\\None.png");
					newbouq["piconexist"] = "3";
					newbouq["serviceindex"] = "1";
					newbouq["name"] = "";
					newbouq["orbitalposition"] = "";
					newbouq["transponderid"] = "0";
					newbouq["serviceid"] = "0";
					newbouq["networkid"] = "0";
					newbouq["servicetype"] = "1";
					newbouq["namespace"] = "0";
					newbouq["channelname"] = TB_Rename.Text;
					newbouq["flags"] = "64";
					newbouq["alternativ"] = "";
					newbouq["filename"] = My.MyProject.Forms.FormMain.BouquetFileName;
					// The insert position is FormMain's BouquetFileIndex plus FormMain's RowIndex.
					My.MyProject.Forms.FormMain.ChannelData.Tables["bouquet"].Rows.InsertAt(newbouq, My.MyProject.Forms.FormMain.BouquetFileIndex + My.MyProject.Forms.FormMain.RowIndex);
					My.MyProject.Forms.FormMain.SetStatus();
					break;
				case "CreateBouquet":
					DataRow newbouqlist = My.MyProject.Forms.FormMain.ChannelData.Tables["bouquetindex"].NewRow();
					TreeNode bouqlist = new TreeNode();
					// Numbering starts at "001".
					string i = Strings.Format(1, "000");
					bool exists = false;
					// RemoveSort is bound to the bouquet index table so it can be filtered to
					// probe for file names already in use.
					My.MyProject.Forms.FormMain.RemoveSort.DataSource = My.MyProject.Forms.FormMain.ChannelData.Tables["bouquetindex"];
					bouqlist.Text = TB_Rename.Text;
					newbouqlist["name"] = TB_Rename.Text;
					// SelectedNode must be a child node; a parent at index 0 makes a TV bouquet,
					// any other a radio bouquet.
					if (My.MyProject.Forms.FormMain.ViewBouquetList.SelectedNode.Parent.Index == 0)
					{
						// exists turns true once no row uses the number; with 001 and 002 taken,
						// the loop settles on "003".
						while (!exists)
						{
							My.MyProject.Forms.FormMain.RemoveSort.RemoveFilter();
							My.MyProject.Forms.FormMain.RemoveSort.Filter = "file='userbouquet.bef" + i + ".tv'";
							if (My.MyProject.Forms.FormMain.RemoveSort.Count == 0)
							{
								exists = true;
							}
							else
							{
								i = Strings.Format(Conversions.ToDouble(i) + 1, "000");
							}
						}
						newbouqlist["type"] = "TV";
						newbouqlist["file"] = "userbouquet.bef" + i + ".tv";
						bouqlist.Tag = "userbouquet.bef" + i + ".tv";
					}
					else
					{
						while (!exists)
						{
							My.MyProject.Forms.FormMain.RemoveSort.RemoveFilter();
							My.MyProject.Forms.FormMain.RemoveSort.Filter = "file='userbouquet.bef" + i + ".radio'";
							if (My.MyProject.Forms.FormMain.RemoveSort.Count == 0)
							{
								exists = true;
							}
							else
							{
								i = Strings.Format(Conversions.ToDouble(i) + 1, "000");
							}
						}
						newbouqlist["type"] = "Radio";
						newbouqlist["file"] = "userbouquet.bef" + i + ".radio";
						bouqlist.Tag = "userbouquet.bef" + i + ".radio";
					}
					newbouqlist["path"] = "";
					// The value read here is overwritten below: j becomes 0 for Radio and 1 for
					// TV.
					int j = My.MyProject.Forms.FormMain.ViewBouquetList.SelectedNode.Parent.Index;
					if (Operators.ConditionalCompareObjectEqual(newbouqlist["type"], "Radio", false))
					{
						j = Conversions.ToInteger("0");
					}
					else
					{
						j = Conversions.ToInteger("1");
					}
					// Example: group j holds 4 nodes and the selected node is at index 2, so k = 4
					// + 3 = 7.
					int k = My.MyProject.Forms.FormMain.ViewBouquetList.Nodes[j].Nodes.Count + (My.MyProject.Forms.FormMain.ViewBouquetList.SelectedNode.Index + 1);
					My.MyProject.Forms.FormMain.ChannelData.Tables["bouquetindex"].Rows.InsertAt(newbouqlist, k);
					// The new tree node goes directly after the selected node in the same group.
					My.MyProject.Forms.FormMain.ViewBouquetList.Nodes[My.MyProject.Forms.FormMain.ViewBouquetList.SelectedNode.Parent.Index].Nodes.Insert(My.MyProject.Forms.FormMain.ViewBouquetList.SelectedNode.Index + 1, bouqlist);
					// SelectedNode is still the old node while this is evaluated, so Index + 1
					// selects the node just inserted.
					My.MyProject.Forms.FormMain.ViewBouquetList.SelectedNode = My.MyProject.Forms.FormMain.ViewBouquetList.Nodes[My.MyProject.Forms.FormMain.ViewBouquetList.SelectedNode.Parent.Index].Nodes[My.MyProject.Forms.FormMain.ViewBouquetList.SelectedNode.Index + 1];
					My.MyProject.Forms.FormMain.SaveBouquetIndex();
					break;
			}
			// Every mode, including an unmatched BouquetType, ends by closing the dialog.
			Close();
		}
		#endregion
	}
}
