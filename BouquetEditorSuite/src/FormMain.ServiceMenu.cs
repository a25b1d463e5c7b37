using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BouquetEditorSuite.My;
using Microsoft.VisualBasic;

namespace BouquetEditorSuite
{
    public partial class FormMain
    {
        // The values of a bouquet entry that cut, copy and paste carry in CutRowDetails; the
        // picon goes into CutRowByte.
        private static readonly string[] EntryColumns = { "name", "flags", "channelname", "servicetype", "serviceid", "transponderid", "networkid", "namespace", "serviceindex", "orbitalposition", "piconexist", "alternativ" };

        private static string Quote(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        // The selected rows in grid order, or the clicked row when none is selected. A cell
        // left in edit mode is committed first, so its text stays with its own row.
        private static List<DataRowView> SelectedViews(DataGridView grid, int row)
        {
            grid.EndEdit();
            List<DataRowView> views = grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => (DataRowView)r.DataBoundItem).ToList();
            if (views.Count == 0 && row >= 0 && row < grid.RowCount)
                views.Add((DataRowView)grid.Rows[row].DataBoundItem);
            return views;
        }

        // Reloads the bouquet shown, so BouquetFileIndex follows rows removed elsewhere.
        private void ReloadBouquet()
        {
            if (ViewBouquetList.SelectedNode == null || ViewBouquetList.SelectedNode.TreeView == null)
                ViewBouquetList.SelectedNode = ViewBouquetList.Nodes[0];
            SelectNodes(ViewBouquetList.SelectedNode);
        }

        // ================================================================
        // Service menu
        // ================================================================

        private void MI_EditService_Click(object sender, EventArgs e)
        {
            if (RowIndex >= 0 && RowIndex < ViewService.RowCount)
            {
                // A cell left in edit mode would write its old text over the saved details.
                ViewService.EndEdit();
                MyProject.Forms.FormDetails.ShowDialog();
            }
        }

        // Deletes the services with every bouquet entry that points at them.
        private void MI_DeleteService_Click(object sender, EventArgs e)
        {
            DataTable bouquet = ChannelData.Tables["bouquet"];
            foreach (DataRowView view in SelectedViews(ViewService, RowIndex))
            {
                DataRow service = view.Row;
                foreach (DataRow entry in bouquet.Select("serviceid='" + Quote(service["serviceid"]) + "' AND transponderid='" + Quote(service["transponderid"]) + "' AND networkid='" + Quote(service["networkid"]) + "' AND namespace='" + Quote(service["namespace"]) + "'"))
                    bouquet.Rows.Remove(entry);
                ChannelData.Tables["service"].Rows.Remove(service);
            }
            ReloadBouquet();
        }

        // Adds the selected services to the end of the bouquet chosen in the tree, with the
        // duplicate check of the drop onto ViewBouquet.
        private void MI_ServiceBouquet_Click(object sender, EventArgs e)
        {
            TreeNode node = ViewBouquetList.SelectedNode;
            if (node == null || node.Parent == null || ViewService.SelectedRows.Count == 0)
                return;
            while (BW_BouquetIndex.IsBusy)
                Application.DoEvents();
            DataTable bouquet = ChannelData.Tables["bouquet"];
            foreach (DataRowView view in SelectedViews(ViewService, -1))
            {
                DataRow service = view.Row;
                if (bouquet.Select("filename='" + Quote(node.Tag) + "' AND name='" + Quote(service["name"]) + "' AND serviceid='" + Quote(service["serviceid"]) + "' AND servicetype='" + Quote(service["servicetype"]) + "'").Length > 0)
                {
                    Interaction.MsgBox(Language.GetString("DoubleChannel").Replace("%N", Convert.ToString(service["name"])), MsgBoxStyle.Information);
                    continue;
                }
                DataRow entry = bouquet.NewRow();
                foreach (string column in new[] { "piconexist", "name", "orbitalposition", "transponderid", "serviceid", "networkid", "servicetype", "namespace", "serviceindex", "piconfile" })
                    entry[column] = service[column];
                entry["channelname"] = service["name"];
                entry["flags"] = "0";
                entry["alternativ"] = "";
                entry["filename"] = node.Tag;
                bouquet.Rows.InsertAt(entry, BouquetFileIndex + ViewBouquet.RowCount);
                service["bouquet"] = Language.GetString("Yes");
            }
            SetStatus();
        }

