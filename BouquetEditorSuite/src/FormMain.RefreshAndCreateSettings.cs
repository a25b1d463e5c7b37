/*
 * Builds channel data from downloaded satellite web pages and maintains the bouquet table of the
 * main form. DownLoadData loads each import URL into the W_DownloadData browser. GetTransponder
 * keeps the matching TABLE markup in Transponder, and GetData writes each table into a blank
 * document so that CreateChannellist can flatten its cells into TransponderDetails and add
 * transponder and service rows to ChannelData. CreateChannellist gets each transponder's namespace
 * from CalcNamespace and isValidONIDTSID, and SaveFile then adds source and favourites rows,
 * saves, clears and reloads the result. The menu handlers insert refresh copies of bouquet rows or
 * remove rows, and AddBouquet finds or creates the bouquet file for a category and type.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Inserts one copy of a bouquet row for each distinct transponderid-networkid pair, for
        /// example key "1101-1". The copy is tagged with filename "EPGRefresh". The loop re-reads
        /// Rows.Count while inserting into the same table, so copies or shifted rows can be visited
        /// again. Their key is already in transponderlist by then, so they add nothing.
        /// </summary>
        private void MI_RefreshBouquet_Click(object sender, EventArgs e)
        {
            // Clearing first means each click gives one copy per pair, counted from the rows as
            // they are now.
            transponderlist.Clear();
            for (int r = 0; r <= ChannelData.Tables["bouquet"].Rows.Count - 1; r++)
            {
                // Rows with servicetype 2 are skipped; CreateChannellist assigns 2 to radio
                // services. The key is built from the object values the same way here and in the
                // Add below, so lookup and insert agree.
                if (!transponderlist.ContainsKey(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(ChannelData.Tables["bouquet"].Rows[r]["transponderid"], "-"), ChannelData.Tables["bouquet"].Rows[r]["networkid"]))) && Operators.ConditionalCompareObjectNotEqual(ChannelData.Tables["bouquet"].Rows[r]["servicetype"], 2, false))
                {
                    transponderlist.Add(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(ChannelData.Tables["bouquet"].Rows[r]["transponderid"], "-"), ChannelData.Tables["bouquet"].Rows[r]["networkid"])), "OK");
                    var refreshRow = ChannelData.Tables["bouquet"].NewRow();
                    refreshRow["piconexist"] = RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[r]["piconexist"]);
                    refreshRow["name"] = RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[r]["name"]);
                    refreshRow["orbitalposition"] = RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[r]["orbitalposition"]);
                    refreshRow["transponderid"] = RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[r]["transponderid"]);
                    refreshRow["serviceid"] = RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[r]["serviceid"]);
                    refreshRow["networkid"] = RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[r]["networkid"]);
                    refreshRow["servicetype"] = RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[r]["servicetype"]);
                    refreshRow["namespace"] = RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[r]["namespace"]);
                    // channelname is filled from the source row's name column, not from a
                    // channelname column.
                    refreshRow["channelname"] = RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[r]["name"]);
                    refreshRow["flags"] = RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[r]["flags"]);
                    refreshRow["serviceindex"] = RuntimeHelpers.GetObjectValue(ChannelData.Tables["bouquet"].Rows[r]["serviceindex"]);
                    refreshRow["filename"] = "EPGRefresh";
                    // Every copy goes to the same position, BouquetFileIndex + RowIndex, so later
                    // copies are placed ahead of earlier ones.
                    ChannelData.Tables["bouquet"].Rows.InsertAt(refreshRow, BouquetFileIndex + RowIndex);
                }
            }

            // Picon flags are checked again after rows were added.
            ReCheckBouquetPicon();
        }

        /// <summary>
        /// Keeps the first grid row for each transponderid-networkid pair and removes every later
        /// row with the same pair. For example, keys A, B, A, A in rows 0 to 3 put "2" and "3" into
        /// removelist, and rows 3 and then 2 are removed from BouquetSort. Grid row indices are
        /// used directly as BouquetSort positions.
        /// </summary>
        private void MI_DoubleDeleteRefresh_Click(object sender, EventArgs e)
        {
            newTransponderlist.Clear();
            removelist.Clear();
            int loopTo = ViewBouquet.RowCount - 1;
            for (int i = 0, loopTo1 = loopTo; i <= loopTo1; i++)
            {
                if (!newTransponderlist.Contains(ViewBouquet.Rows[i].Cells["DGV_BouquetTransponderID"].Value.ToString() + "-" + ViewBouquet.Rows[i].Cells["DGV_BouquetNetworkID"].Value.ToString()))
                {
                    newTransponderlist.Add(ViewBouquet.Rows[i].Cells["DGV_BouquetTransponderID"].Value.ToString() + "-" + ViewBouquet.Rows[i].Cells["DGV_BouquetNetworkID"].Value.ToString());
                }
                else
                {
                    // Indices are stored as strings and converted back with ToInteger when
                    // removing.
                    removelist.Add(Conversions.ToString(i));
                }
            }

            int loopTo2 = removelist.Count - 1;
            // Removal runs from the highest index down, so removing a row never shifts a row that
            // still waits to be removed.
            for (int j = loopTo2; j >= 0; j -= 1)
                BouquetSort.RemoveAt(Conversions.ToInteger(removelist[j]));
            SetStatus();
        }

        /// <summary>
        /// Removes the BouquetSort entry at every index the grid shows, from last to first, so each
        /// RemoveAt still hits a valid position. An empty grid leaves the loop body unrun.
        /// </summary>
        private void MI_DeleteRefresh_Click(object sender, EventArgs e)
        {
            int loopTo = ViewBouquet.Rows.Count - 1;
            for (int i = loopTo; i >= 0; i -= 1)
                BouquetSort.RemoveAt(i);
            SetStatus();
        }

        /// <summary>
        /// The download only starts when the import dialog returns OK. The progress form is given
        /// the "DownloadFiles" type before it is shown modally.
        /// </summary>
        private void MI_CreateSettings_Click(object sender, EventArgs e)
        {
            if (My.MyProject.Forms.FormKOSImport.ShowDialog() == DialogResult.OK)
            {
                My.MyProject.Forms.FormProgress.ProgressType = "DownloadFiles";
                My.MyProject.Forms.FormProgress.ShowDialog();
            }
        }

        /// <summary>
        /// Clears earlier results, then reads each import URL in turn and saves everything once at
        /// the end. ImportName is indexed in step with ImportList, so it needs at least as many
        /// entries. Any exception shows a message, logs it, discards the partial data through
        /// ClearFile and closes the progress form.
        /// </summary>
        public void DownLoadData()
        {
            try
            {
                Transponder.Clear();
                TransponderDetails.Clear();
                ClearFile();
                int loopTo = My.MyProject.Forms.FormKOSImport.ImportList.Count - 1;
                for (int i = 0, loopTo1 = loopTo; i <= loopTo1; i++)
                {
                    My.MyProject.Forms.FormProgress.LB_Details.Text = Language.GetString("LoadSatellite") + " " + My.MyProject.Forms.FormKOSImport.ImportName[i];
                    W_DownloadData.Navigate(My.MyProject.Forms.FormKOSImport.ImportList[i]);
                    // DoEvents keeps the message loop running so the browser control can finish
                    // loading. The loop ends only when ReadyState reports Complete.
                    while (W_DownloadData.ReadyState != WebBrowserReadyState.Complete)
                        Application.DoEvents();
                    Application.DoEvents();
                    My.MyProject.Forms.FormProgress.LB_Details.Text = Language.GetString("ParseSatellite") + " " + My.MyProject.Forms.FormKOSImport.ImportName[i];
                    // GetTransponder must read the loaded page before GetData, because GetData
                    // navigates the same control to about:blank.
                    GetTransponder(W_DownloadData.Document);
                    GetData();
                }
                SaveFile();
            }
            catch (Exception ex)
            {
                // SetProjectError and ClearProjectError keep the Visual Basic Err state in step
                // with the caught exception.
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox(Language.GetString("KOSDataDownloadError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                ErrorLog("KOSDataDownloadError", ex.Message);
                ClearFile();
                My.MyProject.Forms.FormProgress.Close();
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Collects the outer HTML of every TABLE element whose markup starts with one exact
        /// prefix: a CRLF and then a specific table tag. The test is a case-sensitive StartsWith on
        /// the markup as the browser returns it. Identical tables are kept only once, and a null
        /// OuterHtml is treated as empty.
        /// </summary>
        public void GetTransponder(HtmlDocument doc)
        {
            Transponder.Clear();
            foreach (HtmlElement Elem in doc.GetElementsByTagName("TABLE"))
            {
                string Html = Elem.OuterHtml;
                if (Html == null)
                    Html = "";
                if (Html.StartsWith("\r\n<TABLE class=fl border=0 cellSpacing=1 cellPadding=3>") && !Transponder.Contains(Html))
                {
                    Transponder.Add(Html);
                }
            }
        }

        /// <summary>
        /// Parses each stored table on its own. It opens a new document in the browser, writes the
        /// table's HTML into it, and passes the document to CreateChannellist.
        /// </summary>
        public void GetData()
        {
            W_DownloadData.Navigate("about:blank");
            int loopTo = Transponder.Count - 1;
            for (int TransponderCount = 0, loopTo1 = loopTo; TransponderCount <= loopTo1; TransponderCount++)
            {
                // Each table starts with an empty TransponderDetails, because CreateChannellist
                // reads the header at index 0 and services by fixed offsets.
                TransponderDetails.Clear();
                W_DownloadData.Document.OpenNew(false);
                W_DownloadData.Document.Write(Transponder[TransponderCount]);
                CreateChannellist(W_DownloadData.Document);
            }
        }

        /// <summary>
        /// Records the import as a source named "InternetSettings" and adds empty TV and Radio
        /// favourites bouquets with index "0". It saves to InternetSettings.bef under the editor
        /// path and stores that path as the last source file. After clearing, it reloads the same
        /// file through BW_LoadFiles.
        /// </summary>
        public void SaveFile()
        {
            DataRow DRow = ChannelData.Tables["source"].NewRow();
            DRow["date"] = DateTime.Now;
            DRow["file"] = "InternetSettings";
            DRow["md5"] = "";
            DRow["type"] = "eDVB services /4/";
            ChannelData.Tables["source"].Rows.Add(DRow);
            DRow = ChannelData.Tables["bouquetindex"].NewRow();
            DRow["name"] = "Favourites(TV)";
            DRow["type"] = "TV";
            DRow["path"] = "";
            DRow["file"] = "userbouquet.favourites.tv";
            DRow["index"] = "0";
            ChannelData.Tables["bouquetindex"].Rows.Add(DRow);
            DRow = ChannelData.Tables["bouquetindex"].NewRow();
            DRow["name"] = "Favourites(Radio)";
            DRow["type"] = "Radio";
            DRow["path"] = "";
            DRow["file"] = "userbouquet.favourites.radio";
            DRow["index"] = "0";
            ChannelData.Tables["bouquetindex"].Rows.Add(DRow);
            My.MySettingsProperty.Settings.lastsourcefile = My.MySettingsProperty.Settings.bouqueteditorpath + "/Services/InternetSettings.bef";
            // SaveList must run before ClearFile, which empties the data just written.
            SaveList();
            ClearFile();
            // The progress type is switched to "LoadFile" before the background load starts.
            My.MyProject.Forms.FormProgress.ProgressType = "LoadFile";
            BW_LoadFiles.RunWorkerAsync(My.MySettingsProperty.Settings.bouqueteditorpath + "/Services/InternetSettings.bef");
        }

        /// <summary>
        /// Works in two phases. First, every TD cell becomes one entry in TransponderDetails. Then
        /// the first entry is parsed as the transponder header, 18 entries are dropped, and the
        /// rest are read as services in groups of 14. Transponder and service rows are added to
        /// ChannelData, and feed services are left out when C_Feeds is checked.
        /// </summary>
        public void CreateChannellist(HtmlDocument doc)
        {
            int col = 0;
            foreach (HtmlElement Elem in doc.GetElementsByTagName("TD"))
            {
                string Html = Elem.OuterHtml;
                string @Text = Elem.InnerText;
                string ColSpan = Elem.GetAttribute("colspan");
                if (Html == null)
                    Html = "";
                if (@Text == null)
                    @Text = "";
                // The first matching marker wins, so a cell with class=v is recorded as TV even if
                // it also holds an Id or hd.gif.
                if (Html.Contains("class=v"))
                    TransponderDetails.Add("TV");
                else if (Html.Contains("class=r"))
                    TransponderDetails.Add("Radio");
                else if (Html.Contains("class=d"))
                    TransponderDetails.Add("Data");
                else if (Html.Contains("class=feed"))
                    TransponderDetails.Add("Feed");
                else if (Html.Contains("Id: "))
                    TransponderDetails.Add(Elem.GetElementsByTagName("A")[0].GetAttribute("title").Replace("Id: ", ""));
                else if (Html.Contains("hd.gif"))
                    TransponderDetails.Add(@Text + "|HD");
                else
                {
                    TransponderDetails.Add(@Text);
                    // col counts only plain text cells. From the third such cell on, a colspan of
                    // 3 adds two empty entries and a colspan of 2 adds one, so spanned cells keep
                    // the later fixed offsets aligned.
                    if (col > 1)
                    {
                        if (Conversions.ToDouble(ColSpan) == 3d)
                        {
                            TransponderDetails.Add("");
                            TransponderDetails.Add("");
                        }
                        else if (Conversions.ToDouble(ColSpan) == 2d)
                        {
                            TransponderDetails.Add("");
                        }
                    }

                    col += 1;
                }
            }

            string Symbolrate = "", polarisation = "", Fec = "", TunerType = "", RegexText = "";
            int Frequency = 0;
            string Frequence = "";
            string NID = "", TID = "", NameSpace = "";
            string[] provider;
            // " - " is turned into CRLF and the text is split on CR, so each part after the first
            // begins with the LF of that pair. This is why the symbol rate, NID and TID strip
            // vbLf. Parts used: 0 position, 1 frequency and polarisation, 3 modulation, 4 symbol
            // rate and FEC, and 5 to 7 the IDs.
            string cleantmp = TransponderDetails[0].Replace(" - ", Constants.vbCrLf);
            char[] pipe = new char[] { Conversions.ToChar(Constants.vbCr) };
            string[] modulation = cleantmp.Split(pipe);
            string frequencytmp = modulation[1], symboltmp = modulation[4];
            pipe = new char[] { ' ' };
            string[] pollist = frequencytmp.Split(pipe);
            pipe = new char[] { ' ' };
            string[] symbollist = symboltmp.Split(pipe);
            // Any modulation text containing "S2" selects DVB-S2, which later sets the extra S2
            // columns and servicetype 25 for TV and feeds.
            if (modulation[3].Contains("S2"))
            {
                TunerType = "DVB-S2";
            }
            else
            {
                TunerType = "DVB-S";
            }

            // The closing bracket is removed and the text is split at "(", so posarr[1] holds the
            // text that was inside the brackets.
            string cleantmp2 = modulation[0].Replace(")", "");
            pipe = new char[] { Conversions.ToChar("(") };
            string[] posarr = cleantmp2.Split(pipe);
            Symbolrate = symbollist[0].Replace(Constants.vbLf, "");
            polarisation = pollist[1];
            Frequency = Conversions.ToInteger(pollist[0]);
            // A symbol part without a second word gets the localized "Auto" as FEC.
            if (symbollist.Length > 1)
            {
                Fec = symbollist[1];
            }
            else
            {
                Fec = Language.GetString("Auto");
            }

            // Strips ASCII letters, umlauts, ß, dots and backslashes from the bracket text. For
            // example, "19.2E" becomes "192", and "30.0W" becomes "300", which the next step turns
            // into "-300".
            RegexText = new Regex(@"[a-zA-ZüöäÜÖÄß.\\s\\n]").Replace(posarr[1], string.Empty);
            if (posarr[1].Contains("W"))
            {
                RegexText = "-" + RegexText;
            }

            // NID sits in part 5 or, when part 5 lacks the "NID:" label, in part 6; TID likewise
            // sits in part 6 or part 7.
            if (modulation[5].Contains("NID:"))
            {
                NID = modulation[5].Replace("NID:", "").Replace(Constants.vbLf, "");
            }
            else
            {
                NID = modulation[6].Replace("NID:", "").Replace(Constants.vbLf, "");
            }

            string[] satarr, satarr1;
            if (modulation[6].Contains("TID:"))
            {
                pipe = new char[] { Conversions.ToChar(Constants.vbCr) };
                satarr = modulation[6].Split(pipe);
                TID = satarr[0].Replace("TID:", "").Replace(Constants.vbLf, "");
            }
            else
            {
                pipe = new char[] { Conversions.ToChar(Constants.vbCr) };
                satarr1 = modulation[7].Split(pipe);
                TID = satarr1[0].Replace("TID:", "").Replace(Constants.vbLf, "");
            }

            // Frequency is already an integer, so rounding leaves it unchanged; 11494 becomes
            // "11494".
            Frequence = Conversions.ToString(Math.Round(new decimal(Frequency)));
            var newTransponder = ChannelData.Tables["transponder"].NewRow();
            // Both values get three zeros appended, which multiplies them by 1000. For example,
            // symbol rate "27500" becomes "27500000" and frequency 11494 becomes "11494000".
            Symbolrate = Symbolrate + "000";
            Frequence = Frequence + "000";
            // CalcNamespace returns hex, and Hex2Dec turns it into the decimal string stored in
            // both tables.
            NameSpace = CalcNamespace(RegexText, NID, TID, Frequence, polarisation);
            NameSpace = Conversions.ToString(Hex2Dec(NameSpace));
            // The transponder row uses numeric codes, and the S2 columns are set only for DVB-S2.
            // The service rows below use display words such as QPSK and 0.35 instead.
            newTransponder["tunertype"] = "s";
            newTransponder["namespace"] = NameSpace;
            newTransponder["transponderid"] = TID;
            newTransponder["networkid"] = NID;
            newTransponder["frequence"] = Frequence;
            newTransponder["symbolrate"] = Symbolrate;
            newTransponder["polarisation"] = polarisation;
            newTransponder["fec"] = Fec;
            newTransponder["orbitalposition"] = RegexText;
            newTransponder["inversion"] = "2";
            newTransponder["flags"] = "0";
            if (TunerType == "DVB-S2")
            {
                newTransponder["system"] = "1";
                newTransponder["modulation"] = "2";
                newTransponder["rolloff"] = "0";
                newTransponder["pilot"] = "2";
            }

            ChannelData.Tables["transponder"].Rows.Add(newTransponder);
            // The body runs for removed = 0 through 17, so up to 18 leading entries, starting with
            // the header, are dropped. The Count check keeps a short list from throwing here.
            int removed = 0;
            do
            {
                if (TransponderDetails.Count > 0)
                    TransponderDetails.RemoveAt(0);
                removed += 1;
            }
            while (removed <= 17);
            int loopTo1 = TransponderDetails.Count - 1;
            for (int i = 0, loopTo2 = loopTo1; i <= loopTo2; i++)
            {
                // Only indices that are multiples of 14 start a service. Offsets used: 0 kind, 2
                // name, 3 language, 4 genre, 5 provider, 6 encryption, 7 service id, 8 video PID,
                // 9 audio, 11 PCR and 12 teletext. A group that ends before offset 12 throws
                // ArgumentOutOfRangeException, which DownLoadData's catch reports.
                if (i % 14 == 0)
                {
                    var r = ChannelData.Tables["service"].NewRow();
                    r["name"] = TransponderDetails[i + 2].Replace(Constants.vbCrLf, "");
                    // Spaces in the service id become zeros.
                    r["serviceid"] = TransponderDetails[i + 7].Replace(" ", "0");
                    r["namespace"] = NameSpace;
                    r["transponderid"] = TID;
                    r["networkid"] = NID;
                    r["serviceindex"] = "0";
                    r["new"] = Language.GetString("No");
                    // The HD marker, or a TV or Feed service on a DVB-S2 transponder, takes priority
                    // over the TV, Radio and Feed kinds.
                    if (TransponderDetails[i + 8].Contains("|HD") | (TunerType == "DVB-S2" & (TransponderDetails[i] == "TV" | TransponderDetails[i] == "Feed")))
                    {
                        r["servicetype"] = "25";
                    }
                    else if (TransponderDetails[i] == "TV")
                    {
                        r["servicetype"] = "1";
                    }
                    else if (TransponderDetails[i] == "Feed")
                    {
                        r["servicetype"] = "1";
                    }
                    else if (TransponderDetails[i] == "Radio")
                    {
                        r["servicetype"] = "2";
                    }
                    else
                    {
                        // Kinds other than TV, Feed and Radio, such as Data, get 100.
                        r["servicetype"] = "100";
                    }

                    // Only the first line of the provider cell is kept.
                    provider = TransponderDetails[i + 5].Split(Conversions.ToChar(Constants.vbCr));
                    r["provider"] = provider[0];
                    r["keep"] = Language.GetString("No");
                    r["hide"] = Language.GetString("No");
                    r["pmt"] = Language.GetString("No");
                    // FindString is set just before each FindIndex call with GetIndex. A hit in
                    // LanguageListO selects the entry at the same index in LanguageList, and a
                    // miss uses entry 23, so LanguageList needs at least 24 entries.
                    FindString = TransponderDetails[i + 3];
                    int index = LanguageListO.FindIndex(GetIndex);
                    if (index != -1)
                    {
                        r["language"] = LanguageList[index];
                    }
                    else
                    {
                        r["language"] = LanguageList[23];
                    }

                    FindString = TransponderDetails[i + 4];
                    // Same lookup for genres; a miss uses GenreList entry 35.
                    index = GenreListO.FindIndex(GetIndex);
                    if (index != -1)
                    {
                        r["category"] = GenreList[index];
                    }
                    else
                    {
                        r["category"] = GenreList[35];
                    }

                    // Marked unencrypted only when the cell mentions "Clear" and has no second
                    // line; anything else counts as encrypted.
                    if (TransponderDetails[i + 6].Contains("Clear") & TransponderDetails[i + 6].Split(Conversions.ToChar(Constants.vbCr)).Length < 2)
                    {
                        r["decryption"] = Language.GetString("No");
                    }
                    else
                    {
                        r["decryption"] = Language.GetString("Yes");
                    }

                    r["other"] = "";
                    r["bouquet"] = Language.GetString("No");
                    r["tunertype"] = TunerType;
                    r["frequence"] = Frequence;
                    r["symbolrate"] = Symbolrate;
                    r["inversion"] = Language.GetString("Off");
                    r["fec"] = Fec;
                    r["orbitalposition"] = RegexText;
                    r["polarisation"] = polarisation;
                    r["modulation"] = "QPSK";
                    if (TunerType == "DVB-S2")
                    {
                        r["system"] = "DVB-S2";
                        r["modulation"] = "8PSK";
                        r["rolloff"] = "0.35";
                        r["pilot"] = Language.GetString("Auto");
                    }

                    // The "|HD" suffix added in phase one is cut off, and a blank or empty PID is
                    // stored as "0".
                    string VideoPid = TransponderDetails[i + 8];
                    if (VideoPid.Contains("|"))
                    {
                        string[] vpid = VideoPid.Split(Conversions.ToChar("|"));
                        VideoPid = vpid[0];
                    }

                    if (VideoPid == " ")
                        VideoPid = "0";
                    if (VideoPid == "")
                        VideoPid = "0";
                    r["videopid"] = VideoPid;
                    // Keeps the first space-separated token up to any CR, so only the first audio
                    // PID is stored; empty becomes "0".
                    string AudioPid = TransponderDetails[i + 9];
                    pipe = new char[] { Conversions.ToChar(" ") };
                    string[] apid = AudioPid.Split(pipe);
                    string AudioPid1 = apid[0];
                    if (AudioPid1.Contains(Constants.vbCr))
                    {
                        pipe = new char[] { Conversions.ToChar(Constants.vbCr) };
                        apid = AudioPid1.Split(pipe);
                        AudioPid1 = apid[0];
                    }

                    if (AudioPid1 == "")
                        AudioPid1 = "0";
                    r["audiopid"] = AudioPid1;
                    string TeletextPid = TransponderDetails[i + 12];
                    if (TeletextPid == " ")
                        TeletextPid = "0";
                    if (TeletextPid == "")
                        TeletextPid = "0";
                    r["teletextpid"] = TeletextPid;
                    string PCRPid = TransponderDetails[i + 11];
                    if (PCRPid == " ")
                        PCRPid = "0";
                    if (PCRPid == "")
                        PCRPid = "0";
                    r["pcrpid"] = PCRPid;
                    r["ac3pid"] = "0";
                    r["bitstreamdelay"] = "0";
                    r["pcmdelay"] = "0";
                    r["flags"] = "0";
                    // With C_Feeds checked, the row for a Feed service is built but never added.
                    if (My.MyProject.Forms.FormKOSImport.C_Feeds.Checked)
                    {
                        if (TransponderDetails[i] != "Feed")
                        {
                            ChannelData.Tables["service"].Rows.Add(r);
                        }
                    }
                    else
                    {
                        ChannelData.Tables["service"].Rows.Add(r);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false for network IDs 0000, FFFF and 1111. Network 0001 is accepted only at
        /// position "192", and 00B1 only when the TID hex is not "00B0". Network 0002 is accepted
        /// when the position is within 6 of 282, that is 276 &lt; p &lt; 288. Any other network is
        /// accepted when its hex sorts before "FF00". Empty IDs count as 0.
        /// </summary>
        public bool isValidONIDTSID(string nid, string tid, string satposition)
        {
            if (nid == "")
                nid = Conversions.ToString(0);
            if (tid == "")
                tid = Conversions.ToString(0);
            // Both IDs are compared as the strings Dec2Hex returns, so the case labels must match
            // its exact format.
            nid = Dec2Hex(Conversions.ToLong(nid));
            tid = Dec2Hex(Conversions.ToLong(tid));
            switch (nid ?? "")
            {
                case "0000":
                case "FFFF":
                case "1111":
                    {
                        return false;
                    }

                case "0001":
                case "1":
                    {
                        if (satposition == "192")
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }

                case "00B1":
                    {
                        if (tid != "00B0")
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }

                case "0002":
                    {
                        if (Math.Abs(Conversions.ToDouble(satposition) - 282.0d) < 6.0d)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }

                default:
                    {
                        // This is a binary string comparison, which orders hex text by character
                        // rather than by numeric value.
                        if (Operators.CompareString(nid, "FF00", false) < 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
            }
        }

        /// <summary>
        /// Returns a hex string, which the caller turns into a decimal with Hex2Dec. The frequency
        /// argument is expected to have three zeros appended.
        /// </summary>
        public string CalcNamespace(string satposition, string nid, string tid, string frequence, string polarisation)
        {
            // West positions arrive with a leading "-" and are wrapped by adding 3600; for
            // example, "-300" becomes "3300".
            if (satposition.Contains("-"))
            {
                satposition = Conversions.ToString(Conversions.ToDouble(satposition) + 3600.0d);
            }

            int Pol = 0;
            // Polarisation only matters when the IDs are not accepted. Then only its low bit is
            // used, so V and R set bit 15 while H and L do not.
            if (!isValidONIDTSID(nid, tid, satposition))
            {
                switch (polarisation ?? "")
                {
                    case "H":
                        {
                            Pol = Conversions.ToInteger("0");
                            break;
                        }

                    case "V":
                        {
                            Pol = Conversions.ToInteger("1");
                            break;
                        }

                    case "L":
                        {
                            Pol = Conversions.ToInteger("2");
                            break;
                        }

                    case "R":
                        {
                            Pol = Conversions.ToInteger("3");
                            break;
                        }
                }

                // Non-valid ID case: the namespace hex is the position hex followed by the hex of
                // frequency/1000 plus the polarisation's low bit shifted into bit 15. For example, position
                // 192, frequency 11494000 and "V" give Dec2Hex(192) followed by Dec2Hex(11494 +
                // 32768 = 44262). An unmatched polarisation leaves Pol at 0.
                frequence = Dec2Hex(Conversions.ToLong(satposition)) + Dec2Hex(Convert.ToInt64(Math.Round(Conversions.ToDouble(frequence) / 1000d + ((Pol & 1) << 15))));
                return frequence;
            }
            else
            {
                // Accepted IDs give a namespace that is just the position shifted 16 bits left;
                // for example, 192 becomes 12582912, which is then passed to Dec2Hex.
                satposition = Conversions.ToString(Conversions.ToLong(satposition) << 16);
                return Dec2Hex(Conversions.ToLong(satposition));
            }
        }

        /// <summary>
        /// Returns the bouquet file for a category and type, creating it when BouquetList has no
        /// "category#type" key. An empty category becomes the localized "Other". Any type other
        /// than "TV" is handled as Radio.
        /// </summary>
        public string AddBouquet(string category, string type)
        {
            if (Operators.CompareString(category, "", false) == 0)
            {
                category = Language.GetString("Other");
            }

            if (!BouquetList.ContainsKey(category + "#" + type))
            {
                var Newbouquet = ChannelData.Tables["bouquetindex"].NewRow();
                var Newtvnode = new TreeNode();
                string no = Strings.Format(1, "000");
                var existnode = new bool();
                string bouquetfile;
                // The bouquetindex table is bound so that Filter can test whether a file name is
                // already used.
                RemoveSort.DataSource = ChannelData.Tables["bouquetindex"];
                Newtvnode.Text = category;
                Newbouquet["name"] = category;
                if (Operators.CompareString(type, "TV", false) == 0)
                {
                    // Tries 001, 002 and so on until no row uses that file name. If bef001.tv and
                    // bef002.tv exist, the new file is userbouquet.bef003.tv.
                    while (!existnode)
                    {
                        RemoveSort.RemoveFilter();
                        RemoveSort.Filter = "file='userbouquet.bef" + no + ".tv'";
                        if (RemoveSort.Count == 0)
                        {
                            existnode = true;
                        }
                        else
                        {
                            no = Strings.Format(Conversions.ToDouble(no) + 1d, "000");
                        }
                    }

                    Newbouquet["type"] = "TV";
                    Newbouquet["file"] = "userbouquet.bef" + no + ".tv";
                    Newtvnode.Tag = "userbouquet.bef" + no + ".tv";
                    bouquetfile = "userbouquet.bef" + no + ".tv";
                }
                else
                {
                    while (!existnode)
                    {
                        RemoveSort.RemoveFilter();
                        RemoveSort.Filter = "file='userbouquet.bef" + no + ".radio'";
                        if (RemoveSort.Count == 0)
                        {
                            existnode = true;
                        }
                        else
                        {
                            no = Strings.Format(Conversions.ToDouble(no) + 1d, "000");
                        }
                    }

                    Newbouquet["type"] = "Radio";
                    Newbouquet["file"] = "userbouquet.bef" + no + ".radio";
                    Newtvnode.Tag = "userbouquet.bef" + no + ".radio";
                    bouquetfile = "userbouquet.bef" + no + ".radio";
                }

                Newbouquet["path"] = "";
                int index = 0;
                if (Operators.ConditionalCompareObjectEqual(Newbouquet["type"], "Radio", false))
                {
                    index = Conversions.ToInteger("1");
                }
                else
                {
                    index = Conversions.ToInteger("0");
                }

                // The new row is inserted at the row index equal to the number of bouquets under
                // the TV node (0) or the Radio node (1). The tree node is appended at the end of
                // that branch.
                int bouquetcount = ViewBouquetList.Nodes[index].Nodes.Count;
                ChannelData.Tables["bouquetindex"].Rows.InsertAt(Newbouquet, bouquetcount);
                ViewBouquetList.Nodes[index].Nodes.Insert(ViewBouquetList.Nodes[index].Nodes.Count, Newtvnode);
                // The index is saved before the new key is registered in BouquetList.
                SaveBouquetIndex();
                BouquetList.Add(category + "#" + type, bouquetfile);
                return bouquetfile;
            }
            else
            {
                string bouqtmp = "";
                // A category and type already registered return their stored file without creating
                // anything.
                if (BouquetList.TryGetValue(category + "#" + type, out bouqtmp))
                    return bouqtmp;
            }

            return default;
        }
    }
}
