/*
 * Works out which picon image each bouquet row shows, fills the satellite and provider filter
 * lists, refreshes the status-bar counts, finds a bouquet row by file name on a background worker,
 * and loads the decrypted language resources. ReCheckBouquetPicon looks for a picon file, tries a
 * symlink lookup next, and then writes image bytes and a piconexist code into each row.
 * SetProvider and ReCheckBouquetPicon both end by calling SetStatus, so the counts follow any list
 * change. Each method catches its own exceptions, logs them and shows a localized message, except
 * LoadLanguage, which must run before Language can supply any text.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.XPath;
namespace BouquetEditorSuite
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Image bytes stored in a row's piconfile column when neither a direct picon file nor a
        /// matching symlink target exists.
        /// </summary>
        public byte[] NoPicon;
        /// <summary>
        /// View over the channel rows, whose items SetProvider reads through a late-bound "item"
        /// indexer.
        /// </summary>
        public BindingSource ChannelSort;
        /// <summary>
        /// Set by BW_BouquetIndex_DoWork to the file name passed as the worker argument, but only
        /// while the bouquet table has at least one row.
        /// </summary>
        public string BouquetFileName;
        /// <summary>
        /// Row index of the first bouquet row whose filename matches the worker argument, or the
        /// row count when none matches, or -1 after a cancelled search.
        /// </summary>
        public int BouquetFileIndex;
        internal virtual System.ComponentModel.BackgroundWorker BW_BouquetIndex { get; set; }
        internal virtual ToolStripStatusLabel B_Channels { get; set; }
        /// <summary>
        /// Codes written to piconexist: "1" for a direct file hit, "5" for a resolved symlink, "0"
        /// for no picon, "3" for rows whose flags equal 64, and "6" for rows with an alternative;
        /// the "6" case is applied last and overrides the others.
        /// </summary>
        public void ReCheckBouquetPicon()
        {
            try
            {
                ExportData = ChannelData;
                int loopTo = ExportData.Tables["bouquet"].Rows.Count - 1;
                for (int i = 0; i <= loopTo; i++)
                {
                    string PreferName = "";
                    string PiconFile = "";
                    string[] BouquetRef = null;
                    if (Conversions.ToDouble(ExportData.Tables["bouquet"].Rows[i]["flags"].ToString()) != 64)
                    {
                        if (Operators.CompareString(My.MySettingsProperty.Settings.mainpicontype, "Name", false) == 0)
                        {
                            // Replaces colon, asterisk, question mark, double quote, angle
                            // brackets and pipe with the replacechar setting, so "News: 24"
                            // becomes "News- 24.png" when replacechar is "-".
                            PreferName = Regex.Replace(Conversions.ToString(ExportData.Tables["bouquet"].Rows[i]["name"]), "[\\:*?\"<>|]", My.MySettingsProperty.Settings.replacechar) + ".png";
                        }
                        else
                        {
                            // Joins the five reference fields with colons and splits them again,
                            // giving a five-element array such as {"1","A","B","C","D"} when no
                            // field holds a colon of its own.
                            BouquetRef = (string[])NewLateBinding.LateGet(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(ExportData.Tables["bouquet"].Rows[i]["servicetype"], ":"), ExportData.Tables["bouquet"].Rows[i]["serviceid"]), ":"), ExportData.Tables["bouquet"].Rows[i]["transponderid"]), ":"), ExportData.Tables["bouquet"].Rows[i]["networkid"]), ":"), ExportData.Tables["bouquet"].Rows[i]["namespace"]), null, "Split", new object[] { ":" }, null, null, null);
                            PreferName = MakeReference(BouquetRef) + ".png";
                        }
                        // The picon path is built from the base folder, then the style, then the
                        // type, then the file name.
                        PiconFile = My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons\" + My.MySettingsProperty.Settings.mainpiconstyle + @"\" + My.MySettingsProperty.Settings.mainpicontype + @"\" + PreferName;
                        if (File.Exists(PiconFile))
                        {
                            ExportData.Tables["bouquet"].Rows[i]["piconfile"] = ImageToByteArray(PiconFile);
                            ExportData.Tables["bouquet"].Rows[i]["piconexist"] = "1";
                        }
                        else
                        {
                            // Same relative path as above without the base folder, because the
                            // symlink table stores names in this form.
                            string PreferPicon = @"\" + My.MySettingsProperty.Settings.mainpiconstyle + @"\" + My.MySettingsProperty.Settings.mainpicontype + @"\" + PreferName;
                            SymlinkSort.RemoveFilter();
                            // Single quotes in the name are doubled so the DataView filter
                            // expression stays valid.
                            SymlinkSort.Filter = "type='" + My.MySettingsProperty.Settings.mainpicontype + "' AND style='" + My.MySettingsProperty.Settings.mainpiconstyle + "' AND name='" + PreferPicon.Replace("'", "''") + "'";
                            // Only a match with exactly one row counts; zero or several matches
                            // fall through to the no-picon branch.
                            if (SymlinkSort.Count == 1)
                            {
                                // The stored ref is appended straight after "\Picons" with no
                                // separator added here.
                                string BasePath = Conversions.ToString(Operators.ConcatenateObject(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons", NewLateBinding.LateGet(SymlinkSort[0], null, "row", new object[] { "ref" }, null, null, null)));
                                if (File.Exists(BasePath))
                                {
                                    ExportData.Tables["bouquet"].Rows[i]["piconfile"] = ImageToByteArray(Conversions.ToString(Operators.ConcatenateObject(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons", NewLateBinding.LateGet(SymlinkSort[0], null, "row", new object[] { "ref" }, null, null, null))));
                                    ExportData.Tables["bouquet"].Rows[i]["piconexist"] = "5";
                                }
                                else
                                {
                                    ExportData.Tables["bouquet"].Rows[i]["piconexist"] = "0";
                                    ChannelData.Tables["bouquet"].Rows[i]["piconfile"] = NoPicon;
                                }
                            }
                            else
                            {
                                ExportData.Tables["bouquet"].Rows[i]["piconexist"] = "0";
                                ChannelData.Tables["bouquet"].Rows[i]["piconfile"] = NoPicon;
                            }
                        }
                        // Runs after the picon lookup, so any row with an alternative ends with
                        // the None template and code "6", whatever was found above.
                        if (Operators.CompareString(ChannelData.Tables["bouquet"].Rows[i]["alternativ"].ToString(), "", false) != 0)
                        {
                            ChannelData.Tables["bouquet"].Rows[i]["piconfile"] = ImageToByteArray(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Templates\None.png");
                            ChannelData.Tables["bouquet"].Rows[i]["piconexist"] = "6";
                        }
                    }
                    else
                    {
                        ExportData.Tables["bouquet"].Rows[i]["piconfile"] = ImageToByteArray(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Templates\None.png");
                        ExportData.Tables["bouquet"].Rows[i]["piconexist"] = "3";
                    }
                }
                // Refreshes the status counts before ExportData is released.
                SetStatus();
                ExportData = null;
            }
            catch (Exception ex2)
            {
                ProjectData.SetProjectError(ex2);
                var ex = ex2;
                ErrorLog("CheckBouquetPiconError", ex.ToString());
                Interaction.MsgBox((object)Language.GetString("CheckBouquetPiconError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Linear search over the bouquet rows on the worker thread. When the table has 3 rows and
        /// none matches, BouquetFileIndex ends at 3, the position just past the last row.
        /// </summary>
        private void BW_BouquetIndex_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Reset first so a cancelled run, which returns before the fallback below, leaves
                // -1 rather than a stale index.
                BouquetFileIndex = -1;
                int loopTo = ChannelData.Tables["bouquet"].Rows.Count - 1;
                for (int i = 0; i <= loopTo; i++)
                {
                    // Cancellation is checked once per row before comparing, so a cancelled search
                    // sets e.Cancel and leaves the fallback step unrun.
                    if (BW_BouquetIndex.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    string ChannelFile = ChannelData.Tables["bouquet"].Rows[i]["filename"].ToString();
                    BouquetFileName = Conversions.ToString(e.Argument);
                    // Compares as text, case-sensitively, and stops at the first match, so
                    // duplicate file names resolve to the lowest index.
                    if (Operators.ConditionalCompareObjectEqual(ChannelFile, e.Argument, false))
                    {
                        BouquetFileIndex = i;
                        break;
                    }
                }
                if (BouquetFileIndex == -1)
                {
                    BouquetFileIndex = ChannelData.Tables["bouquet"].Rows.Count;
                }
            }
            catch (Exception ex2)
            {
                ProjectData.SetProjectError(ex2);
                var ex = ex2;
                ErrorLog("GetIndexError", ex.ToString());
                Interaction.MsgBox((object)Language.GetString("GetIndexError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Fills the filters only while the provider combo has fewer than two entries, so a second
        /// call after the lists are filled does nothing.
        /// </summary>
        public void SetProvider()
        {
            try
            {
                var items = new List<string>();
                if (C_ProviderFilter.Items.Count < 2)
                {
                    int loopTo = ChannelSort.Count - 1;
                    for (int i = 0; i <= loopTo; i++)
                    {
                        // A satellite entry uses satname when it is non-empty and otherwise the
                        // orbital position, and each value is added once.
                        if (!C_SatelliteFilter.Items.Contains((object)NewLateBinding.LateGet(ChannelSort[i], null, "item", new object[] { "satname" }, null, null, null)))
                        {
                            if (Operators.CompareString(NewLateBinding.LateGet(ChannelSort[i], null, "item", new object[] { "satname" }, null, null, null).ToString(), "", false) != 0)
                            {
                                C_SatelliteFilter.Items.Add((object)NewLateBinding.LateGet(ChannelSort[i], null, "item", new object[] { "satname" }, null, null, null));
                            }
                            else if (!C_SatelliteFilter.Items.Contains((object)NewLateBinding.LateGet(ChannelSort[i], null, "item", new object[] { "orbitalposition" }, null, null, null)))
                            {
                                C_SatelliteFilter.Items.Add((object)NewLateBinding.LateGet(ChannelSort[i], null, "item", new object[] { "orbitalposition" }, null, null, null));
                            }
                        }
                        // Providers are collected without duplicates and sorted before they are
                        // added.
                        if (!items.Contains(Conversions.ToString(NewLateBinding.LateGet(ChannelSort[i], null, "item", new object[] { "provider" }, null, null, null))))
                        {
                            items.Add(Conversions.ToString(NewLateBinding.LateGet(ChannelSort[i], null, "item", new object[] { "provider" }, null, null, null)));
                        }
                    }
                    items.Sort();
                    // Providers go in only when the combo holds exactly one entry; an empty combo
                    // receives none.
                    if (C_ProviderFilter.Items.Count == 1)
                    {
                        int loopTo1 = items.Count - 1;
                        for (int i = 0; i <= loopTo1; i++)
                        {
                            C_ProviderFilter.Items.Add((object)items[i]);
                        }
                    }
                }
            }
            catch (Exception ex2)
            {
                ProjectData.SetProjectError(ex2);
                var ex = ex2;
                ErrorLog("SetProviderError", ex.ToString());
                Interaction.MsgBox((object)Language.GetString("SetProviderError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                ProjectData.ClearProjectError();
            }
            // Placed outside the try, so the counts are refreshed even when filling the lists
            // fails.
            SetStatus();
        }
        /// <summary>
        /// Writes four status texts; the provider and satellite counts leave out each combo's first
        /// entry, so a combo with 4 entries shows 3 and one with only that entry shows 0.
        /// </summary>
        public void SetStatus()
        {
            try
            {
                int Channels = 0;
                int Provider = 0;
                int Satellites = 0;
                if (ChannelData.Tables["service"].Rows.Count > 0)
                {
                    Channels = ChannelData.Tables["service"].Rows.Count;
                }
                if (C_ProviderFilter.Items.Count - 1 > 0)
                {
                    Provider = C_ProviderFilter.Items.Count - 1;
                }
                if (C_SatelliteFilter.Items.Count - 1 > 0)
                {
                    Satellites = C_SatelliteFilter.Items.Count - 1;
                }
                // Shows visible rows against total service rows, for example "Channels: 120/500".
                ST_Channels.Text = Language.GetString("Channels") + ": " + ViewService.RowCount + "/" + Channels;
                ST_Provider.Text = Language.GetString("Provider") + ": " + Provider;
                ST_Satellites.Text = Language.GetString("Satellites") + ": " + Satellites;
                B_Channels.Text = Language.GetString("Channels") + ": " + ViewBouquet.RowCount;
            }
            catch (Exception ex2)
            {
                ProjectData.SetProjectError(ex2);
                var ex = ex2;
                ErrorLog("SetStatusError", ex.ToString());
                Interaction.MsgBox((object)Language.GetString("SetStatusError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Decrypts a language resource assembly into a temp file and loads it as the Language
        /// ResourceManager. The file holds the IV in its first rijndaelIvLength bytes, followed by
        /// the ciphertext.
        /// </summary>
        public void LoadLanguage(string path, string hash, int rijndaelIvLength)
        {
            try
            {
                var myRijndael = new RijndaelManaged();
                var md5 = new MD5CryptoServiceProvider();
                // The key is the 16-byte MD5 digest of the UTF-8 bytes of hash, which selects a
                // 128-bit Rijndael key.
                byte[] key = md5.ComputeHash(Encoding.UTF8.GetBytes(hash));
                var crypted = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                string temp = Path.GetTempFileName();
                var objTemp = new FileStream(temp, FileMode.Create, FileAccess.Write, FileShare.None);
                byte[] iv = new byte[rijndaelIvLength];
                md5.Clear();
                // The IV is read before the CryptoStream is built, so decryption starts at the
                // first byte after it.
                crypted.Read(iv, 0, rijndaelIvLength);
                // With the default 128-bit block size the IV must be 16 bytes long; any other
                // length throws and reaches the catch below.
                myRijndael.IV = iv;
                myRijndael.Key = key;
                var objCrypt = new CryptoStream(crypted, myRijndael.CreateDecryptor(), CryptoStreamMode.Read);
                // Sized from the ciphertext length plus one, and filled by a single Read whose
                // returned count is not used, so the whole buffer is written to the temp file.
                byte[] buffer = new byte[(int)(crypted.Length - rijndaelIvLength) + 1];
                objCrypt.Read(buffer, 0, buffer.Length);
                objTemp.Write(buffer, 0, buffer.Length);
                objTemp.Close();
                crypted.Close();
                objCrypt.Close();
                myRijndael.Clear();
                // The resources are looked up under the base name "language" in the assembly
                // loaded from the temp file.
                Language = new ResourceManager("language", Assembly.LoadFile(temp));
            }
            catch (Exception ex2)
            {
                ProjectData.SetProjectError(ex2);
                var ex = ex2;
                ErrorLog("LoadLanguageError", ex.ToString());
                // The message is hard-coded in English because no localized strings are available
                // when loading fails.
                Interaction.MsgBox((object)"Could not load the language file!", MsgBoxStyle.Critical, "Error");
                // Ends the process, since every other message in the form depends on Language.
                Environment.Exit(0);
                ProjectData.ClearProjectError();
            }
        }
    }
}
