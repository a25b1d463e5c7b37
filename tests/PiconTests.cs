/*
 * Runs the main form's picon jobs (checking, creating, converting, moving unused files, local and
 * receiver import and export, upload, delete and view) on a private copy of the test picons, then
 * checks their logs, the files they leave and the rows they update. The constructor copies the
 * picons into a new data folder, points the settings at it, loads the symlink table and adds six
 * services, four of them in a bouquet; Dispose writes the settings back and removes the folder.
 * Job starts a job from the UI, answers its dialog, closes the log window and returns the log rows
 * as "rowid error" strings. RunJob starts the workers whose folder dialog cannot be answered here.
 */
using System;
using System.Collections.Generic;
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
    // The picon jobs on a list of six services (four in a bouquet) and the picons in data/picons:
    // "Good One" (right), "Too Large", "Many Colours", "Linked One" (a symlink entry to Good One),
    // "Broken Link" (a symlink entry to a missing file) and "No Picon". Each test works in a data
    // folder of its own with the main style SD and type Name.
    public class PiconTests : IDisposable
    {
        /// <summary>
        /// Index k names the service with serviceid 101 + k; the first four also go into the
        /// bouquet.
        /// </summary>
        private static readonly string[] Names = { "Good One", "Too Large", "Many Colours", "Linked One", "Broken Link", "No Picon" };
        private readonly FormMain main = Ui.Main;
        /// <summary>
        /// Each test gets its own folder, since xUnit creates a new instance of the class for every
        /// test.
        /// </summary>
        private readonly string data = Path.Combine(Path.GetTempPath(), "bes-picons-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The settings changed in the constructor, stored by name so Dispose can write them back.
        /// </summary>
        private readonly Dictionary<string, object> saved = new Dictionary<string, object>();

        public PiconTests()
        {
            // The folders the jobs read and write under the data path.
            foreach (string dir in new[] { "Logs", "Templates", "Backgrounds", "Picons/SD/Name", "Picons/HD/Name" })
                Directory.CreateDirectory(Path.Combine(data, dir));
            // Copies every test picon and keeps its path below data/picons, e.g. SD/Name/Good
            // One.png, along with the symlinks.xml read below.
            foreach (string file in Directory.GetFiles(Path.Combine(Ui.TestData, "picons"), "*", SearchOption.AllDirectories))
                File.Copy(file, Path.Combine(data, "Picons", file.Substring(Path.Combine(Ui.TestData, "picons").Length + 1)), true);
            // A 1×1 PNG named None serves as the template and as the background.
            new System.Drawing.Bitmap(1, 1).Save(Path.Combine(data, "Templates", "None.png"), System.Drawing.Imaging.ImageFormat.Png);
            File.Copy(Path.Combine(data, "Templates", "None.png"), Path.Combine(data, "Backgrounds", "None.png"));
            Ui.Run(() =>
            {
                // The settings indexer stores the values as they are, and Dispose writes them back
                // through the same indexer.
                foreach (string name in new[] { "bouqueteditorpath", "mainpiconstyle", "mainpicontype", "symlinktype", "pngquant" })
                    saved[name] = MySettingsProperty.Settings[name];
                MySettingsProperty.Settings.bouqueteditorpath = data;
                MySettingsProperty.Settings.mainpiconstyle = "SD";
                MySettingsProperty.Settings.mainpicontype = "Name";
                MySettingsProperty.Settings.symlinktype = true;
                // The program runs pngquant below its own folder; here that is the runner's.
                MySettingsProperty.Settings.pngquant = string.Concat(Enumerable.Repeat("/..", Application.StartupPath.Split('/').Length)) + Path.Combine(Root(), "BouquetEditorSuite", "bin", "Debug", "net48", "tools", "pngquant.exe");
                // The table is emptied before reading so only this copy's links are loaded.
                main.SymlinkData.Tables["symlink"].Clear();
                main.SymlinkData.ReadXml(Path.Combine(data, "Picons", "symlinks.xml"));
                DataTable services = main.ChannelData.Tables["service"], bouquet = main.ChannelData.Tables["bouquet"];
                for (int k = 0; k < Names.Length; k++)
                {
                    DataRow row = services.NewRow();
                    // Every string column gets an empty value first so no field is DBNull; the
                    // lines below set the fields the jobs read.
                    foreach (DataColumn column in services.Columns)
                        if (column.DataType == typeof(string))
                            row[column] = "";
                    row["name"] = Names[k];
                    row["servicetype"] = "1";
                    row["serviceid"] = (101 + k).ToString();
                    // All six share transponder 1025, network 1 and namespace 12582912, so their
                    // references differ only in serviceid.
                    row["transponderid"] = "1025";
                    row["networkid"] = "1";
                    row["namespace"] = "12582912";
                    services.Rows.Add(row);
                    if (k < 4)
                        bouquet.Rows.Add("userbouquet.fav.tv", Names[k], "0", Names[k], "1", (101 + k).ToString(), "1025", "1", "12582912", "0", "192", "", null, "");
                }
                main.CheckPicon();
            });
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                // ClearFile empties the loaded channel data before the settings are written back.
                main.ClearFile();
                foreach (var setting in saved)
                    MySettingsProperty.Settings[setting.Key] = setting.Value;
                main.SymlinkData.Tables["symlink"].Clear();
            });
            // Deleting the folder also deletes anything a receiver script wrote under it.
            Directory.Delete(data, true);
        }

        // The checkout's root, which holds stubs/ and the program's build output.
        private static string Root()
        {
            string dir = Path.GetDirectoryName(typeof(PiconTests).Assembly.Location);
            while (!File.Exists(Path.Combine(dir, "stubs", "receiver", "receiver.py")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }

        private string Sd(string name)
        {
            // Path of a picon in the main SD Name folder.
            return Path.Combine(data, "Picons", "SD", "Name", name + ".png");
        }

        // Starts a job from its menu item, answers its dialog, and returns the log it ends with
        // (closing FormLog) as error per rowid.
        private List<string> Job(Action start, string dialog, Action<Form> answer, string log)
        {
            // Set by the posted action once the menu handler returns; the final wait uses it to
            // know the job's code has ended.
            bool done = false;
            Ui.Post(() =>
            {
                start();
                done = true;
            });
            // Jobs without a dialog pass null for both dialog and answer.
            if (dialog != null)
            {
                Ui.WaitUntil(() => Ui.Windows(dialog).Count > 0);
                Ui.Run(() => answer(Ui.Windows(dialog)[0]));
            }
            // The job has ended when FormLog shows; it is closed before the wait for the handler.
            Ui.WaitUntil(() => Ui.Windows("FormLog").Count > 0);
            Ui.Run(() => Ui.Windows("FormLog")[0].Close());
            Ui.WaitUntil(() => done);
            var logdata = new DataSet();
            // Each job writes its log as XML named after it, e.g. PiconCheckLog.xml.
            logdata.ReadXml(Path.Combine(data, "Logs", log + "Log.xml"));
            // Rows become "rowid error", e.g. "1 BadSize"; a row with an empty rowid gives a
            // leading space, as in " SymlinkNotFound".
            return logdata.Tables["log"].Rows.Cast<DataRow>().Select(r => r["rowid"] + " " + r["error"]).ToList();
        }

        /// <summary>
        /// Answers FormCheck with its select button and keeps the form's default choices.
        /// </summary>
        private static void Check(Form form)
        {
            ((FormCheck)form).B_Select.PerformClick();
        }

        // A job whose folder dialog cannot be answered here: what its menu handler does after the dialogs.
        private void RunJob(string worker, List<string> types, string progress)
        {
            // ExportData is given a copy of the channel data and BindCheckSorts is invoked by
            // reflection, as the menu handler would do before starting the job.
            typeof(FormMain).GetField("ExportData", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, main.ChannelData.Copy());
            typeof(FormMain).GetMethod("BindCheckSorts", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, null);
            // The worker field is looked up by name, whether public or private.
            object bw = typeof(FormMain).GetField(worker, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(main);
            MethodInfo run = typeof(FormMain).GetMethod("RunPiconJob", BindingFlags.Instance | BindingFlags.NonPublic);
            // The list holds style, type, a mode such as Local or Bouquets, and the folder.
            run.Invoke(main, new[] { bw, types, progress });
        }

        private static int ColourType(string png)
        {
            // In a PNG the byte at offset 25 is the IHDR colour type, after the 8-byte signature,
            // the chunk length and type, width, height and bit depth; 3 means a palette image.
            return File.ReadAllBytes(png)[25];
        }

        [Fact]
        public void CheckPiconsFindsSizeColourDepthAndMissingFilesAndUpdatesTheRows()
        {
            // Clearing piconexist on row 1 shows that the check writes it back as 1.
            Ui.Run(() => main.ChannelData.Tables["service"].Rows[1]["piconexist"] = "");
            List<string> log = Job(() => main.MI_CheckPicons.PerformClick(), "FormCheck", Check, "PiconCheck");
            // Rows 1 and 2 each log a fault and then PiconOK; the two link entries log SymlinkOK
            // and row 5 PiconNotFound.
            Assert.Equal(new[] { "0 PiconOK", "1 BadSize", "1 PiconOK", "2 BadColorDepth", "2 PiconOK", "3 SymlinkOK", "4 SymlinkOK", "5 PiconNotFound" }, log);
            Assert.Equal("1", Ui.Run(() => main.ChannelData.Tables["service"].Rows[1]["piconexist"]));
        }

        [Fact]
        public void CheckPiconsOfTheBouquetsTakesEachEntryAndSkipsMarkers()
        {
            Ui.Run(() =>
            {
                // A marker row with serviceid 0 and a second bouquet entry of Good One; the marker
                // becomes row 4 and the entry row 5.
                main.ChannelData.Tables["bouquet"].Rows.Add("userbouquet.fav.tv", "", "64", "Marker", "1", "0", "0", "0", "0", "0", "0", "", null, "");
                main.ChannelData.Tables["bouquet"].Rows.Add("userbouquet.news.tv", "Good One", "0", "Good One", "1", "101", "1025", "1", "12582912", "0", "192", "", null, "");
            });
            // Service type index 1 makes the check walk the bouquet rows, which gives rowid 5
            // below.
            List<string> log = Job(() => main.MI_CheckPicons.PerformClick(), "FormCheck", f =>
            {
                ((FormCheck)f).CB_ServiceType.SelectedIndex = 1;
                Check(f);
            }, "PiconCheck");
            // Row 4, the marker, is absent; row 5 is checked like any other entry.
            Assert.Equal(new[] { "0 PiconOK", "1 BadSize", "1 PiconOK", "2 BadColorDepth", "2 PiconOK", "3 SymlinkOK", "5 PiconOK" }, log);
        }

        [Fact]
        public void CheckSymlinksDropsTheBrokenLink()
        {
            List<string> log = Job(() => main.TS_CheckSymlinks.PerformClick(), null, null, "SymlinkCheck");
            // The broken link's log row has no rowid, and its target Gone.png is dropped from
            // symlinks.xml.
            Assert.Equal(new[] { " SymlinkNotFound", "0 SymlinkOK" }, log);
            Assert.DoesNotContain("Gone.png", File.ReadAllText(Path.Combine(data, "Picons", "symlinks.xml")));
        }

        [Fact]
        public void CreatePicons()
        {
            Ui.Run(() =>
            {
                // A linked picon whose name holds a folder, and an old HD link that the created picon replaces.
                main.ChannelData.Tables["service"].Select("name='No Picon'")[0]["name"] = "No/Picon";
                // Windows-style link rows: an SD link whose name holds a folder part, pointing at
                // Good One, and an HD link to a missing Gone.png.
                main.SymlinkData.Tables["symlink"].Rows.Add("Name", "SD", "Windows", "\\SD\\Name\\No/Picon.png", "\\SD\\Name\\Good One.png");
                main.SymlinkData.Tables["symlink"].Rows.Add("Name", "HD", "Windows", "\\HD\\Name\\Linked One.png", "\\HD\\Name\\Gone.png");
            });
            // FormSelect's create button starts the job with its preselected choices.
            List<string> log = Job(() => main.TS_CreatePicons.PerformClick(), "FormSelect", f => ((FormSelect)f).B_Create.PerformClick(), "PiconCreate");
            Assert.Equal("0 PiconCreated", log[0]);
            Assert.True(File.Exists(Path.Combine(data, "Picons", "HD", "Name", "Too Large.png")));
            Assert.True(File.Exists(Path.Combine(data, "Picons", "HD", "Name", "Linked One.png")));
            // The slash in the name becomes a No subfolder under HD\Name.
            Assert.True(File.Exists(Path.Combine(data, "Picons", "HD", "Name", "No", "Picon.png")));
            // Every HD link row is gone once the created files take their places.
            Assert.Empty(Ui.Run(() => main.SymlinkData.Tables["symlink"].Select("style='HD'")));
        }

        [Fact]
        public void ConvertPiconsRunsPngquant()
        {
            List<string> log = Job(() => main.TS_ConvertPicons.PerformClick(), "FormConvert", f => ((FormConvert)f).B_Convert.PerformClick(), "PiconConvert");
            // Three picons are converted; after pngquant, Many Colours is a palette PNG, colour
            // type 3.
            Assert.Equal(3, log.Count(l => l.EndsWith("ConvertOK")));
            Assert.Equal(3, ColourType(Path.Combine(data, "Picons", "HD", "Name", "Many Colours.png")));
        }

        [Fact]
        public void UnusedPiconsAreListedDeletedAndRestored()
        {
            // A copy under a name no service has is the only unused picon.
            File.Copy(Sd("Good One"), Sd("Nobody"));
            // The check logs it as rowid 3 and leaves the file in place.
            Assert.Equal(new[] { "3 PiconUnused" }, Job(() => main.TS_CheckUnusedPicons.PerformClick(), "FormCheck", Check, "UnusedPiconCheck"));
            Assert.True(File.Exists(Sd("Nobody")));
            // The bouquet holds four of the services; Broken Link and No Picon have no file.
            Assert.Equal(new[] { "3 PiconDeleted" }, Job(() => main.MI_DeleteUnusedPicons.PerformClick(), "FormCheck", f =>
            {
                ((FormCheck)f).CB_ServiceType.SelectedIndex = 1;
                Check(f);
            }, "UnusedPiconDelete"));
            Assert.False(File.Exists(Sd("Nobody")));
            // Deleting moves the file under Unused with its style and type path, and restoring
            // moves it back.
            Assert.True(File.Exists(Path.Combine(data, "Picons", "Unused", "SD", "Name", "Nobody.png")));
            Assert.Equal(new[] { "0 PiconRestored" }, Job(() => main.TS_RestoreUnusedPicons.PerformClick(), "FormCheck", Check, "UnusedPiconRestore"));
            Assert.True(File.Exists(Sd("Nobody")));
        }

        [Fact]
        public void ACancelledDialogChangesNothing()
        {
            // Same setup as the unused test, so a delete that went through would have moved
            // Nobody.png.
            File.Copy(Sd("Good One"), Sd("Nobody"));
            Job(() => main.MI_CheckUnusedPicons.PerformClick(), "FormCheck", Check, "UnusedPiconCheck");
            foreach (ToolStripItem item in new ToolStripItem[] { main.MI_DeleteUnusedPicons, main.MI_ExportLocalPicons })
            {
                bool done = false;
                // Each menu item is posted, its FormCheck closed without a choice, and the handler
                // awaited.
                Ui.Post(() => { item.PerformClick(); done = true; });
                Ui.WaitUntil(() => Ui.Windows("FormCheck").Count > 0);
                Ui.Run(() => Ui.Windows("FormCheck")[0].Close());
                Ui.WaitUntil(() => done);
            }
            Ui.Post(() => main.TS_CreatePicons.PerformClick());
            Ui.WaitUntil(() => Ui.Windows("FormSelect").Count > 0);
            Ui.Run(() => Ui.Windows("FormSelect")[0].Close());
            // A second is left for a progress window that would show if creation had started.
            System.Threading.Thread.Sleep(1000);
            Assert.Empty(Ui.Windows("FormProgress"));
            Assert.True(File.Exists(Sd("Nobody")));
            // Nothing was created in HD\Name and no delete log was written.
            Assert.Empty(Directory.GetFiles(Path.Combine(data, "Picons", "HD", "Name")));
            Assert.False(File.Exists(Path.Combine(data, "Logs", "UnusedPiconDeleteLog.xml")));
        }

        [Fact]
        public void ImportLocalPicons()
        {
            string source = Path.Combine(data, "source");
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.Copy(Sd("Good One"), Path.Combine(source, "New One.png"));
            File.Copy(Sd("Good One"), Path.Combine(source, "sub", "Deep One.png"));
            // A file named as a service reference is not imported, as the last check shows.
            File.Copy(Sd("Good One"), Path.Combine(source, "1_0_1_65_401_1_C00000_0_0_0.png"));
            List<string> log = Job(() => RunJob("BW_PiconImport", new List<string> { "SD", "Name", "Local", source }, "ImportLocalPicons"), null, null, "ImportLocalPicons");
            // Two log rows for the two named files; the subfolder is kept in the target path.
            Assert.Equal(2, log.Count);
            Assert.True(File.Exists(Sd("New One")));
            Assert.True(File.Exists(Path.Combine(data, "Picons", "SD", "Name", "sub", "Deep One.png")));
            Assert.False(File.Exists(Sd("1_0_1_65_401_1_C00000_0_0_0")));
        }

        [Fact]
        public void ExportLocalPicons()
        {
            string target = Path.Combine(data, "target");
            // The Bouquets mode exports the bouquet's picons to the target folder.
            List<string> log = Job(() => RunJob("BW_PiconExport", new List<string> { "SD", "Name", "Bouquets", target }, "ExportLocalPicons"), null, null, "ExportLocalPicons");
            Assert.Equal(new[] { "0 PiconExported", "0 SymlinkExported" }, log.Take(2));
            // Linked One comes from its link's target; with symlinktype each picon also goes under its reference.
            Assert.Equal(File.ReadAllBytes(Sd("Good One")), File.ReadAllBytes(Path.Combine(target, "Linked One.png")));
            // The reference name is built from the row: 68, 401 and C00000 are hex for serviceid
            // 104 (Linked One), transponder 1025 and namespace 12582912.
            Assert.True(File.Exists(Path.Combine(target, "1_0_1_68_401_1_C00000_0_0_0.png")));
            Assert.Equal(8, Directory.GetFiles(target).Length);
        }

        [Fact]
        public void ExportImportAndUploadPiconsWithTheReceiver()
        {
            string root = Path.Combine(data, "box"), picons = Path.Combine(root, "var", "etc", "picon");
            // The script is started with only FTP and telnet; its root lies in the data folder, so
            // Dispose removes it.
            Process box = Process.Start(new ProcessStartInfo("/usr/bin/python3", "\"" + Path.Combine(Root(), "stubs", "receiver", "receiver.py") + "\" --root \"" + root + "\" --ftp-port 0 --telnet-port 0")
            { UseShellExecute = false, RedirectStandardOutput = true });
            string profile = null;
            try
            {
                string[] ports = box.StandardOutput.ReadLine().Split(' ');
                // The first output line gives FTP at word 1 and telnet at word 3; the profile is
                // named Box so its menu items can be found by text.
                profile = "Box†127.0.0.1†" + ports[1] + "†root†dreambox†1†127.0.0.1†80†0†0†" + ports[3] + "†root†dreambox†0†0†0†E2†E2A†/etc/enigma2/†/etc/enigma2/†F†/var/etc/picon/†/etc/tuxbox/";
                // Files left from an earlier export, which the export has to clear.
                File.WriteAllText(Path.Combine(picons, "Old.png"), "");
                // An earlier export's nested folder is emptied and removed too.
                Directory.CreateDirectory(Path.Combine(picons, "Old", "Sub"));
                File.WriteAllText(Path.Combine(picons, "Old", "Sub", "Old.png"), "");
                Ui.Run(() =>
                {
                    MySettingsProperty.Settings.networkprofiles.Add(profile);
                    main.LoadProfiles();
                });

                // The export submenu has an entry per profile; Box is clicked and FormCheck
                // answered with its defaults.
                List<string> log = Job(() => main.MI_ExportPicons.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Box").PerformClick(), "FormCheck", Check, "ExportBoxPicons");
                Assert.Equal(new[] { "0 PiconExported", "0 SymlinkExported" }, log.Take(2));
                Assert.False(File.Exists(Path.Combine(picons, "Old.png")));
                Assert.False(Directory.Exists(Path.Combine(picons, "Old")));
                Assert.True(File.Exists(Path.Combine(picons, "Too Large.png")));
                // 65 is hex for 101, Good One's serviceid, so this is Good One under its reference
                // name.
                Assert.Equal(File.ReadAllBytes(Sd("Good One")), File.ReadAllBytes(Path.Combine(picons, "1_0_1_65_401_1_C00000_0_0_0.png")));

                // Upload of the selected service: only Too Large goes up again.
                File.Delete(Path.Combine(picons, "Too Large.png"));
                Ui.Run(() =>
                {
                    main.ViewService.ClearSelection();
                    // Row 1 is Too Large, the only service the upload takes.
                    main.ViewService.Rows[1].Selected = true;
                });
                log = Job(() => main.MI_ServicePiconUpload.PerformClick(), "FormCheck", Check, "ExportBoxPicons");
                Assert.Single(log);
                Assert.True(File.Exists(Path.Combine(picons, "Too Large.png")));

                // The receiver's picons and links come back into HD\Name.
                log = Job(() => main.MI_ImportPicons.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Box").PerformClick(), "FormImport", f =>
                {
                    ((FormImport)f).CB_PiconStyle.SelectedIndex = 0;
                    ((FormImport)f).B_Import.PerformClick();
                }, "ImportBoxPicons");
                // CB_PiconStyle index 0 puts the imported picons into HD\Name.
                Assert.Contains(log, l => l.EndsWith("PiconImported"));
                Assert.True(File.Exists(Path.Combine(data, "Picons", "HD", "Name", "Many Colours.png")));
            }
            finally
            {
                // The script is stopped and the profile taken out even after a failed assertion,
                // and the main form goes back to Default.
                box.Kill();
                Ui.Run(() =>
                {
                    MySettingsProperty.Settings.networkprofiles.Remove(profile);
                    MySettingsProperty.Settings.lastprofile = "Default";
                    main.LoadProfiles();
                    main.LoadProfil("Default");
                });
            }
        }

        [Fact]
        public void DeleteAndViewThePiconOfTheSelectedRow()
        {
            Ui.Run(() =>
            {
                // The current cell selects row 0 for the delete and row 3 is added to the
                // selection; Good One's file is deleted, and so is Linked One's link to it.
                main.ViewService.CurrentCell = main.ViewService.Rows[0].Cells["DGV_Name"];
                main.ViewService.Rows[3].Selected = true;
                main.MI_ServicePiconDelete.PerformClick();
            });
            Assert.False(File.Exists(Sd("Good One")));
            Assert.DoesNotContain("Linked One", File.ReadAllText(Path.Combine(data, "Picons", "symlinks.xml")));
            // piconexist drops to 0 in the service row of Good One and in the bouquet row of
            // Linked One.
            Assert.Equal(new object[] { "0", "0" }, Ui.Run(() => new[] { main.ChannelData.Tables["service"].Rows[0]["piconexist"], main.ChannelData.Tables["bouquet"].Rows[3]["piconexist"] }));

            Ui.Run(() => main.ViewService.CurrentCell = main.ViewService.Rows[2].Cells["DGV_Name"]);
            // The viewer is posted because it stays open until the test closes it.
            Ui.Post(() => main.MI_ServicePiconViewer.PerformClick());
            Ui.WaitUntil(() => Ui.Windows("FormDetails").Count > 0);
            Assert.Equal("Many Colours", Ui.Run(() => ((FormDetails)Ui.Windows("FormDetails")[0]).TB_Name.Text));
            // These rows have no transponder, which FormDetails' LoadData reports.
            while (Ui.Windows("MessageBoxForm").Count > 0)
                Ui.DismissMessage();
            // The details window is closed and the wait lasts until it is gone, so later tests
            // start with no viewer open.
            Ui.Run(() => Ui.Windows("FormDetails")[0].Close());
            Ui.WaitUntil(() => Ui.Windows("FormDetails").Count == 0);
        }
    }
}
