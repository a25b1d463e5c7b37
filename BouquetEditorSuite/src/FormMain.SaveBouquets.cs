/*
 * Writes a receiver's bouquet export files into a target folder, choosing the format by BoxType
 * ("E1" or "E2"). SaveBouquet writes one file for each row of the bouquetindex table and fills it
 * with the bouquet table rows whose filename matches that row. SaveBouquetIndex writes the
 * top-level TV and Radio lists that point at those files. Both methods share the ExportSort view,
 * changing its DataSource and Filter as they go, and report each file name through BW_SaveFiles
 * before writing it. Any exception is logged and shown as a localized message box rather than
 * rethrown, and each completed file ends with an empty line and a fixed footer.
 */
using global::BouquetEditorSuite.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace BouquetEditorSuite
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Takes filename as a folder and combines it with fixed file names. For "E1" it writes
        /// bouquets, userbouquets.tv.epl and userbouquets.radio.epl, and for "E2" it writes
        /// bouquets.tv and bouquets.radio; any other BoxType returns before anything is written.
        /// </summary>
        public void SaveBouquetIndex(string filename)
        {
            try
            {
                // Both dictionaries are keyed by each row's index column so that bouquets are
                // written in index order rather than view order. Values are "path§file" in the E1
                // branch and the bare file name in the E2 branch.
                Dictionary<int, string> tv = new Dictionary<int, string>();
                Dictionary<int, string> radio = new Dictionary<int, string>();
                // The filters below apply to the bouquetindex table. Count and positional row
                // access refer to the filtered view.
                // SaveBouquet leaves its filename filter behind, which the index table cannot apply.
                this.ExportSort.RemoveFilter();
                this.ExportSort.DataSource = this.ExportData.Tables["bouquetindex"];
                // CompareString with false is a case-sensitive comparison, so "e2" or "E2 "
                // matches neither branch and leads to the early return.
                if (Operators.CompareString(BoxType, "E2", false) != 0)
                {
                    if (Operators.CompareString(BoxType, "E1", false) != 0)
                    {
                        return;
                    }
                    // The E1 bouquets file has fixed content and does not read the table.
                    StreamWriter writer = new StreamWriter(Path.Combine(filename, "bouquets"));
                    this.BW_SaveFiles.ReportProgress(0, "bouquets");
                    writer.WriteLine("eDVB bouquets /2/");
                    writer.WriteLine("bouquets");
                    writer.WriteLine("1");
                    writer.WriteLine("Empty");
                    writer.WriteLine("/");
                    writer.WriteLine("end");
                    writer.WriteLine("");
                    writer.Write("Saved with Bouquet Editor Suite v1.10");
                    writer.Close();
                    writer = new StreamWriter(Path.Combine(filename, "userbouquets.tv.epl"));
                    this.BW_SaveFiles.ReportProgress(0, "userbouquets.tv.epl");
                    writer.WriteLine("#NAME User - bouquets (TV)");
                    this.ExportSort.RemoveFilter();
                    this.ExportSort.Filter = "type='TV'";
                    // Count is read after the filter is set, so the loop walks only the TV rows.
                    int lastTvRow = this.ExportSort.Count - 1;
                    for (int i = 0; i <= lastTvRow; i++)
                    {
                        // Add throws on a duplicate index, which jumps to the catch and ends the
                        // export after the files already closed. The § separator lets the path and
                        // file name be split apart again below.
                        tv.Add(Conversions.ToInteger(NewLateBinding.LateGet(this.ExportSort[i], null, "row", new object[] { "index" }, null, null, null)), Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(NewLateBinding.LateGet(this.ExportSort[0], null, "row", new object[] { "path" }, null, null, null), "§"), NewLateBinding.LateGet(this.ExportSort[i], null, "row", new object[] { "file" }, null, null, null))));
                    }
                    int lastTvEntry = tv.Count - 1;
                    // Looking entries up by j requires the TV indices to be exactly 0 to Count-1.
                    // For example, indices 2, 0, 1 are written in the order 0, 1, 2, but indices
                    // 0, 2 raise KeyNotFoundException, which is caught below.
                    for (int j = 0; j <= lastTvEntry; j++)
                    {
                        string[] parts = tv[j].Split(new char[] { '§' });
                        // An empty path falls back to the default folder. E1Path is a form field,
                        // so it keeps the last entry's value after this method returns.
                        if (Operators.CompareString(parts[0], "", false) != 0)
                        {
                            this.E1Path = parts[0];
                        }
                        else
                        {
                            this.E1Path = "/var/tuxbox/config/enigma/";
                        }
                        string file = parts[1];
                        // fileParts[1] is the text between the first and second dots, so
                        // "userbouquet.abc.epl" gives "abc". A file name without a dot throws
                        // IndexOutOfRangeException, which is caught below.
                        string[] fileParts = file.Split(new char[] { '.' });
                        // With the default folder and "userbouquet.abc.epl", this writes
                        // "#SERVICE:
                        // 4097:7:0:abc:0:0:0:0:0:0:/var/tuxbox/config/enigma/userbouquet.abc.epl",
                        // followed by the #TYPE line and the bare full path.
                        writer.WriteLine("#SERVICE: 4097:7:0:" + fileParts[1] + ":0:0:0:0:0:0:" + this.E1Path + file);
                        writer.WriteLine("#TYPE 16385");
                        writer.WriteLine(this.E1Path + file);
                    }
                    writer.WriteLine("");
                    writer.Write("Saved with Bouquet Editor Suite v1.10");
                    writer.Close();
                    writer = new StreamWriter(Path.Combine(filename, "userbouquets.radio.epl"));
                    this.BW_SaveFiles.ReportProgress(0, "userbouquets.radio.epl");
                    writer.WriteLine("#NAME User - bouquets (Radio)");
                    // The TV filter is still active at this point, so it is cleared before the
                    // Radio filter is applied. The Radio steps then repeat the TV steps with the
                    // same rules on index and file name.
                    this.ExportSort.RemoveFilter();
                    this.ExportSort.Filter = "type='Radio'";
                    int lastRadioRow = this.ExportSort.Count - 1;
                    for (int k = 0; k <= lastRadioRow; k++)
                    {
                        radio.Add(Conversions.ToInteger(NewLateBinding.LateGet(this.ExportSort[k], null, "row", new object[] { "index" }, null, null, null)), Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(NewLateBinding.LateGet(this.ExportSort[0], null, "row", new object[] { "path" }, null, null, null), "§"), NewLateBinding.LateGet(this.ExportSort[k], null, "row", new object[] { "file" }, null, null, null))));
                    }
                    int lastRadioEntry = radio.Count - 1;
                    // As with TV, the Radio indices must run from 0 to Count-1 without gaps or
                    // duplicates.
                    for (int m = 0; m <= lastRadioEntry; m++)
                    {
                        string[] parts = radio[m].Split(new char[] { '§' });
                        if (Operators.CompareString(parts[0], "", false) != 0)
                        {
                            this.E1Path = parts[0];
                        }
                        else
                        {
                            this.E1Path = "/var/tuxbox/config/enigma/";
                        }
                        string file = parts[1];
                        string[] fileParts = file.Split(new char[] { '.' });
                        writer.WriteLine("#SERVICE: 4097:7:0:" + fileParts[1] + ":0:0:0:0:0:0:" + this.E1Path + file);
                        writer.WriteLine("#TYPE 16385");
                        writer.WriteLine(this.E1Path + file);
                    }
                    writer.WriteLine("");
                    writer.Write("Saved with Bouquet Editor Suite v1.10");
                    writer.Close();
                }
                else
                {
                    // In the E2 branch, each bouquet is referenced by its file name only, with no
                    // folder path.
                    StreamWriter writer2 = new StreamWriter(Path.Combine(filename, "bouquets.tv"));
                    this.BW_SaveFiles.ReportProgress(0, "bouquets.tv");
                    writer2.WriteLine("#NAME User - bouquets (TV)");
                    this.ExportSort.RemoveFilter();
                    this.ExportSort.Filter = "type='TV'";
                    int lastTvRow = this.ExportSort.Count - 1;
                    for (int n = 0; n <= lastTvRow; n++)
                    {
                        tv.Add(Conversions.ToInteger(NewLateBinding.LateGet(this.ExportSort[n], null, "row", new object[] { "index" }, null, null, null)), Conversions.ToString(NewLateBinding.LateGet(this.ExportSort[n], null, "row", new object[] { "file" }, null, null, null)));
                    }
                    int lastTvEntry = tv.Count - 1;
                    // Entries are again looked up by position, so the TV indices must be
                    // contiguous from 0.
                    for (int entry = 0; entry <= lastTvEntry; entry++)
                    {
                        // For tv[0] = "userbouquet.abc.tv" this writes "#SERVICE:
                        // 1:7:1:0:0:0:0:0:0:0:FROM BOUQUET "userbouquet.abc.tv" ORDER BY bouquet".
                        writer2.WriteLine("#SERVICE: 1:7:1:0:0:0:0:0:0:0:FROM BOUQUET \"" + tv[entry] + "\" ORDER BY bouquet");
                    }
                    writer2.WriteLine("");
                    writer2.Write("Saved with Bouquet Editor Suite v1.10");
                    writer2.Close();
                    writer2 = new StreamWriter(Path.Combine(filename, "bouquets.radio"));
                    this.BW_SaveFiles.ReportProgress(0, "bouquets.radio");
                    writer2.WriteLine("#NAME User - bouquets (Radio)");
                    // Clearing the filter here drops the TV filter before Radio rows are selected.
                    this.ExportSort.RemoveFilter();
                    this.ExportSort.Filter = "type='Radio'";
                    int lastRadioRow = this.ExportSort.Count - 1;
                    for (int row = 0; row <= lastRadioRow; row++)
                    {
                        radio.Add(Conversions.ToInteger(NewLateBinding.LateGet(this.ExportSort[row], null, "row", new object[] { "index" }, null, null, null)), Conversions.ToString(NewLateBinding.LateGet(this.ExportSort[row], null, "row", new object[] { "file" }, null, null, null)));
                    }
                    int lastRadioEntry = radio.Count - 1;
                    // Radio lookups use the same 0 to Count-1 rule, and a gap ends up in the catch
                    // below.
                    for (int entry = 0; entry <= lastRadioEntry; entry++)
                    {
                        writer2.WriteLine("#SERVICE: 1:7:1:0:0:0:0:0:0:0:FROM BOUQUET \"" + radio[entry] + "\" ORDER BY bouquet");
                    }
                    writer2.WriteLine("");
                    writer2.Write("Saved with Bouquet Editor Suite v1.10");
                    writer2.Close();
                }
            }
            catch (Exception ex)
            {
                // The error is logged under ExportBouquetIndexError and shown with localized text.
                // The method then returns normally, so a caller gets no exception to react to.
                ProjectData.SetProjectError(ex);
                this.ErrorLog("ExportBouquetIndexError", ex.ToString());
                Interaction.MsgBox(this.Language.GetString("ExportBouquetIndexError"), MsgBoxStyle.Critical, this.Language.GetString("Error"));
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Each row of bouquetindex produces one file, named by its file column, inside the folder
        /// filename. The file starts with a #NAME line taken from the row's name column, followed
        /// by one entry for each bouquet row whose filename equals that file name, in view order.
        /// </summary>
        public void SaveBouquet(string filename)
        {
            try
            {
                // When saving locally with no box type chosen, the mainservice setting supplies
                // BoxType. Without it, an empty BoxType would give every file only its #NAME line
                // and footer.
                if ((Operators.CompareString(SelectType, "SaveLocal", false) == 0) & (Operators.CompareString(BoxType, "", false) == 0))
                {
                    BoxType = MySettingsProperty.Settings.mainservice;
                }
                ExportSort.RemoveFilter();
                ExportSort.DataSource = ExportData.Tables["bouquet"];
                // The bouquetindex rows are read straight from the table, so the filter on
                // ExportSort does not limit which bouquets get a file.
                int lastIndex = ExportData.Tables["bouquetindex"].Rows.Count - 1;
                for (int i = 0; i <= lastIndex; i++)
                {
                    string bouquetFile = Conversions.ToString(ExportData.Tables["bouquetindex"].Rows[i]["file"]);
                    var streamWriter = new StreamWriter(Path.Combine(filename, bouquetFile));
                    BW_SaveFiles.ReportProgress(0, bouquetFile);
                    streamWriter.WriteLine(Operators.ConcatenateObject("#NAME ", ExportData.Tables["bouquetindex"].Rows[i]["name"]));
                    ExportSort.RemoveFilter();
                    // This filter selects the bouquet rows by exact file name, and it is still set
                    // when the method returns.
                    ExportSort.Filter = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("filename='", ExportData.Tables["bouquetindex"].Rows[i]["file"]), "'"));
                    // With no matching rows, the file still gets its #NAME line and the footer.
                    if (ExportSort.Count > 0)
                    {
                        int lastRow = ExportSort.Count - 1;
                        for (int j = 0; j <= lastRow; j++)
                        {
                            string channelName = Conversions.ToString(NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "channelname" }, null, null, null));
                            // A BoxType other than E1 or E2 writes no service lines at all.
                            if (Operators.CompareString(BoxType, "E1", false) == 0)
                            {
                                // The E1 format uses "#SERVICE:" with a colon and passes the five
                                // id columns through Dec2Hex. Conversions.ToLong throws on a value
                                // it cannot convert, which sends control to the catch.
                                streamWriter.WriteLine(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject("#SERVICE: 1:", NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "flags" }, null, null, null)), ":"),
                                    Dec2Hex(Conversions.ToLong(NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "servicetype" }, null, null, null))) + ":" +
                                    Dec2Hex(Conversions.ToLong(NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "serviceid" }, null, null, null))) + ":" +
                                    Dec2Hex(Conversions.ToLong(NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "transponderid" }, null, null, null))) + ":" +
                                    Dec2Hex(Conversions.ToLong(NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "networkid" }, null, null, null))) + ":" +
                                    Dec2Hex(Conversions.ToLong(NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "namespace" }, null, null, null))) + ":0:0:0"));
                                // A description line is written only when channelname differs from
                                // the name column or flags equals 64.
                                if (Operators.ConditionalCompareObjectNotEqual(channelName, NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "name" }, null, null, null), false) || Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "flags" }, null, null, null), 64, false))
                                {
                                    streamWriter.WriteLine("#DESCRIPTION: " + channelName);
                                }
                            }
                            else if (Operators.CompareString(BoxType, "E2", false) == 0)
                            {
                                // A non-empty alternativ column turns the entry into a FROM
                                // BOUQUET reference. Its ids are written as stored, without hex
                                // conversion, and no description line follows.
                                if (Operators.ConditionalCompareObjectNotEqual(NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "alternativ" }, null, null, null), "", false))
                                {
                                    streamWriter.WriteLine("#SERVICE 1:" +
                                        NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "flags" }, null, null, null) + ":" +
                                        NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "servicetype" }, null, null, null) + ":" +
                                        NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "serviceid" }, null, null, null) + ":" +
                                        NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "transponderid" }, null, null, null) + ":" +
                                        NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "networkid" }, null, null, null) + ":" +
                                        NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "namespace" }, null, null, null) + ":0:0:0:FROM BOUQUET \"" +
                                        NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "alternativ" }, null, null, null) + "\" ORDER BY bouquet");
                                }
                                else
                                {
                                    // The E2 format uses "#SERVICE" with no colon and converts the
                                    // ids with Dec2HexOne rather than Dec2Hex.
                                    streamWriter.WriteLine(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject("#SERVICE 1:", NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "flags" }, null, null, null)), ":"),
                                        Dec2HexOne(Conversions.ToLong(NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "servicetype" }, null, null, null))) + ":" +
                                        Dec2HexOne(Conversions.ToLong(NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "serviceid" }, null, null, null))) + ":" +
                                        Dec2HexOne(Conversions.ToLong(NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "transponderid" }, null, null, null))) + ":" +
                                        Dec2HexOne(Conversions.ToLong(NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "networkid" }, null, null, null))) + ":" +
                                        Dec2HexOne(Conversions.ToLong(NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "namespace" }, null, null, null))) + ":0:0:0"));
                                    if (Operators.ConditionalCompareObjectNotEqual(channelName, NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "name" }, null, null, null), false) || Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(ExportSort[j], null, "row", new object[] { "flags" }, null, null, null), 64, false))
                                    {
                                        // Each ';' in the channel name becomes ':', so "A;B" is
                                        // written as "#DESCRIPTION A:B".
                                        streamWriter.WriteLine("#DESCRIPTION " + channelName.Replace(";", ":"));
                                    }
                                }
                            }
                        }
                    }
                    // The footer is written and the file closed before the next bouquet's file is
                    // opened.
                    streamWriter.WriteLine("");
                    streamWriter.Write("Saved with Bouquet Editor Suite v1.10");
                    streamWriter.Close();
                }
            }
            catch (Exception ex)
            {
                // The first failure stops the remaining bouquets, while files already closed stay
                // on disk. The error is logged under ExportBouquetError and shown with localized
                // text.
                ProjectData.SetProjectError(ex);
                ErrorLog("ExportBouquetError", ex.ToString());
                Interaction.MsgBox(Language.GetString("ExportBouquetError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                ProjectData.ClearProjectError();
            }
        }
    }
}
