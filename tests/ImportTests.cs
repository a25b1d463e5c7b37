/*
 * Drives the AirVideo export and delete menu items and the KingOfSat satellite dialog on the
 * shared main window, and checks the files, list and log they produce. Each test gets its own
 * temporary folder from Temp and points the AirVideo settings into it. OpenList fills the bouquet
 * tables, saves them as a .bef and loads that file back, so the export sees the data a real load
 * gives. Export opens the modal dialog on the form thread and LogLines waits for the background
 * worker and its log window to finish. OpenList restores lastsourcefile after the load, and the
 * test that turns deletevideofiles on turns it off again.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BouquetEditorSuite.My;
using Xunit;

namespace BouquetEditorSuite.Tests
{
    // KingOfSat import (as far as it runs without a browser engine) and the AirVideo export.
    public class ImportTests
    {
        /// <summary>
        /// A new GUID per call keeps each test's files apart from the other tests and from earlier
        /// runs.
        /// </summary>
        private static string Temp()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bes-import-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // Opens a list of three TV bouquets (News: 2 channels and a marker, Sport: 1, Movies: 1)
        // through a .bef saved by SaveList and read back by LoadList.
        private static void OpenList(string dir)
        {
            FormMain main = Ui.Main;
            // SaveList writes to lastsourcefile, so the previous value is kept here and restored
            // once the load has finished.
            string old = MySettingsProperty.Settings.lastsourcefile;
            Ui.Run(() =>
            {
                // ClearFile empties the lists first, so the rows added here are the only ones
                // saved.
                main.ClearFile();
                DataSet data = main.ChannelData;
                int n = 0;
                // Values are given in the table's column order: display name, "TV", an empty
                // value, file name and the index as text, 0 to 2.
                foreach (string[] b in new[] { new[] { "News", "userbouquet.news.tv" }, new[] { "Sport", "userbouquet.sport.tv" }, new[] { "Movies", "userbouquet.movies.tv" } })
                    data.Tables["bouquetindex"].Rows.Add(b[0], "TV", "", b[1], Convert.ToString(n++));
                // Rows link to their bouquet by filename; the News marker has flags 64 and service
                // id 0, and every row shares servicetype 1, transponder 1101, network 1 and
                // namespace 12582912.
                foreach (string[] c in new[] { new[] { "userbouquet.news.tv", "Das Erste", "0", "28106" }, new[] { "userbouquet.news.tv", "Marker", "64", "0" },
                    new[] { "userbouquet.news.tv", "ZDF", "0", "28006" }, new[] { "userbouquet.sport.tv", "Sport 1", "0", "900" }, new[] { "userbouquet.movies.tv", "Film", "0", "901" } })
                {
                    DataRow r = data.Tables["bouquet"].NewRow();
                    r["filename"] = c[0]; r["name"] = c[1]; r["flags"] = c[2]; r["servicetype"] = "1"; r["serviceid"] = c[3];
                    r["transponderid"] = "1101"; r["networkid"] = "1"; r["namespace"] = "12582912";
                    data.Tables["bouquet"].Rows.Add(r);
                }
                MySettingsProperty.Settings.lastsourcefile = Path.Combine(dir, "list.bef");
                main.SaveList();
            });
            // LoadList is private, so it is reached by reflection; it is posted because the load
            // runs BW_LoadFiles with a progress window while this thread waits.
            Ui.Post(() => typeof(FormMain).GetMethod("LoadList", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { Path.Combine(dir, "list.bef") }));
            // The load is done when the worker is idle, the progress window has gone and the first
            // root node (TV) holds all three bouquets.
            Ui.WaitUntil(() => !main.BW_LoadFiles.IsBusy && Ui.Windows("FormProgress").Count == 0 && main.ViewBouquetList.Nodes[0].Nodes.Count == 3);
            MySettingsProperty.Settings.lastsourcefile = old;
        }

        private static void AirVideoFolders(string dir)
        {
            // Both AirVideo paths go under the test's folder: the video files folder, and the
            // channel list in a server subfolder, which is created too because the export writes
            // its list there.
            MySettingsProperty.Settings.videofiles = Path.Combine(dir, "videos");
            MySettingsProperty.Settings.videolist = Path.Combine(dir, "server", "channels.ini");
            Directory.CreateDirectory(MySettingsProperty.Settings.videofiles);
            Directory.CreateDirectory(Path.Combine(dir, "server"));
        }

        // Opens the export dialog through the menu, chooses the given bouquets and converts.
        private static void Export(params string[] bouquets)
        {
            FormMain main = Ui.Main;
            // Posted because the menu item shows FormAirVideo modally; the test goes on once that
            // window is counted open.
            Ui.Post(() => main.MI_AirVideoExport.PerformClick());
            Ui.WaitUntil(() => Ui.Windows("FormAirVideo").Count == 1);
            Ui.Run(() =>
            {
                FormAirVideo form = MyProject.Forms.FormAirVideo;
                // Bouquets are picked by their text in the list box; with none given, the
                // conversion runs on an empty selection.
                foreach (string b in bouquets)
                    form.L_Bouquets.SelectedItems.Add(b);
                // With C_Directorys checked, each bouquet's files go into a folder named after it,
                // which the per-folder checks of the tests rely on.
                form.C_Directorys.Checked = true;
                form.B_Convert.PerformClick();
            });
        }

        private static string[] LogLines()
        {
            // Waits until the export or delete worker has ended, its progress window is gone and
            // exactly one FormLog is open.
            Ui.WaitUntil(() => !Ui.Main.BW_AirVideo.IsBusy && Ui.Windows("FormProgress").Count == 0 && Ui.Windows("FormLog").Count == 1);
            return Ui.Run(() =>
            {
                Form log = Ui.Windows("FormLog")[0];
                // Each log row becomes "error description", so a line begins with the entry's
                // error name, such as AirVideoExport.
                string[] lines = MyProject.Forms.FormLog.LogData.Tables["log"].Rows.Cast<DataRow>().Select(r => r["error"] + " " + r["description"]).ToArray();
                // Closing the log keeps a later LogLines from counting this window.
                log.Close();
                return lines;
            });
        }

        [Fact]
        public void AirVideoExportWritesEntriesListAndThumbnails()
        {
            string dir = Temp();
            OpenList(dir);
            AirVideoFolders(dir);
            Bitmap picon = new Bitmap(100, 60);
            // A picon exists only for ZDF, in the HD name folder, yet both News channels are
            // expected to get a thumbnail.
            picon.Save(Path.Combine(Ui.DataPath, "Picons", "HD", "Name", "ZDF.png"));
            // With "delete video files before the export" an earlier entry goes first.
            File.WriteAllText(Path.Combine(MySettingsProperty.Settings.videofiles, "Old.m3u"), "x");
            MySettingsProperty.Settings.deletevideofiles = true;
            Export("News", "Sport");
            string[] log = LogLines();
            MySettingsProperty.Settings.deletevideofiles = false;
            string videos = MySettingsProperty.Settings.videofiles;
            Assert.False(File.Exists(Path.Combine(videos, "Old.m3u")));
            // News and Sport each get a .m3u and a .png per channel; the marker row gives no
            // files, and Movies, which was not chosen, gives no folder.
            Assert.Equal(new[] { "Das Erste.m3u", "Das Erste.png", "ZDF.m3u", "ZDF.png" }, Directory.GetFiles(Path.Combine(videos, "News")).Select(Path.GetFileName).OrderBy(f => f));
            Assert.Equal(new[] { "Sport 1.m3u", "Sport 1.png" }, Directory.GetFiles(Path.Combine(videos, "Sport")).Select(Path.GetFileName).OrderBy(f => f));
            Assert.False(Directory.Exists(Path.Combine(videos, "Movies")));
            // The stream address holds the service fields in hexadecimal: servicetype 1 stays 1,
            // serviceid 28006 becomes 6D66, transponder 1101 becomes 44D, network 1 stays 1 and
            // namespace 12582912 becomes C00000, on port 8001 of the profile's 127.0.0.1.
            Assert.Equal("#EXTM3U\r\n#EXTINF:-1,ZDF\r\nhttp://127.0.0.1:8001/1:0:1:6D66:44D:1:C00000:0:0:0:\r\n", File.ReadAllText(Path.Combine(videos, "News", "ZDF.m3u")));
            // The combined list is channels.m3u beside the configured channels.ini; only its #
            // lines are compared: one header, then one EXTINF per exported channel in bouquet
            // order.
            string[] list = File.ReadAllLines(Path.Combine(dir, "server", "channels.m3u"));
            Assert.Equal(new[] { "#EXTM3U", "#EXTINF:-1,Das Erste", "#EXTINF:-1,ZDF", "#EXTINF:-1,Sport 1" }, list.Where(l => l.StartsWith("#")));
            using (var thumb = new Bitmap(Path.Combine(videos, "News", "ZDF.png")))
                Assert.Equal(MySettingsProperty.Settings.videosize1, thumb.Size);
            // The delete entry for the old file comes first, followed by four export entries.
            Assert.Equal(5, log.Length);
            Assert.StartsWith("AirVideoDelete ", log[0]);
            Assert.All(log.Skip(1), l => Assert.StartsWith("AirVideoExport ", l));
            // ClearFile empties the loaded list so that later tests start without it.
            Ui.Run(() => Ui.Main.ClearFile());
        }

        [Fact]
        public void AirVideoDeleteRemovesWhatTheExportMade()
        {
            string dir = Temp();
            AirVideoFolders(dir);
            string videos = MySettingsProperty.Settings.videofiles;
            Directory.CreateDirectory(Path.Combine(videos, "News"));
            // The last path climbs out of the videos folder to put channels.m3u into the server
            // folder, where the export writes its list.
            foreach (string f in new[] { "News/ZDF.m3u", "News/ZDF.png", "Film.m3u", "Film.png", "movie.avi", "../server/channels.m3u" })
                File.WriteAllText(Path.Combine(videos, f), "x");
            Ui.Post(() => Ui.Main.MI_AirVideoDelete.PerformClick());
            string[] log = LogLines();
            // Only the file the export does not make survives: the .m3u and .png files and the
            // News folder that held them are all gone.
            Assert.Equal(new[] { "movie.avi" }, Directory.GetFileSystemEntries(videos).Select(Path.GetFileName));
            Assert.False(File.Exists(Path.Combine(dir, "server", "channels.m3u")));
            Assert.Equal(5, log.Length);
            Assert.All(log, l => Assert.StartsWith("AirVideoDelete ", l));
        }

        [Fact]
        public void AirVideoExportWithoutBouquetOrFolders()
        {
            string dir = Temp();
            FormMain main = Ui.Main;
            // Without the AirVideo folders the export stops with the options' message.
            MySettingsProperty.Settings.videofiles = "";
            Ui.Post(() => main.MI_AirVideoExport.PerformClick());
            Assert.Contains("AirVideoDirs", Ui.DismissMessage());
            Assert.Empty(Ui.Windows("FormAirVideo"));
            // With no bouquet chosen nothing is written, and the empty log closes itself.
            OpenList(dir);
            AirVideoFolders(dir);
            Export();
            // A run that logs nothing leaves no FormLog open, so this wait asks for zero log
            // windows.
            Ui.WaitUntil(() => !main.BW_AirVideo.IsBusy && Ui.Windows("FormProgress").Count == 0 && Ui.Windows("FormLog").Count == 0);
            Assert.Empty(Directory.GetFileSystemEntries(MySettingsProperty.Settings.videofiles));
            Assert.False(File.Exists(Path.Combine(dir, "server", "channels.m3u")));
            Ui.Run(() => main.ClearFile());
        }

        [Fact]
        public void CreateLinkWritesTheDesktopLink()
        {
            string dir = Temp();
            AirVideoFolders(dir);
            // The vlc setting names the folder of vlc.exe; the test folder is used so that the
            // link's Exec path is known.
            MySettingsProperty.Settings.vlc = dir;
            string old = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
            // The link is written to the folder named by XDG_DESKTOP_DIR, pointed at the test
            // folder here and restored in finally even if a step throws.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", dir);
            try
            {
                // The options window's AirVideo page (the last one) holds the link button.
                Ui.Post(() => Ui.Main.MI_EditOptions.PerformClick());
                Ui.WaitUntil(() => MyProject.Forms.FormOptions.Visible);
                Ui.Run(() =>
                {
                    FormOptions options = MyProject.Forms.FormOptions;
                    options.LB_Options.SelectedIndex = options.LB_Options.Items.Count - 1;
                    // RB_Mod2 selects the mode whose command, as the assertion below shows,
                    // streams over HTTP on port 1234.
                    MyProject.Forms.FormOAirVideo.RB_Mod2.Checked = true;
                    MyProject.Forms.FormOAirVideo.B_CreateLink.PerformClick();
                    // Cancel closes the options without saving the changed mode; by then the link
                    // file has already been written.
                    options.B_Cancel.PerformClick();
                });
                Ui.WaitUntil(() => !MyProject.Forms.FormOptions.Visible);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", old);
            }
            string link = File.ReadAllText(Path.Combine(dir, "VLC-AirVideoServer.lnk"));
            Assert.Contains("Exec=\"" + dir + "\\vlc.exe\" --play-and-stop \"" + Path.Combine(dir, "server") + "/channels.m3u \" --sout=#standard{mux=ts,dst=0.0.0.0:1234,access=http}", link);
        }

        [Fact]
        public void KingOfSatListsShippedSatellitesAndBuildsPageAddresses()
        {
            FormMain main = Ui.Main;
            // The list is read from the program's folder, which under the test runner is the runner's.
            string shipped = Path.Combine(Application.StartupPath, "kingofsat.xml");
            // The file is copied only when it is absent, and only a copy made here is deleted
            // afterwards, so a file that was already there stays.
            bool copied = !File.Exists(shipped);
            if (copied)
                File.Copy(Path.Combine(Path.GetDirectoryName(typeof(ImportTests).Assembly.Location), "kingofsat.xml"), shipped);
            try
            {
                ListAndImport(main);
            }
            finally
            {
                if (copied)
                    File.Delete(shipped);
            }
        }

        private static void ListAndImport(FormMain main)
        {
            // The menu item opens the satellite choice; cancelled, nothing is downloaded.
            bool done = false;
            // done becomes true only when PerformClick returns, which is after the modal dialog
            // has closed.
            Ui.Post(() => { main.MI_ImportData.PerformClick(); done = true; });
            Ui.WaitUntil(() => Ui.Windows("FormKOSImport").Count == 1);
            // Each row is read as position and name from sub-items 1 and 2, in the order of the
            // shipped file.
            string[] rows = Ui.Run(() => MyProject.Forms.FormKOSImport.LV_KingOfSat.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + " " + i.SubItems[2].Text).ToArray());
            Assert.Equal(new[] { "19.2E Astra 1KR/1L/1M/1N", "13.0E Hot Bird 13B/13C/13E", "28.2E Astra 2E/2F/2G", "5.0W Eutelsat 5 West B" }, rows);
            // Setting DialogResult closes the modal form; with Cancel nothing is downloaded, so no
            // progress window appears.
            Ui.Run(() => MyProject.Forms.FormKOSImport.DialogResult = DialogResult.Cancel);
            Ui.WaitUntil(() => done);
            Assert.Empty(Ui.Windows("FormProgress"));
            // Import turns the checked satellites into page addresses. The pages themselves would be
            // loaded by W_DownloadData, which needs a browser engine mono does not have here.
            Ui.Post(() => MyProject.Forms.FormKOSImport.ShowDialog());
            Ui.WaitUntil(() => Ui.Windows("FormKOSImport").Count == 1);
            Ui.Run(() =>
            {
                FormKOSImport form = MyProject.Forms.FormKOSImport;
                // Items 0 and 3 are 19.2E and 5.0W, so the results must hold exactly those two, in
                // list order.
                form.LV_KingOfSat.Items[0].Checked = true;
                form.LV_KingOfSat.Items[3].Checked = true;
                form.B_Import.PerformClick();
            });
            // The dialog closes itself on Import, and ImportList and ImportName are read from the
            // default instance afterwards.
            Ui.WaitUntil(() => Ui.Windows("FormKOSImport").Count == 0);
            Ui.Run(() =>
            {
                FormKOSImport form = MyProject.Forms.FormKOSImport;
                // Only the pos value changes between the addresses; the rest of the freqs.php
                // query is the same for every satellite.
                Assert.Equal(new[] { "http://en.kingofsat.net/freqs.php?&pos=19.2E&standard=Digital&ordre=freq&filtre=no&aff=list", "http://en.kingofsat.net/freqs.php?&pos=5.0W&standard=Digital&ordre=freq&filtre=no&aff=list" }, form.ImportList);
                // Each name is the satellite's name followed by its position in brackets.
                Assert.Equal(new[] { "Astra 1KR/1L/1M/1N (19.2E)", "Eutelsat 5 West B (5.0W)" }, form.ImportName);
            });
        }
    }
}
