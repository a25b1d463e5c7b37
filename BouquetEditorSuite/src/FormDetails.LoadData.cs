/*
 * Copies one service row of the main form's ViewService grid, chosen by RowIndex, into this
 * details form's text boxes, check boxes, combo boxes and bouquet list. Plain fields are copied as
 * text. Yes/no flags are set by comparing the cell text with localized words. The bouquets holding
 * the service are found by filtering a copy of the "bouquet" table, and each file is then named
 * from "bouquetindex" or, failing that, "alternativindex". For DVB-S, DVB-S2, DVB-C and DVB-T
 * rows, transponder settings are turned from display text back into digit codes and joined with
 * colons into TB_Other, in a layout picked by the "type" value of the "source" table.
 */
#pragma warning disable IDE1006, RCS1163, CA1707, CA1822, CS0108, CS0169, CS0414, CS0649

namespace BouquetEditorSuite
{
    using BouquetEditorSuite.My;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class FormDetails : Form
    {
        /// <summary>
        /// Needs RowIndex to point at a valid ViewService row, and FormMain.ChannelData to hold the
        /// "source", "bouquet", "bouquetindex" and "alternativindex" tables. A bad index, a missing
        /// table or a missing column throws and ends in the catch block, leaving the form filled
        /// only as far as it got. FormMain.ExportSort serves as a scratch view here, and on a full
        /// run it is left bound to a copy of "bouquetindex".
        /// </summary>
        public void LoadData()
        {
            try
            {
                // Both lists are emptied first because this method only adds to them. Without
                // this, loading another row would append to the previous row's tuner type and
                // bouquets.
                C_Type.Items.Clear();
                L_Bouquet.Items.Clear();

                // Every grid read goes through Rows[RowIndex].Cells by column name, so a renamed
                // grid column shows up only at run time, as an exception caught below.
                TB_Name.Text = Conversions.ToString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Name"].Value);
                TB_Provider.Text = Conversions.ToString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Provider"].Value);

                // The five key cells are joined with ':' and split again, giving an array ordered
                // service type, service id, transponder id, network id, namespace. A null cell
                // becomes an empty element. A value that itself holds ':' would add elements and
                // shift the later ones.
                string[] source = Conversions.ToString(
                    MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_ServiceType"].Value + ":" +
                    MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_ServiceID"].Value + ":" +
                    MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_TransponderID"].Value + ":" +
                    MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_NetworkID"].Value + ":" +
                    MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Namespace"].Value
                ).Split(':');

                // The reference text comes wholly from FormMain.MakeReference applied to that
                // five-element array; this form does not build it itself.
                TB_Reference.Text = MyProject.Forms.FormMain.MakeReference(source);
                TB_ServiceType.Text = Conversions.ToString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_ServiceType"].Value);
                TB_ServiceID.Text = Conversions.ToString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_ServiceID"].Value);
                // The service index box is filled from the DGV_ChannelNumber column.
                TB_ServiceIndex.Text = Conversions.ToString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_ChannelNumber"].Value);
                TB_VideoPid.Text = Conversions.ToString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_VideoPID"].Value);
                TB_AudioPid.Text = Conversions.ToString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_AudioPID"].Value);
                TB_TeletextPid.Text = Conversions.ToString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_TeletextPID"].Value);
                TB_PCRPid.Text = Conversions.ToString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_PcrPID"].Value);
                TB_AC3Pid.Text = Conversions.ToString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Ac3PID"].Value);
                TB_BitstreamDelay.Text = Conversions.ToString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_BitstreamDelay"].Value);
                TB_PCMDelay.Text = Conversions.ToString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_PCMDelay"].Value);
                // C_Type receives exactly one item, the raw tuner-type cell value. Selecting index
                // 0 makes that value the SelectedItem that the DVB-S, DVB-S2, DVB-C and DVB-T
                // branches below compare against.
                C_Type.Items.Add(RuntimeHelpers.GetObjectValue(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_TunerType"].Value));
                C_Type.SelectedIndex = 0;
                // Transponder, network and namespace are read again here for their own boxes,
                // separately from the reference array built above.
                TB_TransponderID.Text = Conversions.ToString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_TransponderID"].Value);
                TB_NetworkID.Text = Conversions.ToString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_NetworkID"].Value);
                TB_Namespace.Text = Conversions.ToString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Namespace"].Value);
                TB_Frequency.Text = Conversions.ToString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Frequence"].Value);

                // The encrypted box is cleared only when the cell text equals, case-sensitively,
                // the localized "No" or "Unknown" string. Any other text, including an empty cell,
                // checks it. A null cell value throws on ToString and sends control to the catch
                // block.
                if (string.Compare(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Decryption"].Value.ToString(), Language.GetString("No"), false) == 0 || string.Compare(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Decryption"].Value.ToString(), Language.GetString("Unknown"), false) == 0)
                    CB_Encrypted.Checked = false;
                else
                    CB_Encrypted.Checked = true;

                // The PMT, hide, new and keep boxes below share one rule: unchecked only on an
                // exact, case-sensitive match with the localized "No", and checked for every other
                // text.
                if (string.Compare(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_PMT"].Value.ToString(), Language.GetString("No"), false) == 0)
                    CB_PMT.Checked = false;
                else
                    CB_PMT.Checked = true;

                if (string.Compare(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Hide"].Value.ToString(), Language.GetString("No"), false) == 0)
                    CB_Hide.Checked = false;
                else
                    CB_Hide.Checked = true;

                if (string.Compare(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_New"].Value.ToString(), Language.GetString("No"), false) == 0)
                    CB_NewChannel.Checked = false;
                else
                    CB_NewChannel.Checked = true;

                if (string.Compare(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Keep"].Value.ToString(), Language.GetString("No"), false) == 0)
                    CB_Keep.Checked = false;
                else
                    CB_Keep.Checked = true;

                // The vendor string comes from the first row of the "source" table and is used
                // only later, to pick the TB_Other layout. An empty "source" table throws here,
                // before any bouquet or transponder data is filled.
                string vendor = Conversions.ToString(MyProject.Forms.FormMain.ChannelData.Tables["source"].Rows[0]["type"]);

                // The sub-channel marker image follows FormMain.Subchannel, a flag on the main
                // form, not a cell of this row.
                if (MyProject.Forms.FormMain.Subchannel)
                {
                    P_SubChannel.Image = My.Resources.Resources._Sub;
                }
                else
                {
                    P_SubChannel.Image = null;
                }

                // The filter is removed before the data source is swapped, so an expression
                // written for the previous table is not carried onto the new one.
                MyProject.Forms.FormMain.ExportSort.RemoveFilter();
                // The view is bound to a DataTable.Copy of "bouquet", so filtering and reading
                // here work on the copy, not on the table in FormMain.ChannelData.
                MyProject.Forms.FormMain.ExportSort.DataSource = MyProject.Forms.FormMain.ChannelData.Tables["bouquet"].Copy();
                // Rows are matched on all four identity columns as text. Each value has its single
                // quotes doubled so a quote inside a value cannot end the literal. For service id
                // 1234 and namespace ab'c the filter reads serviceid='1234' AND … AND
                // namespace='ab''c'.
                MyProject.Forms.FormMain.ExportSort.Filter = Conversions.ToString(
                    "serviceid='" + Convert.ToString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_ServiceID"].Value).Replace("'", "''") +
                    "' AND transponderid='" + Convert.ToString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_TransponderID"].Value).Replace("'", "''") +
                    "' AND networkid='" + Convert.ToString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_NetworkID"].Value).Replace("'", "''") +
                    "' AND namespace='" + Convert.ToString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Namespace"].Value).Replace("'", "''") + "'"
                );

                int firstRow = 0;
                // With no matching rows Count is 0 and lastRow becomes -1, so the loop body never
                // runs and L_Bouquet stays empty.
                int lastRow = checked(MyProject.Forms.FormMain.ExportSort.Count - 1);
                int row = firstRow;
                while (row <= lastRow)
                {
                    // Each matching bouquet row adds a list item with empty main text and a first
                    // sub-item holding the row's "filename". The second loop fills in the name and
                    // uses SubItems[1] as its lookup key.
                    L_Bouquet.Items.Add("").SubItems.Add(Conversions.ToString(NewLateBinding.LateIndexGet(MyProject.Forms.FormMain.ExportSort[row], new object[1] { "filename" }, null)));
                    checked { ++row; }
                }

                // The view is re-bound to a copy of "bouquetindex", the first place a bouquet file
                // name is looked up.
                MyProject.Forms.FormMain.ExportSort.RemoveFilter();
                MyProject.Forms.FormMain.ExportSort.DataSource = MyProject.Forms.FormMain.ChannelData.Tables["bouquetindex"].Copy();
                int firstItem = 0;
                // This loop walks the items just added and does not change their count, so
                // lastItem stays valid throughout.
                int lastItem = checked(L_Bouquet.Items.Count - 1);
                int item = firstItem;
                while (item <= lastItem)
                {
                    // A file named exactly "EPGRefresh" is not looked up in any table and is shown
                    // under that name.
                    if (string.Compare(L_Bouquet.Items[item].SubItems[1].Text, "EPGRefresh", false) != 0)
                    {
                        // The "file" column of the index table is matched against the stored file
                        // name, again with quotes doubled.
                        MyProject.Forms.FormMain.ExportSort.Filter = "file='" + L_Bouquet.Items[item].SubItems[1].Text.Replace("'", "''") + "'";
                        if (MyProject.Forms.FormMain.ExportSort.Count > 0)
                        {
                            // When several index rows share the file, the first row in the view
                            // supplies the display name.
                            L_Bouquet.Items[item].Text = Conversions.ToString(NewLateBinding.LateIndexGet(MyProject.Forms.FormMain.ExportSort[0], new object[1] { "name" }, null));
                        }
                        else
                        {
                            // The fallback swaps the view to a copy of "alternativindex" with the
                            // same filter. A file found in neither table gets the localized
                            // "Unknown" text.
                            MyProject.Forms.FormMain.ExportSort.RemoveFilter();
                            MyProject.Forms.FormMain.ExportSort.DataSource = MyProject.Forms.FormMain.ChannelData.Tables["alternativindex"].Copy();
                            MyProject.Forms.FormMain.ExportSort.Filter = "file='" + L_Bouquet.Items[item].SubItems[1].Text.Replace("'", "''") + "'";
                            if (MyProject.Forms.FormMain.ExportSort.Count > 0)
                            {
                                // As in the first lookup, the first alternative-index row with
                                // that file supplies the name.
                                L_Bouquet.Items[item].Text = Conversions.ToString(NewLateBinding.LateIndexGet(MyProject.Forms.FormMain.ExportSort[0], new object[1] { "name" }, null));
                            }
                            else
                            {
                                L_Bouquet.Items[item].Text = Language.GetString("Unknown");
                            }
                            // The view must go back to "bouquetindex" here. The next iteration
                            // only sets a new filter, and without this it would search the
                            // alternative table first.
                            MyProject.Forms.FormMain.ExportSort.RemoveFilter();
                            MyProject.Forms.FormMain.ExportSort.DataSource = MyProject.Forms.FormMain.ChannelData.Tables["bouquetindex"].Copy();
                        }
                    }
                    else
                    {
                        L_Bouquet.Items[item].Text = "EPGRefresh";
                    }
                    checked { ++item; }
                }

                // The four transport branches are exclusive and keyed on the exact tuner-type
                // text. For any other value, or for a vendor string other than the three checked
                // inside each branch, this call does not assign TB_Other.
                if (Operators.ConditionalCompareObjectEqual(C_Type.SelectedItem, "DVB-S", false))
                {
                    // Polarisation text maps V→0, H→1, L→2 and R→3. Any other text, such as an
                    // empty cell, matches none of these and goes into TB_Other unchanged.
                    string polarisation = MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Polarisation"].Value.ToString();
                    // The raw text is kept in a second variable, so each comparison tests the cell
                    // text while the first variable is overwritten with the code. The other
                    // mappings use the same pairing.
                    string polarisationText = polarisation;
                    if (string.Compare(polarisationText, "V", false) == 0)
                        polarisation = "0";
                    else if (string.Compare(polarisationText, "H", false) == 0)
                        polarisation = "1";
                    else if (string.Compare(polarisationText, "L", false) == 0)
                        polarisation = "2";
                    else if (string.Compare(polarisationText, "R", false) == 0)
                        polarisation = "3";

                    // FEC text maps localized Auto→0, 1/2→1 and so on up to 9/10→9 in the order
                    // listed, and localized "None"→15. Unmatched text falls back to 0, so "3/4"
                    // becomes "3" and "5/7" becomes "0".
                    string fec = Conversions.ToString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Fec"].Value);
                    string fecText = fec;
                    if (string.Compare(fecText, Language.GetString("Auto"), false) == 0)
                        fec = "0";
                    else if (string.Compare(fecText, "1/2", false) == 0)
                        fec = "1";
                    else if (string.Compare(fecText, "2/3", false) == 0)
                        fec = "2";
                    else if (string.Compare(fecText, "3/4", false) == 0)
                        fec = "3";
                    else if (string.Compare(fecText, "5/6", false) == 0)
                        fec = "4";
                    else if (string.Compare(fecText, "7/8", false) == 0)
                        fec = "5";
                    else if (string.Compare(fecText, "8/9", false) == 0)
                        fec = "6";
                    else if (string.Compare(fecText, "3/5", false) == 0)
                        fec = "7";
                    else if (string.Compare(fecText, "4/5", false) == 0)
                        fec = "8";
                    else if (string.Compare(fecText, "9/10", false) == 0)
                        fec = "9";
                    else if (string.Compare(fecText, Language.GetString("None"), false) == 0)
                        fec = "15";
                    else
                        fec = "0";

                    // Inversion maps localized Off→0 and On→1; the localized "Unknown" and every
                    // other text give 2.
                    string inversion = MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Inversion"].Value.ToString();
                    string inversionText = inversion;
                    if (string.Compare(inversionText, Language.GetString("Off"), false) == 0)
                        inversion = "0";
                    else if (string.Compare(inversionText, Language.GetString("On"), false) == 0)
                        inversion = "1";
                    else if (string.Compare(inversionText, Language.GetString("Unknown"), false) == 0)
                        inversion = "2";
                    else
                        inversion = "2";

                    // The "/4/" layout is symbol rate:polarisation:fec:orbital
                    // position:inversion:flags, with symbol rate, orbital position and flags
                    // copied as they stand. With cells 27500000, V, 3/4, 192, Off and 0 the result
                    // is 27500000:0:3:192:0:0.
                    if (string.Compare(vendor, "eDVB services /4/", false) == 0)
                    {
                        TB_Other.Text = Conversions.ToString(
                            MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_SymbolRate"].Value + ":" +
                            polarisation + ":" + fec + ":" +
                            MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_OrbitalPosition"].Value + ":" + inversion + ":" +
                            MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Flags"].Value);
                    }
                    else if (string.Compare(vendor, "eDVB services /3/", false) == 0)
                    {
                        // The "/3/" and "/2/" layouts are identical: the same five values as
                        // "/4/", without the trailing flags.
                        TB_Other.Text = Conversions.ToString(
                            MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_SymbolRate"].Value + ":" +
                            polarisation + ":" + fec + ":" +
                            MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_OrbitalPosition"].Value + ":" + inversion);
                    }
                    else if (string.Compare(vendor, "eDVB services /2/", false) == 0)
                    {
                        TB_Other.Text = Conversions.ToString(
                            MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_SymbolRate"].Value + ":" +
                            polarisation + ":" + fec + ":" +
                            MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_OrbitalPosition"].Value + ":" + inversion);
                    }
                }
                else if (Operators.ConditionalCompareObjectEqual(C_Type.SelectedItem, "DVB-S2", false))
                {
                    // The DVB-S2 branch repeats the DVB-S polarisation, FEC and inversion mappings
                    // and adds system, modulation, roll-off and pilot codes. Only the "/4/" layout
                    // uses the added codes.
                    string polarisation = MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Polarisation"].Value.ToString();
                    string polarisationText = polarisation;
                    if (string.Compare(polarisationText, "V", false) == 0)
                        polarisation = "0";
                    else if (string.Compare(polarisationText, "H", false) == 0)
                        polarisation = "1";
                    else if (string.Compare(polarisationText, "L", false) == 0)
                        polarisation = "2";
                    else if (string.Compare(polarisationText, "R", false) == 0)
                        polarisation = "3";

                    // System is 0 only for the exact text DVB-S; DVB-S2 and any other text give 1.
                    string system = MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_System"].Value.ToString();
                    string systemText = system;
                    if (string.Compare(systemText, "DVB-S", false) == 0)
                        system = "0";
                    else if (string.Compare(systemText, "DVB-S2", false) == 0)
                        system = "1";
                    else
                        system = "1";

                    // Satellite modulation maps localized Auto→0, QPSK→1, 8PSK→2 and QAM16→3, and
                    // anything else to 0.
                    string modulation = MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Modulation"].Value.ToString();
                    string modulationText = modulation;
                    if (string.Compare(modulationText, Language.GetString("Auto"), false) == 0)
                        modulation = "0";
                    else if (string.Compare(modulationText, "QPSK", false) == 0)
                        modulation = "1";
                    else if (string.Compare(modulationText, "8PSK", false) == 0)
                        modulation = "2";
                    else if (string.Compare(modulationText, "QAM16", false) == 0)
                        modulation = "3";
                    else
                        modulation = "0";

                    // Roll-off matches whole strings only: 0.35→0, 0.25→1, 0.20→2, others→0. A
                    // cell holding "0.2" therefore yields "0", the same code as 0.35.
                    string rollOff = MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Rolloff"].Value.ToString();
                    string rollOffText = rollOff;
                    if (string.Compare(rollOffText, "0.35", false) == 0)
                        rollOff = "0";
                    else if (string.Compare(rollOffText, "0.25", false) == 0)
                        rollOff = "1";
                    else if (string.Compare(rollOffText, "0.20", false) == 0)
                        rollOff = "2";
                    else
                        rollOff = "0";

                    // Pilot follows the same three-way rule as inversion: Off→0, On→1, everything
                    // else→2.
                    string pilot = MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Pilot"].Value.ToString();
                    string pilotText = pilot;
                    if (string.Compare(pilotText, Language.GetString("Off"), false) == 0)
                        pilot = "0";
                    else if (string.Compare(pilotText, Language.GetString("On"), false) == 0)
                        pilot = "1";
                    else if (string.Compare(pilotText, Language.GetString("Unknown"), false) == 0)
                        pilot = "2";
                    else
                        pilot = "2";

                    string inversion = MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Inversion"].Value.ToString();
                    string inversionText = inversion;
                    if (string.Compare(inversionText, Language.GetString("Off"), false) == 0)
                        inversion = "0";
                    else if (string.Compare(inversionText, Language.GetString("On"), false) == 0)
                        inversion = "1";
                    else if (string.Compare(inversionText, Language.GetString("Unknown"), false) == 0)
                        inversion = "2";
                    else
                        inversion = "2";

                    // Unlike the DVB-S branch, this FEC read uses Value.ToString(), which throws
                    // on a null cell and sends control to the catch block. The mapping itself is
                    // the same as for DVB-S.
                    string fec = MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Fec"].Value.ToString();
                    string fecText = fec;
                    if (string.Compare(fecText, Language.GetString("Auto"), false) == 0)
                        fec = "0";
                    else if (string.Compare(fecText, "1/2", false) == 0)
                        fec = "1";
                    else if (string.Compare(fecText, "2/3", false) == 0)
                        fec = "2";
                    else if (string.Compare(fecText, "3/4", false) == 0)
                        fec = "3";
                    else if (string.Compare(fecText, "5/6", false) == 0)
                        fec = "4";
                    else if (string.Compare(fecText, "7/8", false) == 0)
                        fec = "5";
                    else if (string.Compare(fecText, "8/9", false) == 0)
                        fec = "6";
                    else if (string.Compare(fecText, "3/5", false) == 0)
                        fec = "7";
                    else if (string.Compare(fecText, "4/5", false) == 0)
                        fec = "8";
                    else if (string.Compare(fecText, "9/10", false) == 0)
                        fec = "9";
                    else if (string.Compare(fecText, Language.GetString("None"), false) == 0)
                        fec = "15";
                    else
                        fec = "0";

                    // The "/4/" layout appends system:modulation:rolloff:pilot after the flags.
                    // For example, DVB-S2, 8PSK, 0.20 and On add 1:2:2:1. "/3/" and "/2/" drop the
                    // flags and all four S2 fields, giving the same five values as DVB-S.
                    if (string.Compare(vendor, "eDVB services /4/", false) == 0)
                    {
                        TB_Other.Text = Conversions.ToString(
                            MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_SymbolRate"].Value + ":" +
                            polarisation + ":" + fec + ":" +
                            MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_OrbitalPosition"].Value + ":" + inversion + ":" +
                            MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Flags"].Value + ":" + system + ":" +
                            modulation + ":" + rollOff + ":" + pilot);
                    }
                    else if (string.Compare(vendor, "eDVB services /3/", false) == 0)
                    {
                        TB_Other.Text = Conversions.ToString(
                            MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_SymbolRate"].Value + ":" +
                            polarisation + ":" + fec + ":" +
                            MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_OrbitalPosition"].Value + ":" + inversion);
                    }
                    else if (string.Compare(vendor, "eDVB services /2/", false) == 0)
                    {
                        TB_Other.Text = Conversions.ToString(
                            MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_SymbolRate"].Value + ":" +
                            polarisation + ":" + fec + ":" +
                            MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_OrbitalPosition"].Value + ":" + inversion);
                    }
                }
                else if (Operators.ConditionalCompareObjectEqual(C_Type.SelectedItem, "DVB-C", false))
                {
                    // Cable FEC stops at 8/9. The texts 3/5, 4/5 and 9/10 are not listed, so they
                    // fall to 0 here, while the satellite branches map them to 7, 8 and 9.
                    string fec = MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Fec"].Value.ToString();
                    string fecText = fec;
                    if (string.Compare(fecText, Language.GetString("Auto"), false) == 0)
                        fec = "0";
                    else if (string.Compare(fecText, "1/2", false) == 0)
                        fec = "1";
                    else if (string.Compare(fecText, "2/3", false) == 0)
                        fec = "2";
                    else if (string.Compare(fecText, "3/4", false) == 0)
                        fec = "3";
                    else if (string.Compare(fecText, "5/6", false) == 0)
                        fec = "4";
                    else if (string.Compare(fecText, "7/8", false) == 0)
                        fec = "5";
                    else if (string.Compare(fecText, "8/9", false) == 0)
                        fec = "6";
                    else if (string.Compare(fecText, Language.GetString("None"), false) == 0)
                        fec = "15";
                    else
                        fec = "0";

                    string inversion = MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Inversion"].Value.ToString();
                    string inversionText = inversion;
                    if (string.Compare(inversionText, Language.GetString("Off"), false) == 0)
                        inversion = "0";
                    else if (string.Compare(inversionText, Language.GetString("On"), false) == 0)
                        inversion = "1";
                    else if (string.Compare(inversionText, Language.GetString("Unknown"), false) == 0)
                        inversion = "2";
                    else
                        inversion = "2";

                    // Cable modulation counts the QAM orders upward: localized Auto→0, QAM16→1,
                    // QAM32→2, QAM64→3, QAM128→4, QAM256→5, any other text→0. These codes differ
                    // from the satellite ones, where QAM16 is 3.
                    string modulation = MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Modulation"].Value.ToString();
                    string modulationText = modulation;
                    if (string.Compare(modulationText, Language.GetString("Auto"), false) == 0)
                        modulation = "0";
                    else if (string.Compare(modulationText, "QAM16", false) == 0)
                        modulation = "1";
                    else if (string.Compare(modulationText, "QAM32", false) == 0)
                        modulation = "2";
                    else if (string.Compare(modulationText, "QAM64", false) == 0)
                        modulation = "3";
                    else if (string.Compare(modulationText, "QAM128", false) == 0)
                        modulation = "4";
                    else if (string.Compare(modulationText, "QAM256", false) == 0)
                        modulation = "5";
                    else
                        modulation = "0";

                    // The cable order is symbol rate:inversion:modulation:fec, with flags appended
                    // only for "/4/". For 6900000, On, QAM256 and 3/4 the "/3/" text is
                    // 6900000:1:5:3.
                    if (string.Compare(vendor, "eDVB services /4/", false) == 0)
                    {
                        TB_Other.Text = Conversions.ToString(
                            MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_SymbolRate"].Value + ":" +
                            inversion + ":" +
                            modulation + ":" + fec + ":" +
                            MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Flags"].Value);
                    }
                    else if (string.Compare(vendor, "eDVB services /3/", false) == 0)
                    {
                        TB_Other.Text = Conversions.ToString(
                            MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_SymbolRate"].Value + ":" +
                            inversion + ":" +
                            modulation + ":" + fec);
                    }
                    else if (string.Compare(vendor, "eDVB services /2/", false) == 0)
                    {
                        TB_Other.Text = Conversions.ToString(
                            MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_SymbolRate"].Value + ":" +
                            inversion + ":" +
                            modulation + ":" + fec);
                    }
                }
                else if (Operators.ConditionalCompareObjectEqual(C_Type.SelectedItem, "DVB-T", false))
                {
                    // The terrestrial mappings have no final else, so text matching none of their
                    // cases goes into TB_Other as read. Bandwidth maps 8MHZ→0, 7MHZ→1, 6MHZ→2 and
                    // localized Auto→3, case-sensitively, so "8MHz" would pass through unchanged.
                    string bandwidth = MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Bandwidth"].Value.ToString();
                    string bandwidthText = bandwidth;
                    if (string.Compare(bandwidthText, "8MHZ", false) == 0)
                        bandwidth = "0";
                    else if (string.Compare(bandwidthText, "7MHZ", false) == 0)
                        bandwidth = "1";
                    else if (string.Compare(bandwidthText, "6MHZ", false) == 0)
                        bandwidth = "2";
                    else if (string.Compare(bandwidthText, Language.GetString("Auto"), false) == 0)
                        bandwidth = "3";

                    // High- and low-priority code rates share one table: 1/2→0 through 7/8→4, and
                    // Auto→5. Each code is one less than the satellite FEC code for the same
                    // ratio.
                    string codeRateHP = MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_CodeRateHP"].Value.ToString();
                    string codeRateHPText = codeRateHP;
                    if (string.Compare(codeRateHPText, "1/2", false) == 0)
                        codeRateHP = "0";
                    else if (string.Compare(codeRateHPText, "2/3", false) == 0)
                        codeRateHP = "1";
                    else if (string.Compare(codeRateHPText, "3/4", false) == 0)
                        codeRateHP = "2";
                    else if (string.Compare(codeRateHPText, "5/6", false) == 0)
                        codeRateHP = "3";
                    else if (string.Compare(codeRateHPText, "7/8", false) == 0)
                        codeRateHP = "4";
                    else if (string.Compare(codeRateHPText, Language.GetString("Auto"), false) == 0)
                        codeRateHP = "5";

                    string codeRateLP = MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_CodeRateLP"].Value.ToString();
                    string codeRateLPText = codeRateLP;
                    if (string.Compare(codeRateLPText, "1/2", false) == 0)
                        codeRateLP = "0";
                    else if (string.Compare(codeRateLPText, "2/3", false) == 0)
                        codeRateLP = "1";
                    else if (string.Compare(codeRateLPText, "3/4", false) == 0)
                        codeRateLP = "2";
                    else if (string.Compare(codeRateLPText, "5/6", false) == 0)
                        codeRateLP = "3";
                    else if (string.Compare(codeRateLPText, "7/8", false) == 0)
                        codeRateLP = "4";
                    else if (string.Compare(codeRateLPText, Language.GetString("Auto"), false) == 0)
                        codeRateLP = "5";

                    // Terrestrial modulation maps QPSK→0, QAM16→1, QAM64→2 and localized Auto→3.
                    string modulation = MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Modulation"].Value.ToString();
                    string modulationText = modulation;
                    if (string.Compare(modulationText, "QPSK", false) == 0)
                        modulation = "0";
                    else if (string.Compare(modulationText, "QAM16", false) == 0)
                        modulation = "1";
                    else if (string.Compare(modulationText, "QAM64", false) == 0)
                        modulation = "2";
                    else if (string.Compare(modulationText, Language.GetString("Auto"), false) == 0)
                        modulation = "3";

                    // Transmission mode maps TM2k→0, TM8k→1 and localized Auto→2.
                    string transmissionMode = MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_TransmissionMode"].Value.ToString();
                    string transmissionModeText = transmissionMode;
                    if (string.Compare(transmissionModeText, "TM2k", false) == 0)
                        transmissionMode = "0";
                    else if (string.Compare(transmissionModeText, "TM8k", false) == 0)
                        transmissionMode = "1";
                    else if (string.Compare(transmissionModeText, Language.GetString("Auto"), false) == 0)
                        transmissionMode = "2";

                    // Guard interval runs from 1/32→0 up to 1/4→3, with localized Auto→4.
                    string guardInterval = MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_GuardInterval"].Value.ToString();
                    string guardIntervalText = guardInterval;
                    if (string.Compare(guardIntervalText, "1/32", false) == 0)
                        guardInterval = "0";
                    else if (string.Compare(guardIntervalText, "1/16", false) == 0)
                        guardInterval = "1";
                    else if (string.Compare(guardIntervalText, "1/8", false) == 0)
                        guardInterval = "2";
                    else if (string.Compare(guardIntervalText, "1/4", false) == 0)
                        guardInterval = "3";
                    else if (string.Compare(guardIntervalText, Language.GetString("Auto"), false) == 0)
                        guardInterval = "4";

                    // Hierarchy maps localized None→0, H1→1, H2→2, H4→3 and localized Auto→4.
                    string hierarchy = MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Hierarchy"].Value.ToString();
                    string hierarchyText = hierarchy;
                    if (string.Compare(hierarchyText, Language.GetString("None"), false) == 0)
                        hierarchy = "0";
                    else if (string.Compare(hierarchyText, "H1", false) == 0)
                        hierarchy = "1";
                    else if (string.Compare(hierarchyText, "H2", false) == 0)
                        hierarchy = "2";
                    else if (string.Compare(hierarchyText, "H4", false) == 0)
                        hierarchy = "3";
                    else if (string.Compare(hierarchyText, Language.GetString("Auto"), false) == 0)
                        hierarchy = "4";

                    // Unlike the other branches, terrestrial inversion has no fallback to 2: text
                    // other than Off, On or Unknown stays as read.
                    string inversion = MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Inversion"].Value.ToString();
                    string inversionText = inversion;
                    if (string.Compare(inversionText, Language.GetString("Off"), false) == 0)
                        inversion = "0";
                    else if (string.Compare(inversionText, Language.GetString("On"), false) == 0)
                        inversion = "1";
                    else if (string.Compare(inversionText, Language.GetString("Unknown"), false) == 0)
                        inversion = "2";

                    // The terrestrial layout is bandwidth:code rate HP:code rate
                    // LP:modulation:transmission mode:guard interval:hierarchy:inversion, plus
                    // flags for "/4/". With 8MHZ, 2/3, 1/2, QAM64, TM8k, 1/4, None, Off and flags
                    // 0 the result is 0:1:0:2:1:3:0:0:0.
                    if (string.Compare(vendor, "eDVB services /4/", false) == 0)
                    {
                        TB_Other.Text = Conversions.ToString(
                            bandwidth + ":" + codeRateHP + ":" +
                            codeRateLP + ":" + modulation + ":" +
                            transmissionMode + ":" + guardInterval + ":" +
                            hierarchy + ":" + inversion + ":" +
                            MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Flags"].Value);
                    }
                    else if (string.Compare(vendor, "eDVB services /3/", false) == 0)
                    {
                        TB_Other.Text = Conversions.ToString(
                            bandwidth + ":" + codeRateHP + ":" +
                            codeRateLP + ":" + modulation + ":" +
                            transmissionMode + ":" + guardInterval + ":" +
                            hierarchy + ":" + inversion);
                    }
                    else if (string.Compare(vendor, "eDVB services /2/", false) == 0)
                    {
                        TB_Other.Text = Conversions.ToString(
                            bandwidth + ":" + codeRateHP + ":" +
                            codeRateLP + ":" + modulation + ":" +
                            transmissionMode + ":" + guardInterval + ":" +
                            hierarchy + ":" + inversion);
                    }
                }

                // A non-empty category selects the first C_Category entry that begins with that
                // text, ignoring case. ComboBox.FindString returns -1 when none does, which leaves
                // nothing selected. An empty cell selects the entry for the localized "Unknown".
                string category = MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Category"].Value.ToString();
                if (string.Compare(category, "", false) != 0)
                    C_Category.SelectedIndex = C_Category.FindString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Category"].Value.ToString());
                else
                    C_Category.SelectedIndex = C_Category.FindString(Language.GetString("Unknown"));

                // The same variable is reused for the language cell, with the localized
                // "Undefined" as the entry chosen for an empty value.
                category = MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Language"].Value.ToString();
                if (string.Compare(category, "", false) != 0)
                    C_Language.SelectedIndex = C_Language.FindString(MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Language"].Value.ToString());
                else
                    C_Language.SelectedIndex = C_Language.FindString(Language.GetString("Undefined"));

                // FormMain.SetFilter runs only after the bouquet lookups have finished with
                // ExportSort.
                MyProject.Forms.FormMain.SetFilter();

                // CheckAllPicons runs last, once every field has been filled.
                CheckAllPicons();
            }
            catch (Exception ex)
            {
                // SetProjectError and ClearProjectError bracket the handler, so the Visual Basic
                // Err state holds this exception only while it is logged and reported.
                ProjectData.SetProjectError(ex);
                // The full exception text goes to FormMain.ErrorLog under the key
                // "LoadChannelError", while the user sees only the localized message. Fields set
                // before the failure keep their new values.
                MyProject.Forms.FormMain.ErrorLog("LoadChannelError", ex.ToString());
                Interaction.MsgBox(Language.GetString("LoadChannelError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                ProjectData.ClearProjectError();
            }
        }
    }
}
