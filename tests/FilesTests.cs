/*
 * Drives FormMain end to end: opening settings folders, saving them, saving and loading a list,
 * and downloading from and uploading to a receiver process. Each test works on a copy of a sample
 * folder in a fresh temp directory, so the samples are never written to. Non-public FormMain
 * methods are reached by reflection in Call. Background work is awaited by Job, which also watches
 * the three workers and the FormProgress window. Most tests end with ClearFile, and tests that add
 * a network profile take it out again in a finally block, so later tests start empty.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BouquetEditorSuite.My;
using Xunit;

namespace BouquetEditorSuite.Tests
{
    // Opening, saving, downloading and uploading the settings lists.
    public class FilesTests
    {
        /// <summary>
        /// The path is temp/bes-files-&lt;32 hex digits&gt;/&lt;sample&gt;, so the last folder
        /// keeps the sample's name. Directory.GetFiles is not recursive, so only the sample's
        /// top-level files are copied and subfolders are left out.
        /// </summary>
        private static string Copy(string sample)
        {
            string dir = Path.Combine(Path.GetTempPath(), "bes-files-" + Guid.NewGuid().ToString("N"), sample);
            Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(Path.Combine(Ui.TestData, sample)))
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            return dir;
        }

        /// <summary>
        /// GetMethod looks only at instance methods, public or not, by name. An overloaded name
        /// throws AmbiguousMatchException, and a missing name gives null, so Invoke then throws
        /// NullReferenceException. An exception thrown inside the method arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private static object Call(string method, params object[] args)
        {
            return typeof(FormMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(Ui.Main, args);
        }

        // Runs a step that shows FormProgress and waits until its workers are done.
        private static void Job(Action step)
        {
            FormMain main = Ui.Main;
            // This flag is set only after the step has returned, so the wait cannot pass before
            // the step has run.
            bool done = false;
            Ui.Post(() => { step(); done = true; });
            // The step may start background workers and return before they finish, so each of the
            // three workers must be idle and no FormProgress window may be open before the wait
            // ends.
            Ui.WaitUntil(() => done && !main.BW_ParseFiles.IsBusy && !main.BW_LoadFiles.IsBusy && !main.BW_SaveFiles.IsBusy && Ui.Windows("FormProgress").Count == 0);
        }

        private static void Open(string dir)
        {
            Job(() => Ui.Main.OpenSettings(dir, false));
        }

        // Takes a test's profile out again, back on Default, with the list cleared.
        private static void RemoveProfile(string profile)
        {
            // The order matters: the profile leaves the settings before LoadProfiles rebuilds the
            // menus from them. Then Default is loaded and the list is cleared, so the next test
            // starts with nothing open.
            Ui.Run(() =>
            {
                MySettingsProperty.Settings.networkprofiles.Remove(profile);
                MySettingsProperty.Settings.lastprofile = "Default";
                Ui.Main.LoadProfiles();
                Ui.Main.LoadProfil("Default");
                Ui.Main.ClearFile();
            });
        }

        /// <summary>
        /// Fields are joined with "|" and rows with "\n", in table order, so a comparison also
        /// checks row order. Convert.ToString turns DBNull into "", so an empty field shows as
        /// nothing between bars, as in "userbouquet.favourites.tv|64||SD Channels|".
        /// </summary>
        private static string Rows(string table, params string[] columns)
        {
            return Ui.Run(() => string.Join("\n", Ui.Main.ChannelData.Tables[table].Rows.Cast<DataRow>().Select(r => string.Join("|", columns.Select(c => Convert.ToString(r[c]))))));
        }

        private static string[] Section(string file)
        {
            // The writer gives service IDs four digits, as the receiver does.
            string[] lines = File.ReadAllLines(file).Select(l => System.Text.RegularExpressions.Regex.Replace(l, "^0000([0-9a-f]{4}:[0-9a-f]{8}:)", "$1")).ToArray();
            // The index comes from the whole array, so after skipping the header line the last
            // "end" is kept. For [hdr, a, b, end], LastIndexOf is 3 and Skip(1).Take(3) gives [a,
            // b, end]. Lines after the last "end" are dropped, and with no "end" at all Take(-1)
            // gives an empty array.
            return lines.Skip(1).Take(Array.LastIndexOf(lines, "end")).ToArray();
        }

        [Fact]
        public void OpenFolderFillsListsTreeFiltersAndCounts()
        {
            FormMain main = Ui.Main;
            Open(Copy("settings"));
            Ui.Run(() =>
            {
                Assert.Equal(7, main.ChannelData.Tables["service"].Rows.Count);
                Assert.Equal(4, main.ChannelData.Tables["transponder"].Rows.Count);
                Assert.Equal("eDVB services /4/", main.ChannelData.Tables["source"].Rows[0]["type"]);
                Assert.Equal(new[] { "Favourites (TV)", "News" }, main.ViewBouquetList.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Single(main.ViewBouquetList.Nodes[1].Nodes.Cast<TreeNode>());
                Assert.Contains("Alpha HD", main.ViewBouquetList.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Contains("19.2E Sample Sat A", main.C_SatelliteFilter.Items.Cast<object>().Select(Convert.ToString));
                // The filter holds one more entry than the two satellites counted in the status
                // bar.
                Assert.Equal(3, main.C_SatelliteFilter.Items.Count);
                Assert.Equal("Satellites: 2", main.ST_Satellites.Text);
                Assert.Equal("Channels: 7/7", main.ST_Channels.Text);
                Assert.Contains("Provider: 5", main.ST_Provider.Text);
            });
            // Bouquet rows take the service's name, descriptions and markers their own.
            string bouquet = Rows("bouquet", "filename", "flags", "name", "channelname", "alternativ");
            Assert.Contains("userbouquet.bef002.tv|0|Alpha SD|Alpha SD|", bouquet);
            Assert.Contains("userbouquet.favourites.tv|64||SD Channels|", bouquet);
            Assert.Contains("userbouquet.favourites.tv|0|Gamma TV|Gamma One|", bouquet);
            // A row with flags 134 has no name of its own and points through alternativ to the
            // alternatives file. That file's own row, checked next, carries the service.
            Assert.Contains("userbouquet.favourites.tv|134||Alpha HD|alternatives.alpha_hd.tv", bouquet);
            Assert.Contains("alternatives.alpha_hd.tv|0|Alpha HD|Alpha HD|", bouquet);
            // The list is cleared so the next test does not start with these rows loaded.
            Ui.Run(() => main.ClearFile());
        }

        [Fact]
        public void E2ServiceRowsCarryFlagsPidsAndTransponders()
        {
            Open(Copy("settings"));
            string services = Rows("service", "name", "keep", "new", "videopid", "audiopid", "pcrpid", "tunertype", "orbitalposition", "satname", "bouquet");
            // Columns follow the order given to Rows. Services at position 130 get an empty
            // satname, unlike those at 192.
            Assert.Contains("Alpha HD|Yes|No|256|257|256|DVB-S2|192|19.2E Sample Sat A|Yes", services);
            Assert.Contains("Gamma TV|No|Yes|0|0|0|DVB-S|130|", services);
            Assert.Contains("Gamma Radio|No|No|0|0|0|DVB-S|130|", services);
            Ui.Run(() => Ui.Main.ClearFile());
        }

        [Fact]
        public void SaveAsLocalWritesFilesThatOpenToTheSameLists()
        {
            string source = Copy("settings");
            Open(source);
            string[] columns = { "filename", "flags", "name", "channelname", "serviceid", "transponderid", "networkid", "namespace", "alternativ" };
            // These strings are captured before saving, so reopening the saved folder must
            // reproduce them field for field and in the same row order.
            string services = Rows("service", "name", "provider", "serviceid", "keep", "new", "videopid", "other");
            string bouquets = Rows("bouquet", columns);
            string index = Rows("bouquetindex", "name", "type", "file", "index");
            string target = Path.Combine(Path.GetTempPath(), "bes-files-" + Guid.NewGuid().ToString("N"), "saved");
            Job(() => Call("SaveFiles", target, false));
            // The /4/ writer gives back the sample's transponder and service lines unchanged.
            Assert.Equal(Section(Path.Combine(source, "lamedb")), Section(Path.Combine(target, "lamedb")));
            foreach (string file in new[] { "bouquets.tv", "bouquets.radio", "userbouquet.bef002.tv", "userbouquet.favourites.tv", "alternatives.alpha_hd.tv" })
                Assert.True(File.Exists(Path.Combine(target, file)), file);
            // Opening the saved folder replaces the loaded lists. The comparisons below therefore
            // test the saved files, not the state left in memory.
            Open(target);
            Assert.Equal(services, Rows("service", "name", "provider", "serviceid", "keep", "new", "videopid", "other"));
            Assert.Equal(bouquets, Rows("bouquet", columns));
            Assert.Equal(index, Rows("bouquetindex", "name", "type", "file", "index"));
            Ui.Run(() => Ui.Main.ClearFile());
        }

        [Fact]
        public void Lamedb3KeepsItsLayout()
        {
            string source = Copy("settings3");
            Open(source);
            // A /3/ lamedb still fills the transponder columns that the /4/ sample uses.
            Assert.Contains("s|192|0|1|2|0|2", Rows("transponder", "tunertype", "orbitalposition", "flags", "system", "modulation", "rolloff", "pilot"));
            string target = Path.Combine(Path.GetTempPath(), "bes-files-" + Guid.NewGuid().ToString("N"), "saved3");
            Job(() => Call("SaveFiles", target, false));
            // The header stays /3/ and is not rewritten as /4/.
            Assert.Equal("eDVB services /3/", File.ReadLines(Path.Combine(target, "lamedb")).First());
            Assert.Equal(Section(Path.Combine(source, "lamedb")), Section(Path.Combine(target, "lamedb")));
            Ui.Run(() => Ui.Main.ClearFile());
        }

        [Fact]
        public void E1SettingsOpenAndSaveAsE1Files()
        {
            FormMain main = Ui.Main;
            string source = Copy("settingse1");
            Open(source);
            // BoxType is read from the control, so the read goes through Ui.Run, as every read of
            // FormMain state in this class does.
            Assert.Equal("E1", Ui.Run(() => main.BoxType));
            Assert.Equal("Sample E1|TV|/var/tuxbox/config/enigma/|userbouquet.bef001.tv|0", Rows("bouquetindex", "name", "type", "path", "file", "index"));
            Assert.Equal("Alpha SD|Alpha SD\nGamma TV|Gamma One", Rows("bouquet", "name", "channelname"));
            string target = Path.Combine(Path.GetTempPath(), "bes-files-" + Guid.NewGuid().ToString("N"), "savede1");
            Job(() => Call("SaveFiles", target, false));
            Assert.Equal(Section(Path.Combine(source, "services")), Section(Path.Combine(target, "services")));
            Assert.Contains("#SERVICE: 4097:7:0:bef001:0:0:0:0:0:0:/var/tuxbox/config/enigma/userbouquet.bef001.tv", File.ReadAllText(Path.Combine(target, "userbouquets.tv.epl")));
            // Every CRLF is first turned into LF and every LF then into CRLF, so the check holds
            // whether the file was written with CRLF or LF line ends.
            Assert.Contains("#SERVICE: 1:0:0001:1F41:1A2B:013E:820000:0:0:0\r\n#DESCRIPTION: Gamma One", File.ReadAllText(Path.Combine(target, "userbouquet.bef001.tv")).Replace("\r\n", "\n").Replace("\n", "\r\n"));
            Open(target);
            Assert.Equal("Alpha SD|Alpha SD\nGamma TV|Gamma One", Rows("bouquet", "name", "channelname"));
            Ui.Run(() => main.ClearFile());
        }

        [Fact]
        public void SavedListOpensAgain()
        {
            FormMain main = Ui.Main;
            Open(Copy("settings"));
            string services = Rows("service", "name", "provider", "serviceid", "keep", "piconexist");
            string bouquets = Rows("bouquet", "filename", "name", "channelname", "alternativ");
            // The random name keeps runs from overwriting each other's lists under DataPath.
            string list = Path.Combine(Ui.DataPath, "Services", "test-" + Guid.NewGuid().ToString("N") + ".bef");
            Ui.Run(() =>
            {
                // MI_SaveFile writes to the path held in lastsourcefile, so the path is set before
                // the click.
                MySettingsProperty.Settings.lastsourcefile = list;
                main.MI_SaveFile.PerformClick();
                main.ClearFile();
            });
            Assert.True(File.Exists(list));
            // The saved list must not hold the service names as plain text.
            Assert.DoesNotContain("Alpha", File.ReadAllText(list));
            Job(() => Call("LoadList", list));
            // Loading the list must restore the same rows that were open before saving, including
            // piconexist.
            Assert.Equal(services, Rows("service", "name", "provider", "serviceid", "keep", "piconexist"));
            Assert.Equal(bouquets, Rows("bouquet", "filename", "name", "channelname", "alternativ"));
            Assert.Equal(2, Ui.Run(() => main.ViewBouquetList.Nodes[0].Nodes.Count));
            Ui.Run(() => main.ClearFile());
        }

        [Fact]
        public void FailedOpenLeavesTheFileAndNoCurrentList()
        {
            string lamedb = Path.Combine(Copy("settings"), "lamedb");
            Ui.Run(() => MySettingsProperty.Settings.lastsourcefile = lamedb);
            // A plain lamedb is passed where a list is expected, so the load must fail.
            Ui.Post(() => Call("LoadList", lamedb));
            Assert.Contains("DecryptFileError", Ui.DismissMessage());
            // An empty step still waits out any background work the failed load started before the
            // next check.
            Job(() => { });
            // After the failure, lastsourcefile is emptied rather than left pointing at the file.
            Assert.Equal("", Ui.Run(() => MySettingsProperty.Settings.lastsourcefile));
        }

        [Fact]
        public void FailedDownloadKeepsTheOpenList()
        {
            FormMain main = Ui.Main;
            Open(Copy("settings"));
            string list = Ui.Run(() => MySettingsProperty.Settings.lastsourcefile);
            // Nothing listens on port 1, so the download fails before any file comes.
            string profile = "Closed†127.0.0.1†1†root†wrong†1†127.0.0.1†80†0†0†1†root†wrong†0†0†0†E2†E2A†/etc/enigma2/†/etc/enigma2/†F†/var/etc/picon/†/etc/tuxbox/";
            try
            {
                Ui.Run(() => { MySettingsProperty.Settings.networkprofiles.Add(profile); main.LoadProfiles(); });
                Ui.Post(() => main.MI_OpenFile.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Closed").PerformClick());
                Assert.Contains("ConnectionError", Ui.DismissMessage());
                Job(() => { });
                // The status line, tree and lastsourcefile must all still show the list that was
                // open before the failed download.
                Assert.Equal("Channels: 7/7", Ui.Run(() => main.ST_Channels.Text));
                Assert.Equal(2, Ui.Run(() => main.ViewBouquetList.Nodes[0].Nodes.Count));
                Assert.Equal(list, Ui.Run(() => MySettingsProperty.Settings.lastsourcefile));
            }
            finally
            {
                RemoveProfile(profile);
            }
        }

        [Fact]
        public void EmptyBouquetFileOpensWithoutName()
        {
            FormMain main = Ui.Main;
            string dir = Copy("settings");
            // The bouquet file is emptied, so its tree node below gets "" as text.
            File.WriteAllText(Path.Combine(dir, "userbouquet.news.tv"), "");
            Open(dir);
            Assert.Equal(new[] { "Favourites (TV)", "" }, Ui.Run(() => main.ViewBouquetList.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
            Ui.Run(() => main.ClearFile());
        }

        [Fact]
        public void FolderWithoutServiceFileIsRefused()
        {
            FormMain main = Ui.Main;
            string dir = Copy("settings");
            File.Delete(Path.Combine(dir, "lamedb"));
            Ui.Post(() => main.OpenSettings(dir, false));
            // A folder without lamedb must be refused with a message.
            Assert.Contains("FileError", Ui.DismissMessage());
            // The zero count holds only because earlier tests cleared their lists.
            Assert.Equal(0, Ui.Run(() => main.ChannelData.Tables["service"].Rows.Count));
        }

        [Fact]
        public void DownloadFromAndUploadToTheReceiver()
        {
            FormMain main = Ui.Main;
            string root = Path.Combine(Path.GetTempPath(), "bes-box-" + Guid.NewGuid().ToString("N"));
            string script = Path.GetDirectoryName(typeof(FilesTests).Assembly.Location);
            // The search walks up from the test assembly's folder. If no parent holds
            // stubs/receiver/receiver.py, GetDirectoryName finally returns null, and Path.Combine
            // then throws ArgumentNullException.
            while (!File.Exists(Path.Combine(script, "stubs", "receiver", "receiver.py")))
                script = Path.GetDirectoryName(script);
            // Both ports are passed as 0, and the ports actually used are read back from the
            // process's first output line.
            var start = new ProcessStartInfo("/usr/bin/python3", "\"" + Path.Combine(script, "stubs", "receiver", "receiver.py") + "\" --root \"" + root + "\" --ftp-port 0 --telnet-port 0 --seed \"" + Path.Combine(Ui.TestData, "settings") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true };
            Process box = Process.Start(start);
            string profile = null;
            try
            {
                // Only fields 1 and 3 of that space-separated line are used, as the two port
                // fields of the profile.
                string[] ports = box.StandardOutput.ReadLine().Split(' ');
                profile = "Box†127.0.0.1†" + ports[1] + "†root†dreambox†1†127.0.0.1†80†0†0†" + ports[3] + "†root†dreambox†0†0†0†E2†E2A†/etc/enigma2/†/etc/enigma2/†F†/var/etc/picon/†/etc/tuxbox/";
                Ui.Run(() =>
                {
                    MySettingsProperty.Settings.networkprofiles.Add(profile);
                    main.LoadProfiles();
                });
                Job(() => main.MI_OpenFile.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Box").PerformClick());
                Assert.Equal(7, Ui.Run(() => main.ChannelData.Tables["service"].Rows.Count));
                // Downloaded files are kept under DataPath/Services/<profile name>.
                Assert.True(File.Exists(Path.Combine(Ui.DataPath, "Services", "Box", "satellites.xml")));
                Assert.Contains("19.2E Sample Sat A", Ui.Run(() => main.C_SatelliteFilter.Items.Cast<object>().Select(Convert.ToString).ToList()));

                File.Delete(Path.Combine(root, "etc", "enigma2", "userbouquet.news.tv"));
                // The renamed service must reach the receiver's lamedb through the upload.
                Ui.Run(() => main.ChannelData.Tables["service"].Select("name='Gamma TV'")[0]["name"] = "Gamma Uploaded");
                Job(() => main.MI_SaveAs.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Box").PerformClick());
                Assert.Contains("Gamma Uploaded", File.ReadAllText(Path.Combine(root, "etc", "enigma2", "lamedb")));
                Assert.True(File.Exists(Path.Combine(root, "etc", "enigma2", "userbouquet.bef002.tv")));
            }
            finally
            {
                // The process is killed even when an assertion fails. If the ports line could not
                // be read, profile is still null when RemoveProfile runs.
                box.Kill();
                RemoveProfile(profile);
            }
        }
    }
}
