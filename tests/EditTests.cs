/*
 * Tests that load a sample channel list into the shared main form and drive its editing features,
 * then check the data tables, the grids and the files written by a local save. For each test, the
 * constructor writes blank picon templates and builds a .bef with MakeList. It loads that file
 * through LoadList and waits until the service and bouquet grids show it; Dispose undoes all of
 * this. Private handlers are reached by reflection through Call and Click. Grid and table access
 * goes through Ui.Run, dialogs are opened with Ui.Post and then awaited, and most tests end by
 * reading files from SaveLocal.
 */
using System;
using System.Collections.Generic;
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
    // Editing an open list: filters, the context menus of ViewService, ViewBouquetList and
    // ViewBouquet, FormDetails and FormCreate. Each test opens the sample list (a .bef made from
    // tests/data/settings) through LoadList and clears it at the end.
    public class EditTests : IDisposable
    {
        /// <summary>
        /// The same form instance serves every test, so anything a test changes on it must be reset
        /// in Dispose or by the test itself.
        /// </summary>
        private readonly FormMain main = Ui.Main;
        /// <summary>
        /// Paths relative to Ui.DataPath; each is written as a 1×1 PNG in the constructor and
        /// deleted again in Dispose.
        /// </summary>
        private static readonly string[] Templates = { "Templates/None.png", "Picons/Default Picon.png" };
        /// <summary>
        /// A GUID in "N" format gives 32 hex digits without dashes, so each test instance gets its
        /// own folder.
        /// </summary>
        private readonly string temp = Path.Combine(Path.GetTempPath(), "bes-edit-" + Guid.NewGuid().ToString("N"));

        // The sample settings as the list holds them (ids in decimal, flags as Yes/No).
        private static readonly string[] Services = {
            // name|provider|type|sid|tsid|onid|namespace|orbital|satname|keep|new|videopid
            "Alpha HD|Sample Media|25|101|1025|1|12582912|19.2E|19.2E Sample Sat A|Yes|No|256",
            "Alpha SD|Sample Media|1|102|1025|1|12582912|19.2E|19.2E Sample Sat A|No|No|",
            "Beta Radio|Beta Broadcast|2|3201|1026|1|12582912|19.2E|19.2E Sample Sat A|No|No|",
            "Gamma TV|Gamma Group|1|8001|6699|318|8519680|13.0E|13.0E Sample Sat B|No|Yes|",
            "Gamma Radio||2|8002|6699|318|8519680|13.0E|13.0E Sample Sat B|No|No|",
            "Delta HD|Delta|25|8449|6700|318|8519680|13.0E|13.0E Sample Sat B|No|No|",
            "Alpha HD|Sample Media|25|8450|6700|318|8519680|13.0E|13.0E Sample Sat B|No|No|" };
        /// <summary>
        /// Order matters: the six favourites.tv rows become grid rows 0 to 5 (HD Channels, Alpha
        /// HD, Delta HD, SD Channels, Alpha SD, Gamma One), which later tests address by index.
        /// Flag-64 rows without a service are markers. The Alpha HD row with an alternativ file
        /// points at the alternatives.alpha_hd.tv group, whose two rows use Services 0 and 6.
        /// "Gamma One" differs from its service name Gamma TV, so a reset is visible.
        /// </summary>
        private static readonly string[] Entries = {
            // filename|channelname|flags|service (index into Services, -1 none)|alternativ
            "userbouquet.favourites.tv|HD Channels|64|-1|",
            "userbouquet.favourites.tv|Alpha HD|134|-1|alternatives.alpha_hd.tv",
            "userbouquet.favourites.tv|Delta HD|0|5|",
            "userbouquet.favourites.tv|SD Channels|64|-1|",
            "userbouquet.favourites.tv|Alpha SD|0|1|",
            "userbouquet.favourites.tv|Gamma One|0|3|",
            "userbouquet.news.tv|Alpha SD|0|1|",
            "userbouquet.news.tv|Delta HD|0|5|",
            "alternatives.alpha_hd.tv|Alpha HD|0|0|",
            "alternatives.alpha_hd.tv|Alpha HD|0|6|",
            "userbouquet.favourites.radio|Beta Radio|0|2|",
            "userbouquet.favourites.radio|Gamma Radio|0|4|" };

        public EditTests()
        {
            // The folder must exist before MakeList writes list.xml and the .bef into it.
            Directory.CreateDirectory(temp);
            // The picon templates the program expects in its data folder (removed again after).
            foreach (string template in Templates)
                using (var blank = new Bitmap(1, 1))
                    blank.Save(Path.Combine(Ui.DataPath, template), System.Drawing.Imaging.ImageFormat.Png);
            string list = Path.Combine(temp, "Sample.bef");
            // Run waits for MakeList, so the file exists before the load is posted.
            Ui.Run(() => MakeList(list));
            // Posted rather than run because loading shows FormProgress; the next line waits for
            // it to close.
            Ui.Post(() => Call("LoadList", list));
            // 7 is the length of Services. 6 is the number of favourites.tv rows in Entries, the
            // bouquet the view shows after loading. The progress window must also be gone, or a
            // test could act during the load.
            Ui.WaitUntil(() => main.ViewService.RowCount == 7 && main.ViewBouquet.RowCount == 6 && Ui.Windows("FormProgress").Count == 0);
        }

        public void Dispose()
        {
            // The bouquet worker reads the tables that ClearFile empties.
            Ui.WaitUntil(() => !main.BW_BouquetIndex.IsBusy);
            Ui.Run(() =>
            {
                main.ClearFile();
                main.ResetFilter();
                // Clearing lastsourcefile and channelfilter keeps FilterRules' setting and this
                // test's file out of the next test.
                MySettingsProperty.Settings.lastsourcefile = "";
                MySettingsProperty.Settings.channelfilter = false;
            });
            // Recursive delete removes list.xml, Sample.bef and every SaveLocal output folder
            // together.
            Directory.Delete(temp, true);
            foreach (string template in Templates)
                File.Delete(Path.Combine(Ui.DataPath, template));
        }

        private void MakeList(string file)
        {
            // Clone copies the tables and columns of ChannelData but none of its rows, so the list
            // holds only the rows added below.
            DataSet data = main.ChannelData.Clone();
            data.Tables["source"].Rows.Add("", "lamedb", "", "eDVB services /4/");
            // Each string is namespace|transponderid|networkid|frequency|orbital position; 192 and
            // 130 match the 19.2E and 13.0E services.
            foreach (string[] t in new[] { "12582912|1025|1|11362000|192", "12582912|1026|1|12188000|192", "8519680|6699|318|10992000|130", "8519680|6700|318|11747000|130" }.Select(l => l.Split('|')))
            {
                DataRow r = Blank(data.Tables["transponder"]);
                r["tunertype"] = "s"; r["namespace"] = t[0]; r["transponderid"] = t[1]; r["networkid"] = t[2];
                r["frequence"] = t[3]; r["symbolrate"] = "27500000"; r["polarisation"] = "0"; r["fec"] = "2"; r["orbitalposition"] = t[4]; r["inversion"] = "2";
            }
            foreach (string[] s in Services.Select(l => l.Split('|')))
            {
                DataRow r = Blank(data.Tables["service"]);
                // Column names in the same order as the fields of each Services string, so s[k]
                // fills columns[k].
                string[] columns = { "name", "provider", "servicetype", "serviceid", "transponderid", "networkid", "namespace", "orbitalposition", "satname", "keep", "new", "videopid" };
                for (int k = 0; k < columns.Length; k++)
                    r[columns[k]] = s[k];
                r["hide"] = "No"; r["pmt"] = "No"; r["serviceindex"] = "0"; r["tunertype"] = "DVB-S"; r["decryption"] = "No";
                // Only Gamma Radio (sid 8002) is outside every bouquet, so the in-bouquet filter
                // shows 6 of the 7 services.
                r["bouquet"] = s[3] == "8002" ? "No" : "Yes";
            }
            // Each string is name|type|file|index, with index counting within TV or Radio, so both
            // favourites bouquets start at 0 and News is 1; the third column is left empty.
            foreach (string[] b in new[] { "Favourites (TV)|TV|userbouquet.favourites.tv|0", "News|TV|userbouquet.news.tv|1", "Favourites (Radio)|Radio|userbouquet.favourites.radio|0" }.Select(l => l.Split('|')))
                data.Tables["bouquetindex"].Rows.Add(b[0], b[1], "", b[2], b[3]);
            data.Tables["alternativindex"].Rows.Add("Alpha HD", "alternatives.alpha_hd.tv", "TV");
            foreach (string[] e in Entries.Select(l => l.Split('|')))
            {
                DataRow r = Blank(data.Tables["bouquet"]);
                r["filename"] = e[0]; r["channelname"] = e[1]; r["flags"] = e[2]; r["alternativ"] = e[4];
                // Id columns default to "0" so marker and placeholder rows still carry numbers;
                // the line after sets a service type of 1 for them.
                foreach (string c in new[] { "servicetype", "serviceid", "transponderid", "networkid", "namespace", "serviceindex", "orbitalposition" })
                    r[c] = "0";
                r["servicetype"] = "1";
                // An index of -1 keeps those defaults; otherwise the service's name, ids and
                // orbital position are copied, e.g. Delta HD rows get sid 8449, tsid 6700, onid
                // 318.
                int service = int.Parse(e[3]);
                if (service >= 0)
                {
                    DataRow s = data.Tables["service"].Rows[service];
                    foreach (string c in new[] { "name", "servicetype", "serviceid", "transponderid", "networkid", "namespace", "orbitalposition" })
                        r[c] = s[c];
                }
                else if (e[4] != "")
                    r["name"] = e[1];
            }
            string xml = Path.Combine(temp, "list.xml");
            data.WriteXml(xml);
            // EncryptData returns the path of its output, which is copied over the target .bef
            // name; true overwrites an existing file.
            File.Copy(main.EncryptData(xml, "BouquetEditorSuite", 16), file, true);
        }

        /// <summary>
        /// Sets every string column to "" so fields the caller does not fill are empty strings
        /// rather than DBNull. The row is added to the table before the caller fills it; writes to
        /// it still land in the table.
        /// </summary>
        private static DataRow Blank(DataTable table)
        {
            DataRow r = table.NewRow();
            foreach (DataColumn c in table.Columns)
                if (c.DataType == typeof(string))
                    r[c] = "";
            table.Rows.Add(r);
            return r;
        }

        private object Call(string name, params object[] args)
        {
            // Finds an instance method by name whether public or not and invokes it on main. A
            // missing name makes GetMethod return null and Invoke then fails; an overloaded name
            // makes GetMethod throw.
            return typeof(FormMain).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(main, args);
        }

        private void Click(string handler)
        {
            // Calls an event handler as if main had raised it with empty arguments.
            Ui.Run(() => Call(handler, main, EventArgs.Empty));
        }

        private DataRow[] Rows(string table, string filter)
        {
            // DataTable.Select with an empty filter returns every row, which the tests use to
            // count a whole table.
            return Ui.Run(() => main.ChannelData.Tables[table].Select(filter));
        }

        private List<string> Names(string file)
        {
            // Names come in table row order for the file, not grid order, so a test sees where an
            // edit placed a row in the data.
            return Ui.Run(() => main.ChannelData.Tables["bouquet"].Rows.Cast<DataRow>().Where(r => r["filename"].ToString() == file).Select(r => r["channelname"].ToString()).ToList());
        }

        private void SelectBouquet(string file)
        {
            // Selecting the node starts the bouquet worker; the wait holds until it is idle and
            // BouquetFileName names the chosen file.
            Ui.Run(() => main.SelectedNode(main.ViewBouquetList.Nodes, file));
            Ui.WaitUntil(() => !main.BW_BouquetIndex.IsBusy && main.BouquetFileName == file);
        }

        private void SelectServices(params int[] rows)
        {
            Ui.Run(() =>
            {
                // Cleared first so rows selected earlier do not add to this selection.
                main.ViewService.ClearSelection();
                foreach (int r in rows)
                    main.ViewService.Rows[r].Selected = true;
                // The service menu items read RowIndex, so it is set to the first requested row;
                // calling this with no rows throws at rows[0].
                main.RowIndex = rows[0];
            });
        }

        private int ServiceRow(string name, string sid)
        {
            // Matches on name and service id because names repeat, e.g. Alpha HD with sids 101 and
            // 8450; First throws when no row matches.
            return Ui.Run(() => main.ViewService.Rows.Cast<DataGridViewRow>().First(r => r.Cells["DGV_Name"].Value.ToString() == name && r.Cells["DGV_ServiceID"].Value.ToString() == sid).Index);
        }

        // Saves as local settings (the worker of MI_SaveAsLocal) and returns the folder.
        private string SaveLocal()
        {
            // Six characters of a fresh GUID keep repeated saves within one test in separate
            // folders.
            string dir = Path.Combine(temp, "out" + Guid.NewGuid().ToString("N").Substring(0, 6));
            Ui.Post(() => Call("SaveFiles", dir, false));
            // && binds tighter than ||, so this ends on any message box, or when the worker is
            // idle, no progress window is open and lamedb exists.
            Ui.WaitUntil(() => Ui.Windows("MessageBoxForm").Count > 0 || !main.BW_SaveFiles.IsBusy && Ui.Windows("FormProgress").Count == 0 && File.Exists(Path.Combine(dir, "lamedb")));
            // A message box here means the save reported an error, so the test fails at once
            // instead of reading missing files.
            Assert.Empty(Ui.Windows("MessageBoxForm"));
            return dir;
        }

        private static string Read(string dir, string file)
        {
            return File.ReadAllText(Path.Combine(dir, file));
        }

        [Fact]
        public void FiltersNarrowTheServices()
        {
            Func<int> count = () => Ui.Run(() => main.ViewService.RowCount);
            // Setting the text alone does not filter (still 7); LostFocus applies it, leaving the
            // three Alpha services.
            Ui.Run(() => main.TB_NameFilter.Text = "alpha");
            Assert.Equal(7, count());
            Click("TB_NameFilter_LostFocus");
            Assert.Equal(3, count());
            Ui.Run(() => main.TB_TypeFilter.Text = "25");
            // Type 25 on top of the name keeps the two Alpha HD services (sids 101 and 8450).
            Click("TB_TypeFilter_LostFocus");
            Assert.Equal(2, count());
            Ui.Run(() => main.C_SatelliteFilter.SelectedItem = "13.0E Sample Sat B");
            // Sat B on top of the name and type filters leaves only Alpha HD 8450.
            Assert.Equal(1, count());
            Ui.Run(() => main.ResetFilter());
            Ui.Run(() => main.C_ProviderFilter.SelectedItem = "Gamma Group");
            // Gamma Group is the provider of Gamma TV alone.
            Assert.Equal(1, count());
            Ui.Run(() => main.ResetFilter());
            Ui.Run(() => main.CB_NewChannels.Checked = true);
            // Gamma TV is the only service with new set to Yes, so it becomes the first row.
            Assert.Equal("Gamma TV", Ui.Run(() => main.ViewService.Rows[0].Cells["DGV_Name"].Value));
            Ui.Run(() => { main.ResetFilter(); main.CB_InBouquet.Checked = true; });
            // All but Gamma Radio have bouquet Yes, giving 6.
            Assert.Equal(6, count());
            Ui.Run(() => { main.ResetFilter(); main.CB_FTA.Checked = true; });
            // Every sample service has decryption No, so the FTA filter keeps all 7.
            Assert.Equal(7, count());
            Ui.Run(() => { main.ResetFilter(); main.CB_PiconFilter.Checked = true; });
            Assert.Equal(7, count());
            Ui.Run(() => main.ResetFilter());
            Assert.Equal(7, count());
        }

        [Fact]
        public void FilterRules()
        {
            // A type that is not a number keeps the list whole; no match leaves the view empty
            // with the status counting 0 of 7; channelfilter filters the name while typing.
            Ui.Run(() => main.TB_TypeFilter.Text = "1,x");
            // "x" is not a number, so the type filter is dropped and all 7 rows stay.
            Click("TB_TypeFilter_LostFocus");
            Assert.Equal(7, Ui.Run(() => main.ViewService.RowCount));
            // SetFilter is called directly because no focus change happens here.
            Ui.Run(() => { main.TB_NameFilter.Text = "no such channel"; main.SetFilter(); });
            Assert.Equal(0, Ui.Run(() => main.ViewService.RowCount));
            // The status reads shown/total, so no match gives 0 of 7.
            Assert.EndsWith(": 0/7", Ui.Run(() => main.ST_Channels.Text));
            // With channelfilter on, setting the text filters at once without LostFocus: Gamma TV
            // and Gamma Radio match.
            Ui.Run(() => { main.ResetFilter(); MySettingsProperty.Settings.channelfilter = true; main.TB_NameFilter.Text = "gamma"; });
            Assert.Equal(2, Ui.Run(() => main.ViewService.RowCount));
        }

        [Fact]
        public void EditServiceSavesDetails()
        {
            int row = ServiceRow("Gamma TV", "8001");
            SelectServices(row);
            // Posted because the click opens FormDetails, which the following lines wait for and
            // fill in.
            Ui.Post(() => main.MI_EditService.PerformClick());
            Ui.WaitUntil(() => Ui.Windows("FormDetails").Count == 1);
            FormDetails details = Ui.Run(() => MyProject.Forms.FormDetails);
            // The name box is filled after the form opens, so the test waits for it before
            // editing.
            Ui.WaitUntil(() => details.TB_Name.Text == "Gamma TV", 10);
            Ui.Run(() => { details.TB_Name.Text = "Gamma Eins"; details.B_Save.PerformClick(); });
            Ui.WaitUntil(() => Ui.Windows("FormDetails").Count == 0);
            Assert.Single(Rows("service", "name='Gamma Eins' AND serviceid='8001'"));
            // The name stands on a line of its own in lamedb; carriage returns are removed so the
            // match works with either line ending.
            Assert.Contains("\nGamma Eins\n", Read(SaveLocal(), "lamedb").Replace("\r", ""));
        }

        [Fact]
        public void NewServiceIdAndTypeGoToEveryEntryOfTheService()
        {
            SelectServices(ServiceRow("Delta HD", "8449"));
            Ui.Post(() => main.MI_EditService.PerformClick());
            Ui.WaitUntil(() => Ui.Windows("FormDetails").Count == 1);
            FormDetails details = Ui.Run(() => MyProject.Forms.FormDetails);
            Ui.WaitUntil(() => details.TB_Name.Text == "Delta HD", 10);
            // Changes sid and type together; Delta HD has entries in favourites.tv and news.tv, so
            // two bouquet rows must change.
            Ui.Run(() => { details.TB_ServiceID.Text = "8500"; details.TB_ServiceType.Text = "1"; details.B_Save.PerformClick(); });
            Ui.WaitUntil(() => Ui.Windows("FormDetails").Count == 0);
            Assert.Empty(Ui.Windows("MessageBoxForm"));
            Assert.Equal(2, Rows("bouquet", "serviceid='8500' AND servicetype='1'").Length);
            // The reference writes ids in hex: type 1, sid 8500 → 2134, tsid 6700 → 1A2C, onid 318
            // → 13E, namespace 8519680 → 820000.
            Assert.Contains("#SERVICE 1:0:1:2134:1A2C:13E:820000:0:0:0", Read(SaveLocal(), "userbouquet.news.tv"));
        }

        [Fact]
        public void DeleteServiceTakesItsBouquetEntries()
        {
            SelectServices(ServiceRow("Delta HD", "8449"));
            Ui.Run(() => main.MI_DeleteService.PerformClick());
            Assert.Equal(6, Ui.Run(() => main.ViewService.RowCount));
            Assert.Empty(Rows("bouquet", "serviceid='8449'"));
            // The favourites.tv grid loses its Delta HD row, going from 6 to 5.
            Assert.Equal(5, Ui.Run(() => main.ViewBouquet.RowCount));
            string dir = SaveLocal();
            Assert.DoesNotContain("Delta HD", Read(dir, "lamedb"));
            // 2101 is sid 8449 in hex, so no reference to Delta HD is left in news.tv.
            Assert.DoesNotContain("2101", Read(dir, "userbouquet.news.tv"));
        }

        [Fact]
        public void ServicesGoIntoTheChosenBouquet()
        {
            SelectBouquet("userbouquet.news.tv");
            SelectServices(ServiceRow("Gamma TV", "8001"), ServiceRow("Delta HD", "8449"));
            Ui.Post(() => main.MI_ServiceBouquet.PerformClick());
            // Delta HD is already in news.tv, so a DoubleChannel message comes up and is
            // dismissed; only Gamma TV is added.
            Assert.Contains("DoubleChannel", Ui.DismissMessage());
            Ui.WaitUntil(() => main.ViewBouquet.RowCount == 3);
            Assert.Equal(new[] { "Alpha SD", "Delta HD", "Gamma TV" }, Names("userbouquet.news.tv"));
            // Gamma TV's reference: sid 8001 → 1F41, tsid 6699 → 1A2B, onid 318 → 13E, namespace
            // 8519680 → 820000.
            Assert.Contains("#SERVICE 1:0:1:1F41:1A2B:13E:820000:0:0:0", Read(SaveLocal(), "userbouquet.news.tv"));
        }

        [Fact]
        public void CategoryAndLanguageFromTheMenus()
        {
            SelectServices(ServiceRow("Beta Radio", "3201"));
            Ui.Run(() =>
            {
                // The context menu and its drop-downs are opened before each combo box index is
                // set and closed after, as a user would do it.
                main.CM_Service.Show(main.ViewService, new Point(10, 10));
                main.MI_ServiceFunktions.ShowDropDown();
                main.MI_SetCategory.ShowDropDown();
                main.MI_ChangeCategory.SelectedIndex = 3;
                main.MI_SetCategory.HideDropDown();
                main.MI_SetLanguage.ShowDropDown();
                main.MI_ChangeLanguage.SelectedIndex = 5;
                main.MI_SetLanguage.HideDropDown();
                main.MI_ServiceFunktions.HideDropDown();
                main.CM_Service.Close();
            });
            DataRow service = Rows("service", "serviceid='3201'")[0];
            Assert.Equal(Ui.Run(() => main.MI_ChangeCategory.Items[3]), service["category"]);
            Assert.Equal(Ui.Run(() => main.MI_ChangeLanguage.Items[5]), service["language"]);
            // UpdateLanguage selects item 0 with the menus closed: no service changes.
            Ui.Run(() => main.UpdateLanguage());
            Assert.Equal(Ui.Run(() => main.MI_ChangeCategory.Items[3]), service["category"]);
        }

        [Fact]
        public void FlagItemsToggleAndSave()
        {
            SelectServices(ServiceRow("Alpha SD", "102"));
            // Each item toggles one flag of the selected Alpha SD: keep, hide and decryption all
            // go from No to Yes.
            Ui.Run(() => { main.MI_NotUpdateChannel.PerformClick(); main.MI_HideChannels.PerformClick(); main.MI_EncryptedChannel.PerformClick(); });
            SelectServices(ServiceRow("Gamma TV", "8001"));
            // Gamma TV starts with new set to Yes, so the click turns it to No.
            Ui.Run(() => main.MI_NewChannel.PerformClick());
            DataRow alpha = Rows("service", "serviceid='102'")[0];
            Assert.Equal(new object[] { "Yes", "Yes", "Yes" }, new[] { alpha["keep"], alpha["hide"], alpha["decryption"] });
            Assert.Equal("No", Rows("service", "serviceid='8001'")[0]["new"]);
            string lamedb = Read(SaveLocal(), "lamedb").Replace("\r", "");
            // Flags set on Alpha SD appear on its provider line as an f: part, while Gamma TV's
            // line stays plain.
            Assert.Contains("Alpha SD\np:Sample Media,f:0003\n", lamedb);
            Assert.Contains("Gamma TV\np:Gamma Group\n", lamedb);
        }

        [Fact]
        public void ColumnChoosersHideColumnsAndKeepTheChoice()
        {
            // Hides the provider column and drops its entry from showservicecells; the second
            // click below shows it again.
            Ui.Run(() => main.MI_Provider.PerformClick());
            Assert.False(Ui.Run(() => main.ViewService.Columns["DGV_Provider"].Visible));
            Assert.DoesNotContain("3", MySettingsProperty.Settings.showservicecells.Cast<string>());
            // The same pair of clicks on MI_FlagsB works on the bouquet grid's flags column and
            // showbouquetcells.
            Ui.Run(() => { main.MI_Provider.PerformClick(); main.MI_FlagsB.PerformClick(); });
            Assert.True(Ui.Run(() => main.ViewService.Columns["DGV_Provider"].Visible));
            Assert.DoesNotContain("11", MySettingsProperty.Settings.showbouquetcells.Cast<string>());
            Ui.Run(() => main.MI_FlagsB.PerformClick());
            Assert.True(Ui.Run(() => main.ViewBouquet.Columns["DGV_BouquetFlags"].Visible));
        }

        // New bouquet > empty bouquet: FormCreate in its CreateBouquet mode; an empty name makes a
        // bouquet without a name.
        private void CreateBouquet(string name)
        {
            // The last dialog's modal loop must have ended before the next one opens.
            Ui.WaitUntil(() => main.ViewBouquetList.SelectedNode.Parent != null && !MyProject.Forms.FormCreate.Modal, 10);
            // Posted because FormCreate opens modally; the next line waits for it to appear.
            Ui.Post(() => main.MI_EmptyBouquet.PerformClick());
            Ui.WaitUntil(() => Ui.Windows("FormCreate").Count == 1, 10);
            // B_Rename confirms the dialog with the typed name, which may be empty.
            Ui.Run(() => { MyProject.Forms.FormCreate.TB_Rename.Text = name; MyProject.Forms.FormCreate.B_Rename.PerformClick(); });
            Ui.WaitUntil(() => Ui.Windows("FormCreate").Count == 0);
        }

        [Fact]
        public void NewBouquetAfterTheSelectedOne()
        {
            CreateBouquet("Sports");
            CreateBouquet("");
            // Each new bouquet goes right after the selected node, and the new one becomes
            // selected: Sports after Favourites, then the unnamed one after Sports, with News
            // last.
            Assert.Equal(new[] { "Favourites (TV)", "Sports", "", "News" }, Ui.Run(() => main.ViewBouquetList.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
            // New files are numbered userbouquet.bef001.tv, bef002.tv; Sports takes index 1 and
            // pushes News back.
            Assert.Equal("1", Rows("bouquetindex", "file='userbouquet.bef001.tv'")[0]["index"]);
            string dir = SaveLocal();
            // bouquets.tv lists the bouquets in index order, so both new files follow
            // favourites.tv.
            Assert.Contains("userbouquet.favourites.tv\" ORDER BY bouquet\n#SERVICE: 1:7:1:0:0:0:0:0:0:0:FROM BOUQUET \"userbouquet.bef001.tv\" ORDER BY bouquet\n#SERVICE: 1:7:1:0:0:0:0:0:0:0:FROM BOUQUET \"userbouquet.bef002.tv", Read(dir, "bouquets.tv").Replace("\r", ""));
            Assert.StartsWith("#NAME Sports", Read(dir, "userbouquet.bef001.tv"));
        }

        [Fact]
        public void RenameBouquetThroughTheLabelEdit()
        {
            SelectBouquet("userbouquet.news.tv");
            Ui.Run(() => main.MI_RenameBouquet.PerformClick());
            TreeNode node = Ui.Run(() => main.ViewBouquetList.SelectedNode);
            // An edit ended without a new text (Escape) keeps the name.
            Ui.Run(() => Call("ViewBouquetList_AfterLabelEdit", main.ViewBouquetList, new NodeLabelEditEventArgs(node)));
            Assert.Equal("News", Rows("bouquetindex", "file='userbouquet.news.tv'")[0]["name"]);
            Ui.Run(() => Call("ViewBouquetList_AfterLabelEdit", main.ViewBouquetList, new NodeLabelEditEventArgs(node, "Headlines")));
            Assert.Equal("Headlines", Rows("bouquetindex", "file='userbouquet.news.tv'")[0]["name"]);
            Assert.StartsWith("#NAME Headlines", Read(SaveLocal(), "userbouquet.news.tv"));
        }

        [Fact]
        public void DeleteBouquetWithItsAlternatives()
        {
            // No bouquet was picked, so the delete acts on the selected favourites.tv, which is
            // selected after loading.
            Ui.Run(() => main.MI_DeleteBouquet.PerformClick());
            Ui.WaitUntil(() => !main.BW_DeleteBouquet.IsBusy && main.BouquetFileName == "userbouquet.news.tv");
            Assert.Empty(Rows("bouquetindex", "file='userbouquet.favourites.tv'"));
            // Deleting favourites.tv also removes the alternatives.alpha_hd.tv group it references
            // and its alternativindex row.
            Assert.Empty(Rows("bouquet", "filename='userbouquet.favourites.tv' OR filename='alternatives.alpha_hd.tv'"));
            Assert.Empty(Rows("alternativindex", ""));
            Assert.Equal(new[] { "News" }, Ui.Run(() => main.ViewBouquetList.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
            // Selection moves on to news.tv, whose two entries the grid then shows.
            Assert.Equal(2, Ui.Run(() => main.ViewBouquet.RowCount));
            string dir = SaveLocal();
            Assert.DoesNotContain("favourites.tv", Read(dir, "bouquets.tv"));
            Assert.False(File.Exists(Path.Combine(dir, "userbouquet.favourites.tv")));
        }

        [Fact]
        public void RemoveEmptyBouquets()
        {
            SelectBouquet("userbouquet.news.tv");
            CreateBouquet("Spare");
            // Spare has no entries, so it is the only bouquet removed.
            Ui.Run(() => main.MI_RemoveEmptyBouquets.PerformClick());
            Assert.Empty(Rows("bouquetindex", "file='userbouquet.bef001.tv'"));
            Assert.Equal(new[] { "Favourites (TV)", "News" }, Ui.Run(() => main.ViewBouquetList.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
            // Favourites (TV), News and Favourites (Radio) remain.
            Assert.Equal(3, Rows("bouquetindex", "").Length);
        }

        [Fact]
        public void SortBouquetsSetsTheSavedOrder()
        {
            // Sorting goes ascending, then descending; the tree order is the index order that
            // bouquets.tv is written in. Radio keeps its own order.
            SelectBouquet("userbouquet.news.tv");
            CreateBouquet("Arts");
            // The first click sorts ascending by name.
            Ui.Run(() => main.MI_SortBouquets.PerformClick());
            Assert.Equal(new[] { "Arts", "Favourites (TV)", "News" }, Ui.Run(() => main.ViewBouquetList.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
            Ui.Run(() => main.MI_SortBouquets.PerformClick());
            // The second click sorts descending: News 0, Favourites 1, Arts (bef001) 2.
            Assert.Equal(new[] { "0", "1", "2" }, new[] { "news", "favourites", "bef001" }.Select(f => Rows("bouquetindex", "file='userbouquet." + f + ".tv'")[0]["index"]).ToArray());
            string index = Read(SaveLocal(), "bouquets.tv");
            Assert.True(index.IndexOf("news.tv") < index.IndexOf("favourites.tv") && index.IndexOf("favourites.tv") < index.IndexOf("bef001.tv"));
            // The radio bouquet is not part of the TV sort and keeps index 0.
            Assert.Equal("0", Rows("bouquetindex", "file='userbouquet.favourites.radio'")[0]["index"]);
            // After sorting, a new bouquet still goes after the selected one.
            SelectBouquet("userbouquet.news.tv");
            CreateBouquet("Zoo");
            // Zoo lands after News in the sorted order, ahead of Favourites (TV) and Arts.
            Assert.Equal(new[] { "News", "Zoo", "Favourites (TV)", "Arts" }, Ui.Run(() => main.ViewBouquetList.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
        }

        [Fact]
        public void ExpandAndCollapseAll()
        {
            Ui.Run(() => main.MI_ExpandAll.PerformClick());
            // Nodes[0] and Nodes[1] are the two top nodes, and Nodes[0].Nodes[0] is a bouquet
            // under the first.
            Assert.True(Ui.Run(() => main.ViewBouquetList.Nodes[0].Nodes[0].IsExpanded && main.ViewBouquetList.Nodes[1].IsExpanded));
            Ui.Run(() => main.MI_CollapseAll.PerformClick());
            Assert.False(Ui.Run(() => main.ViewBouquetList.Nodes[0].IsExpanded || main.ViewBouquetList.Nodes[0].Nodes[0].IsExpanded));
        }

        [Fact]
        public void AutomaticBouquetsFromTheirItems()
        {
            // Type filter 1,25 leaves out radio services, so Sample Media, Gamma Group and Delta
            // each get a bouquet.
            Ui.Run(() => { main.TB_TypeFilter.Text = "1,25"; main.MI_ProviderBouquet.PerformClick(); });
            // Sample Media holds Alpha HD 101, Alpha SD and Alpha HD 8450, in service table order.
            Assert.Equal(new[] { "Alpha HD", "Alpha SD", "Alpha HD" }, Names(Rows("bouquetindex", "name='Sample Media'")[0]["file"].ToString()));
            // 3 existing plus 3 provider bouquets make 6 index rows.
            Assert.Equal(6, Rows("bouquetindex", "").Length);
        }

        [Fact]
        public void SatelliteBouquetsTakeTheSatelliteNameOrTheOrbitalPosition()
        {
            // Clearing Gamma TV's satname makes it fall back to its orbital position.
            Ui.Run(() => { main.ChannelData.Tables["service"].Select("serviceid='8001'")[0]["satname"] = DBNull.Value; main.TB_TypeFilter.Text = "1,25"; main.MI_SatelliteBouquet.PerformClick(); });
            Func<string, List<string>> names = bouquet => Names(Rows("bouquetindex", "name='" + bouquet + "'")[0]["file"].ToString());
            Assert.Equal(new[] { "Alpha HD", "Alpha SD" }, names("19.2E Sample Sat A"));
            Assert.Equal(new[] { "Delta HD", "Alpha HD" }, names("13.0E Sample Sat B"));
            // Gamma TV alone lands in a bouquet named after its orbital position, 13.0E.
            Assert.Equal(new[] { "Gamma TV" }, names("13.0E"));
        }

        [Fact]
        public void DoubleClickedEntryFoundAmongAllChannelsShowsItsDetails()
        {
            Ui.Run(() => main.C_SatelliteFilter.SelectedItem = "19.2E Sample Sat A");
            // Row 2 is Delta HD on Sat B, which the Sat A filter hides, so the program first asks
            // about ShowAllChannels.
            Ui.Post(() => Call("ViewBouquet_CellDoubleClick", main.ViewBouquet, new DataGridViewCellEventArgs(1, 2)));
            Assert.StartsWith("ShowAllChannels", Ui.DismissMessage());
            Ui.WaitUntil(() => Ui.Windows("FormDetails").Count == 1, 10);
            Ui.Run(() => MyProject.Forms.FormDetails.Close());
            Ui.WaitUntil(() => Ui.Windows("FormDetails").Count == 0);
        }

        [Fact]
        public void EntryDraggedBelowTheLastRowGoesToTheEndOfItsBouquet()
        {
            bool done = false;
            Ui.Post(() =>
            {
                BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                ((List<DataGridViewRow>)typeof(FormMain).GetField("RowList", flags).GetValue(main)).Add(main.ViewBouquet.Rows[2]);
                typeof(FormMain).GetField("droptype", flags).SetValue(main, "bouquet");
                typeof(FormMain).GetField("mdindex", flags).SetValue(main, 2);
                // A point 5 pixels below the last row (5), turned into screen coordinates as a
                // DragEventArgs carries them.
                Point below = main.ViewBouquet.PointToScreen(new Point(20, main.ViewBouquet.GetRowDisplayRectangle(5, false).Bottom + 5));
                Call("ViewBouquet_DragDrop", main.ViewBouquet, new DragEventArgs(null, 0, below.X, below.Y, DragDropEffects.Move, DragDropEffects.Move));
                done = true;
            });
            // done is set only after DragDrop returns; a message box ends the wait too, and the
            // next line then fails.
            Ui.WaitUntil(() => done || Ui.Windows("MessageBoxForm").Count > 0);
            Assert.Empty(Ui.Windows("MessageBoxForm"));
            // Delta HD moves from position 2 to the end of favourites.tv.
            Assert.Equal(new[] { "HD Channels", "Alpha HD", "SD Channels", "Alpha SD", "Gamma One", "Delta HD" }, Names("userbouquet.favourites.tv"));
            // The moved row is also last in the table, at row 5 right after the other favourites
            // rows.
            Assert.Equal("userbouquet.favourites.tv", Ui.Run(() => main.ChannelData.Tables["bouquet"].Rows[5]["filename"]));
        }

        [Fact]
        public void MarkerGoesBeforeTheClickedRow()
        {
            // Row 2 is Delta HD, so the marker goes in before it.
            Ui.Run(() => main.RowIndex = 2);
            Ui.Post(() => main.MI_SetMarker.PerformClick());
            Ui.WaitUntil(() => Ui.Windows("FormCreate").Count == 1);
            Ui.Run(() => { MyProject.Forms.FormCreate.TB_Rename.Text = "UHD"; MyProject.Forms.FormCreate.B_Rename.PerformClick(); });
            Ui.WaitUntil(() => Ui.Windows("FormCreate").Count == 0);
            Assert.Equal("UHD", Names("userbouquet.favourites.tv")[2]);
            Assert.Equal("UHD", Ui.Run(() => main.ViewBouquet.Rows[2].Cells["DGV_BouquetChannelName"].Value));
            // The marker is written as a 1:64 line with its text as description, followed by Delta
            // HD's reference with type 25 → 19 and sid 8449 → 2101.
            Assert.Contains("#SERVICE 1:64:1:0:0:0:0:0:0:0\n#DESCRIPTION UHD\n#SERVICE 1:0:19:2101", Read(SaveLocal(), "userbouquet.favourites.tv").Replace("\r", ""));
        }

        [Fact]
        public void AlternativeFromTheClickedEntry()
        {
            // The entry goes into a new alternatives file; a placeholder line takes its place.
            Ui.Run(() => { main.RowIndex = 2; main.MI_AlternativCreate.PerformClick(); });
            Assert.Equal("alternatives.DeltaHD.tv", Ui.Run(() => main.ViewBouquetList.SelectedNode.Tag));
            string dir = SaveLocal();
            Assert.Contains("#SERVICE 1:0:19:2101:1A2C:13E:820000:0:0:0", Read(dir, "alternatives.DeltaHD.tv"));
            // The placeholder line takes Delta HD's place, right before the SD Channels marker.
            Assert.Contains("FROM BOUQUET \"alternatives.DeltaHD.tv\" ORDER BY bouquet\n#SERVICE 1:64:1:0:0:0:0:0:0:0\n#DESCRIPTION SD", Read(dir, "userbouquet.favourites.tv").Replace("\r", ""));
            // Sort and refresh keeps the placeholders pointing at their groups.
            SelectBouquet("userbouquet.favourites.tv");
            Ui.Run(() => main.MI_SortRefresh.PerformClick());
            string sorted = Read(SaveLocal(), "userbouquet.favourites.tv");
            // Sort is cleared again because the form is shared and the next bouquet must show its
            // own order.
            Ui.Run(() => main.BouquetSort.Sort = "");
            Assert.Contains("FROM BOUQUET \"alternatives.DeltaHD.tv\" ORDER BY bouquet", sorted);
            Assert.Contains("FROM BOUQUET \"alternatives.alpha_hd.tv\" ORDER BY bouquet", sorted);
            // In a later bouquet the placeholder takes the entry's place too.
            SelectBouquet("userbouquet.news.tv");
            // Row 1 of news.tv is Delta HD; its placeholder keeps the name, so the names stay
            // Alpha SD, Delta HD.
            Ui.Run(() => { main.RowIndex = 1; main.MI_AlternativCreate.PerformClick(); });
            Assert.Equal(new[] { "Alpha SD", "Delta HD" }, Names("userbouquet.news.tv"));
        }

        [Fact]
        public void RenameChannelInItsCell()
        {
            Ui.Run(() =>
            {
                main.RowIndex = 2;
                main.MI_RenameChannel.PerformClick();
                Assert.True(main.ViewBouquet.IsCurrentCellInEditMode);
                // Typing into the editing control and ending both edits commits the new name to
                // the bouquet row.
                main.ViewBouquet.EditingControl.Text = "Delta UHD";
                main.ViewBouquet.EndEdit();
                main.BouquetSort.EndEdit();
            });
            Assert.Equal("Delta UHD", Names("userbouquet.favourites.tv")[2]);
            Assert.Contains("#SERVICE 1:0:19:2101:1A2C:13E:820000:0:0:0\n#DESCRIPTION Delta UHD", Read(SaveLocal(), "userbouquet.favourites.tv").Replace("\r", ""));
        }

        [Fact]
        public void DeleteAndResetChannels()
        {
            Ui.Run(() =>
            {
                main.ViewBouquet.ClearSelection();
                main.RowIndex = 5;
                // Row 5 is Gamma One; the reset gives it back its service name Gamma TV.
                main.MI_ResetChannel.PerformClick();
                main.ViewBouquet.Rows[3].Selected = true;
                main.ViewBouquet.Rows[4].Selected = true;
                // Rows 3 and 4 are SD Channels and Alpha SD, so both are deleted, leaving 4 rows.
                main.MI_DeleteChannel.PerformClick();
            });
            Assert.Equal(new[] { "HD Channels", "Alpha HD", "Delta HD", "Gamma TV" }, Names("userbouquet.favourites.tv"));
            Assert.Equal(4, Ui.Run(() => main.ViewBouquet.RowCount));
        }

        [Fact]
        public void CutCopyAndPasteBetweenBouquets()
        {
            Ui.Run(() =>
            {
                main.ViewBouquet.ClearSelection();
                main.ViewBouquet.Rows[4].Selected = true;
                main.ViewBouquet.Rows[5].Selected = true;
                // Cuts Alpha SD and Gamma One (rows 4 and 5), leaving 4 rows.
                main.MI_CutChannel.PerformClick();
            });
            Assert.Equal(4, Ui.Run(() => main.ViewBouquet.RowCount));
            SelectBouquet("userbouquet.news.tv");
            // Pasted before row 1 of news.tv (Delta HD), after the existing Alpha SD.
            Ui.Run(() => { main.RowIndex = 1; main.MI_PasteChannel.PerformClick(); });
            Assert.Equal(new[] { "Alpha SD", "Alpha SD", "Gamma One", "Delta HD" }, Names("userbouquet.news.tv"));
            // With the selection cleared, the copy takes RowIndex 3, which is Delta HD in news.tv.
            Ui.Run(() => { main.ViewBouquet.ClearSelection(); main.RowIndex = 3; main.MI_CopyChannel.PerformClick(); });
            SelectBouquet("userbouquet.favourites.tv");
            // RowIndex is left at 3, and the pasted Delta HD lands at position 3, before SD
            // Channels.
            Ui.Run(() => main.MI_PasteChannel.PerformClick());
            Assert.Equal(new[] { "HD Channels", "Alpha HD", "Delta HD", "Delta HD", "SD Channels" }, Names("userbouquet.favourites.tv"));
            Assert.Contains("#DESCRIPTION Gamma One", Read(SaveLocal(), "userbouquet.news.tv"));
        }

        [Fact]
        public void ChangeServiceTypeOfAnEntry()
        {
            // Row 4 is Alpha SD, with service type 1, which the dialog shows first.
            Ui.Run(() => main.RowIndex = 4);
            Ui.Post(() => main.MI_ChangeServiceType.PerformClick());
            Ui.WaitUntil(() => Ui.Windows("FormCreate").Count == 1);
            Assert.Equal("1", Ui.Run(() => MyProject.Forms.FormCreate.TB_Rename.Text));
            Ui.Run(() => { MyProject.Forms.FormCreate.TB_Rename.Text = "22"; MyProject.Forms.FormCreate.B_Rename.PerformClick(); });
            Ui.WaitUntil(() => Ui.Windows("FormCreate").Count == 0);
            Assert.Equal("22", Rows("bouquet", "filename='userbouquet.favourites.tv' AND serviceid='102'")[0]["servicetype"]);
            Assert.Equal(6, Ui.Run(() => main.ViewBouquet.RowCount));
            // Each picon style links the new reference to the old picon.
            Assert.Single(Ui.Run(() => main.SymlinkData.Tables["symlink"].Select("style='3D' AND name='\\3D\\Reference\\1_0_16_66_401_1_C00000_0_0_0.png'")));
            // Type 22 → 16, sid 102 → 66, tsid 1025 → 401, onid 1, namespace 12582912 → C00000.
            Assert.Contains("#SERVICE 1:0:16:66:401:1:C00000:0:0:0", Read(SaveLocal(), "userbouquet.favourites.tv"));
        }
    }
}
