/*
 * Finds a picon image for every row of the "service" and "bouquet" tables and stores it in the
 * row, with the image bytes in "piconfile" and a status code in "piconexist". The file name comes
 * either from the row's name or from five reference columns passed to MakeReference, as chosen by
 * the mainpicontype setting. It is first looked for directly under
 * bouqueteditorpath\Picons\style\type, and failing that through the shared SymlinkSort view, whose
 * "ref" column gives another path. CheckPicon does this on ChannelData and then calls SetStatus,
 * while ReCheckPicon does the same on ExportData without SetStatus. Codes written are 1 (direct
 * file), 5 (symlink target), 0 (NoPicon), 3 (bouquet flags 64) and 6 (bouquet with an "alternativ"
 * value).
 */
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace BouquetEditorSuite
{
    public partial class FormMain
    {
        /// <summary>
        /// Runs the service pass, then the bouquet pass, each in its own try block, so an exception
        /// in the first still lets the second run. The SymlinkSort filter from the last lookup
        /// stays set after the method returns.
        /// </summary>
        public void CheckPicon()
        {
            string PiconFile;
            // Holds each candidate path in turn: the full direct path, then the backslash-led key
            // looked up in SymlinkSort, then the resolved symlink target.
            string ServiceReference;

            try
            {
                // The bound is Count - 1 inclusive, so an empty table runs no iterations. If the
                // "service" table is absent, the indexer yields null and the exception ends up in
                // the catch below.
                for (int c = 0; c <= ChannelData.Tables["service"].Rows.Count - 1; c++)
                {
                    PiconFile = string.Empty;
                    ServiceReference = string.Empty;
                    string[] refer = null;

                    // An exact, case-sensitive match on "Name" selects name-based files. Any other
                    // value, including an empty one, takes the reference branch.
                    if (My.MySettingsProperty.Settings.mainpicontype == "Name")
                    {
                        // Replaces each of : * ? " < > | in the name with replacechar. For
                        // example, "News: 24" with replacechar "_" becomes "News_ 24.png".
                        // Backslashes and slashes are left as they are, so they still act as path
                        // separators in the result.
                        PiconFile = Regex.Replace(ChannelData.Tables["service"].Rows[c]["name"].ToString(), @"[\:\*\?""\<\>\|]", My.MySettingsProperty.Settings.replacechar) + ".png";
                    }
                    else
                    {
                        // Joins the five columns with ':' and splits them again into an array.
                        // Columns holding DBNull become empty entries. Because a colon inside any
                        // column value would also split, the array can hold more than five
                        // elements.
                        refer = (ChannelData.Tables["service"].Rows[c]["servicetype"] + ":" + ChannelData.Tables["service"].Rows[c]["serviceid"] + ":" + ChannelData.Tables["service"].Rows[c]["transponderid"] + ":" + ChannelData.Tables["service"].Rows[c]["networkid"] + ":" + ChannelData.Tables["service"].Rows[c]["namespace"]).Split(':');
                        // Only the string returned by MakeReference plus ".png" is used as the
                        // file name, so its format decides what files can match.
                        PiconFile = MakeReference(refer) + ".png";
                    }

                    // Builds the direct path. For example, path "C:\BE", style "Default", type
                    // "Name" and file "News_ 24.png" give C:\BE\Picons\Default\Name\News_ 24.png.
                    ServiceReference = My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons\" + My.MySettingsProperty.Settings.mainpiconstyle + @"\" + My.MySettingsProperty.Settings.mainpicontype + @"\" + PiconFile;

                    if (File.Exists(ServiceReference))
                    {
                        // Status 1 marks a picon found directly. Both columns are always written
                        // together, so a stale image never stays with a new code.
                        ChannelData.Tables["service"].Rows[c]["piconexist"] = "1";
                        ChannelData.Tables["service"].Rows[c]["piconfile"] = ImageToByteArray(ServiceReference);
                    }
                    else
                    {
                        // Builds the relative key compared against the symlink table's "name"
                        // column, such as \Default\Name\News_ 24.png, with the base path left off.
                        ServiceReference = @"\" + My.MySettingsProperty.Settings.mainpiconstyle + @"\" + My.MySettingsProperty.Settings.mainpicontype + @"\" + PiconFile;

                        // Clears the previous row's filter before the new one is set. Single
                        // quotes in the key are doubled, as RowFilter string literals require, so
                        // a name like "Tom's" stays one literal. The type and style settings are
                        // inserted without this escaping.
                        SymlinkSort.RemoveFilter();
                        SymlinkSort.Filter = "type='" + My.MySettingsProperty.Settings.mainpicontype + "' AND style='" + My.MySettingsProperty.Settings.mainpiconstyle + "' AND name='" + ServiceReference.Replace("'", "''") + "'";

                        // Exactly one matching entry is required. Zero matches, or duplicate
                        // entries for the same key, both fall through to NoPicon.
                        if (SymlinkSort.Count == 1)
                        {
                            // "ref" is appended right after "\Picons" with no separator added, so
                            // it must begin with one. A ref of \Default\Name\X.png gives
                            // C:\BE\Picons\Default\Name\X.png.
                            ServiceReference = My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons" + ((DataRowView)SymlinkSort[0]).Row["ref"];

                            if (File.Exists(ServiceReference))
                            {
                                ChannelData.Tables["service"].Rows[c]["piconfile"] = ImageToByteArray(ServiceReference);
                                // Status 5 marks a picon reached through a symlink entry.
                                ChannelData.Tables["service"].Rows[c]["piconexist"] = "5";
                            }
                            else
                            {
                                // The symlink entry exists, but its target file does not.
                                ChannelData.Tables["service"].Rows[c]["piconexist"] = "0";
                                ChannelData.Tables["service"].Rows[c]["piconfile"] = NoPicon;
                            }
                        }
                        else
                        {
                            ChannelData.Tables["service"].Rows[c]["piconexist"] = "0";
                            ChannelData.Tables["service"].Rows[c]["piconfile"] = NoPicon;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The first exception stops this loop, so the remaining service rows keep whatever
                // values they already held. The error is logged and shown to the user, and then
                // the bouquet pass still runs.
                ErrorLog("CheckServicePiconError", ex.ToString());
                Interaction.MsgBox(Language.GetString("CheckServicePiconError"), MsgBoxStyle.Critical, Language.GetString("Error"));
            }

            try
            {
                // Same lookup as the service pass, with two extra rules for bouquet rows.
                for (int b = 0; b <= ChannelData.Tables["bouquet"].Rows.Count - 1; b++)
                {
                    PiconFile = string.Empty;
                    ServiceReference = string.Empty;
                    string[] refer = null;

                    if (Conversions.ToDouble(ChannelData.Tables["bouquet"].Rows[b]["flags"].ToString()) != 0x40)
                    {
                        if (My.MySettingsProperty.Settings.mainpicontype == "Name")
                        {
                            PiconFile = Regex.Replace(ChannelData.Tables["bouquet"].Rows[b]["name"].ToString(), @"[\:\*\?""\<\>\|]", My.MySettingsProperty.Settings.replacechar) + ".png";
                        }
                        else
                        {
                            refer = (ChannelData.Tables["bouquet"].Rows[b]["servicetype"] + ":" + ChannelData.Tables["bouquet"].Rows[b]["serviceid"] + ":" + ChannelData.Tables["bouquet"].Rows[b]["transponderid"] + ":" + ChannelData.Tables["bouquet"].Rows[b]["networkid"] + ":" + ChannelData.Tables["bouquet"].Rows[b]["namespace"]).Split(':');
                            PiconFile = MakeReference(refer) + ".png";
                        }

                        ServiceReference = My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons\" + My.MySettingsProperty.Settings.mainpiconstyle + @"\" + My.MySettingsProperty.Settings.mainpicontype + @"\" + PiconFile;

                        // Here the image bytes are written before the status code, the reverse of
                        // the service pass. Both columns end up set either way.
                        if (File.Exists(ServiceReference))
                        {
                            ChannelData.Tables["bouquet"].Rows[b]["piconfile"] = ImageToByteArray(ServiceReference);
                            ChannelData.Tables["bouquet"].Rows[b]["piconexist"] = "1";
                        }
                        else
                        {
                            // This key has the same backslash-led layout as in the service pass,
                            // so both tables look up the same symlink entries.
                            ServiceReference = @"\" + My.MySettingsProperty.Settings.mainpiconstyle + @"\" + My.MySettingsProperty.Settings.mainpicontype + @"\" + PiconFile;

                            SymlinkSort.RemoveFilter();
                            SymlinkSort.Filter = "type='" + My.MySettingsProperty.Settings.mainpicontype + "' AND style='" + My.MySettingsProperty.Settings.mainpiconstyle + "' AND name='" + ServiceReference.Replace("'", "''") + "'";

                            if (SymlinkSort.Count == 1)
                            {
                                ServiceReference = My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons" + ((DataRowView)SymlinkSort[0]).Row["ref"];

                                if (File.Exists(ServiceReference))
                                {
                                    ChannelData.Tables["bouquet"].Rows[b]["piconfile"] = ImageToByteArray(ServiceReference);
                                    ChannelData.Tables["bouquet"].Rows[b]["piconexist"] = "5";
                                }
                                else
                                {
                                    ChannelData.Tables["bouquet"].Rows[b]["piconexist"] = "0";
                                    ChannelData.Tables["bouquet"].Rows[b]["piconfile"] = NoPicon;
                                }
                            }
                            else
                            {
                                ChannelData.Tables["bouquet"].Rows[b]["piconexist"] = "0";
                                ChannelData.Tables["bouquet"].Rows[b]["piconfile"] = NoPicon;
                            }
                        }

                        // Runs after the lookup and overrides its result. Any non-empty
                        // "alternativ" value replaces the found picon or NoPicon with the None.png
                        // template and sets status 6. The picon file has still been read by that
                        // point.
                        if (ChannelData.Tables["bouquet"].Rows[b]["alternativ"].ToString() != "")
                        {
                            ChannelData.Tables["bouquet"].Rows[b]["piconfile"] = ImageToByteArray(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Templates\None.png");
                            ChannelData.Tables["bouquet"].Rows[b]["piconexist"] = "6";
                        }
                    }
                    else
                    {
                        // Rows with flags 64 never get a picon lookup. They always receive the
                        // None.png template with status 3.
                        ChannelData.Tables["bouquet"].Rows[b]["piconfile"] = ImageToByteArray(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Templates\None.png");
                        ChannelData.Tables["bouquet"].Rows[b]["piconexist"] = "3";
                    }
                }
                // Reached only when every bouquet row has been processed without an exception. An
                // error in the service pass does not prevent this call.
                SetStatus();
            }
            catch (Exception ex)
            {
                // The bouquet rows after the failing one keep their earlier values, and SetStatus
                // is not called.
                ErrorLog("CheckBouquetPiconError", ex.ToString());
                Interaction.MsgBox(Language.GetString("CheckBouquetPiconError"), MsgBoxStyle.Critical, Language.GetString("Error"));
            }
        }

        /// <summary>
        /// Mirrors CheckPicon on ExportData's tables and uses the same settings and the shared
        /// SymlinkSort view. It does not call SetStatus, so nothing outside this dataset is
        /// refreshed here.
        /// </summary>
        public void ReCheckPicon()
        {
            string PiconFile;
            string ServiceReference;

            try
            {
                // An empty or missing "service" table behaves as in CheckPicon: no iterations, or
                // an exception caught below.
                for (int c = 0; c <= ExportData.Tables["service"].Rows.Count - 1; c++)
                {
                    PiconFile = string.Empty;
                    ServiceReference = string.Empty;
                    string[] refer = null;

                    if (My.MySettingsProperty.Settings.mainpicontype == "Name")
                    {
                        PiconFile = Regex.Replace(ExportData.Tables["service"].Rows[c]["name"].ToString(), @"[\:\*\?""\<\>\|]", My.MySettingsProperty.Settings.replacechar) + ".png";
                    }
                    else
                    {
                        refer = (ExportData.Tables["service"].Rows[c]["servicetype"] + ":" + ExportData.Tables["service"].Rows[c]["serviceid"] + ":" + ExportData.Tables["service"].Rows[c]["transponderid"] + ":" + ExportData.Tables["service"].Rows[c]["networkid"] + ":" + ExportData.Tables["service"].Rows[c]["namespace"]).Split(':');
                        PiconFile = MakeReference(refer) + ".png";
                    }

                    ServiceReference = My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons\" + My.MySettingsProperty.Settings.mainpiconstyle + @"\" + My.MySettingsProperty.Settings.mainpicontype + @"\" + PiconFile;

                    if (File.Exists(ServiceReference))
                    {
                        ExportData.Tables["service"].Rows[c]["piconexist"] = "1";
                        ExportData.Tables["service"].Rows[c]["piconfile"] = ImageToByteArray(ServiceReference);
                    }
                    else
                    {
                        ServiceReference = @"\" + My.MySettingsProperty.Settings.mainpiconstyle + @"\" + My.MySettingsProperty.Settings.mainpicontype + @"\" + PiconFile;

                        SymlinkSort.RemoveFilter();
                        // This changes the filter on the same SymlinkSort view that CheckPicon
                        // uses, so anything bound to that view sees the last key looked up here.
                        SymlinkSort.Filter = "type='" + My.MySettingsProperty.Settings.mainpicontype + "' AND style='" + My.MySettingsProperty.Settings.mainpiconstyle + "' AND name='" + ServiceReference.Replace("'", "''") + "'";

                        if (SymlinkSort.Count == 1)
                        {
                            ServiceReference = My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons" + ((DataRowView)SymlinkSort[0]).Row["ref"];

                            if (File.Exists(ServiceReference))
                            {
                                // Rebuilds the path just tested rather than reusing
                                // ServiceReference. The string is identical, so the result is the
                                // same.
                                ExportData.Tables["service"].Rows[c]["piconfile"] = ImageToByteArray(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons" + ((DataRowView)SymlinkSort[0]).Row["ref"]);
                                ExportData.Tables["service"].Rows[c]["piconexist"] = "5";
                            }
                            else
                            {
                                ExportData.Tables["service"].Rows[c]["piconexist"] = "0";
                                ExportData.Tables["service"].Rows[c]["piconfile"] = NoPicon;
                            }
                        }
                        else
                        {
                            ExportData.Tables["service"].Rows[c]["piconexist"] = "0";
                            ExportData.Tables["service"].Rows[c]["piconfile"] = NoPicon;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Uses the same error key as CheckPicon, so the log does not show which dataset
                // failed.
                ErrorLog("CheckServicePiconError", ex.ToString());
                Interaction.MsgBox(Language.GetString("CheckServicePiconError"), MsgBoxStyle.Critical, Language.GetString("Error"));
            }

            try
            {
                for (int b = 0; b <= ExportData.Tables["bouquet"].Rows.Count - 1; b++)
                {
                    PiconFile = string.Empty;
                    ServiceReference = string.Empty;
                    string[] refer = null;

                    // Same flags rule as in CheckPicon: a value equal to 64 skips the lookup, and
                    // a non-numeric value aborts the rest of the bouquet pass.
                    if (Conversions.ToDouble(ExportData.Tables["bouquet"].Rows[b]["flags"].ToString()) != 0x40)
                    {
                        if (My.MySettingsProperty.Settings.mainpicontype == "Name")
                        {
                            PiconFile = Regex.Replace(ExportData.Tables["bouquet"].Rows[b]["name"].ToString(), @"[\:\*\?""\<\>\|]", My.MySettingsProperty.Settings.replacechar) + ".png";
                        }
                        else
                        {
                            refer = (ExportData.Tables["bouquet"].Rows[b]["servicetype"] + ":" + ExportData.Tables["bouquet"].Rows[b]["serviceid"] + ":" + ExportData.Tables["bouquet"].Rows[b]["transponderid"] + ":" + ExportData.Tables["bouquet"].Rows[b]["networkid"] + ":" + ExportData.Tables["bouquet"].Rows[b]["namespace"]).Split(':');
                            PiconFile = MakeReference(refer) + ".png";
                        }

                        ServiceReference = My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons\" + My.MySettingsProperty.Settings.mainpiconstyle + @"\" + My.MySettingsProperty.Settings.mainpicontype + @"\" + PiconFile;

                        if (File.Exists(ServiceReference))
                        {
                            ExportData.Tables["bouquet"].Rows[b]["piconfile"] = ImageToByteArray(ServiceReference);
                            ExportData.Tables["bouquet"].Rows[b]["piconexist"] = "1";
                        }
                        else
                        {
                            ServiceReference = @"\" + My.MySettingsProperty.Settings.mainpiconstyle + @"\" + My.MySettingsProperty.Settings.mainpicontype + @"\" + PiconFile;

                            SymlinkSort.RemoveFilter();
                            SymlinkSort.Filter = "type='" + My.MySettingsProperty.Settings.mainpicontype + "' AND style='" + My.MySettingsProperty.Settings.mainpiconstyle + "' AND name='" + ServiceReference.Replace("'", "''") + "'";

                            if (SymlinkSort.Count == 1)
                            {
                                ServiceReference = My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons" + ((DataRowView)SymlinkSort[0]).Row["ref"];

                                if (File.Exists(ServiceReference))
                                {
                                    ExportData.Tables["bouquet"].Rows[b]["piconfile"] = ImageToByteArray(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons" + ((DataRowView)SymlinkSort[0]).Row["ref"]);
                                    ExportData.Tables["bouquet"].Rows[b]["piconexist"] = "5";
                                }
                                else
                                {
                                    ExportData.Tables["bouquet"].Rows[b]["piconexist"] = "0";
                                    ExportData.Tables["bouquet"].Rows[b]["piconfile"] = NoPicon;
                                }
                            }
                            else
                            {
                                ExportData.Tables["bouquet"].Rows[b]["piconexist"] = "0";
                                ExportData.Tables["bouquet"].Rows[b]["piconfile"] = NoPicon;
                            }
                        }

                        // A non-empty "alternativ" value again overrides the lookup result with
                        // None.png and status 6.
                        if (ExportData.Tables["bouquet"].Rows[b]["alternativ"].ToString() != "")
                        {
                            ExportData.Tables["bouquet"].Rows[b]["piconfile"] = ImageToByteArray(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Templates\None.png");
                            ExportData.Tables["bouquet"].Rows[b]["piconexist"] = "6";
                        }
                    }
                    else
                    {
                        // Rows with flags 64 get the template image and status 3, as in
                        // CheckPicon.
                        ExportData.Tables["bouquet"].Rows[b]["piconfile"] = ImageToByteArray(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Templates\None.png");
                        ExportData.Tables["bouquet"].Rows[b]["piconexist"] = "3";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any rows after the failure keep their previous picon values in ExportData.
                ErrorLog("CheckBouquetPiconError", ex.ToString());
                Interaction.MsgBox(Language.GetString("CheckBouquetPiconError"), MsgBoxStyle.Critical, Language.GetString("Error"));
            }
        }
    }
}