        // Category and language are taken from the combo boxes while their menu is open, so the
        // selection UpdateLanguage makes changes no service.
        private void MI_ChangeCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MI_SetCategory.DropDown.Visible && MI_ChangeCategory.SelectedIndex != -1)
                SetServiceValue("category", GenreList[MI_ChangeCategory.SelectedIndex]);
        }

        private void MI_ChangeLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MI_SetLanguage.DropDown.Visible && MI_ChangeLanguage.SelectedIndex != -1)
                SetServiceValue("language", LanguageList[MI_ChangeLanguage.SelectedIndex]);
        }

        private void SetServiceValue(string column, string value)
        {
            foreach (DataRowView view in SelectedViews(ViewService, RowIndex))
                view.Row[column] = value;
        }

        // The flag items switch their column between Yes and No on the selected services.
        private void ToggleServiceValue(string column)
        {
            string yes = Language.GetString("Yes");
            foreach (DataRowView view in SelectedViews(ViewService, RowIndex))
                view.Row[column] = Convert.ToString(view.Row[column]) == yes ? Language.GetString("No") : yes;
            SetStatus();
        }

        private void MI_NotUpdateChannel_Click(object sender, EventArgs e)
        {
            ToggleServiceValue("keep");
        }

        private void MI_HideChannels_Click(object sender, EventArgs e)
        {
            ToggleServiceValue("hide");
        }

        private void MI_NewChannel_Click(object sender, EventArgs e)
        {
            ToggleServiceValue("new");
        }

        private void MI_EncryptedChannel_Click(object sender, EventArgs e)
        {
            ToggleServiceValue("decryption");
        }

        // ================================================================
        // Bouquet tree menu
        // ================================================================

        // A bouquet, not a root or an alternative, must be selected.
        private TreeNode SelectedBouquet()
        {
            TreeNode node = ViewBouquetList.SelectedNode;
            return node != null && node.Parent != null && node.Parent.Parent == null ? node : null;
        }

        private void MI_NewBouquet_Click(object sender, EventArgs e)
        {
            if (SelectedBouquet() == null)
                return;
            MyProject.Forms.FormCreate.BouquetType = "CreateBouquet";
            MyProject.Forms.FormCreate.ShowDialog();
        }

        private void MI_RenameBouquet_Click(object sender, EventArgs e)
        {
            if (SelectedBouquet() != null)
                SelectedBouquet().BeginEdit();
        }

        private void MI_DeleteBouquet_Click(object sender, EventArgs e)
        {
            TreeNode node = SelectedBouquet();
            if (node == null || BW_DeleteBouquet.IsBusy)
                return;
            foreach (DataRow row in ChannelData.Tables["bouquetindex"].Select("file='" + Quote(node.Tag) + "'"))
                ChannelData.Tables["bouquetindex"].Rows.Remove(row);
            BW_DeleteBouquet.RunWorkerAsync(Convert.ToString(node.Tag));
            TreeNode root = node.Parent;
            node.Remove();
            SaveBouquetIndex();
            ViewBouquetList.SelectedNode = root;
        }

        // Finds the bouquet's file and the alternatives it holds; the form thread removes their rows.
        private void BW_DeleteBouquet_DoWork(object sender, DoWorkEventArgs e)
        {
            string file = Convert.ToString(e.Argument);
            List<string> files = ChannelData.Tables["bouquet"].Select("filename='" + Quote(file) + "' AND alternativ<>''").Select(r => Convert.ToString(r["alternativ"])).ToList();
            files.Insert(0, file);
            e.Result = files;
        }

        private void BW_DeleteBouquet_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            RemoveEntries((List<string>)e.Result);
            ReloadBouquet();
        }

        private void RemoveEntries(List<string> files)
        {
            foreach (string file in files)
            {
                foreach (DataRow row in ChannelData.Tables["bouquet"].Select("filename='" + Quote(file) + "'"))
                    ChannelData.Tables["bouquet"].Rows.Remove(row);
                if (file != files[0])
                {
                    foreach (DataRow row in ChannelData.Tables["alternativindex"].Select("file='" + Quote(file) + "'"))
                        ChannelData.Tables["alternativindex"].Rows.Remove(row);
                }
            }
        }

        // Sorts the bouquets of the selected root (or of the selected bouquet's root) by name,
        // ascending, then descending on the next call; the tree order becomes the index order.
        private void MI_SortBouquets_Click(object sender, EventArgs e)
        {
            TreeNode root = ViewBouquetList.SelectedNode ?? ViewBouquetList.Nodes[0];
            while (root.Parent != null)
                root = root.Parent;
            treesorting = treesorting == "Ascending" ? "Descending" : "Ascending";
            TreeNode selected = ViewBouquetList.SelectedNode;
            Sorting = true;
            ViewBouquetList.TreeViewNodeSorter = new NodeSorter(root, treesorting);
            ViewBouquetList.Sort();
            // Sort() leaves the tree Sorted, which would put later nodes in name order.
            ViewBouquetList.TreeViewNodeSorter = null;
            ViewBouquetList.Sorted = false;
            ViewBouquetList.SelectedNode = selected;
            Sorting = false;
            SaveBouquetIndex();
        }

        private void MI_RemoveEmptyBouquets_Click(object sender, EventArgs e)
        {
            foreach (DataRow row in ChannelData.Tables["bouquetindex"].Select())
            {
                string file = Convert.ToString(row["file"]);
                if (ChannelData.Tables["bouquet"].Select("filename='" + Quote(file) + "'").Length == 0)
                {
                    ChannelData.Tables["bouquetindex"].Rows.Remove(row);
                    DeleteNode(ViewBouquetList.Nodes, file);
                }
            }
            SaveBouquetIndex();
            ReloadBouquet();
        }

        private void MI_ExpandAll_Click(object sender, EventArgs e)
        {
            ViewBouquetList.ExpandAll();
        }

        private void MI_CollapseAll_Click(object sender, EventArgs e)
        {
            // Only expanded nodes are collapsed, and the selection moving to a root meanwhile
            // must not pick its first bouquet, which would open the root again.
            Sorting = true;
            foreach (TreeNode root in ViewBouquetList.Nodes)
            {
                if (root.IsExpanded)
                    root.Collapse(false);
            }
            Sorting = false;
        }

        // ================================================================
        // Bouquet view menu
        // ================================================================

        // The grid row the menu was opened on; below the last row it is the end of the bouquet.
        private int MenuRow()
        {
            ViewBouquet.EndEdit();
            while (BW_BouquetIndex.IsBusy)
                Application.DoEvents();
            return mdindex == -1 || RowIndex >= ViewBouquet.RowCount ? ViewBouquet.RowCount : RowIndex;
        }

        private void MI_SetMarker_Click(object sender, EventArgs e)
        {
            if (SelectedBouquet() == null)
                return;
            RowIndex = MenuRow();
            MyProject.Forms.FormCreate.BouquetType = "CreateMarker";
            MyProject.Forms.FormCreate.RowIndex = RowIndex;
            MyProject.Forms.FormCreate.ShowDialog();
        }

        private void MI_ChangeServiceType_Click(object sender, EventArgs e)
        {
            if (RowIndex < 0 || RowIndex >= ViewBouquet.RowCount)
                return;
            MyProject.Forms.FormCreate.BouquetType = "ChangeServiceType";
            MyProject.Forms.FormCreate.RowIndex = RowIndex;
            MyProject.Forms.FormCreate.ShowDialog();
        }

        // The entry's name in the bouquet is edited in its cell.
        private void MI_RenameChannel_Click(object sender, EventArgs e)
        {
            if (RowIndex < 0 || RowIndex >= ViewBouquet.RowCount)
                return;
            ViewBouquet.CurrentCell = ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetChannelName"];
            ViewBouquet.BeginEdit(true);
        }

        private void MI_DeleteChannel_Click(object sender, EventArgs e)
        {
            foreach (DataRowView view in SelectedViews(ViewBouquet, RowIndex))
                ChannelData.Tables["bouquet"].Rows.Remove(view.Row);
            SetStatus();
        }

        // The entries take the service's name again.
        private void MI_ResetChannel_Click(object sender, EventArgs e)
        {
            foreach (DataRowView view in SelectedViews(ViewBouquet, RowIndex))
                view.Row["channelname"] = view.Row["name"];
        }

        private void MI_CopyChannel_Click(object sender, EventArgs e)
        {
            CopyEntries(false);
        }

        private void MI_CutChannel_Click(object sender, EventArgs e)
        {
            CopyEntries(true);
        }

        private void CopyEntries(bool cut)
        {
            CutRowDetails.Clear();
            CutRowByte.Clear();
            foreach (DataRowView view in SelectedViews(ViewBouquet, RowIndex))
            {
                DataRow row = view.Row;
                CutRowDetails.Add(string.Join("\t", EntryColumns.Select(c => Convert.ToString(row[c]))));
                CutRowByte.Add(row["piconfile"] as byte[]);
                if (cut)
                    ChannelData.Tables["bouquet"].Rows.Remove(row);
            }
            SetStatus();
        }

        // Inserts the cut or copied entries before the row the menu was opened on.
        private void MI_PasteChannel_Click(object sender, EventArgs e)
        {
            if (SelectedBouquet() == null || CutRowDetails.Count == 0)
                return;
            int at = BouquetFileIndex + MenuRow();
            for (int k = 0; k <= CutRowDetails.Count - 1; k++)
            {
                DataRow row = ChannelData.Tables["bouquet"].NewRow();
                string[] values = CutRowDetails[k].Split('\t');
                for (int c = 0; c <= EntryColumns.Length - 1; c++)
                    row[EntryColumns[c]] = values[c];
                row["piconfile"] = (object)CutRowByte[k] ?? DBNull.Value;
                row["filename"] = ViewBouquetList.SelectedNode.Tag;
                ChannelData.Tables["bouquet"].Rows.InsertAt(row, at + k);
            }
            SetStatus();
        }
    }
}
