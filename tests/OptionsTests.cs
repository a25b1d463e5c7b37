/*
 * Drives the options window, the profile editor and the options and EPG refresh menus of the
 * running main form on the UI thread, then checks what lands in the shared settings, in the
 * '†'-separated profile strings and in a receiver script's files. Tests open windows by clicking
 * their menu items, as a user would. They answer message boxes through Answer, which also returns
 * the message text so it can be matched. The settings outlive each test, so the tests write back
 * the values they changed. Two tests start the receiver script through Receiver, which reads back
 * its ports and deletes its folder on Dispose.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using BouquetEditorSuite.My;
using Xunit;

namespace BouquetEditorSuite.Tests
{
    public class OptionsTests
    {
        /// <summary>
        /// Shortcut to the program's settings object; a change made here is seen by every later
        /// test until it is written back.
        /// </summary>
        private static MySettings S { get { return MySettingsProperty.Settings; } }

        // The receiver stand-in on free ports with the sample settings, deleted on Dispose.
        private sealed class Receiver : IDisposable
        {
            /// <summary>
            /// A new folder for each instance under the temp path; the script serves its files from
            /// here and Dispose deletes it with all its contents.
            /// </summary>
            public readonly string Root = Path.Combine(Path.GetTempPath(), "bes-rcv-" + Guid.NewGuid().ToString("N"));
            /// <summary>
            /// Ports the script reports after it starts; they are set once in the constructor.
            /// </summary>
            public readonly int Ftp, Telnet, Http;
            private readonly Process process;

            public Receiver()
            {
                // Climbs from the test assembly's folder one parent at a time until a folder
                // holding the script is found, so the tests run from any build output depth.
                string dir = Path.GetDirectoryName(typeof(OptionsTests).Assembly.Location);
                while (!File.Exists(Path.Combine(dir, "stubs/receiver/receiver.py")))
                    dir = Path.GetDirectoryName(dir);
                // Every port is passed as 0 and the script is seeded from the sample settings
                // folder; stdout is redirected so the ports it ends up on can be read back.
                process = Process.Start(new ProcessStartInfo("/usr/bin/python3", string.Format("\"{0}\" --root \"{1}\" --ftp-port 0 --telnet-port 0 --http-port 0 --stream-port 0 --seed \"{2}\"",
                    Path.Combine(dir, "stubs/receiver/receiver.py"), Root, Path.Combine(Ui.TestData, "settings"))) { UseShellExecute = false, RedirectStandardOutput = true });
                // Blocks until the script prints its first line; the words at positions 1, 3 and 5
                // are parsed as the FTP, telnet and HTTP ports, and the words between them are
                // ignored.
                string[] words = process.StandardOutput.ReadLine().Split(' ');
                Ftp = int.Parse(words[1]);
                Telnet = int.Parse(words[3]);
                Http = int.Parse(words[5]);
            }

            public string Profile(string name)
            {
                return name + "†127.0.0.1†" + Ftp + "†root†dreambox†1†127.0.0.1†" + Http + "†0†0†" + Telnet + "†root†dreambox†1†0†0†E2†E2A†/etc/enigma2/†/etc/enigma2/†F†/var/etc/picon/†/etc/tuxbox/";
            }

            /// <summary>
            /// Kills the script and waits for it to exit, so the process is gone before its folder
            /// is removed.
            /// </summary>
            public void Dispose()
            {
                process.Kill();
                process.WaitForExit();
                Directory.Delete(Root, true);
            }
        }

        // Opens the options window from the menu, as the user does.
        private static FormOptions OpenOptions(int page)
        {
            FormMain main = Ui.Main;
            // The click is posted rather than run, and the window's visibility is polled
            // afterwards, so the test thread does not wait on the click itself in case it shows
            // the window modally.
            Ui.Post(() => main.MI_EditOptions.PerformClick());
            Ui.WaitUntil(() => MyProject.Forms.FormOptions.Visible);
            return Ui.Run(() =>
            {
                // Selecting an index in the page list switches the window to that page; the tests
                // use 2 for the size and time boxes and 3 for the profile page.
                MyProject.Forms.FormOptions.LB_Options.SelectedIndex = page;
                return MyProject.Forms.FormOptions;
            });
        }

        // Raises an event of a control the way the program would get it (LostFocus, a PictureBox Click).
        private static void Raise(Control control, string method)
        {
            // Calls the protected On-method by reflection with empty event args, which runs the
            // control's handlers without real input; events that need other args, such as a right
            // click, are invoked directly instead.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        // Answers the open message box with the given button and returns its text and title
        // (a box closed without an answer is shown again by mono's MsgBox).
        private static string Answer(DialogResult button, int seconds = 30)
        {
            // Polls for up to the given seconds until a window of type MessageBoxForm is open;
            // only the first one found is answered.
            Ui.WaitUntil(() => Ui.Windows("MessageBoxForm").Count > 0, seconds);
            return Ui.Run(() =>
            {
                Form box = Ui.Windows("MessageBoxForm")[0];
                // The message text sits in the form's private msgbox_text field; it is joined to
                // the caption by one space, e.g. "SizeFormatError FormatError" for the size box's
                // complaint.
                string text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box) + " " + box.Text;
                // Setting DialogResult on a form shown as a dialog closes it and hands that button
                // back to the code that showed it.
                box.DialogResult = button;
                return text;
            });
        }

        [Fact]
        public void OptionsPagesSaveTheirValuesAndAWrongSizeIsRefused()
        {
            // The current values are read first so the end of the test can write them back.
            Size hd = Ui.Run(() => S.hdpiconsize), thumb = Ui.Run(() => S.thumbnailsize1);
            string time = Ui.Run(() => S.epgtime);
            FormOptions options = OpenOptions(2);
            Ui.Run(() =>
            {
                // The box shows a Size as "width;height".
                Assert.Equal(hd.Width + ";" + hd.Height, MyProject.Forms.FormOPicons.TB_HDPiconSize.Text);
                MyProject.Forms.FormOPicons.TB_HDPiconSize.Text = "300;200";
                MyProject.Forms.FormOEPGRefresh.TB_StartTime.Text = "04:30";
                MyProject.Forms.FormOService.TB_Service.Text = "120;70";
                options.B_OK.PerformClick();
            });
            Ui.WaitUntil(() => !options.Visible);
            Ui.Run(() =>
            {
                // "300;200" is saved as Size(300, 200), and the service box's "120;70" is saved as
                // thumbnailsize1.
                Assert.Equal(new Size(300, 200), S.hdpiconsize);
                Assert.Equal("04:30", S.epgtime);
                Assert.Equal(new Size(120, 70), S.thumbnailsize1);
            });

            OpenOptions(2);
            Ui.Run(() => Assert.Equal("300;200", MyProject.Forms.FormOPicons.TB_HDPiconSize.Text));
            // An "x" in place of ";" fails the check that runs when the box loses focus.
            Ui.Run(() => MyProject.Forms.FormOPicons.TB_HDPiconSize.Text = "300x200");
            Ui.Post(() => Raise(MyProject.Forms.FormOPicons.TB_HDPiconSize, "OnLostFocus"));
            // The box's own check gives one message; the OK button's check then gives a second one
            // with the title Error.
            Assert.Equal("SizeFormatError FormatError", Answer(DialogResult.OK));
            Ui.Post(() => options.B_OK.PerformClick());
            Assert.Equal("FormatError Error", Answer(DialogResult.OK));
            // That message took the focus from the marked box, whose own check then complained again.
            for (int n = 0; n < 20; n++, System.Threading.Thread.Sleep(100))
                if (Ui.Windows("MessageBoxForm").Count > 0)
                    Answer(DialogResult.OK);
            Ui.Run(() =>
            {
                Assert.True(options.Visible);
                // TBErrorName holds the name of the box that failed, and the bad text was not
                // saved to the settings.
                Assert.Equal("TB_HDPiconSize", options.TBErrorName);
                Assert.Equal(new Size(300, 200), S.hdpiconsize);
                // The box keeps the focus and would complain again on leaving it.
                MyProject.Forms.FormOPicons.TB_HDPiconSize.Text = "300;200";
                // A right click clears the picon colour, which asks for a restart.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(MyProject.Forms.FormOPicons.P_Color, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0) });
                Assert.True(options.Restart);
                // Cancel discards the window's pending values; the sizes and time read at the
                // start are then written back by hand.
                options.B_Cancel.PerformClick();
                S.hdpiconsize = hd;
                S.thumbnailsize1 = thumb;
                S.epgtime = time;
            });
        }

        [Fact]
        public void ProfileIsAddedListedAndRemovedButDefaultStays()
        {
            FormMain main = Ui.Main;
            FormOptions options = OpenOptions(3);
            FormOProfil page = Ui.Run(() => MyProject.Forms.FormOProfil);
            // Posted because the add picture opens FormProfil, which the test fills only once it
            // shows.
            Ui.Post(() => Raise(page.P_AddProfil, "OnClick"));
            Ui.WaitUntil(() => MyProject.Forms.FormProfil.Visible);
            Ui.Run(() =>
            {
                // The new profile is named E2, the same text as the box type held in the Default
                // entry.
                MyProject.Forms.FormProfil.TB_Profil.Text = "E2";
                MyProject.Forms.FormProfil.B_OK.PerformClick();
            });
            Ui.WaitUntil(() => !MyProject.Forms.FormProfil.Visible);
            Ui.Run(() =>
            {
                Assert.Equal("E2", page.CB_Profil.SelectedItem);
                page.TB_FTPIP.Text = "127.0.0.2";
                page.TB_FTPPort.Text = "2121";
                page.C_BoxTypeSoftware.SelectedIndex = 1;
                page.C_BoxType.SelectedIndex = 3;
                page.TB_ServicesPath.Text = "/srv/";
                page.C_PiconsType.SelectedIndex = 1;
                options.B_OK.PerformClick();
            });
            Ui.WaitUntil(() => !options.Visible);
            Ui.Run(() =>
            {
                Assert.Contains("E2", main.TS_ProfileSelect.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.True(main.LoadProfil("E2"));
                // Picon type index 1 loads as /var/mnt/usb/picon/, and the services path fills the
                // timer XML path as well.
                Assert.Equal(new[] { "127.0.0.2", "2121", "E2", "/srv/", "/srv/", "/var/mnt/usb/picon/" }, new[] { main.FTPIP, main.FTPPort, main.BoxType, main.ServicePath, main.TimerXMLPath, main.PiconPath });
                // Loads the last used profile again so later tests connect with it.
                main.LoadProfil(S.lastprofile);
            });

            OpenOptions(3);
            // The Default entry holds "E2" too (its box type); only the chosen profile goes.
            Ui.Run(() => page.CB_Profil.SelectedItem = "E2");
            Ui.Post(() => Raise(page.P_RemoveProfil, "OnClick"));
            Answer(DialogResult.OK);
            // Removal is confirmed once; the wait checks the settings list rather than the page.
            Ui.WaitUntil(() => !S.networkprofiles.Cast<string>().Any(p => p.StartsWith("E2†")));
            Ui.Run(() => page.CB_Profil.SelectedItem = "Default");
            // Removing Default asks the same question, then a second box holding DefaultDelete
            // refuses it.
            Ui.Post(() => Raise(page.P_RemoveProfil, "OnClick"));
            Answer(DialogResult.OK);
            Assert.Contains("DefaultDelete", Answer(DialogResult.OK));
            Ui.Run(() =>
            {
                // Exactly one Default entry is left after the refusal.
                Assert.Single(S.networkprofiles.Cast<string>(), p => p.StartsWith("Default†"));
                options.B_OK.PerformClick();
                // OK rebuilds the main form's profile menu, so E2 is gone from it.
                Assert.DoesNotContain("E2", main.TS_ProfileSelect.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            });
        }

        // The '†' string SaveProfil writes is the one LoadProfil reads: E1 cable paths, the picon place
        // code, and the telnet password flag (14) that E2 sets only for a password other than dreambox.
        [Fact]
        public void ProfileStringCarriesBoxTypePiconPlaceAndTelnetFlag()
        {
            FormOptions options = OpenOptions(3);
            Ui.Run(() =>
            {
                FormOProfil page = MyProject.Forms.FormOProfil;
                // A name added straight to the combo box, with no add dialog, is enough for
                // SaveProfil to write an entry under it.
                page.CB_Profil.Items.Add("Rule");
                page.CB_Profil.SelectedItem = "Rule";
                page.C_BoxTypeSoftware.SelectedIndex = 0;
                page.C_BoxType.SelectedIndex = 1;
                page.C_PiconsType.SelectedIndex = 3;
                page.TB_TelnetPassword.Text = "dreambox";
                // SaveProfil replaces the entry for the selected name; the Single below would fail
                // if a second "Rule†" string were left.
                options.SaveProfil();
                string[] e1 = S.networkprofiles.Cast<string>().Single(p => p.StartsWith("Rule†")).Split('†');
                Assert.Equal(23, e1.Length);
                // Fields read: 16 software, 17 box type, 19 bouquet path, 20 picon place code, 14
                // telnet flag; with E1 the flag is 1 even for the password dreambox.
                Assert.Equal(new[] { "E1", "E1C", "/var/tuxbox/config/enigma/cable", "H", "1" }, new[] { e1[16], e1[17], e1[19], e1[20], e1[14] });
                Assert.True(MyProject.Forms.FormMain.LoadProfil("Rule"));
                Assert.Equal("/var/tuxbox/config/enigma/cable", MyProject.Forms.FormMain.BouquetPath);
                // Picon place code H loads as /var/mnt/hdd/picon/.
                Assert.Equal("/var/mnt/hdd/picon/", MyProject.Forms.FormMain.PiconPath);
                page.C_BoxTypeSoftware.SelectedIndex = 1;
                page.C_BoxType.SelectedIndex = 0;
                options.SaveProfil();
                string[] e2 = S.networkprofiles.Cast<string>().Single(p => p.StartsWith("Rule†")).Split('†');
                // With E2 and the same password the flag becomes 0, and the box type and paths
                // switch to the E2 ones.
                Assert.Equal(new[] { "E2", "E2A", "/etc/enigma2/", "0" }, new[] { e2[16], e2[17], e2[19], e2[14] });
                // The fields are joined back into the exact stored string so that Remove matches
                // it.
                S.networkprofiles.Remove(string.Join("†", e2));
                options.B_Cancel.PerformClick();
            });
        }

        [Fact]
        public void ConnectionTestReportsRightAndWrongPassword()
        {
            // The using block disposes the receiver, so the script is killed and its folder
            // deleted even when an assertion fails.
            using (Receiver receiver = new Receiver())
            {
                FormOptions options = OpenOptions(3);
                FormOProfil page = Ui.Run(() => MyProject.Forms.FormOProfil);
                Ui.Run(() =>
                {
                    page.C_BoxTypeSoftware.SelectedIndex = 1;
                    page.TB_FTPIP.Text = page.TB_HTTPIP.Text = "127.0.0.1";
                    page.TB_FTPPort.Text = receiver.Ftp.ToString();
                    page.TB_HTTPPort.Text = receiver.Http.ToString();
                    page.TB_TelnetPort.Text = receiver.Telnet.ToString();
                    page.TB_FTPPassword.Text = page.TB_TelnetPassword.Text = "dreambox";
                });
                // Each check ends in one summary message with a line per protocol; 60 seconds
                // leaves time for the connection attempts.
                Ui.Post(() => page.B_Check.PerformClick());
                string right = Answer(DialogResult.OK, 60);
                Assert.Contains("FTP Connection: OK", right);
                Assert.Contains("HTTP Connection: OK", right);
                Assert.Contains("Telnet Connection: OK", right);
                // The program writes a telnet log to its data folder; after a good session it
                // holds the login exchange.
                Assert.Contains("login", File.ReadAllText(Path.Combine(Ui.DataPath, "Logs", "Telnetlog.txt")));
                Ui.Run(() => page.TB_FTPPassword.Text = page.TB_TelnetPassword.Text = "wrong");
                Ui.Post(() => page.B_Check.PerformClick());
                string wrong = Answer(DialogResult.OK, 60);
                // A wrong password gives a connection error for FTP but a login error for telnet.
                Assert.Contains("FTP Connection: ConnectionError", wrong);
                Assert.Contains("Telnet Connection: LoginError", wrong);
                // A box name that does not resolve, after earlier tests: the connection error is reported.
                Ui.Run(() => page.TB_FTPIP.Text = "receiver.invalid");
                Ui.Post(() => page.B_Check.PerformClick());
                // The unresolvable name brings an extra message first, answered without a check;
                // the telnet line, now a connection error though only the FTP address changed, is
                // in the next one.
                Answer(DialogResult.OK, 60);
                Assert.Contains("Telnet Connection: ConnectionError", Answer(DialogResult.OK, 60));
                Ui.Run(() => options.B_Cancel.PerformClick());
            }
        }

        [Fact]
        public void ExportDeleteAndImportBringTheOptionsBack()
        {
            FormMain main = Ui.Main;
            // The export file is in the data folder and is still there after the options are
            // deleted.
            string file = Path.Combine(Ui.DataPath, "options.xml");
            // A full 23-field profile named Box3, added so the import has to bring back a profile
            // besides Default.
            string profile = "Box3†127.0.0.3†21†root†dreambox†1†127.0.0.3†80†0†0†23†root†dreambox†1†0†0†E2†E2A†/etc/enigma2/†/etc/enigma2/†F†/var/etc/picon/†/etc/tuxbox/";
            Ui.Run(() =>
            {
                S.epgtime = "05:15";
                S.hdpiconsize = new Size(400, 240);
                S.networkprofiles.Add(profile);
                main.ExportOptions(file);
            });
            // Deleting asks Yes/No; after Yes the settings reset, which shows as epgtime going
            // back to its 03:00 default.
            Ui.Post(() => main.MI_DeleteOptions.PerformClick());
            Answer(DialogResult.Yes);
            Ui.WaitUntil(() => S.epgtime == "03:00");
            Ui.Run(() =>
            {
                // Only the Default profile is left and the data path was reset as well, so the
                // import below is what restores them.
                Assert.Equal(1, S.networkprofiles.Count);
                Assert.NotEqual(Ui.DataPath, S.bouqueteditorpath);
                // The import brings back the exported values, including the data path and the
                // profile list in the menu.
                main.ImportOptions(file);
                Assert.Equal("05:15", S.epgtime);
                Assert.Equal(new Size(400, 240), S.hdpiconsize);
                Assert.Equal(Ui.DataPath, S.bouqueteditorpath);
                Assert.Contains("Box3", main.TS_ProfileSelect.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                S.networkprofiles.Remove(profile);
                // Writes the defaults back and reloads so the main form matches the settings
                // again.
                S.epgtime = "03:00";
                S.hdpiconsize = new Size(220, 132);
                main.ReloadOptions();
            });
        }

        // RefreshService adds the first service of each transponder (type 2 left out) with its picon;
        // DeleteRefresh takes the entries out of the list.
        [Fact]
        public void EpgRefreshEntriesFromTheServices()
        {
            FormMain main = Ui.Main;
            // Queries the refresh rows again on each call, on the UI thread, because the table
            // changes while the menu action runs.
            Func<DataRow[]> entries = () => Ui.Run(() => main.ChannelData.Tables["bouquet"].Select("filename='EPGRefresh'"));
            // EPG refresh is switched on and ReloadOptions applied before the sample is opened.
            Ui.Run(() => { S.epgrefresh = true; main.ReloadOptions(); });
            Ui.Post(() => main.OpenSettings(Path.Combine(Ui.TestData, "settings"), false));
            // Loading runs behind a progress window; the wait is for that window to close and for
            // the bouquet rows to be filled.
            Ui.WaitUntil(() => !MyProject.Forms.FormProgress.Visible && main.ChannelData.Tables["bouquet"].Rows.Count > 0);
            // Selects the third bouquet node and waits for the index worker that the selection
            // starts.
            Ui.Run(() => main.ViewBouquetList.SelectedNode = main.ViewBouquetList.Nodes[2]);
            Ui.WaitUntil(() => !main.BW_BouquetIndex.IsBusy);
            int before = entries().Length;
            Ui.Post(() => main.MI_RefreshService.PerformClick());
            // Stops at whichever comes first, an error box or new rows, so a failure shows up as a
            // message and not as a timeout.
            Ui.WaitUntil(() => Ui.Windows("MessageBoxForm").Count > 0 || entries().Length > before);
            Assert.Empty(Ui.Windows("MessageBoxForm"));
            // 102 is the entry of the sample's epg_refresh timer.
            Assert.Equal(new[] { 101, 102, 8001, 8449 }, entries().Select(r => int.Parse(r["serviceid"].ToString())).OrderBy(id => id));
            // Each entry carries its picon as bytes.
            Assert.All(entries(), r => Assert.IsType<byte[]>(r["piconfile"]));
            Ui.Run(() => main.MI_DeleteRefresh.PerformClick());
            Assert.Empty(entries());
            // Clears the loaded file and the last source file so later tests do not reopen the
            // sample.
            Ui.Run(() => { main.ClearFile(); S.epgrefresh = false; S.lastsourcefile = ""; main.ReloadOptions(); });
        }

        // Refresh rows are made per transponder of the bouquets; on upload SaveTimer replaces the
        // receiver's epg_refresh timers with one per row (service type 2 excluded), one interval apart
        // from epgtime, the last one with the afterrefresh action; other timers stay.
        [Fact]
        public void EpgRefreshTimersAreCreatedSavedAndOnTheReceiver()
        {
            FormMain main = Ui.Main;
            using (Receiver receiver = new Receiver())
            {
                Ui.Run(() =>
                {
                    // With epgtime 03:00 and interval 1.5 the timers begin 90 apart from today at
                    // 03:00, and deepstandby goes on the last one.
                    S.epgrefresh = true;
                    S.epgtime = "03:00";
                    S.epginterval = "1.5";
                    S.afterrefresh = "deepstandby";
                    // The script's profile is added, and clicking its menu item makes it the
                    // active box for the upload.
                    S.networkprofiles.Add(receiver.Profile("Stand-in"));
                    main.ReloadOptions();
                    main.TS_ProfileSelect.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Stand-in").PerformClick();
                });
                Ui.Post(() => main.OpenSettings(Path.Combine(Ui.TestData, "settings"), false));
                Ui.WaitUntil(() => !MyProject.Forms.FormProgress.Visible && main.ChannelData.Tables["bouquet"].Rows.Count > 0);
                Ui.Run(() => main.ViewBouquetList.SelectedNode = main.ViewBouquetList.Nodes[2]);
                Ui.WaitUntil(() => !main.BW_BouquetIndex.IsBusy);
                int expected = Ui.Run(() =>
                {
                    // RowIndex 0 points the bouquet refresh at the first row; the count takes only
                    // service types 1 and 25, the rows that get timers.
                    main.RowIndex = 0;
                    main.MI_RefreshBouquet.PerformClick();
                    return main.ChannelData.Tables["bouquet"].Select("filename='EPGRefresh' AND (servicetype='1' OR servicetype='25')").Length;
                });
                // At least two rows are needed so the spacing and last-timer checks differ from
                // the first-timer checks.
                Assert.True(expected > 1);
                Ui.Post(() => main.TS_FilesUpload.PerformClick());
                // The upload runs on BW_SaveFiles; both the worker and the progress window must
                // finish before the script's files are read.
                Ui.WaitUntil(() => !main.BW_SaveFiles.IsBusy && !MyProject.Forms.FormProgress.Visible);

                XmlDocument timers = new XmlDocument();
                // The script keeps the uploaded timers file under its root.
                timers.Load(Path.Combine(receiver.Root, "etc/enigma2/timers.xml"));
                XmlNodeList refresh = timers.SelectNodes("timers/timer[@description='epg_refresh']");
                Assert.Equal(expected, refresh.Count);
                long begin = long.Parse(refresh[0].Attributes["begin"].Value);
                // The first timer begins at today 03:00 as GetTimestamp counts it.
                Assert.Equal(Ui.Run(() => main.GetTimestamp(DateTime.Today.AddHours(3))), begin);
                // Worked example: with expected 4, the last timer begins at begin + 270.
                Assert.Equal(begin + 90 * (expected - 1), long.Parse(refresh[expected - 1].Attributes["begin"].Value));
                Assert.Equal("deepstandby", refresh[expected - 1].Attributes["afterevent"].Value);
                // Every timer but the last keeps afterevent auto.
                Assert.Equal("auto", refresh[0].Attributes["afterevent"].Value);
                // The sample's own recording timer is kept.
                Assert.NotNull(timers.SelectSingleNode("timers/timer[@description='Sample recording']"));

                Ui.Run(() =>
                {
                    main.ClearFile();
                    // The same name gives the same string, so Remove finds the added entry.
                    S.networkprofiles.Remove(receiver.Profile("Stand-in"));
                    S.epgrefresh = false;
                    S.epginterval = "1";
                    S.afterrefresh = "standby";
                    S.lastsourcefile = "";
                    main.ReloadOptions();
                });
            }
        }
    }
}
