/*
 * Runs the bouquet side of the main form: a tree of bouquet files, a grid listing the channels of
 * the selected bouquet, and drag-and-drop that reorders those channels or adds rows dragged from
 * the service grid. Choosing a tree node ends in SelectNodes, which waits for the background
 * workers, restarts BW_BouquetIndex with the node's Tag and filters BouquetSort to rows whose
 * filename equals that Tag. The Collapse, Expand and Sorting flags are shared by the tree events,
 * so an expand or collapse does not load a second time through AfterSelect. Drops write into the
 * "bouquet" table at BouquetFileIndex plus a grid row index, and they wait while BouquetFileIndex
 * is -1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
    public partial class FormMain
    {
    #region  Properties 

        /// <summary>
        /// Row of the last double-clicked bouquet cell, or -1 when the header was double-clicked.
        /// </summary>
        public int BouquetRowIndex;
        /// <summary>
        /// Row in ViewService found to match that bouquet entry; -1 means no match was found.
        /// </summary>
        public int RowIndex;
        /// <summary>
        /// Set when the matched service row has a different service type than the bouquet entry.
        /// </summary>
        public bool Subchannel;
        /// <summary>
        /// Expand and Collapse are set by BeforeExpand and BeforeCollapse and cleared at the end of
        /// SelectNodes; AfterSelect does nothing while either one is true.
        /// </summary>
        public bool Expand;
        public bool Collapse;
        /// <summary>
        /// Node last passed to SelectNodes.
        /// </summary>
        public TreeNode selectNode;
        /// <summary>
        /// While true, BeforeExpand and AfterSelect do not load a bouquet.
        /// </summary>
        public bool Sorting = false;

    #endregion
    #region  Funktionen 

        /// <summary>
        /// An entry with an alternative value makes the tree select the node named by that value.
        /// An ordinary entry (flags not "64") is looked up in ViewService; the match can be made
        /// current and can open FormDetails, depending on the settings. If nothing matches, the
        /// user may clear the filter, and a looser search is run.
        /// </summary>
        private void ViewBouquet_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            BouquetRowIndex = e.RowIndex;
            // RowIndex and Subchannel are reset on every double-click, so results from an earlier
            // one do not carry over; RowIndex stays -1 until a match is found.
            RowIndex = -1;
            Subchannel = false;
            // Row index -1 is the column header, and nothing is done for it.
            if (e.RowIndex != -1)
            {
                if (ViewBouquet.Rows[e.RowIndex].Cells["DGV_BouquetAlternative"].Value.ToString() != "")
                {
                    SelectedNode(ViewBouquetList.Nodes, ViewBouquet.Rows[e.RowIndex].Cells["DGV_BouquetAlternative"].Value.ToString());
                }
                else if (ViewBouquet.Rows[e.RowIndex].Cells["DGV_BouquetFlags"].Value.ToString() != "64" && ViewBouquet.Rows[e.RowIndex].Cells["DGV_BouquetAlternative"].Value.ToString() == "" && BouquetRowIndex != -1)
                {
                    // The first service row whose ID, name and namespace all equal the bouquet
                    // entry's is taken.
                    for (int i = 0, loopTo = ViewService.Rows.Count - 1; i <= loopTo; i++)
                    {
                        if (ViewService.Rows[i].Cells["DGV_ServiceID"].Value.ToString() == ViewBouquet.Rows[BouquetRowIndex].Cells["DGV_BouquetServiceID"].Value.ToString() & ViewService.Rows[i].Cells["DGV_Name"].Value.ToString() == ViewBouquet.Rows[BouquetRowIndex].Cells["DGV_BouquetName"].Value.ToString() & ViewService.Rows[i].Cells["DGV_Namespace"].Value.ToString() == ViewBouquet.Rows[BouquetRowIndex].Cells["DGV_BouquetNamespace"].Value.ToString()) // Gefunden
                        {
                            RowIndex = i;
                            // With autoselectrow the match becomes the current cell, which scrolls
                            // the service grid to it.
                            if (My.MySettingsProperty.Settings.autoselectrow)
                            {
                                ViewService.CurrentCell = ViewService.Rows[RowIndex].Cells[0];
                            }
                            // Prüft ob Subchannel
                            if (ViewService.Rows[i].Cells["DGV_ServiceType"].Value.ToString() != ViewBouquet.Rows[BouquetRowIndex].Cells["DGV_BouquetServiceType"].Value.ToString())
                            {
                                Subchannel = true;
                            }
                            // Details open only with autoshowdetails, and the entry's flags must
                            // again differ from "64".
                            if (My.MySettingsProperty.Settings.autoshowdetails & ViewBouquet.Rows[e.RowIndex].Cells["DGV_BouquetFlags"].Value.ToString() != "64")
                            {
                                if (Subchannel)
                                {
                                    // For a subchannel the user confirms first; ShowDialog blocks
                                    // until the details form closes.
                                    if (Interaction.MsgBox(Language.GetString("SubChannelFound"), MsgBoxStyle.YesNo) == MsgBoxResult.Yes)
                                    {
                                        My.MyProject.Forms.FormDetails.ShowDialog();
                                    }
                                }
                                else
                                {
                                    My.MyProject.Forms.FormDetails.ShowDialog();
                                }
                            }

                            // Stopping here keeps the first match in RowIndex.
                            break;
                        }
                    }

                    // Still -1 after the loop means no row visible in the service grid matched.
                    if (RowIndex == -1) // Service Not Found?
                    {
                        // The text marks line breaks with "/n", which are turned into CRLF before
                        // display.
                        if (Interaction.MsgBox(Language.GetString("ShowAllChannels").Replace("/n", Constants.vbCrLf), MsgBoxStyle.YesNo) == MsgBoxResult.Yes)
                        {
                            // The filter is reset first so that rows it was hiding can be
                            // searched.
                            ResetFilter();
                            for (int i = 0, loopTo1 = ViewService.Rows.Count - 1; i <= loopTo1; i++)
                            {
                                // This second pass compares only service ID and name, so a service
                                // with the same ID and name in another namespace also counts as a
                                // match.
                                if (ViewService.Rows[i].Cells["DGV_ServiceID"].Value.ToString() == ViewBouquet.Rows[BouquetRowIndex].Cells["DGV_BouquetServiceID"].Value.ToString() & ViewService.Rows[i].Cells["DGV_Name"].Value.ToString() == ViewBouquet.Rows[BouquetRowIndex].Cells["DGV_BouquetName"].Value.ToString()) // Gefunden
                                {
                                    RowIndex = i;
                                    if (ViewService.Rows[i].Cells["DGV_ServiceType"].Value.ToString() != ViewBouquet.Rows[BouquetRowIndex].Cells["DGV_BouquetServiceType"].Value.ToString())
                                    {
                                        Subchannel = true; // Prüft ob Subchannel
                                    }
                                    if (My.MySettingsProperty.Settings.autoselectrow)
                                    {
                                        ViewService.CurrentCell = ViewService.Rows[RowIndex].Cells[0];
                                    }
                                    if (My.MySettingsProperty.Settings.autoshowdetails & ViewBouquet.Rows[e.RowIndex].Cells["DGV_BouquetFlags"].Value.ToString() != "64")
                                    {
                                        if (Subchannel)
                                        {
                                            if (Interaction.MsgBox(Language.GetString("SubChannelFound"), MsgBoxStyle.YesNo) == MsgBoxResult.Yes)
                                            {
                                                My.MyProject.Forms.FormDetails.ShowDialog();
                                            }
                                        }
                                        else
                                        {
                                            My.MyProject.Forms.FormDetails.ShowDialog();
                                        }
                                    }

                                    // Only the first match is used, as in the first pass.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Colors the picon column by its status code and the channel name column by whether the
        /// name was changed.
        /// </summary>
        private void ViewBouquet_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Codes map to colors: "1" green, "0" red, "5" yellow, "3" orange, "6" cornflower
            // blue; any other value keeps the default style. Fore color equals back color, so the
            // cell shows a solid swatch rather than readable text.
            if (ViewBouquet.Columns[e.ColumnIndex].Name == "DGV_BouquetPicon")
            {
                if (Operators.ConditionalCompareObjectEqual(e.Value, "1", false))
                {
                    e.CellStyle.BackColor = Color.Green;
                    e.CellStyle.ForeColor = Color.Green;
                    e.CellStyle.SelectionBackColor = Color.Green;
                }
                else if (Operators.ConditionalCompareObjectEqual(e.Value, "0", false))
                {
                    e.CellStyle.BackColor = Color.Red;
                    e.CellStyle.ForeColor = Color.Red;
                    e.CellStyle.SelectionBackColor = Color.Red;
                }
                else if (Operators.ConditionalCompareObjectEqual(e.Value, "5", false))
                {
                    e.CellStyle.BackColor = Color.Yellow;
                    e.CellStyle.ForeColor = Color.Yellow;
                    e.CellStyle.SelectionBackColor = Color.Yellow;
                }
                else if (Operators.ConditionalCompareObjectEqual(e.Value, "3", false))
                {
                    e.CellStyle.BackColor = Color.Orange;
                    e.CellStyle.ForeColor = Color.Orange;
                    e.CellStyle.SelectionBackColor = Color.Orange;
                    // For codes "3" and "6" the same row's channel name also takes the color. This
                    // writes that cell's own Style, and the name-column branch below writes the
                    // same ForeColor for rows with an empty alternative and flags other than "64",
                    // so either write can replace the other.
                    ViewBouquet.Rows[e.RowIndex].Cells["DGV_BouquetChannelName"].Style.ForeColor = Color.Orange;
                }
                else if (Operators.ConditionalCompareObjectEqual(e.Value, "6", false))
                {
                    e.CellStyle.BackColor = Color.CornflowerBlue;
                    e.CellStyle.ForeColor = Color.CornflowerBlue;
                    e.CellStyle.SelectionBackColor = Color.CornflowerBlue;
                    ViewBouquet.Rows[e.RowIndex].Cells["DGV_BouquetChannelName"].Style.ForeColor = Color.CornflowerBlue;
                }
            }

            // A channel name that differs from the service name is drawn green, an equal one
            // black. Rows with an alternative or with flags "64" are left as they are.
            if (ViewBouquet.Columns[e.ColumnIndex].Name == "DGV_BouquetChannelName")
            {
                // The header row (-1) and alternative entries are skipped.
                if (e.RowIndex != -1 && ViewBouquet.Rows[e.RowIndex].Cells["DGV_BouquetAlternative"].Value.ToString() == "")
                {
                    if (e.Value.ToString() != ViewBouquet.Rows[e.RowIndex].Cells["DGV_BouquetName"].Value.ToString() & ViewBouquet.Rows[e.RowIndex].Cells["DGV_BouquetFlags"].Value.ToString() != "64" & ViewBouquet.Rows[e.RowIndex].Cells["DGV_BouquetAlternative"].Value.ToString() == "")
                    {
                        ViewBouquet.Rows[e.RowIndex].Cells["DGV_BouquetChannelName"].Style.ForeColor = Color.Green;
                    }

                    if (e.Value.ToString() == ViewBouquet.Rows[e.RowIndex].Cells["DGV_BouquetName"].Value.ToString() & ViewBouquet.Rows[e.RowIndex].Cells["DGV_BouquetFlags"].Value.ToString() != "64" & ViewBouquet.Rows[e.RowIndex].Cells["DGV_BouquetAlternative"].Value.ToString() == "")
                    {
                        ViewBouquet.Rows[e.RowIndex].Cells["DGV_BouquetChannelName"].Style.ForeColor = Color.Black;
                    }
                }
            }
        }

    #endregion
    #region  TreeView Events 

        /// <summary>
        /// Collapse is true only when an open node is closing. SelectNodes then skips moving the
        /// selection to a first child and reloads the node that is already selected.
        /// </summary>
        private void ViewBouquetList_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.IsExpanded)
            {
                Collapse = true;
            }
            else
            {
                Collapse = false;
            }

            SelectNodes(e.Node);
        }

        /// <summary>
        /// Expand is true only when a closed node is opening. During Sorting no bouquet is loaded.
        /// </summary>
        private void ViewBouquetList_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (!e.Node.IsExpanded)
            {
                Expand = true;
            }
            else
            {
                Expand = false;
            }

            if (!Sorting)
            {
                SelectNodes(e.Node);
            }
        }

        /// <summary>
        /// Does nothing during an expand, a collapse or sorting, because those handlers already
        /// call SelectNodes.
        /// </summary>
        private void ViewBouquetList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!Collapse & !Expand & !Sorting)
            {
                SelectNodes(e.Node);
            }
        }

        /// <summary>
        /// For either top-level node, when not collapsing, selection moves to its first child so
        /// that a bouquet rather than a group header gets loaded. Then it waits for the delete
        /// worker, cancels and waits for a running index worker, restarts it with the selected
        /// node's Tag, filters the grid to that file, selects the first row, updates the status and
        /// clears both flags. Example: Tag a'b gives the filter filename='a''b'.
        /// </summary>
        public void SelectNodes(TreeNode node)
        {
            selectNode = node;
            if (!Collapse | Expand)
            {
                if (selectNode == ViewBouquetList.Nodes[0])
                {
                    if (ViewBouquetList.Nodes[0].Nodes.Count > 0)
                    {
                        ViewBouquetList.SelectedNode = ViewBouquetList.Nodes[0].Nodes[0];
                    }
                }
                else if (selectNode == ViewBouquetList.Nodes[1])
                {
                    if (ViewBouquetList.Nodes[1].Nodes.Count > 0)
                    {
                        ViewBouquetList.SelectedNode = ViewBouquetList.Nodes[1].Nodes[0];
                    }
                }
            }

            // The DoEvents loops keep the message pump running while waiting, so the call returns
            // only once the worker is idle.
            if (BW_DeleteBouquet.IsBusy)
            {
                while (BW_DeleteBouquet.IsBusy)
                    Application.DoEvents();
            }

            if (BW_BouquetIndex.IsBusy)
            {
                // CancelAsync only requests the stop; the loop waits for the worker to finish,
                // because RunWorkerAsync on a busy BackgroundWorker throws
                // InvalidOperationException.
                BW_BouquetIndex.CancelAsync();
                while (BW_BouquetIndex.IsBusy)
                    Application.DoEvents();
            }

            BW_BouquetIndex.RunWorkerAsync(ViewBouquetList.SelectedNode.Tag);
            // Single quotes are doubled so the Tag is a valid string literal in the DataView
            // filter expression.
            BouquetSort.Filter = "filename='" + Convert.ToString(ViewBouquetList.SelectedNode.Tag).Replace("'", "''") + "'";
            ViewBouquet.DataSource = BouquetSort;
            ViewBouquet.ClearSelection();
            if (ViewBouquet.RowCount > 0)
            {
                ViewBouquet.Rows[0].Selected = true;
            }

            SetStatus();
            // Clearing the flags lets the next AfterSelect load normally.
            Collapse = false;
            Expand = false;
        }

        private void ViewBouquetList_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // The bouquetindex row whose file equals the node's Tag gets the name, and only the
            // first such row is changed.
            for (int i = 0, loopTo = ChannelData.Tables["bouquetindex"].Rows.Count - 1; i <= loopTo; i++)
            {
                string file = ChannelData.Tables["bouquetindex"].Rows[i]["file"].ToString();
                if (Operators.ConditionalCompareObjectEqual(file, e.Node.Tag, false))
                {
                    // An edit that ends without a new text (Escape) has no label and keeps the name.
                    ChannelData.Tables["bouquetindex"].Rows[i]["name"] = e.Label ?? e.Node.Text;
                    break;
                }
            }
        }

        private void ViewBouquetList_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The tree node itself is the drag data; DragDrop reads it back as a TreeNode.
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void ViewBouquetList_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Reorders bouquets within one group. A clone is placed after the target, or before it
        /// when the target is first, and then the original is removed. Example: children A,B,C,D
        /// with B dropped on D gives A,C,D,B; D dropped on A gives D,A,B,C. The new order is then
        /// written by SaveBouquetIndex.
        /// </summary>
        private void ViewBouquetList_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode MovedNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
            var tree = ViewBouquetList;
            Point p = new Point(e.X, e.Y);
            Point target = tree.PointToClient(p);
            TreeNode TargetNode = ViewBouquetList.GetNodeAt(target);
            // Root nodes have no Parent, so they can be neither moved nor used as a target; such
            // drops change nothing but still save the order.
            if (TargetNode is object && MovedNode is object && TargetNode.Parent is object && MovedNode.Parent is object)
            {
                // The clone is inserted while the original is still in the tree, and the original
                // is removed afterwards.
                TreeNode TempNode = (TreeNode)MovedNode.Clone();
                // Bouquets
                if ((TargetNode.Parent.Text ?? "") == (MovedNode.Parent.Text ?? ""))
                {
                    // Target index 0 puts the node before the first child, so it can reach the
                    // top; every other target puts it after the target.
                    if (TargetNode.Index == 0)
                    {
                        TargetNode.Parent.Nodes.Insert(TargetNode.Index, TempNode);
                        MovedNode.Remove();
                    }
                    else
                    {
                        TargetNode.Parent.Nodes.Insert(TargetNode.Index + 1, TempNode);
                        MovedNode.Remove();
                    }

                    // Selecting the moved node raises AfterSelect, which loads that bouquet.
                    ViewBouquetList.SelectedNode = TempNode;
                    ViewBouquetList.Select();
                }
            }

            ViewBouquetList.Invalidate();
            SaveBouquetIndex();
        }

        /// <summary>
        /// Writes each child's position under both top-level nodes into the index column of every
        /// bouquetindex row whose file equals the child's Tag. Numbering restarts at 0 under each
        /// top-level node, and rows sharing a file all get the same index.
        /// </summary>
        public void SaveBouquetIndex()
        {
            for (int i = 0, loopTo = ViewBouquetList.Nodes[0].Nodes.Count - 1; i <= loopTo; i++)
            {
                for (int x = 0, loopTo1 = ChannelData.Tables["bouquetindex"].Rows.Count - 1; x <= loopTo1; x++)
                {
                    if (Operators.ConditionalCompareObjectEqual(ChannelData.Tables["bouquetindex"].Rows[x]["file"].ToString(), ViewBouquetList.Nodes[0].Nodes[i].Tag, false))
                    {
                        ChannelData.Tables["bouquetindex"].Rows[x]["index"] = i;
                    }
                }
            }

            for (int i = 0, loopTo2 = ViewBouquetList.Nodes[1].Nodes.Count - 1; i <= loopTo2; i++)
            {
                for (int x = 0, loopTo3 = ChannelData.Tables["bouquetindex"].Rows.Count - 1; x <= loopTo3; x++)
                {
                    if (Operators.ConditionalCompareObjectEqual(ChannelData.Tables["bouquetindex"].Rows[x]["file"].ToString(), ViewBouquetList.Nodes[1].Nodes[i].Tag, false))
                    {
                        ChannelData.Tables["bouquetindex"].Rows[x]["index"] = i;
                    }
                }
            }
        }

    #endregion
    #region  BouquetView Events 

        private void ViewBouquet_DragEnter(object sender, DragEventArgs e)
        {
            // Any drag entering the bouquet grid is accepted as a move.
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Once a button is held and the pointer leaves mdrect, the selected rows go into RowList
        /// and a move drag starts. Setting droptype to "bouquet" makes the drop handler reorder
        /// rows instead of adding them. DoDragDrop returns only after the drop ends. While mdrect
        /// is Rectangle.Empty no drag starts.
        /// </summary>
        private void ViewBouquet_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.None)
            {
                if (mdrect != Rectangle.Empty)
                {
                    if (!mdrect.Contains(e.X, e.Y))
                    {
                        RowList.Clear();
                        foreach (DataGridViewRow row in ViewBouquet.SelectedRows)
                            RowList.Add(row);
                        droptype = "bouquet";
                        DragDropEffects dropeffect = ViewBouquet.DoDragDrop(RowList, DragDropEffects.Move);
                        // End Drag
                    }
                }
            }
        }

        /// <summary>
        /// Every item starts enabled except AlternativeDelete. "flag" disables the channel-specific
        /// items but keeps rename, delete, cut and copy. "alternativ" disables everything except
        /// AlternativeDelete. Any other string keeps the defaults.
        /// </summary>
        public void SetBouquetMenu(string options)
        {
            MI_RenameChannel.Enabled = true;
            MI_BouquetFunctions.Enabled = true;
            MI_BouquetPiconViewer.Enabled = true;
            MI_BouquetUploadPicons.Enabled = true;
            MI_BouquetDeletePicons.Enabled = true;
            MI_BouquetZap.Enabled = true;
            MI_BouquetStream.Enabled = true;
            MI_DeleteChannel.Enabled = true;
            MI_AlternativCreate.Enabled = true;
            MI_AlternativeDelete.Enabled = false;
            MI_CutChannel.Enabled = true;
            MI_CopyChannel.Enabled = true;
            if (options == "flag")
            {
                MI_BouquetFunctions.Enabled = false;
                MI_BouquetPiconViewer.Enabled = false;
                MI_BouquetUploadPicons.Enabled = false;
                MI_BouquetDeletePicons.Enabled = false;
                MI_BouquetZap.Enabled = false;
                MI_BouquetStream.Enabled = false;
                MI_AlternativCreate.Enabled = false;
                MI_AlternativeDelete.Enabled = false;
            }
            else if (options == "alternativ")
            {
                MI_RenameChannel.Enabled = false;
                MI_BouquetFunctions.Enabled = false;
                MI_BouquetPiconViewer.Enabled = false;
                MI_BouquetUploadPicons.Enabled = false;
                MI_BouquetDeletePicons.Enabled = false;
                MI_AlternativCreate.Enabled = false;
                MI_BouquetZap.Enabled = false;
                MI_BouquetStream.Enabled = false;
                MI_DeleteChannel.Enabled = false;
                MI_CutChannel.Enabled = false;
                MI_CopyChannel.Enabled = false;
                MI_AlternativeDelete.Enabled = true;
            }
        }

        /// <summary>
        /// Finds the target grid row with HitTest. Bouquet rows are moved in the "bouquet" table,
        /// where grid row i sits at BouquetFileIndex + i. Service rows become new bouquet rows,
        /// unless the bouquet already lists them.
        /// </summary>
        private void ViewBouquet_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                var bw = ViewBouquet;
                var Coordinates = bw.PointToClient(new Point(e.X, e.Y));
                int RowIndex = ViewBouquet.HitTest(Coordinates.X, Coordinates.Y).RowIndex;
                // Dropping below the last row gives -1, so the rows are appended at the end. Moved
                // rows leave their place first, so their last place is one row higher.
                if (RowIndex == -1)
                    RowIndex = droptype == "bouquet" ? ViewBouquet.RowCount - 1 : ViewBouquet.RowCount;
                // A downward move reverses RowList, and the reselection loop below then counts
                // down from RowIndex.
                if (RowIndex > mdindex)
                    RowList.Reverse();
                if (e.Effect == DragDropEffects.Move)
                {
                    // Spins with DoEvents until BouquetFileIndex is set, since every table
                    // position is offset by it.
                    while (BouquetFileIndex == -1)
                        Application.DoEvents();
                    // Found is reset for each row, so after the loop it holds only the last row's
                    // result.
                    bool Found = false;
                    foreach (DataGridViewRow row in RowList)
                    {
                        Found = false;
                        if (droptype == "bouquet") // Sortieren Liste
                        {
                            var newrow = ChannelData.Tables["bouquet"].NewRow();
                            newrow["piconexist"] = row.Cells["DGV_BouquetPicon"].Value;
                            newrow["name"] = row.Cells["DGV_BouquetName"].Value;
                            newrow["orbitalposition"] = row.Cells["DGV_BouquetOrbitalPosition"].Value;
                            newrow["transponderid"] = row.Cells["DGV_BouquetTransponderID"].Value;
                            newrow["serviceid"] = row.Cells["DGV_BouquetServiceID"].Value;
                            newrow["networkid"] = row.Cells["DGV_BouquetNetworkID"].Value;
                            newrow["servicetype"] = row.Cells["DGV_BouquetServiceType"].Value;
                            newrow["namespace"] = row.Cells["DGV_BouquetNamespace"].Value;
                            newrow["channelname"] = row.Cells["DGV_BouquetChannelName"].Value;
                            newrow["flags"] = row.Cells["DGV_BouquetFlags"].Value;
                            newrow["serviceindex"] = row.Cells["DGV_BouquetServiceIndex"].Value;
                            newrow["alternativ"] = row.Cells["DGV_BouquetAlternative"].Value;
                            newrow["piconfile"] = row.Cells["DGV_BouquetShowPicon"].Value;
                            newrow["filename"] = ViewBouquetList.SelectedNode.Tag;
                            // Removing first shifts the later table rows up by one before the
                            // insert. Example: BouquetFileIndex 100 and grid row 2 dropped on row
                            // 5 removes table row 102 and inserts at 105.
                            ChannelData.Tables["bouquet"].Rows.RemoveAt(BouquetFileIndex + row.Index);
                            ChannelData.Tables["bouquet"].Rows.InsertAt(newrow, BouquetFileIndex + RowIndex);
                        }
                        else // Fügen Liste
                        {
                            var newrow = ChannelData.Tables["bouquet"].NewRow();
                            newrow["piconexist"] = row.Cells["DGV_Picon"].Value;
                            newrow["name"] = row.Cells["DGV_Name"].Value;
                            newrow["orbitalposition"] = row.Cells["DGV_OrbitalPosition"].Value;
                            newrow["transponderid"] = row.Cells["DGV_TransponderID"].Value;
                            newrow["serviceid"] = row.Cells["DGV_ServiceID"].Value;
                            newrow["networkid"] = row.Cells["DGV_NetworkID"].Value;
                            newrow["servicetype"] = row.Cells["DGV_ServiceType"].Value;
                            newrow["namespace"] = row.Cells["DGV_Namespace"].Value;
                            newrow["channelname"] = row.Cells["DGV_Name"].Value;
                            // An added service gets flags "0" and its own name as channel name, so
                            // CellPainting draws it black.
                            newrow["flags"] = "0";
                            newrow["serviceindex"] = row.Cells["DGV_ChannelNumber"].Value;
                            newrow["filename"] = ViewBouquetList.SelectedNode.Tag;
                            newrow["piconfile"] = row.Cells["DGV_ShowPicon"].Value;
                            // Marks the service row as belonging to a bouquet.
                            row.Cells["DGV_Bouquet"].Value = Language.GetString("Yes");
                            // A duplicate is a bouquet row with equal name, service ID and service
                            // type; the namespace is not compared.
                            for (int i = 0, loopTo = ViewBouquet.Rows.Count - 1; i <= loopTo; i++)
                            {
                                if (ViewBouquet.Rows[i].Cells["DGV_BouquetName"].Value.ToString() == row.Cells["DGV_Name"].Value.ToString() & ViewBouquet.Rows[i].Cells["DGV_BouquetServiceID"].Value.ToString() == row.Cells["DGV_ServiceID"].Value.ToString() & ViewBouquet.Rows[i].Cells["DGV_BouquetServiceType"].Value.ToString() == row.Cells["DGV_ServiceType"].Value.ToString())
                                {
                                    Found = true;
                                    break;
                                }
                            }

                            if (!Found)
                            {
                                // Every added row goes into the same position, pushing the earlier
                                // ones down. Example: rows P then Q dropped on row 3 give Q at 3
                                // and P at 4.
                                ChannelData.Tables["bouquet"].Rows.InsertAt(newrow, BouquetFileIndex + RowIndex);
                            }
                            else
                            {
                                // %N in the message is replaced by the service name.
                                Interaction.MsgBox(Language.GetString("DoubleChannel").Replace("%N", Conversions.ToString(row.Cells["DGV_Name"].Value)), MsgBoxStyle.Information);
                                Found = true;
                            }
                        }
                    }

                    ViewBouquet.ClearSelection();
                    ViewService.ClearSelection();
                    // Rows are reselected only when the last processed row was not a duplicate.
                    if (!Found)
                    {
                        // Neue Zeilen Markieren
                        int x = 0;
                        // One grid row is selected for each dragged row, counting from RowIndex
                        // down when moving down, otherwise up. Example: three rows dropped on row
                        // 5 with mdindex 2 select rows 5, 4 and 3.
                        foreach (DataGridViewRow row in RowList)
                        {
                            if (RowIndex > mdindex)
                            {
                                ViewBouquet.Rows[RowIndex - x].Selected = true;
                            }
                            else
                            {
                                ViewBouquet.Rows[RowIndex + x].Selected = true;
                            }

                            x += 1;
                        }
                    }

                    RowList.Clear();
                }
            }
            catch (Exception ex)
            {
                // Changes made before the exception stay in the table; the error is logged and
                // shown.
                ErrorLog("DropRowError", ex.ToString());
                Interaction.MsgBox(Language.GetString("DropRowError"), MsgBoxStyle.Critical, Language.GetString("Error"));
            }
        }

    #endregion
    }
}
