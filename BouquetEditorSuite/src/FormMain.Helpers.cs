using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
    public partial class FormMain : global::System.Windows.Forms.Form
    {

        /// <summary>
        /// The texts are read from Language at call time, so a later language change does not
        /// update them until this runs again.
        /// </summary>
        public void SetToolTips()
        {
            this.FilterToolTip.SetToolTip(this.CB_PiconFilter, this.Language.GetString("HidePicons"));
            this.FilterToolTip.SetToolTip(this.CB_FTA, this.Language.GetString("OnlyFTA"));
            this.FilterToolTip.SetToolTip(this.CB_InBouquet, this.Language.GetString("OnlyInBouquet"));
            this.FilterToolTip.SetToolTip(this.CB_NewChannels, this.Language.GetString("OnlyNewChannels"));
        }

        private bool GetIndex(string sName)
        {
            var returnValue = false;
            // This is an exact, case-sensitive match against FindString, with null treated as
            // empty on both sides.
            if ((sName ?? "") == (this.FindString ?? ""))
                returnValue = true;
            return returnValue;
        }

        /// <summary>
        /// Removes every "&lt;...&gt;" span, so "&lt;b&gt;Hi&lt;/b&gt;" gives "Hi". A '&lt;' with
        /// no closing '&gt;' is kept.
        /// </summary>
        public string StripTags(string HTML)
        {
            return global::System.Text.RegularExpressions.Regex.Replace(HTML, @"<[^>]*>", "");
        }

        public void ErrorLog(string title, string message)
        {
            // Every exception is swallowed, so logging never raises into the calling error
            // handler.
            try
            {
                // Copy then Clear keeps the schema of the "log" table from FormLog without its
                // rows.
                var LogData_in = BouquetEditorSuite.My.MyProject.Forms.FormLog.LogData.Copy();
                LogData_in.Clear();
                string setLogPath;
                if (global::System.IO.File.Exists(BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/ErrorLog.xml"))
                {
                    setLogPath = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/ErrorLog.xml";
                    // The whole log file is deleted once it was last accessed 10 or more days ago,
                    // so old entries are dropped in bulk rather than trimmed.
                    var days = (DateTime.Now - global::System.IO.File.GetLastAccessTime(setLogPath)).Days;
                    if (days >= 10)
                        global::System.IO.File.Delete(setLogPath);
                }
                if (global::System.IO.File.Exists(BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/ErrorLog.xml"))
                    LogData_in.ReadXml(BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/ErrorLog.xml");
                var newLogRow = LogData_in.Tables["log"].NewRow();
                // rowid is the number of rows already present, so the first entry gets 0.
                newLogRow["rowid"] = LogData_in.Tables["log"].Rows.Count;
                newLogRow["date"] = DateTime.Now;
                newLogRow["error"] = title;
                newLogRow["description"] = message;
                LogData_in.Tables["log"].Rows.Add(newLogRow);
                setLogPath = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/ErrorLog.xml";
                // The existing file is removed before the full table, old rows plus the new one,
                // is written back.
                if (global::System.IO.File.Exists(setLogPath))
                    global::System.IO.File.Delete(setLogPath);

                LogData_in.WriteXml(setLogPath);
            }
            catch (Exception ex)
            {
            }
        }

        public void LoadProfiles()
        {
            try
            {
                MI_OpenFile.DropDownItems.Clear();
                MI_SaveAs.DropDownItems.Clear();
                MI_ExportPicons.DropDownItems.Clear();
                MI_ImportPicons.DropDownItems.Clear();

                TS_OpenFile.DropDownItems.Clear();
                TS_SaveAs.DropDownItems.Clear();
                TS_ExportPicons.DropDownItems.Clear();
                TS_ImportPicons.DropDownItems.Clear();

                // The fixed "local" entries are re-added first after clearing, so they always head
                // each list.
                MI_OpenFile.DropDownItems.Add(MI_OpenFileLocal);
                MI_SaveAs.DropDownItems.Add(MI_SaveAsLocal);
                MI_ImportPicons.DropDownItems.Add(MI_ImportLocalPicons);
                MI_ExportPicons.DropDownItems.Add(MI_ExportLocalPicons);

                TS_OpenFile.DropDownItems.Add(TS_OpenFileLocal);
                TS_SaveAs.DropDownItems.Add(TS_SaveAsLocal);
                TS_ImportPicons.DropDownItems.Add(TS_ImportLocalPicons);
                TS_ExportPicons.DropDownItems.Add(TS_ExportLocalPicons);

                // With more than one stored profile, entry 0 is skipped; with exactly one, it is
                // shown.
                int first = 0;
                if (BouquetEditorSuite.My.MySettingsProperty.Settings.networkprofiles.Count > 1)
                    first = 1;

                var loopTo = BouquetEditorSuite.My.MySettingsProperty.Settings.networkprofiles.Count - 1;
                for (var i = first; i <= loopTo; i++)
                {
                    // Field 0 of each '†'-separated profile is the name shown on every menu item.
                    // The item names carry the index i.
                    var profiles = BouquetEditorSuite.My.MySettingsProperty.Settings.networkprofiles[i].Split('†');

                    var TempMenu_Open = new ToolStripMenuItem();
                    TempMenu_Open.Name = "MI_OpenFileBox" + i;
                    TempMenu_Open.Text = profiles[0];
                    TempMenu_Open.Image = BouquetEditorSuite.My.Resources.Resources.Box;
                    if (!MI_OpenFile.DropDownItems.Contains(TempMenu_Open))
                    {
                        MI_OpenFile.DropDownItems.Add(TempMenu_Open);
                        TempMenu_Open.Click += MI_OpenFileBox_Click;
                    }

                    var TempMenu_Save = new ToolStripMenuItem();
                    TempMenu_Save.Name = "MI_SaveAsBox" + i;
                    TempMenu_Save.Text = profiles[0];
                    TempMenu_Save.Image = BouquetEditorSuite.My.Resources.Resources.Box;
                    if (!MI_SaveAs.DropDownItems.Contains(TempMenu_Save))
                    {
                        MI_SaveAs.DropDownItems.Add(TempMenu_Save);
                        TempMenu_Save.Click += MI_SaveAsBox_Click;
                    }

                    var TempMenu_ExPicons = new ToolStripMenuItem();
                    TempMenu_ExPicons.Name = "MI_ExportBoxPicons" + i;
                    TempMenu_ExPicons.Text = profiles[0];
                    TempMenu_ExPicons.Image = BouquetEditorSuite.My.Resources.Resources.Box;
                    if (!MI_ExportPicons.DropDownItems.Contains(TempMenu_ExPicons))
                    {
                        MI_ExportPicons.DropDownItems.Add(TempMenu_ExPicons);
                        TempMenu_ExPicons.Click += MI_ExportBoxPicons_Click;
                    }

                    var TempMenu_ImPicons = new ToolStripMenuItem();
                    TempMenu_ImPicons.Name = "MI_ImportBoxPicons" + i;
                    TempMenu_ImPicons.Text = profiles[0];
                    TempMenu_ImPicons.Image = BouquetEditorSuite.My.Resources.Resources.Box;
                    if (!MI_ImportPicons.DropDownItems.Contains(TempMenu_ImPicons))
                    {
                        MI_ImportPicons.DropDownItems.Add(TempMenu_ImPicons);
                        TempMenu_ImPicons.Click += MI_ImportBoxPicons_Click;
                    }

                    //split menus

                    var TempMenu_Open_S = new ToolStripMenuItem();
                    TempMenu_Open_S.Name = "TS_OpenFileBox" + i;
                    TempMenu_Open_S.Text = profiles[0];
                    TempMenu_Open_S.Image = BouquetEditorSuite.My.Resources.Resources.Box;
                    if (!TS_OpenFile.DropDownItems.Contains(TempMenu_Open_S))
                    {
                        TS_OpenFile.DropDownItems.Add(TempMenu_Open_S);
                        // Split-button items share their click handlers with the main-menu items.
                        TempMenu_Open_S.Click += MI_OpenFileBox_Click;
                    }

                    var TempMenu_Save_S = new ToolStripMenuItem();
                    TempMenu_Save_S.Name = "TS_SaveAsBox" + i;
                    TempMenu_Save_S.Text = profiles[0];
                    TempMenu_Save_S.Image = BouquetEditorSuite.My.Resources.Resources.Box;
                    if (!TS_SaveAs.DropDownItems.Contains(TempMenu_Save_S))
                    {
                        TS_SaveAs.DropDownItems.Add(TempMenu_Save_S);
                        TempMenu_Save_S.Click += MI_SaveAsBox_Click;
                    }

                    var TempMenu_ExPicons_S = new ToolStripMenuItem();
                    TempMenu_ExPicons_S.Name = "TS_ExportBoxPicons" + i;
                    TempMenu_ExPicons_S.Text = profiles[0];
                    TempMenu_ExPicons_S.Image = BouquetEditorSuite.My.Resources.Resources.Box;
                    if (!TS_ExportPicons.DropDownItems.Contains(TempMenu_ExPicons_S))
                    {
                        TS_ExportPicons.DropDownItems.Add(TempMenu_ExPicons_S);
                        TempMenu_ExPicons_S.Click += MI_ExportBoxPicons_Click;
                    }

                    var TempMenu_ImPicons_S = new ToolStripMenuItem();
                    TempMenu_ImPicons_S.Name = "TS_ImportBoxPicons" + i;
                    TempMenu_ImPicons_S.Text = profiles[0];
                    TempMenu_ImPicons_S.Image = BouquetEditorSuite.My.Resources.Resources.Box;
                    if (!TS_ImportPicons.DropDownItems.Contains(TempMenu_ImPicons_S))
                    {
                        TS_ImportPicons.DropDownItems.Add(TempMenu_ImPicons_S);
                        TempMenu_ImPicons_S.Click += MI_ImportBoxPicons_Click;
                    }

                    //profile menu

                    var TempMenu_Profile = new ToolStripMenuItem();
                    TempMenu_Profile.Name = "TS_ProfileSelect" + i;
                    TempMenu_Profile.Text = profiles[0];
                    TempMenu_Profile.Image = BouquetEditorSuite.My.Resources.Resources.Box;
                    if (!TS_ProfileSelect.DropDownItems.Contains(TempMenu_Profile))
                    {
                        TS_ProfileSelect.DropDownItems.Add(TempMenu_Profile);

                        TempMenu_Profile.Click += TS_ProfileSelect_Click;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog("LoadProfilesError", ex.ToString());
                Interaction.MsgBox(this.Language.GetString("LoadProfilesError"), MsgBoxStyle.Critical, this.Language.GetString("Error"));
            }
        }

        /// <summary>
        /// Loads the first stored profile whose field 0 equals profil into the connection fields.
        /// Fields are separated by '†'. Returns false when no name matches, or when a record has
        /// too few fields or a non-numeric SSL flag, since both throw into the catch.
        /// </summary>
        public bool LoadProfil(string profil)
        {
            try
            {
                var loopTo = BouquetEditorSuite.My.MySettingsProperty.Settings.networkprofiles.Count - 1;
                for (var i = 0; i <= loopTo; i++)
                {
                    var profiles = BouquetEditorSuite.My.MySettingsProperty.Settings.networkprofiles[i].Split('†');

                    if ((profiles[0] ?? "") == (profil ?? ""))
                    {
                        ProfilName = profiles[0];
                        FTPIP = profiles[1];
                        FTPPort = profiles[2];
                        FTPUserName = profiles[3];
                        FTPPassword = profiles[4];
                        // Only the exact text "0" turns FTPMode off; any other value, including
                        // empty, turns it on.
                        if ((profiles[5] ?? "") == "0")
                        {
                            FTPMode = false;
                        }
                        else
                        {
                            FTPMode = true;
                        }

                        HTTPIP = profiles[6];
                        HTTPPort = profiles[7];
                        HTTPAuth = profiles[8];
                        HTTPSSL = profiles[9];

                        // HTTPSSL must parse as a number. 1 selects https, and any other number
                        // selects http.
                        if (Conversions.ToDouble(HTTPSSL) == 1)
                        {
                            httpType = "https";
                        }
                        else
                        {
                            httpType = "http";
                        }

                        TelnetPort = profiles[10];
                        TelnetUserName = profiles[11];
                        TelnetPassword = profiles[12];
                        TelnetAuthU = "1";

                        MultiTuner = profiles[15];

                        // Field 16 is compared with the localized E2/E1 labels, so a profile saved
                        // under another UI language matches neither. In that case BoxType and
                        // TelnetAuthP keep their previous values.
                        if ((profiles[16] ?? "") == (Language.GetString("E2") ?? ""))
                        {
                            BoxType = "E2";
                            // TelnetAuthP is "0" only for an E2 box whose telnet password equals
                            // this literal.
                            if ((TelnetPassword ?? "") != "dreambox")
                            {
                                TelnetAuthP = "1";
                            }
                            else
                            {
                                TelnetAuthP = "0";
                            }
                        }
                        else if ((profiles[16] ?? "") == (Language.GetString("E1") ?? ""))
                        {
                            BoxType = "E1";
                            TelnetAuthP = "1";
                        }
                        // E port locals
                        if ((profiles[17] ?? "") == "E1S")
                        {
                            ServicePath = "/var/tuxbox/config/enigma/";
                            BouquetPath = "/var/tuxbox/config/enigma/";
                            TimerXMLPath = "/var/etc/";
                            SatXMLPath = "/var/etc/";
                        }
                        else if ((profiles[17] ?? "") == "E1C")
                        {
                            ServicePath = "/var/tuxbox/config/enigma/";
                            BouquetPath = "/var/tuxbox/config/enigma/cable";
                            TimerXMLPath = "/var/tuxbox/config/enigma/";
                            SatXMLPath = "/var/etc/";
                        }
                        else if ((profiles[17] ?? "") == "E1T")
                        {
                            ServicePath = "/var/tuxbox/config/enigma/";
                            BouquetPath = "/var/tuxbox/config/enigma/terrestrial";
                            TimerXMLPath = "/var/tuxbox/config/enigma/";
                            SatXMLPath = "/etc/tuxbox/";
                        }
                        else if ((profiles[17] ?? "") == "E2A")
                        {
                            ServicePath = "/etc/enigma2/";
                            BouquetPath = "/etc/enigma2/";
                            TimerXMLPath = "/etc/enigma2/";
                            SatXMLPath = "/etc/tuxbox/";
                        }
                        // other locals in profile
                        else if ((profiles[17] ?? "") == "O")
                        {
                            ServicePath = profiles[18];
                            BouquetPath = profiles[19];
                            SatXMLPath = profiles[22];
                            TimerXMLPath = profiles[18];
                        }

                        // Field 20 selects the picon location, with "O" reading a custom path from
                        // field 21. An unknown code keeps the previous PiconPath. Fields 13 and 14
                        // are not read here.
                        if ((profiles[20] ?? "") == "F")
                        {
                            PiconPath = "/var/etc/picon/";
                        }
                        else if ((profiles[20] ?? "") == "U")
                        {
                            PiconPath = "/var/mnt/usb/picon/";
                        }
                        else if ((profiles[20] ?? "") == "C")
                        {
                            PiconPath = "/var/mnt/cf/picon/";
                        }
                        else if ((profiles[20] ?? "") == "H")
                        {
                            PiconPath = "/var/mnt/hdd/picon/";
                        }
                        else if ((profiles[20] ?? "") == "O")
                        {
                            PiconPath = profiles[21];
                        }

                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the MD5 of the file as 32 lower-case hex digits with no separators, or null
        /// after logging and showing an error.
        /// </summary>
        public string MD5Hash(string file)
        {
            try
            {
                var ContentBytes = BouquetEditorSuite.My.MyProject.Computer.FileSystem.ReadAllBytes(file);
                var provider = new global::System.Security.Cryptography.MD5CryptoServiceProvider();
                provider.ComputeHash(ContentBytes);
                return global::System.BitConverter.ToString(provider.Hash).Replace("-", "").ToLower();
            }
            catch (Exception ex)
            {
                ErrorLog("MD5HashError", ex.ToString());
                Interaction.MsgBox(this.Language.GetString("MD5HashError"), MsgBoxStyle.Critical, this.Language.GetString("Error"));
                return null;
            }
        }

        /// <summary>
        /// Parses base-16 text, so "1F" gives 31. On failure it returns 0, which cannot be told
        /// apart from the input "0".
        /// </summary>
        public long Hex2Dec(string Hex)
        {
            try
            {
                return Convert.ToInt64(Hex, 16);
            }
            catch (Exception ex)
            {
                ErrorLog("Hex2DecError", ex.ToString());
                Interaction.MsgBox(this.Language.GetString("Hex2DecError"), MsgBoxStyle.Critical, this.Language.GetString("Error"));
                return 0L;
            }
        }

        /// <summary>
        /// Unpadded upper-case hex: 255 gives "FF". A negative value gives its 16-digit
        /// two's-complement form, so -1 gives "FFFFFFFFFFFFFFFF".
        /// </summary>
        public string Dec2HexOne(long dec)
        {
            try
            {
                return dec.ToString("X");
            }
            catch (Exception ex)
            {
                ErrorLog("Dec2HexError", ex.ToString());
                Interaction.MsgBox(this.Language.GetString("Dec2HexError"), MsgBoxStyle.Critical, this.Language.GetString("Error"));
                return null;
            }
        }

        /// <summary>
        /// Pads to at least 4 digits: 255 gives "00FF", while 70000 gives "11170" because longer
        /// values are not cut.
        /// </summary>
        public string Dec2Hex(long dec)
        {
            try
            {
                return dec.ToString("X4");
            }
            catch (Exception ex)
            {
                ErrorLog("Dec2HexError", ex.ToString());
                Interaction.MsgBox(this.Language.GetString("Dec2HexError"), MsgBoxStyle.Critical, this.Language.GetString("Error"));
                return null;
            }
        }

        /// <summary>
        /// The image is always re-encoded as PNG. Since OpenImage returns NoImage for an unreadable
        /// file, such a file yields NoImage's bytes rather than null.
        /// </summary>
        public byte[] ImageToByteArray(string filename)
        {
            try
            {
                var img = OpenImage(filename);
                var stream = new global::System.IO.MemoryStream();
                img.Save(stream, global::System.Drawing.Imaging.ImageFormat.Png);
                return stream.ToArray();
            }
            catch (Exception ex)
            {
                ErrorLog("ImageArrayError", ex.ToString());
                Interaction.MsgBox(this.Language.GetString("ImageArrayError"), MsgBoxStyle.Critical, this.Language.GetString("Error"));
                return null;
            }
        }

        public global::System.Drawing.Image ByteArrayToImage(byte[] Input)
        {
            try
            {
                // The stream is not disposed because the returned Image reads from it for its
                // whole lifetime.
                var stream = new global::System.IO.MemoryStream(Input);
                return global::System.Drawing.Image.FromStream(stream, true, false);
            }
            catch (Exception ex)
            {
                ErrorLog("ByteArrayError", ex.ToString());
                Interaction.MsgBox(this.Language.GetString("ByteArrayError"), MsgBoxStyle.Critical, this.Language.GetString("Error"));
                return null;
            }
        }

        /// <summary>
        /// Output layout is the raw IV followed by the ciphertext. The key is the 16-byte MD5 of
        /// the UTF-8 hash, so Rijndael runs with a 128-bit key. Returns the path of a new temp file
        /// that the caller must delete, or null on failure.
        /// </summary>
        public string EncryptData(string SaveFile, string hash, int rijndaelIvLength)
        {
            try
            {
                var crypto = new global::System.Security.Cryptography.RijndaelManaged();
                var md5 = new global::System.Security.Cryptography.MD5CryptoServiceProvider();
                var key = md5.ComputeHash(global::System.Text.Encoding.UTF8.GetBytes(hash));
                var infile = new global::System.IO.FileStream(SaveFile, global::System.IO.FileMode.Open, global::System.IO.FileAccess.Read, global::System.IO.FileShare.Read);

                var tempfile = global::System.IO.Path.GetTempFileName();
                var outfile = new global::System.IO.FileStream(tempfile, global::System.IO.FileMode.Create, global::System.IO.FileAccess.Write, global::System.IO.FileShare.None);


                md5.Clear();
                crypto.Key = key;
                // A fresh random IV is written in clear at the front because DecryptData reads it
                // back from there.
                crypto.GenerateIV();

                var ivArray = crypto.IV;
                outfile.Write(ivArray, 0, ivArray.Length);
                var crStream = new global::System.Security.Cryptography.CryptoStream(outfile, crypto.CreateEncryptor(), global::System.Security.Cryptography.CryptoStreamMode.Write);
                var inputcontent = new byte[(int)(infile.Length - 1L) + 1];

                // The whole input is read with one Read call into a buffer sized to the file
                // length.
                infile.Read(inputcontent, 0, inputcontent.Length);
                crStream.Write(inputcontent, 0, inputcontent.Length);
                crStream.FlushFinalBlock();
                infile.Close();
                crStream.Close();
                crypto.Clear();

                return tempfile;
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(this.Language.GetString("EncryptFileError"), MsgBoxStyle.Critical, this.Language.GetString("Error"));
                return null;
            }
        }

        /// <summary>
        /// Reverses EncryptData: the first rijndaelIvLength bytes are the IV and the rest is
        /// ciphertext under the MD5 key of hash. rijndaelIvLength must equal the IV length written,
        /// which is 16 for the default 128-bit block. On success the caller owns the returned temp
        /// file; on any failure, including XML that does not parse, it returns null.
        /// </summary>
        public string DecryptData(string path, string hash, int rijndaelIvLength)
        {
            try
            {
                var crypto = new global::System.Security.Cryptography.RijndaelManaged();
                var md5 = new global::System.Security.Cryptography.MD5CryptoServiceProvider();
                var key = md5.ComputeHash(global::System.Text.Encoding.UTF8.GetBytes(hash));
                var infile = new global::System.IO.FileStream(path, global::System.IO.FileMode.Open, global::System.IO.FileAccess.Read, global::System.IO.FileShare.Read);
                var tempfile = global::System.IO.Path.GetTempFileName();
                var outfile = new global::System.IO.FileStream(tempfile, global::System.IO.FileMode.Create, global::System.IO.FileAccess.Write, global::System.IO.FileShare.None);
                var vIv = new byte[rijndaelIvLength - 1 + 1];

                md5.Clear();
                infile.Read(vIv, 0, rijndaelIvLength);
                crypto.IV = vIv;
                crypto.Key = key;
                var crStream = new global::System.Security.Cryptography.CryptoStream(infile, crypto.CreateDecryptor(), global::System.Security.Cryptography.CryptoStreamMode.Read);
                // Padding removal means the plaintext is never longer than the ciphertext, so this
                // buffer is large enough. Example: a 48-byte file with a 16-byte IV has 32
                // ciphertext bytes, so the buffer holds 33.
                var inputcontent = new byte[(int)(infile.Length - rijndaelIvLength) + 1];

                int totalRead = 0;
                int readCount;
                // A single Read may return fewer bytes than asked for, so reading repeats until 0.
                // totalRead, not the buffer length, bounds what is written.
                while ((readCount = crStream.Read(inputcontent, totalRead, inputcontent.Length - totalRead)) > 0)
                    totalRead += readCount;
                outfile.Write(inputcontent, 0, totalRead);
                outfile.Close();
                infile.Close();
                crStream.Close();
                crypto.Clear();
                // bouquets validation here
                var xml = new global::System.Xml.XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities. The parse only
                // checks that the decrypted text is well-formed XML; a failure drops to the catch.
                xml.XmlResolver = null;
                xml.Load(tempfile);

                return tempfile;
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(this.Language.GetString("DecryptFileError"), MsgBoxStyle.Critical, this.Language.GetString("Error"));
                return null;
            }
        }

        /// <summary>
        /// Builds a "1_0_a_b_c_d_e_0_0_0" string from split[0..4], turning each decimal string into
        /// unpadded upper-case hex. Example: {"1","2","3","4","10"} gives "1_0_1_2_3_4_A_0_0_0". It
        /// needs at least five elements and returns null when split[1] is empty.
        /// </summary>
        public string MakeReference(string[] split)
        {
            try
            {
                var loopTo = split.Length - 1;
                for (var i = 0; i <= loopTo; i++)
                {
                    // Leading zeros are stripped in place, so the caller's array is modified.
                    // "0123" becomes "123", and a single "0" is left alone.
                    if (split[i].Length > 1 && split[i].StartsWith(Conversions.ToString(0)))
                    {
                        do
                            split[i] = split[i].Remove(0, 1);
                        while (split[i].StartsWith("0"));
                    }
                }
                if ((split[1] ?? "") != "")
                {
                    return ("1_0_" + Dec2HexOne(Conversions.ToLong(split[0])) + "_" + Dec2HexOne(Conversions.ToLong(split[1])) + "_" + Dec2HexOne(Conversions.ToLong(split[2])) + "_" + Dec2HexOne(Conversions.ToLong(split[3])) + "_" + Dec2HexOne(Conversions.ToLong(split[4])) + "_0_0_0").ToUpper();
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(this.Language.GetString("MakeReferenceError"), MsgBoxStyle.Critical, this.Language.GetString("Error"));
                return null;
            }
        }

        public global::System.Drawing.Image OpenImage(string path)
        {
            try
            {
                // The file is copied into memory and closed, so the file is not locked while the
                // image lives. The memory stream must stay open for the same reason as above. Any
                // failure returns NoImage.
                var filestream = new global::System.IO.FileStream(path, global::System.IO.FileMode.Open, global::System.IO.FileAccess.Read);
                var memorystream = new global::System.IO.MemoryStream();
                filestream.CopyTo(memorystream);
                filestream.Close();
                var image = global::System.Drawing.Image.FromStream(memorystream);
                return image;
            }
            catch (Exception ex)
            {
                return NoImage;
            }
        }

        /// <summary>
        /// Opens a TCP connection and waits for a login prompt, appending what was received to
        /// Logs/Telnetlog.txt. On success the socket stays connected for later use and only the log
        /// file is closed.
        /// </summary>
        public void TelnetConnect(string IP, int Port)
        {
            // These are cleared first so the catch can tell whether the log file was opened before
            // the failure.
            TelnetLog = null;
            TelnetStream = null;
            try
            {
                global::System.Net.IPEndPoint EP;
                global::System.Net.IPHostEntry host;
                if (BouquetEditorSuite.My.MyProject.Forms.FormOProfil.RegexIP(IP))
                {
                    EP = new global::System.Net.IPEndPoint(global::System.Net.IPAddress.Parse(IP), Port);
                }
                else
                {
                    host = global::System.Net.Dns.GetHostEntry(IP);
                    EP = new global::System.Net.IPEndPoint(host.AddressList[0], Port);
                }
                var ByteBuffer = new byte[256];
                RecvString = string.Empty;
                int bytes = 0;
                TelnetStream = new global::System.IO.FileStream(BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/Telnetlog.txt", global::System.IO.FileMode.Append);
                TelnetLog = new global::System.IO.StreamWriter(TelnetStream);
                // The socket is IPv4 only, so a host whose first resolved address is IPv6 cannot
                // connect.
                Telnet = new global::System.Net.Sockets.Socket(global::System.Net.Sockets.AddressFamily.InterNetwork, global::System.Net.Sockets.SocketType.Stream, global::System.Net.Sockets.ProtocolType.Tcp);
                // A 10-second receive timeout makes a silent box end the wait instead of blocking
                // forever.
                Telnet.SetSocketOption(global::System.Net.Sockets.SocketOptionLevel.Socket, global::System.Net.Sockets.SocketOptionName.ReceiveTimeout, 10000);
                Telnet.Connect(EP);

                // The first chunk received is discarded, so it is neither logged nor searched for
                // the prompt.
                bytes = Telnet.Receive(ByteBuffer);

                bytes = 0;

                try
                {
                    while (true)
                    {
                        // Reading stops at connection close or when the text ends with "login: ".
                        // A timeout throws into the inner catch, which also ends the loop, so text
                        // already received is still checked below.
                        bytes = Telnet.Receive(ByteBuffer, ByteBuffer.Length, global::System.Net.Sockets.SocketFlags.None);
                        if (bytes == 0)
                            break;
                        RecvString = RecvString + global::System.Text.Encoding.ASCII.GetString(ByteBuffer, 0, bytes);
                        if (RecvString.EndsWith("login: "))
                            break;
                    }
                }
                catch (Exception ex2)
                {
                }

                if (!RecvString.Contains("login"))
                {
                    throw new Exception();
                }
                // " \b" pairs are removed from the log text.
                TelnetLog.Write(RecvString.Replace(" \b", ""));
                TelnetLog.Close();
                TelnetStream.Close();
            }
            catch (Exception ex)
            {
                if (TelnetLog != null)
                {
                    TelnetLog.Write((RecvString ?? "").Replace(" \b", ""));
                    TelnetLog.Close();
                }
                if (TelnetStream != null)
                    TelnetStream.Close();
                ErrorLog("TelnetConnectError", ex.ToString());
                Interaction.MsgBox(this.Language.GetString("TelnetConnectError"), MsgBoxStyle.Critical, this.Language.GetString("Error"));
                if (Telnet != null && Telnet.Connected)
                {
                    Telnet.Disconnect(false);
                }
            }
        }
    }
}
