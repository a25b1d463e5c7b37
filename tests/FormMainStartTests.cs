/*
 * Checks the state the main window reaches after its first show on an empty data folder: the
 * folder tree Load creates, the Default profile, the binding chain from the service and bouquet
 * tables through the sort sources to the grid, the TV and Radio roots and the default HTTP
 * address.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BouquetEditorSuite.Tests
{
    public class FormMainStartTests
    {
        [Fact]
        public void LoadSetsUpFoldersProfilesAndSources()
        {
            // Reading Ui.Main shows the window on the first use, so the folders already exist
            // here.
            FormMain main = Ui.Main;
            foreach (string dir in new[] { "Logs", "Services", "Templates", "Picons/HD/Name", "Picons/SD/Reference", "Picons/3D/Name" })
                Assert.True(Directory.Exists(Path.Combine(Ui.DataPath, dir)), dir);
            Ui.Run(() =>
            {
                Assert.Contains("Default", main.TS_ProfileSelect.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.Same(main.ChannelData.Tables["service"], main.ChannelSort.DataSource);
                Assert.Same(main.ChannelData.Tables["bouquet"], main.BouquetSort.DataSource);
                Assert.Same(main.ChannelSort, main.ViewService.DataSource);
                // A root is compared by its Name where that is set, otherwise by its Text.
                Assert.Equal(new[] { "TV", "Radio" }, main.ViewBouquetList.Nodes.Cast<TreeNode>().Take(2).Select(n => n.Name == "" ? n.Text : n.Name));
                Assert.Equal("127.0.0.1", main.HTTPIP);
            });
        }
    }
}
