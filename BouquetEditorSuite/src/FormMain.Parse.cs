/*
 * Reads a receiver's settings files into shared list fields on FormMain, and splits individual
 * transponder and alternative index records into separate fields. ParseServiceFile fills the
 * transponder, service and subservice lists and records the file's header line in tmpType.
 * SplitTransponder reads tmpType to decide which field positions apply, so the service file must
 * be parsed first. ParseBonquetIndexFile builds BFileList, which maps each listed bouquet file
 * name to a new name. ParseBonquetFile then emits records only for bouquets found in BFileList,
 * and calls ParseAlternativeFile for each referenced alternative file. All methods except
 * ParseTimersFile catch exceptions, log them, show a localized message and end the process.
 */
namespace BouquetEditorSuite
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Data;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    public partial class FormMain : Form
    {
        /// <summary>
        /// Each DGV_ property wraps a backing field of the same name with a leading underscore.
        /// Only the setter has MethodImplOptions.Synchronized, which locks on this FormMain
        /// instance while the value is stored. Reads are not locked.
        /// </summary>
        internal virtual DataGridViewTextBoxColumn DGV_New
        {
            get { return this._DGV_New; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._DGV_New = value; }
        }

        internal virtual DataGridViewTextBoxColumn DGV_VideoPID
        {
            get { return this._DGV_VideoPID; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._DGV_VideoPID = value; }
        }

        internal virtual DataGridViewTextBoxColumn DGV_AudioPID
        {
            get { return this._DGV_AudioPID; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._DGV_AudioPID = value; }
        }

        internal virtual DataGridViewTextBoxColumn DGV_TeletextPID
        {
            get { return this._DGV_TeletextPID; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._DGV_TeletextPID = value; }
        }

        internal virtual DataGridViewTextBoxColumn DGV_PcrPID
        {
            get { return this._DGV_PcrPID; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._DGV_PcrPID = value; }
        }

        internal virtual DataGridViewTextBoxColumn DGV_Ac3PID
        {
            get { return this._DGV_Ac3PID; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._DGV_Ac3PID = value; }
        }

        internal virtual DataGridViewTextBoxColumn DGV_BitstreamDelay
        {
            get { return this._DGV_BitstreamDelay; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._DGV_BitstreamDelay = value; }
        }

        internal virtual DataGridViewTextBoxColumn DGV_PCMDelay
        {
            get { return this._DGV_PCMDelay; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._DGV_PCMDelay = value; }
        }

        internal virtual DataGridViewTextBoxColumn DGV_Other
        {
            get { return this._DGV_Other; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._DGV_Other = value; }
        }

        internal virtual DataGridViewTextBoxColumn DGV_Bouquet
        {
            get { return this._DGV_Bouquet; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._DGV_Bouquet = value; }
        }

        internal virtual DataGridViewTextBoxColumn DGV_Flags
        {
            get { return this._DGV_Flags; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._DGV_Flags = value; }
        }

        /// <summary>
        /// Streams the file line by line and routes each line into tmpTransponderList,
        /// tmpServiceList or tmpSubServiceList. The routing depends on which marker section
        /// ("transponders", "services" or "subservices" up to "end") is open. Afterwards it checks
        /// that an "eDVB services" header was seen.
        /// </summary>
        public void ParseServiceFile(string file)
        {
            try
            {
                // When the file is missing, nothing is cleared or read. The three lists and
                // tmpType keep whatever they held, and no error is shown.
                if (File.Exists(file))
                {
                    // The lists are cleared first so that parsing a second file replaces the
                    // earlier content instead of appending to it.
                    tmpTransponderList.Clear();
                    tmpServiceList.Clear();
                    tmpSubServiceList.Clear();
                    using (StreamReader streamReader = new StreamReader(file, Encoding.UTF8))
                    {
                    // Peek returns -1 only at end of stream, so the loop reads until the file is
                    // exhausted, including any lines after the last "end".
                    while (streamReader.Peek() != -1)
                    {
                        Line = streamReader.ReadLine();
                        // tmpType keeps the last line that starts with "eDVB services".
                        // SplitTransponder later compares it exactly against "eDVB services /3/"
                        // and "eDVB services /4/".
                        if (Line.StartsWith("eDVB services"))
                            tmpType = Line;
                        // AddTransponder, AddService and AddSubService are fields, not locals. A
                        // section opened by its marker line stays open until a line equal to "end"
                        // arrives.
                        if (Operators.CompareString(Line, "transponders", false) == 0)
                            AddTransponder = true;
                        if (AddTransponder)
                        {
                            // The marker line itself, "end" lines and lines starting with "/" are
                            // not stored, so only transponder header and data lines reach the
                            // list.
                            if (!Line.StartsWith("/") && Operators.CompareString(Line, "transponders", false) != 0 && Operators.CompareString(Line, "end", false) != 0)
                            {
                                // A type letter followed by a space becomes its own
                                // colon-separated field, and then all spaces and tabs go. For
                                // example, "\ts 11778000:27500000:1" becomes
                                // "\ts:11778000:27500000:1" and then "s:11778000:27500000:1".
                                Line = Line.Replace("c ", "c:");
                                Line = Line.Replace("s ", "s:");
                                Line = Line.Replace("t ", "t:");
                                Line = Line.Replace(" ", "");
                                Line = Line.Replace("\t", "");
                                tmpTransponderList.Add(Line);
                            }
                            // The "end" test runs on the already rewritten line. The replacements
                            // leave "end" unchanged, so the section still closes.
                            if (Operators.CompareString(Line, "end", false) == 0)
                                AddTransponder = false;
                        }
                        // The compare is exact and case-sensitive, so "subservices" does not open
                        // this section. Unlike the transponder section, "/" lines are kept here.
                        if (Operators.CompareString(Line, "services", false) == 0)
                            AddService = true;
                        if (AddService)
                        {
                            if (Operators.CompareString(Line, "services", false) != 0 && Operators.CompareString(Line, "end", false) != 0)
                            {
                                // These two control characters are stripped from every stored
                                // service line. The rest of the line is kept exactly as read.
                                Line = Line.Replace("\u0086", "");
                                Line = Line.Replace("\u0087", "");
                                tmpServiceList.Add(Line);
                            }
                            if (Operators.CompareString(Line, "end", false) == 0)
                                AddService = false;
                        }
                        // Same pattern as the services section: the marker and "end" lines are
                        // excluded, and every line between them is stored after removing the two
                        // control characters.
                        if (Operators.CompareString(Line, "subservices", false) == 0)
                            AddSubService = true;
                        if (AddSubService)
                        {
                            if (Operators.CompareString(Line, "subservices", false) != 0 && Operators.CompareString(Line, "end", false) != 0)
                            {
                                Line = Line.Replace("\u0086", "");
                                Line = Line.Replace("\u0087", "");
                                tmpSubServiceList.Add(Line);
                            }
                            if (Operators.CompareString(Line, "end", false) == 0)
                                AddSubService = false;
                        }
                    }
                    }
                    // A file without the header is rejected. The error message is shown and
                    // Environment.Exit(0) ends the process with exit code 0.
                    if (!tmpType.Contains("eDVB services"))
                    {
                        Interaction.MsgBox(Language.GetString("FileError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                        Environment.Exit(0);
                    }
                }
            }
            catch (Exception ex)
            {
                // SetProjectError records the exception for the Visual Basic Err object. The full
                // exception text goes to ErrorLog under a fixed key, and the process then exits
                // after the message box.
                ProjectData.SetProjectError(ex);
                ErrorLog("ServiceParseError", ex.ToString());
                Interaction.MsgBox(Language.GetString("ServiceParseError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                Environment.Exit(0);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Reads a bouquet index file and adds one entry per #SERVICE line to tmpBonquetIndexList.
        /// For files named as the TV or radio index, it also registers each bouquet in BFileList
        /// under a numbered replacement name. BoxType "E1" and "E2" select different line formats.
        /// </summary>
        public void ParseBonquetIndexFile(string file)
        {
            try
            {
                if (File.Exists(file))
                {
                    using (StreamReader streamReader = new StreamReader(file, Encoding.UTF8))
                    {
                    string fileName = Path.GetFileName(file);
                    // The counters restart at 1 for each index file. BFileList is not cleared, so
                    // names registered by an earlier call stay, and ContainsKey stops duplicates
                    // from being added again.
                    TVIndex = 1;
                    RadioIndex = 1;
                    while (streamReader.Peek() != -1)
                    {
                        Line = streamReader.ReadLine();
                        // Colons in the name are replaced by the replacechar setting because later
                        // records use ':' as their field separator.
                        if (Line.StartsWith("#NAME"))
                            BonquetName = Line.Replace("#NAME ", "").Replace(":", My.MySettingsProperty.Settings.replacechar);
                        // E1 format: "#SERVICE: " lines carry a '/'-separated reference, and a
                        // following line starting with "/" carries the folder path of the last
                        // bouquet.
                        if (Operators.CompareString(BoxType, "E1", false) == 0)
                        {
                            if (Line.StartsWith("#SERVICE"))
                            {
                                Line = Line.Replace("#SERVICE: ", "");
                                // The bouquet file name is the last '/' segment. For example,
                                // "x/y/userbouquet.a.tv" gives "userbouquet.a.tv".
                                string[] parts = Line.Split(new[] { '/' });
                                BonquetDetails = parts[parts.Length - 1];
                                if (Operators.CompareString(fileName, "userbouquets.tv.epl", false) == 0)
                                {
                                    // Every bouquet except the favourites one gets a generated
                                    // name. Favourites maps to itself but still consumes a counter
                                    // value. So favourites first, then "userbouquet.a.tv", gives
                                    // TVIndex 1 for favourites and "userbouquet.bef002.tv" for the
                                    // second.
                                    if (Operators.CompareString(BonquetDetails, "userbouquet.favourites.tv", false) != 0)
                                    {
                                        if (!BFileList.ContainsKey(BonquetDetails))
                                        {
                                            // Strings.Format with "000" pads to three digits, for
                                            // example 2 becomes "002". Above 999 it simply prints
                                            // more digits.
                                            BFileList.Add(BonquetDetails, "userbouquet.bef" + Strings.Format(TVIndex, "000") + ".tv");
                                            ++TVIndex;
                                        }
                                    }
                                    else if (!BFileList.ContainsKey(BonquetDetails))
                                    {
                                        // The favourites bouquet keeps its own file name as the
                                        // mapped value.
                                        BFileList.Add(BonquetDetails, BonquetDetails);
                                        ++TVIndex;
                                    }
                                }
                                else if (Operators.CompareString(fileName, "userbouquets.radio.epl", false) == 0)
                                {
                                    if (Operators.CompareString(BonquetDetails, "userbouquet.favourites.radio", false) != 0)
                                    {
                                        if (!BFileList.ContainsKey(BonquetDetails))
                                        {
                                            BFileList.Add(BonquetDetails, "userbouquet.bef" + Strings.Format(RadioIndex, "000") + ".radio");
                                            ++RadioIndex;
                                        }
                                    }
                                    else if (!BFileList.ContainsKey(BonquetDetails))
                                    {
                                        BFileList.Add(BonquetDetails, BonquetDetails);
                                        ++RadioIndex;
                                    }
                                }
                                // The entry is added whether or not the index file name matched
                                // one of the two known names. Only BFileList registration depends
                                // on that match.
                                tmpBonquetIndexList.Add(BonquetDetails);
                                BonquetDetails = "";
                                // BouquetIndex is a field that this method never resets. The path
                                // step below relies on it matching the number of entries added to
                                // tmpBonquetIndexList.
                                ++BouquetIndex;
                            }
                            // The line is tested after the #SERVICE prefix was stripped, so any
                            // line now starting with "/" is taken as a path line.
                            if (Line.StartsWith("/"))
                            {
                                string[] parts = Line.Split(new[] { '/' });
                                // All segments except the last are rejoined with "/". For example,
                                // "/var/x/userbouquet.a.tv" splits into "", "var", "x",
                                // "userbouquet.a.tv", and "" + "/" + "var/" + "x/" gives
                                // "/var/x/".
                                int last = parts.Length - 2;
                                int i = 0;
                                while (i <= last)
                                {
                                    BouquetOriginalPath = BouquetOriginalPath + parts[i] + "/";
                                    ++i;
                                }
                                // The path is appended with ':' to the entry at BouquetIndex - 1,
                                // which is the one added by the preceding #SERVICE line.
                                tmpBonquetIndexList[BouquetIndex - 1] = tmpBonquetIndexList[BouquetIndex - 1] + ":" + BouquetOriginalPath;
                                BouquetOriginalPath = "";
                            }
                        }
                        if (Operators.CompareString(BoxType, "E2", false) == 0)
                        {
                            if (Line.StartsWith("#SERVICE"))
                            {
                                Line = Line.Replace("#SERVICE ", "");
                                // E2 lines that name a bouquet query carry the file name in double
                                // quotes. Other #SERVICE lines carry it as the last
                                // colon-separated field.
                                if (Line.Contains("ORDER BY bouquet"))
                                {
                                    // Splitting on '"' puts the first quoted text at parts[1]. For
                                    // `... FROM BOUQUET "userbouquet.a.tv" ORDER BY bouquet` that
                                    // is "userbouquet.a.tv". A line with no quote makes parts[1]
                                    // throw, which ends in the catch below.
                                    string[] parts = Line.Split(new[] { '"' });
                                    BonquetDetails = parts[1];
                                    if (Operators.CompareString(fileName, "bouquets.tv", false) == 0)
                                    {
                                        if (Operators.CompareString(BonquetDetails, "userbouquet.favourites.tv", false) != 0)
                                        {
                                            if (!BFileList.ContainsKey(BonquetDetails))
                                            {
                                                BFileList.Add(BonquetDetails, "userbouquet.bef" + Strings.Format(TVIndex, "000") + ".tv");
                                                ++TVIndex;
                                            }
                                        }
                                        else if (!BFileList.ContainsKey(BonquetDetails))
                                        {
                                            BFileList.Add(BonquetDetails, BonquetDetails);
                                            ++TVIndex;
                                        }
                                    }
                                    else if (Operators.CompareString(fileName, "bouquets.radio", false) == 0)
                                    {
                                        if (Operators.CompareString(BonquetDetails, "userbouquet.favourites.radio", false) != 0)
                                        {
                                            if (!BFileList.ContainsKey(BonquetDetails))
                                            {
                                                BFileList.Add(BonquetDetails, "userbouquet.bef" + Strings.Format(RadioIndex, "000") + ".radio");
                                                ++RadioIndex;
                                            }
                                        }
                                        else if (!BFileList.ContainsKey(BonquetDetails))
                                        {
                                            BFileList.Add(BonquetDetails, BonquetDetails);
                                            ++RadioIndex;
                                        }
                                    }
                                    tmpBonquetIndexList.Add(BonquetDetails);
                                    BonquetDetails = "";
                                }
                                else
                                {
                                    // The last colon-separated field is taken as the file name.
                                    // Registration then follows the same favourites and counter
                                    // rules as the quoted branch.
                                    string[] parts = Line.Split(new[] { ':' });
                                    BonquetDetails = parts[parts.Length - 1];
                                    if (Operators.CompareString(fileName, "bouquets.tv", false) == 0)
                                    {
                                        if (Operators.CompareString(BonquetDetails, "userbouquet.favourites.tv", false) != 0)
                                        {
                                            if (!BFileList.ContainsKey(BonquetDetails))
                                            {
                                                BFileList.Add(BonquetDetails, "userbouquet.bef" + Strings.Format(TVIndex, "000") + ".tv");
                                                ++TVIndex;
                                            }
                                        }
                                        else if (!BFileList.ContainsKey(BonquetDetails))
                                        {
                                            BFileList.Add(BonquetDetails, BonquetDetails);
                                            ++TVIndex;
                                        }
                                    }
                                    else if (Operators.CompareString(fileName, "bouquets.radio", false) == 0)
                                    {
                                        if (Operators.CompareString(BonquetDetails, "userbouquet.favourites.radio", false) != 0)
                                        {
                                            if (!BFileList.ContainsKey(BonquetDetails))
                                            {
                                                BFileList.Add(BonquetDetails, "userbouquet.bef" + Strings.Format(RadioIndex, "000") + ".radio");
                                                ++RadioIndex;
                                            }
                                        }
                                        else if (!BFileList.ContainsKey(BonquetDetails))
                                        {
                                            BFileList.Add(BonquetDetails, BonquetDetails);
                                            ++RadioIndex;
                                        }
                                    }
                                    tmpBonquetIndexList.Add(BonquetDetails);
                                    BonquetDetails = "";
                                }
                            }
                        }
                    }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorLog("BouquetIndexParseError", ex.ToString());
                Interaction.MsgBox(Language.GetString("BouquetIndexParseError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                Environment.Exit(0);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Converts one bouquet file into colon-separated records in tmpBonquetList. Records are
        /// produced only when the file's name is a key in BFileList, so ParseBonquetIndexFile must
        /// have registered it first. LineNumber counts the records so that a #DESCRIPTION line can
        /// be attached to the latest one.
        /// </summary>
        public void ParseBonquetFile(string file)
        {
            try
            {
                if (File.Exists(file))
                {
                    using (StreamReader streamReader = new StreamReader(file, Encoding.UTF8))
                    {
                    // fileName is the BFileList key. A bouquet not listed by the index parser is
                    // read but produces no records.
                    string fileName = Path.GetFileName(file);
                    while (streamReader.Peek() != -1)
                    {
                        Line = streamReader.ReadLine();
                        // As in the index parser, colons in the name are replaced so they cannot
                        // split record fields.
                        if (Line.StartsWith("#NAME"))
                            BonquetName = Line.Replace("#NAME ", "").Replace(":", My.MySettingsProperty.Settings.replacechar);
                        if (Line.StartsWith("#SERVICE"))
                        {
                            // A service entry that references another file is treated as an
                            // alternatives group. That file is parsed, and its name is appended to
                            // the record.
                            if (Line.Contains("FROM BOUQUET"))
                            {
                                Line = Line.Replace("#SERVICE: ", "");
                                Line = Line.Replace("#SERVICE ", "");
                                // parts[0] holds the colon fields before the quoted name, and
                                // parts[1] holds the referenced file name.
                                string[] parts = Line.Split(new[] { '"' });
                                string[] fields = parts[0].Split(new[] { ':' });
                                // The referenced file is looked up in the same folder as the
                                // bouquet file. If it is missing, no record is produced for this
                                // line.
                                if (File.Exists(Path.GetDirectoryName(file) + "/" + parts[1]))
                                {
                                    // parts and fields were already split out, which matters
                                    // because ParseAlternativeFile overwrites the shared Line
                                    // field and sets AlternativName.
                                    ParseAlternativeFile(Path.GetDirectoryName(file) + "/" + parts[1], fileName);
                                    int i = 0;
                                    // The do-while always copies exactly the first ten fields,
                                    // each followed by ':'. For example,
                                    // "1:0:1:445D:453:1:C00000:0:0:0:extra" keeps
                                    // "1:0:1:445D:453:1:C00000:0:0:0:". Fewer than ten fields
                                    // throws, which ends in the catch.
                                    do
                                    {
                                        BonquetDetails = BonquetDetails + fields[i] + ":";
                                        ++i;
                                    }
                                    while (i <= 9);
                                    if (BFileList.ContainsKey(fileName))
                                    {
                                        // Record layout is newName:BonquetName:ten
                                        // fields:0:referencedFile:AlternativName. newName is the
                                        // value BFileList assigned to this bouquet.
                                        tmpBonquetList.Add(BFileList[fileName] + ":" + BonquetName + ":" + BonquetDetails + "0:" + parts[1] + ":" + AlternativName);
                                        ++LineNumber;
                                    }
                                    // AlternativName is cleared so that the next alternatives
                                    // record cannot reuse this group's name.
                                    AlternativName = "";
                                }
                            }
                            else
                            {
                                Line = Line.Replace("#SERVICE: ", "");
                                Line = Line.Replace("#SERVICE ", "");
                                string[] fields = Line.Split(new[] { ':' });
                                int i = 0;
                                do
                                {
                                    BonquetDetails = BonquetDetails + fields[i] + ":";
                                    ++i;
                                }
                                while (i <= 9);
                                if (BFileList.ContainsKey(fileName))
                                {
                                    // Plain service record: newName:BonquetName:ten fields
                                    // followed by "0:". A later #DESCRIPTION line adds the channel
                                    // name after one more ':'.
                                    tmpBonquetList.Add(BFileList[fileName] + ":" + BonquetName + ":" + BonquetDetails + "0:");
                                    ++LineNumber;
                                }
                            }
                        }
                        // Both the "#DESCRIPTION: " and "#DESCRIPTION " spellings are stripped.
                        if (Line.StartsWith("#DESCRIPTION"))
                        {
                            Line = Line.Replace("#DESCRIPTION: ", "");
                            Line = Line.Replace("#DESCRIPTION ", "");
                            // Colons in the channel name become ';' so the name stays a single
                            // field.
                            ChannelName = Line.Replace(":", ";");
                            // The name is attached to the record at LineNumber - 1, the latest
                            // one, because LineNumber is incremented each time a record is added.
                            if (BFileList.ContainsKey(fileName))
                                tmpBonquetList[LineNumber - 1] = tmpBonquetList[LineNumber - 1] + ":" + ChannelName;
                        }
                        // These per-line buffers are cleared after every line so that fields from
                        // one line never carry into the next record.
                        BonquetDetails = "";
                        ChannelName = "";
                    }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorLog("BouquetParseError", ex.ToString());
                Interaction.MsgBox(Language.GetString("BouquetParseError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                Environment.Exit(0);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Collects EPG refresh timers and adds them to tmpBonquetList as "EPGRefresh:EPGRefresh:"
        /// plus a service reference. E1 uses a tagged text file and other box types use XML. There
        /// is no try block here, so exceptions reach the caller.
        /// </summary>
        public void ParseTimersFile(string file)
        {
            if (File.Exists(file))
            {
                // E1 pass one groups each #SERVICE line with the tag lines after it into one
                // '#'-joined entry in tmptimerlist.
                if (Operators.CompareString(BoxType, "E1", false) == 0)
                {
                    using (var streamReader = new StreamReader(file, Encoding.UTF8))
                    {
                    // timerCount starts at zero on each call and indexes from the start of
                    // tmptimerlist. The tags reach the entry just added only while that list was
                    // empty when the call began.
                    int timerCount = 0;
                    while (streamReader.Peek() != -1)
                    {
                        Line = streamReader.ReadLine();
                        // Each #SERVICE line starts a new entry holding the service reference with
                        // its prefix removed.
                        if (Line.StartsWith("#SERVICE"))
                        {
                            timerservice = Line.Replace("#SERVICE: ", "");
                            ++timerCount;
                            tmptimerlist.Add(timerservice);
                        }
                        if (Line.StartsWith("#DESCRIPTION"))
                        {
                            timerdetails = Line.Replace("#DESCRIPTION: ", "");
                            // Each following tag value is appended after '#', in file order. A tag
                            // line before any #SERVICE makes the index -1 and throws.
                            tmptimerlist[timerCount - 1] = tmptimerlist[timerCount - 1] + "#" + timerdetails;
                        }
                        if (Line.StartsWith("#LAST_ACTIVATION"))
                        {
                            timerdetails = Line.Replace("#LAST_ACTIVATION ", "");
                            tmptimerlist[timerCount - 1] = tmptimerlist[timerCount - 1] + "#" + timerdetails;
                        }
                        if (Line.StartsWith("#TYPE"))
                        {
                            timerdetails = Line.Replace("#TYPE ", "");
                            tmptimerlist[timerCount - 1] = tmptimerlist[timerCount - 1] + "#" + timerdetails;
                        }
                        if (Line.StartsWith("#TIME_BEGIN"))
                        {
                            timerdetails = Line.Replace("#TIME_BEGIN ", "");
                            tmptimerlist[timerCount - 1] = tmptimerlist[timerCount - 1] + "#" + timerdetails;
                        }
                        if (Line.StartsWith("#DURATION"))
                        {
                            timerdetails = Line.Replace("#DURATION ", "");
                            tmptimerlist[timerCount - 1] = tmptimerlist[timerCount - 1] + "#" + timerdetails;
                        }
                    }
                    }
                    // Pass two scans every collected entry once.
                    int last = tmptimerlist.Count - 1;
                    int i = 0;
                    while (i <= last)
                    {
                        string[] parts = tmptimerlist[i].Split(new[] { '#' });
                        // parts[1] is the first tag value appended after the service. An entry
                        // with no tag has only one part, so parts[1] throws.
                        if (Operators.CompareString(parts[1], "/epg_refresh", false) == 0)
                        {
                            // LineNumber is incremented with each record so that the description
                            // step in ParseBonquetFile keeps pointing at the latest record.
                            tmpBonquetList.Add("EPGRefresh:EPGRefresh:" + parts[0]);
                            ++LineNumber;
                        }
                        ++i;
                    }
                }
                else
                {
                    // Non-E1 boxes store timers as XML. The service reference of each matching
                    // timer element is used.
                    var xmlDocument = new XmlDocument();
                    // With XmlResolver set to null, loading does not fetch external resources such
                    // as DTDs or entities.
                    xmlDocument.XmlResolver = null;
                    if (File.Exists(file))
                    {
                        xmlDocument.Load(file);
                        // The XPath selects timer children of a root timers element whose
                        // description attribute equals epg_refresh exactly.
                        XmlNodeList xmlNodeList = xmlDocument.SelectNodes("timers/timer[@description='epg_refresh']");
                        foreach (XmlNode xmlNode in xmlNodeList)
                        {
                            // A matching timer without a serviceref attribute makes GetNamedItem
                            // return null, and reading InnerText then throws.
                            tmpBonquetList.Add("EPGRefresh:EPGRefresh:" + xmlNode.Attributes.GetNamedItem("serviceref").InnerText);
                            ++LineNumber;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads one alternatives file into tmpAlternativList, with one record per #SERVICE line.
        /// It then adds a single name:file:type entry to tmpAlternativIndex. AlternativName is left
        /// set so that ParseBonquetFile can use it after this call returns.
        /// </summary>
        public void ParseAlternativeFile(string file, string bouquetfile)
        {
            try
            {
                if (File.Exists(file))
                {
                    using (StreamReader streamReader = new StreamReader(file, Encoding.UTF8))
                    {
                    string fileName = Path.GetFileName(file);
                    string type;
                    // Only a ".tv" ending gives "TV". Any other file name is classed as "Radio".
                    if (fileName.EndsWith(".tv"))
                        type = "TV";
                    else
                        type = "Radio";
                    while (streamReader.Peek() != -1)
                    {
                        Line = streamReader.ReadLine();
                        // AlternativName is a shared field. Service lines that appear before #NAME
                        // use whatever value it already held.
                        if (Line.StartsWith("#NAME"))
                            AlternativName = Line.Replace("#NAME ", "");
                        if (Line.StartsWith("#SERVICE"))
                        {
                            Line = Line.Replace("#SERVICE: ", "");
                            Line = Line.Replace("#SERVICE ", "");
                            string[] fields = Line.Split(new[] { ':' });
                            int i = 0;
                            // Copies exactly the first ten colon fields, as in ParseBonquetFile.
                            // Fewer than ten throws, which ends in the catch.
                            do
                            {
                                AlternativDetails = AlternativDetails + fields[i] + ":";
                                ++i;
                            }
                            while (i <= 9);
                            // Record layout is fileName:AlternativName:ten fields. Each field ends
                            // with ':' and one more ':' is added, so a record ends in "::", for
                            // example "alt.tv:Name:1:0:1:445D:453:1:C00000:0:0:0::".
                            tmpAlternativList.Add(fileName + ":" + AlternativName + ":" + AlternativDetails + ":");
                            AlternativDetails = "";
                        }
                    }
                    // The index entry is added once per file after the whole file is read, even
                    // when the file held no #SERVICE lines.
                    tmpAlternativIndex.Add(AlternativName + ":" + fileName + ":" + type);
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorLog("AlternativParseError", ex.ToString());
                Interaction.MsgBox(Language.GetString("BouquetParseError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                Environment.Exit(0);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Expects the three values in the order ParseAlternativeFile writes them to
        /// tmpAlternativIndex: name, file, type. Fewer than three elements throws, which ends in
        /// the catch and exits.
        /// </summary>
        public void SplitAlternativIndex(string[] split)
        {
            try
            {
                // The fields are blanked first, so a failure partway through never leaves values
                // from the previous entry behind.
                AlternativName = "";
                AlternativType = "";
                AlternativFile = "";
                AlternativName = split[0];
                AlternativFile = split[1];
                AlternativType = split[2];
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorLog("AlternativIndexSplitError", ex.ToString());
                Interaction.MsgBox(Language.GetString("AlternativIndexSplitError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                Environment.Exit(0);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Fills the T_ fields from one colon-split transponder record. split[0] to split[2] pass
        /// through Hex2Dec, and split[3] is the type letter "s", "c" or "t". Positions after that
        /// depend on the type and on tmpType, which ParseServiceFile must have set.
        /// </summary>
        public void SplitTransponder(string[] split)
        {
            try
            {
                // Every field is reset first, so values from the previous transponder never carry
                // over. T_Flags defaults to "0", and a type letter other than s, c or t leaves
                // only these defaults.
                T_DVBS2 = false;
                T_Namespace = "";
                T_TransponderID = "";
                T_NetworkID = "";
                T_TransponderType = "";
                T_Frequency = "";
                T_Symbolrate = "";
                T_Polarisation = "";
                T_Fec = "";
                T_OrbitalPosition = "";
                T_Inversion = "";
                T_Flags = "0";
                T_System = "";
                T_Modulation = "";
                T_Rolloff = "";
                T_Pilot = "";
                T_Bandwidth = "";
                T_CodeRateHP = "";
                T_CodeRateLP = "";
                T_TransmissionMode = "";
                T_GuardInterval = "";
                T_Hierarchy = "";
                // Satellite layout: frequency, symbol rate, polarisation, FEC, orbital position
                // and inversion at positions 4 to 9. Flags follow at 10 only in version /4/.
                if (Operators.CompareString(split[3], "s", false) == 0)
                {
                    // More than eleven elements marks DVB-S2. A /4/ DVB-S record has 11 elements
                    // (indices 0 to 10), so Length - 1 = 10 is not greater than 10. A /4/ S2
                    // record with system, modulation, rolloff and pilot has 15 elements.
                    if (split.Length - 1 > 10)
                        T_DVBS2 = true;
                    else
                        T_DVBS2 = false;
                    T_Namespace = Conversions.ToString(Hex2Dec(split[0]));
                    T_TransponderID = Conversions.ToString(Hex2Dec(split[1]));
                    T_NetworkID = Conversions.ToString(Hex2Dec(split[2]));
                    T_TransponderType = split[3];
                    T_Frequency = split[4];
                    T_Symbolrate = split[5];
                    T_Polarisation = split[6];
                    T_Fec = split[7];
                    T_OrbitalPosition = split[8];
                    T_Inversion = split[9];
                    // Only the /4/ header carries a flags field in satellite records. Every other
                    // header keeps flags "0".
                    if (Operators.CompareString(tmpType, "eDVB services /4/", false) == 0)
                        T_Flags = split[10];
                    else
                        T_Flags = "0";
                    // In /4/ the S2 extras follow the flags field. A 15-element record, for
                    // example, gives system at 11, modulation at 12, rolloff at 13 and pilot at
                    // 14. Pilot is read only when Length is exactly 15.
                    if (T_DVBS2 & Operators.CompareString(tmpType, "eDVB services /4/", false) == 0)
                    {
                        T_System = split[11];
                        T_Modulation = split[12];
                        T_Rolloff = split[13];
                        if (split.Length == 15)
                            T_Pilot = split[14];
                    }
                    else if (T_DVBS2 & Operators.CompareString(tmpType, "eDVB services /3/", false) == 0)
                    {
                        // Without a flags field in /3/, the S2 extras shift down one place. The
                        // pilot is read only at Length 14.
                        T_System = split[10];
                        T_Modulation = split[11];
                        T_Rolloff = split[12];
                        if (split.Length == 14)
                            T_Pilot = split[13];
                    }
                }
                // Cable layout: frequency, symbol rate, inversion and modulation at positions 4 to
                // 7. FEC and flags depend on the header version.
                if (Operators.CompareString(split[3], "c", false) == 0)
                {
                    T_Namespace = Conversions.ToString(Hex2Dec(split[0]));
                    T_TransponderID = Conversions.ToString(Hex2Dec(split[1]));
                    T_NetworkID = Conversions.ToString(Hex2Dec(split[2]));
                    T_TransponderType = split[3];
                    T_Frequency = split[4];
                    T_Symbolrate = split[5];
                    T_Inversion = split[6];
                    T_Modulation = split[7];
                    // Version /4/ has both FEC at 8 and flags at 9. Version /3/ has FEC only. Any
                    // other header has neither field.
                    if (Operators.CompareString(tmpType, "eDVB services /4/", false) == 0)
                    {
                        T_Fec = split[8];
                        T_Flags = split[9];
                    }
                    else if (Operators.CompareString(tmpType, "eDVB services /3/", false) == 0)
                    {
                        T_Fec = split[8];
                        T_Flags = "0";
                    }
                    else
                    {
                        // The fixed FEC value "15" and flags "0" are stored when the header is
                        // neither /3/ nor /4/.
                        T_Fec = "15";
                        T_Flags = "0";
                    }
                }
                // Terrestrial layout: bandwidth, high and low code rates, modulation, transmission
                // mode, guard interval, hierarchy and inversion occupy positions 5 to 12. A record
                // therefore needs at least 13 elements.
                if (Operators.CompareString(split[3], "t", false) == 0)
                {
                    T_Namespace = Conversions.ToString(Hex2Dec(split[0]));
                    T_TransponderID = Conversions.ToString(Hex2Dec(split[1]));
                    T_NetworkID = Conversions.ToString(Hex2Dec(split[2]));
                    T_TransponderType = split[3];
                    T_Frequency = split[4];
                    T_Bandwidth = split[5];
                    T_CodeRateHP = split[6];
                    T_CodeRateLP = split[7];
                    T_Modulation = split[8];
                    T_TransmissionMode = split[9];
                    T_GuardInterval = split[10];
                    T_Hierarchy = split[11];
                    T_Inversion = split[12];
                    // As with the other types, only the /4/ header adds flags, here at position
                    // 13.
                    if (Operators.CompareString(tmpType, "eDVB services /4/", false) == 0)
                        T_Flags = split[13];
                    else
                        T_Flags = "0";
                }
            }
            catch (Exception ex)
            {
                // Any index error from a record shorter than its layout needs ends here. The error
                // is logged and shown, and the process exits.
                ProjectData.SetProjectError(ex);
                ErrorLog("TransponderSplitError", ex.ToString());
                Interaction.MsgBox(Language.GetString("TransponderSplitError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                Environment.Exit(0);
                ProjectData.ClearProjectError();
            }
        }
    }
}
