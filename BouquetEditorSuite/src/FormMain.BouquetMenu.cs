/*
 * Edits bouquets through the main form's context menus and runs the picon upload worker. The
 * upload runs PiconUpload on a BackgroundWorker and reports to FormProgress: a progress value of 0
 * is a setup message, and any other value counts finished files. When the work completes, the
 * progress form closes and FormLog is shown. ShowSelect wires the column-picker menus, whose
 * handlers toggle grid columns and save the checked item positions to settings. The other handlers
 * rework rows of the shared ChannelData "bouquet" and "alternativindex" tables around RowIndex,
 * BouquetFileIndex and BouquetSort, then call ReCheckBouquetPicon once the rows have changed.
 */
namespace BouquetEditorSuite
{
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class FormMain : Form
    {
        // ================================================================
        // BW_PiconUpload Event Handlers
        // ================================================================

        private void BW_PiconUpload_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread with the argument passed to RunWorkerAsync. Any argument
            // that is not a List<string> makes the cast throw.
            PiconUpload((List<string>)e.Argument);
        }

        /// <summary>
        /// Raised on the UI thread, so it may touch FormProgress directly. ProgressPercentage is a
        /// counter here, not a percent: 0 carries a setup message and any other value is the number
        /// of files done so far.
        /// </summary>
        private void BW_PiconUpload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Two setup messages share 0. UserState "Connect" comes before the connection. In any
            // other case UserState holds the total file count.
            if (e.ProgressPercentage == 0)
            {
                // The marquee style runs without a known total while connecting. The profile name
                // is appended to the window title each time this message arrives.
                if (Operators.CompareString(e.UserState.ToString(), "Connect", false) == 0)
                {
                    My.MyProject.Forms.FormProgress.LB_Details.Text =
                        Language.GetString("ConnectTo") + " " + My.MySettingsProperty.Settings.lastprofile;
                    My.MyProject.Forms.FormProgress.Text =
                        My.MyProject.Forms.FormProgress.Text + " - " + My.MySettingsProperty.Settings.lastprofile;
                    My.MyProject.Forms.FormProgress.LB_Status.Visible = false;
                    My.MyProject.Forms.FormProgress.P_Status.MarqueeAnimationSpeed = 30;
                    My.MyProject.Forms.FormProgress.P_Status.Style = ProgressBarStyle.Marquee;
                }
                else
                {
                    My.MyProject.Forms.FormProgress.P_Status.Style = ProgressBarStyle.Blocks;
                    // Switches to stepped blocks whose maximum is the reported total.
                    // Conversions.ToInteger accepts the count as a number or as a numeric string.
                    My.MyProject.Forms.FormProgress.P_Status.Maximum = Conversions.ToInteger(e.UserState);
                }
            }
            else
            {
                My.MyProject.Forms.FormProgress.LB_Status.Visible = true;
                // PerformStep advances by the bar's Step value. The status label shows the
                // reported count over the maximum, e.g. "3/25". The detail line shows only the
                // file-name part of the path in UserState.
                My.MyProject.Forms.FormProgress.P_Status.PerformStep();
                My.MyProject.Forms.FormProgress.LB_Status.Text =
                    Conversions.ToString(e.ProgressPercentage) + "/" +
                    Conversions.ToString(My.MyProject.Forms.FormProgress.P_Status.Maximum);
                My.MyProject.Forms.FormProgress.LB_Details.Text =
                    Language.GetString("Exporting") + " " + Path.GetFileName(Conversions.ToString(e.UserState));
            }
        }

        private void BW_PiconUpload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The progress form closes first, and the log opens modally, so this handler returns
            // only after the log is closed.
            My.MyProject.Forms.FormProgress.Close();
            My.MyProject.Forms.FormLog.ShowDialog();
        }

        // ================================================================
        // Context Menu Show Select
        // ================================================================

        public void ShowSelect()
        {
            checked
            {
                // Handlers are added, not replaced. Call this once: each extra call makes every
                // click run the toggle one more time.
                int lastServiceItem = CM_SelectServiceTypes.Items.Count - 1;
                int i = 0;
                while (i <= lastServiceItem)
                {
                    CM_SelectServiceTypes.Items[i].Click += new EventHandler(CMServiceItem_Click);
                    i += 1;
                }
                int lastBouquetItem = CM_SelectBouquetTypes.Items.Count - 1;
                int j = 0;
                while (j <= lastBouquetItem)
                {
                    CM_SelectBouquetTypes.Items[j].Click += new EventHandler(CMBouquetItem_Click);
                    j += 1;
                }
            }
        }

        // ================================================================
        // Context Menu Item Click Handlers
        // ================================================================

        private void CMServiceItem_Click(object sender, EventArgs e)
        {
            // The item's Tag selects the column through a late-bound Columns lookup. The check
            // mark and the column's visibility are flipped together so they stay equal.
            if (!((ToolStripMenuItem)sender).Checked)
            {
                ((ToolStripMenuItem)sender).Checked = true;
                NewLateBinding.LateSetComplex(
                    NewLateBinding.LateGet(ViewService.Columns, null, "Item",
                        new object[] { RuntimeHelpers.GetObjectValue(((ToolStripMenuItem)sender).Tag) }, null, null, null),
                    null, "Visible", new object[] { true }, null, null, false, true);
            }
            else
            {
                ((ToolStripMenuItem)sender).Checked = false;
                NewLateBinding.LateSetComplex(
                    NewLateBinding.LateGet(ViewService.Columns, null, "Item",
                        new object[] { RuntimeHelpers.GetObjectValue(((ToolStripMenuItem)sender).Tag) }, null, null, null),
                    null, "Visible", new object[] { false }, null, null, false, true);
            }

            // Settings keep the positions of the checked items, not column names, and the list is
            // rebuilt from scratch on each click. With items 0 and 2 checked, it becomes "0","2".
            // Reordering the menu items changes what saved positions mean.
            My.MySettingsProperty.Settings.showservicecells.Clear();
            checked
            {
                int lastItem = CM_SelectServiceTypes.Items.Count - 1;
                int i = 0;
                while (i <= lastItem)
                {
                    if (((ToolStripMenuItem)CM_SelectServiceTypes.Items[i]).Checked)
                    {
                        My.MySettingsProperty.Settings.showservicecells.Add(Conversions.ToString(i));
                    }
                    i += 1;
                }
                // Turning the picon column on or off also changes the row height. Shown picons use
                // the configured thumbnail height; hidden ones fall back to 17.
                if (Operators.ConditionalCompareObjectEqual(((ToolStripMenuItem)sender).Tag, "DGV_ShowPicon", false))
                {
                    if (((ToolStripMenuItem)sender).Checked)
                    {
                        ViewService.RowTemplate.Height = My.MySettingsProperty.Settings.thumbnailsize1.Height;
                        ViewService.Columns["DGV_ShowPicon"].Visible = true;
                    }
                    else
                    {
                        ViewService.RowTemplate.Height = 17;
                        ViewService.Columns["DGV_ShowPicon"].Visible = false;
                    }
                    // RowTemplate only shapes rows created afterwards. Unbinding and rebinding the
                    // service table rebuilds every row at the new height.
                    ViewService.DataSource = null;
                    ViewService.DataSource = ChannelData.Tables["service"];
                }
            }
        }

        /// <summary>
        /// Same steps as CMServiceItem_Click, applied to the bouquet grid. The positions go to
        /// showbouquetcells, the picon row height comes from thumbnailsize2, and the rebind uses
        /// the bouquet table.
        /// </summary>
        private void CMBouquetItem_Click(object sender, EventArgs e)
        {
            if (!((ToolStripMenuItem)sender).Checked)
            {
                ((ToolStripMenuItem)sender).Checked = true;
                NewLateBinding.LateSetComplex(
                    NewLateBinding.LateGet(ViewBouquet.Columns, null, "Item",
                        new object[] { RuntimeHelpers.GetObjectValue(((ToolStripMenuItem)sender).Tag) }, null, null, null),
                    null, "Visible", new object[] { true }, null, null, false, true);
            }
            else
            {
                ((ToolStripMenuItem)sender).Checked = false;
                NewLateBinding.LateSetComplex(
                    NewLateBinding.LateGet(ViewBouquet.Columns, null, "Item",
                        new object[] { RuntimeHelpers.GetObjectValue(((ToolStripMenuItem)sender).Tag) }, null, null, null),
                    null, "Visible", new object[] { false }, null, null, false, true);
            }

            My.MySettingsProperty.Settings.showbouquetcells.Clear();
            checked
            {
                int lastItem = CM_SelectBouquetTypes.Items.Count - 1;
                int i = 0;
                while (i <= lastItem)
                {
                    if (((ToolStripMenuItem)CM_SelectBouquetTypes.Items[i]).Checked)
                    {
                        My.MySettingsProperty.Settings.showbouquetcells.Add(Conversions.ToString(i));
                    }
                    i += 1;
                }
                if (Operators.ConditionalCompareObjectEqual(((ToolStripMenuItem)sender).Tag, "DGV_BouquetShowPicon", false))
                {
                    if (((ToolStripMenuItem)sender).Checked)
                    {
                        ViewBouquet.RowTemplate.Height = My.MySettingsProperty.Settings.thumbnailsize2.Height;
                        ViewBouquet.Columns["DGV_BouquetShowPicon"].Visible = true;
                    }
                    else
                    {
                        ViewBouquet.RowTemplate.Height = 17;
                        ViewBouquet.Columns["DGV_BouquetShowPicon"].Visible = false;
                    }
                    ViewBouquet.DataSource = null;
                    ViewBouquet.DataSource = ChannelData.Tables["bouquet"];
                }
            }
        }

        // ================================================================
        // Bouquet Context Menu Alternative Handlers
        // ================================================================

        private void MI_AlternativeDelete_Click(object sender, EventArgs e)
        {
            string alternativeFile = "";
            // If the index is out of range or the cell is empty, alternativeFile stays empty and
            // nothing is changed.
            if (RowIndex < ViewBouquet.Rows.Count)
            {
                alternativeFile = Conversions.ToString(ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetAlternative"].Value);
            }

            bool memberRestored = false;
            // Undoing an alternative takes four passes. First drop its index entry, then find its
            // placeholder in the parent bouquet. Next, copy the group's first member back over
            // that placeholder. Last, delete every row filed under the group.
            if (Operators.CompareString(alternativeFile, "", false) != 0)
            {
                int lastIndexRow;
                checked
                {
                    lastIndexRow = ChannelData.Tables["alternativindex"].Rows.Count - 1;
                }

                // Only the first index entry with this file name is deleted.
                for (int i = 0; i <= lastIndexRow; i++)
                {
                    if (Operators.CompareString(ChannelData.Tables["alternativindex"].Rows[i]["file"].ToString(), alternativeFile, false) == 0)
                    {
                        ChannelData.Tables["alternativindex"].Rows[i].Delete();
                        break;
                    }
                }

                int lastBouquetRow;
                checked
                {
                    lastBouquetRow = ChannelData.Tables["bouquet"].Rows.Count - 1;
                }

                // -1 means no placeholder has been found. This first scan picks the earliest
                // placeholder, so a member row stored before any placeholder can still be restored
                // into it.
                int alternativIndex = -1;
                for (int i = 0; i <= lastBouquetRow; i++)
                {
                    if (Operators.CompareString(ChannelData.Tables["bouquet"].Rows[i]["alternativ"].ToString(), alternativeFile, false) == 0)
                    {
                        alternativIndex = i;
                        break;
                    }
                }
                // A placeholder met during this scan replaces the earlier pick, so a member pairs
                // with the nearest placeholder above it. memberRestored limits the copy to the
                // first member found.
                for (int i = 0; i <= lastBouquetRow; i++)
                {
                    if (Operators.CompareString(ChannelData.Tables["bouquet"].Rows[i]["alternativ"].ToString(), alternativeFile, false) == 0)
                    {
                        alternativIndex = i;
                    }
                    // Needs a selected tree node, whose Tag supplies the current bouquet's file
                    // name. Every service field of the member overwrites the placeholder, so the
                    // placeholder takes on the member's service data.
                    if (Operators.CompareString(ChannelData.Tables["bouquet"].Rows[i]["filename"].ToString(), alternativeFile, false) == 0 && !memberRestored && alternativIndex >= 0)
                    {
                        ChannelData.Tables["bouquet"].Rows[alternativIndex]["piconexist"] =
                            RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[i]["piconexist"]);
                        ChannelData.Tables["bouquet"].Rows[alternativIndex]["name"] =
                            RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[i]["name"]);
                        ChannelData.Tables["bouquet"].Rows[alternativIndex]["orbitalposition"] =
                            RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[i]["orbitalposition"]);
                        ChannelData.Tables["bouquet"].Rows[alternativIndex]["transponderid"] =
                            RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[i]["transponderid"]);
                        ChannelData.Tables["bouquet"].Rows[alternativIndex]["serviceid"] =
                            RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[i]["serviceid"]);
                        ChannelData.Tables["bouquet"].Rows[alternativIndex]["networkid"] =
                            RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[i]["networkid"]);
                        ChannelData.Tables["bouquet"].Rows[alternativIndex]["servicetype"] =
                            RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[i]["servicetype"]);
                        ChannelData.Tables["bouquet"].Rows[alternativIndex]["namespace"] =
                            RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[i]["namespace"]);
                        ChannelData.Tables["bouquet"].Rows[alternativIndex]["channelname"] =
                            RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[i]["channelname"]);
                        ChannelData.Tables["bouquet"].Rows[alternativIndex]["flags"] =
                            RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[i]["flags"]);
                        ChannelData.Tables["bouquet"].Rows[alternativIndex]["serviceindex"] =
                            RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[i]["serviceindex"]);
                        ChannelData.Tables["bouquet"].Rows[alternativIndex]["alternativ"] =
                            RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[i]["alternativ"]);
                        // The restored row now carries the current bouquet's file name, so it no
                        // longer equals alternativeFile and survives the deletion pass below.
                        ChannelData.Tables["bouquet"].Rows[alternativIndex]["filename"] =
                            RuntimeHelpers.GetObjectValue(ViewBouquetList.SelectedNode.Tag);
                        ChannelData.Tables["bouquet"].Rows[alternativIndex]["filename"] =
                            RuntimeHelpers.GetObjectValue(ViewBouquetList.SelectedNode.Tag);
                        // The alternativ value copied from the member is cleared after the copy.
                        // That turns the row back into a plain entry that no longer points at any
                        // group.
                        ChannelData.Tables["bouquet"].Rows[alternativIndex]["alternativ"] = "";
                        memberRestored = true;
                    }
                }

                checked
                {
                    // Runs from the end because Delete removes a row added since the last
                    // AcceptChanges at once, which shifts later indexes. Rows loaded before that
                    // are only marked deleted.
                    for (int i = ChannelData.Tables["bouquet"].Rows.Count - 1; i >= 0; i += -1)
                    {
                        if (Operators.CompareString(ChannelData.Tables["bouquet"].Rows[i]["filename"].ToString(), alternativeFile, false) == 0)
                        {
                            ChannelData.Tables["bouquet"].Rows[i].Delete();
                        }
                    }
                }

                DeleteNode(ViewBouquetList.Nodes, alternativeFile);
                ReCheckBouquetPicon();
            }
        }

        private void MI_AlternativCreate_Click(object sender, EventArgs e)
        {
            // Turns the clicked row into a one-member alternative group. It adds a child node and
            // an index entry, files a copy of the row under the group, and puts a placeholder
            // pointing at the group where the row was.
            TreeNode treeNode = new TreeNode();
            treeNode.Text = Conversions.ToString(ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetName"].Value);

            string fileType;
            // The selected node must have a parent. A parent titled "TV" gives a .tv group, and
            // any other title gives a .radio one. The file name drops : * ? " < > | and spaces,
            // e.g. "Main Channel: HD" becomes "alternatives.MainChannelHD.tv". Two rows with the
            // same name produce the same file name.
            if (Operators.CompareString(ViewBouquetList.SelectedNode.Parent.Text, "TV", false) == 0)
            {
                treeNode.Tag = "alternatives." +
                    Regex.Replace(Conversions.ToString(ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetName"].Value), "[\\:*?\"<>|]", "")
                    .Replace(" ", "") + ".tv";
                fileType = "TV";
            }
            else
            {
                treeNode.Tag = "alternatives." +
                    Regex.Replace(Conversions.ToString(ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetName"].Value), "[\\:*?\"<>|]", "")
                    .Replace(" ", "") + ".radio";
                fileType = "Radio";
            }

            // The clicked row's alternative cell gets the new file name before its values are
            // copied below.
            ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetAlternative"].Value = RuntimeHelpers.GetObjectValue(treeNode.Tag);
            ViewBouquetList.SelectedNode.Nodes.Add(treeNode);

            DataRow dataRow = ChannelData.Tables["alternativindex"].NewRow();
            dataRow["name"] = treeNode.Text;
            dataRow["file"] = RuntimeHelpers.GetObjectValue(treeNode.Tag);
            dataRow["type"] = fileType;
            // The new index entry goes to the top of the alternativindex table.
            ChannelData.Tables["alternativindex"].Rows.InsertAt(dataRow, 0);

            // The copy keeps every service value of the clicked row but is filed under the group's
            // file name.
            dataRow = ChannelData.Tables["bouquet"].NewRow();
            dataRow["piconexist"] = RuntimeHelpers.GetObjectValue(ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetPicon"].Value);
            dataRow["name"] = RuntimeHelpers.GetObjectValue(ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetName"].Value);
            dataRow["orbitalposition"] = RuntimeHelpers.GetObjectValue(ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetOrbitalPosition"].Value);
            dataRow["transponderid"] = RuntimeHelpers.GetObjectValue(ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetTransponderID"].Value);
            dataRow["serviceid"] = RuntimeHelpers.GetObjectValue(ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetServiceID"].Value);
            dataRow["networkid"] = RuntimeHelpers.GetObjectValue(ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetNetworkID"].Value);
            dataRow["servicetype"] = RuntimeHelpers.GetObjectValue(ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetServiceType"].Value);
            dataRow["namespace"] = RuntimeHelpers.GetObjectValue(ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetNamespace"].Value);
            dataRow["channelname"] = RuntimeHelpers.GetObjectValue(ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetChannelName"].Value);
            dataRow["flags"] = RuntimeHelpers.GetObjectValue(ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetFlags"].Value);
            dataRow["serviceindex"] = RuntimeHelpers.GetObjectValue(ViewBouquet.Rows[RowIndex].Cells["DGV_BouquetServiceIndex"].Value);
            dataRow["filename"] = RuntimeHelpers.GetObjectValue(treeNode.Tag);
            // Inserted just past the current bouquet's rows. The position uses the grid row count
            // taken while the original row is still present.
            ChannelData.Tables["bouquet"].Rows.InsertAt(dataRow, checked(BouquetFileIndex + ViewBouquet.Rows.Count));
            // Removes the original row at RowIndex through BouquetSort. From here on, the copy
            // stands for it inside the group.
            BouquetSort.RemoveAt(RowIndex);

            // The placeholder has zeroed ids, points at the group through alternativ and stays in
            // the current bouquet's file.
            dataRow = ChannelData.Tables["bouquet"].NewRow();
            dataRow["piconexist"] = "6";
            dataRow["name"] = treeNode.Text;
            dataRow["orbitalposition"] = "0";
            dataRow["transponderid"] = "0";
            dataRow["serviceid"] = "0";
            dataRow["networkid"] = "0";
            dataRow["servicetype"] = "1";
            dataRow["namespace"] = "0";
            dataRow["channelname"] = treeNode.Text;
            dataRow["flags"] = "134";
            dataRow["serviceindex"] = "0";
            dataRow["filename"] = RuntimeHelpers.GetObjectValue(ViewBouquetList.SelectedNode.Tag);
            dataRow["alternativ"] = RuntimeHelpers.GetObjectValue(treeNode.Tag);
            // The removed row's offset is reused. For example, BouquetFileIndex 40 and RowIndex 5
            // give table index 45.
            ChannelData.Tables["bouquet"].Rows.InsertAt(dataRow, checked(BouquetFileIndex + RowIndex));
            // The new rows get their picons first: selecting the node can paint them at once.
            ReCheckBouquetPicon();

            // Selecting the new node moves the tree to the group. Select then gives the tree
            // keyboard focus.
            ViewBouquetList.SelectedNode = treeNode;
            ViewBouquetList.Select();
        }

        // ================================================================
        // Bouquet Context Menu Sort And Refresh Handlers
        // ================================================================

        private void MI_SortRefresh_Click(object sender, EventArgs e)
        {
            // The bouquet is rebuilt by sorting on orbital position and then transponder id,
            // capturing every grid row as text, removing all of them and inserting fresh rows.
            BouquetSort.Sort = "orbitalposition ASC, transponderid ASC";
            // The shared capture list is cleared so rows from an earlier run are not inserted
            // again.
            newrowdetails.Clear();
            removelist.Clear();

            int lastViewRow;
            checked
            {
                lastViewRow = ViewBouquet.RowCount - 1;
            }
            for (int i = 0; i <= lastViewRow; i++)
            {
                string rowDetails;
                // Rows whose service type equals 2 are not captured. The removal loop below still
                // deletes every grid row, so those rows do not return. Each capture is twelve cell
                // values, each followed by a comma.
                if (Operators.ConditionalCompareObjectNotEqual(ViewBouquet.Rows[i].Cells["DGV_BouquetServiceType"].Value, 2, false))
                {
                    rowDetails = string.Empty;
                    rowDetails = Conversions.ToString(Operators.ConcatenateObject(rowDetails,
                        Operators.ConcatenateObject(ViewBouquet.Rows[i].Cells["DGV_BouquetPicon"].Value, ",")));
                    rowDetails = Conversions.ToString(Operators.ConcatenateObject(rowDetails,
                        Operators.ConcatenateObject(ViewBouquet.Rows[i].Cells["DGV_BouquetChannelName"].Value, ",")));
                    rowDetails = Conversions.ToString(Operators.ConcatenateObject(rowDetails,
                        Operators.ConcatenateObject(ViewBouquet.Rows[i].Cells["DGV_BouquetOrbitalPosition"].Value, ",")));
                    rowDetails = Conversions.ToString(Operators.ConcatenateObject(rowDetails,
                        Operators.ConcatenateObject(ViewBouquet.Rows[i].Cells["DGV_BouquetTransponderID"].Value, ",")));
                    rowDetails = Conversions.ToString(Operators.ConcatenateObject(rowDetails,
                        Operators.ConcatenateObject(ViewBouquet.Rows[i].Cells["DGV_BouquetServiceID"].Value, ",")));
                    rowDetails = Conversions.ToString(Operators.ConcatenateObject(rowDetails,
                        Operators.ConcatenateObject(ViewBouquet.Rows[i].Cells["DGV_BouquetNetworkID"].Value, ",")));
                    rowDetails = Conversions.ToString(Operators.ConcatenateObject(rowDetails,
                        Operators.ConcatenateObject(ViewBouquet.Rows[i].Cells["DGV_BouquetServiceType"].Value, ",")));
                    rowDetails = Conversions.ToString(Operators.ConcatenateObject(rowDetails,
                        Operators.ConcatenateObject(ViewBouquet.Rows[i].Cells["DGV_BouquetNamespace"].Value, ",")));
                    rowDetails = Conversions.ToString(Operators.ConcatenateObject(rowDetails,
                        Operators.ConcatenateObject(ViewBouquet.Rows[i].Cells["DGV_BouquetName"].Value, ",")));
                    rowDetails = Conversions.ToString(Operators.ConcatenateObject(rowDetails,
                        Operators.ConcatenateObject(ViewBouquet.Rows[i].Cells["DGV_BouquetFlags"].Value, ",")));
                    rowDetails = Conversions.ToString(Operators.ConcatenateObject(rowDetails,
                        Operators.ConcatenateObject(ViewBouquet.Rows[i].Cells["DGV_BouquetServiceIndex"].Value, ",")));
                    rowDetails = Conversions.ToString(Operators.ConcatenateObject(rowDetails,
                        Operators.ConcatenateObject(ViewBouquet.Rows[i].Cells["DGV_BouquetAlternative"].Value, ",")));
                    newrowdetails.Add(rowDetails);
                }
            }

            checked
            {
                // Removed from the last index down, so the remaining indexes stay valid while the
                // view shrinks.
                for (int i = ViewBouquet.RowCount - 1; i >= 0; i += -1)
                {
                    BouquetSort.RemoveAt(i);
                }
            }

            int lastDetail;
            checked
            {
                lastDetail = newrowdetails.Count - 1;
            }
            for (int i = 0; i <= lastDetail; i++)
            {
                // Each captured line ends with a comma, so Split yields 13 parts and the last one
                // is empty. Name sits at 8 and channel name at 1 because of the capture order
                // above. A comma inside any value shifts every later index.
                string[] fields = newrowdetails[i].Split(new char[] { ',' });
                DataRow dataRow = ChannelData.Tables["bouquet"].NewRow();
                dataRow["piconexist"] = fields[0];
                dataRow["name"] = fields[8];
                dataRow["orbitalposition"] = fields[2];
                dataRow["transponderid"] = fields[3];
                dataRow["serviceid"] = fields[4];
                dataRow["networkid"] = fields[5];
                dataRow["servicetype"] = fields[6];
                dataRow["namespace"] = fields[7];
                dataRow["channelname"] = fields[1];
                dataRow["flags"] = fields[9];
                dataRow["serviceindex"] = fields[10];
                // The file name is not taken from the capture; every rebuilt row gets
                // BouquetFileName.
                dataRow["filename"] = BouquetFileName;
                dataRow["alternativ"] = fields[11];
                // Every row goes in at BouquetFileIndex and pushes the ones before it down, so
                // inside the table the block ends up in reverse capture order.
                ChannelData.Tables["bouquet"].Rows.InsertAt(dataRow, BouquetFileIndex);
            }

            // Picons are rechecked once, after all inserts.
            ReCheckBouquetPicon();
        }

        private void MI_RefreshService_Click(object sender, EventArgs e)
        {
            // The key list is cleared on each click, so repeated clicks insert the same set of
            // rows again.
            transponderlist.Clear();

            int lastServiceRow;
            checked
            {
                lastServiceRow = ChannelData.Tables["service"].Rows.Count - 1;
            }
            for (int i = 0; i <= lastServiceRow; i++)
            {
                // The key joins transponder id and network id, e.g. 1019 and 1 give "1019-1".
                string key = Conversions.ToString(Operators.ConcatenateObject(
                    Operators.ConcatenateObject(ChannelData.Tables["service"].Rows[i]["transponderid"], "-"),
                    ChannelData.Tables["service"].Rows[i]["networkid"]));

                // Only the first service on each key whose type is not 2 is copied. A type-2
                // service does not claim its key, so a later service on the same transponder can
                // still be used.
                if (!transponderlist.ContainsKey(key) &&
                    Operators.ConditionalCompareObjectNotEqual(ChannelData.Tables["service"].Rows[i]["servicetype"], 2, false))
                {
                    transponderlist.Add(key, "OK");

                    DataRow dataRow = ChannelData.Tables["bouquet"].NewRow();
                    dataRow["piconexist"] = RuntimeHelpers.GetObjectValue(ChannelData.Tables["service"].Rows[i]["piconexist"]);
                    dataRow["name"] = RuntimeHelpers.GetObjectValue(ChannelData.Tables["service"].Rows[i]["name"]);
                    dataRow["orbitalposition"] = RuntimeHelpers.GetObjectValue(ChannelData.Tables["service"].Rows[i]["orbitalposition"]);
                    dataRow["transponderid"] = RuntimeHelpers.GetObjectValue(ChannelData.Tables["service"].Rows[i]["transponderid"]);
                    dataRow["serviceid"] = RuntimeHelpers.GetObjectValue(ChannelData.Tables["service"].Rows[i]["serviceid"]);
                    dataRow["networkid"] = RuntimeHelpers.GetObjectValue(ChannelData.Tables["service"].Rows[i]["networkid"]);
                    dataRow["servicetype"] = RuntimeHelpers.GetObjectValue(ChannelData.Tables["service"].Rows[i]["servicetype"]);
                    dataRow["namespace"] = RuntimeHelpers.GetObjectValue(ChannelData.Tables["service"].Rows[i]["namespace"]);
                    // channelname takes the service's name, since the service table supplies only
                    // one name.
                    dataRow["channelname"] = RuntimeHelpers.GetObjectValue(ChannelData.Tables["service"].Rows[i]["name"]);
                    dataRow["flags"] = RuntimeHelpers.GetObjectValue(ChannelData.Tables["service"].Rows[i]["flags"]);
                    dataRow["serviceindex"] = RuntimeHelpers.GetObjectValue(ChannelData.Tables["service"].Rows[i]["serviceindex"]);
                    // Every row from this pass is filed under the fixed name EPGRefresh.
                    dataRow["filename"] = "EPGRefresh";

                    // Each insert lands at BouquetFileIndex + RowIndex. Later services push
                    // earlier ones down, so at that spot the rows appear in reverse service-table
                    // order.
                    ChannelData.Tables["bouquet"].Rows.InsertAt(dataRow, checked(BouquetFileIndex + RowIndex));
                }
            }
            ReCheckBouquetPicon();
        }
    }
}
