/*
 * Runs the main window against a local receiver.py process that serves the box's web interface and
 * reports its state on GET /state. ReceiverStandIn is created once for the class by xUnit and
 * starts the process, reading back the HTTP port it listens on. Each ReceiverTests instance saves
 * the main window's profile, points it at that port and restores it in Dispose, clearing the
 * service table too. Tests press menu items on the form thread, then read the receiver's state or
 * the stream window's player and bars, which SelectAlphaHD and OpenStream prepare.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using BouquetEditorSuite.My;
using Xunit;

namespace BouquetEditorSuite.Tests
{
    // The receiver stand-in with its web interface (stubs/receiver/receiver.py --http-port), once for the class.
    public sealed class ReceiverStandIn : IDisposable
    {
        public readonly Process Process;
        /// <summary>
        /// A fresh temp folder is passed to the script as --root and removed after the process has
        /// ended.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "bes-receiver-" + Guid.NewGuid().ToString("N"));
        public readonly int HttpPort;

        public ReceiverStandIn()
        {
            string dir = Path.GetDirectoryName(typeof(Ui).Assembly.Location);
            // Walks up from the test assembly's folder until one of them holds
            // stubs/receiver/receiver.py; past the file system root the directory becomes null and
            // Path.Combine throws.
            while (!File.Exists(Path.Combine(dir, "stubs", "receiver", "receiver.py")))
                dir = Path.GetDirectoryName(dir);
            var info = new ProcessStartInfo("/usr/bin/python3", "\"" + Path.Combine(dir, "stubs", "receiver", "receiver.py") + "\" --root \"" + Root + "\" --ftp-port 0 --telnet-port 0 --http-port 0")
            { UseShellExecute = false, RedirectStandardOutput = true };
            Process = Process.Start(info);
            // With every port given as 0, the ports in use are read back from the first line the
            // script prints; its sixth space-separated token is the HTTP port.
            string[] ports = Process.StandardOutput.ReadLine().Split(' ');
            HttpPort = int.Parse(ports[5]);
        }

        // "key value" lines of GET /state.
        public string State(string key)
        {
            // Each call fetches the whole state afresh; First throws when no line starts with the
            // key followed by a space.
            string text = new WebClient().DownloadString("http://127.0.0.1:" + HttpPort + "/state");
            return text.Split('\n').First(l => l.StartsWith(key + " ")).Substring(key.Length + 1);
        }

        public void Dispose()
        {
            // WaitForExit makes sure the process has ended before its root folder is deleted.
            Process.Kill();
            Process.WaitForExit();
            Directory.Delete(Root, true);
        }
    }

    public class ReceiverTests : IClassFixture<ReceiverStandIn>, IDisposable
    {
        /// <summary>
        /// The reference the receiver should report for the row SelectAlphaHD adds, in hexadecimal:
        /// servicetype 25 becomes 19, serviceid 101 becomes 65, transponderid 1025 becomes 401,
        /// network 1 stays 1 and namespace 12582912 becomes C00000.
        /// </summary>
        private const string AlphaHD = "1:0:19:65:401:1:C00000:0:0:0";
        private readonly ReceiverStandIn box;
        private readonly FormMain main = Ui.Main;
        private readonly string[] profile;

        /// <summary>
        /// Reads the player's state from libvlc itself; 3 is libvlc's Playing state.
        /// </summary>
        [DllImport("libvlc.so.5")]
        private static extern int libvlc_media_player_get_state(IntPtr player);

        public ReceiverTests(ReceiverStandIn box)
        {
            this.box = box;
            string skins = Path.Combine(Path.GetDirectoryName(typeof(Ui).Assembly.Location), "Skins");
            // The skins are copied into the test data folder once; the stream window's bars use
            // them, and one test checks their colours on screen.
            if (!Directory.Exists(Path.Combine(Ui.DataPath, "Skins")))
                Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(skins, Path.Combine(Ui.DataPath, "Skins"));
            // The five profile fields are kept in this order, and Dispose puts them back in the
            // same order.
            profile = Ui.Run(() => new[] { main.HTTPIP, main.HTTPPort, main.HTTPAuth, main.httpType, main.BoxType });
            UseProfile(box.HttpPort);
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                main.HTTPIP = profile[0]; main.HTTPPort = profile[1]; main.HTTPAuth = profile[2];
                main.httpType = profile[3]; main.BoxType = profile[4];
                // Clearing the services leaves row 0 to the row that the next SelectAlphaHD adds.
                main.ChannelData.Tables["service"].Clear();
            });
        }

        private void UseProfile(int port)
        {
            Ui.Run(() =>
            {
                // The profile points at localhost on the given port, over http for an E2 box; the
                // connection-error test passes a port with no listener.
                main.HTTPIP = "127.0.0.1"; main.HTTPPort = port.ToString(); main.HTTPAuth = "0";
                main.httpType = "http"; main.BoxType = "E2";
            });
        }

        // One service of tests/data/settings (Alpha HD), selected in the services grid.
        private void SelectAlphaHD()
        {
            Ui.Run(() =>
            {
                DataTable services = main.ChannelData.Tables["service"];
                DataRow row = services.NewRow();
                row["name"] = "Alpha HD"; row["servicetype"] = "25"; row["serviceid"] = "101";
                row["transponderid"] = "1025"; row["networkid"] = "1"; row["namespace"] = "12582912";
                row["piconexist"] = "0"; row["piconfile"] = main.NoPicon;
                services.Rows.Add(row);
                // WinForms refuses a hidden cell as the current cell, so the first visible cell of
                // row 0 is chosen; because the table is cleared between tests, row 0 is the row
                // just added.
                main.ViewService.CurrentCell = main.ViewService.Rows[0].Cells.Cast<System.Windows.Forms.DataGridViewCell>().First(c => c.Visible);
            });
        }

        private FormStream OpenStream()
        {
            SelectAlphaHD();
            Ui.Run(() => main.MI_ServiceStream.PerformClick());
            FormStream stream = Ui.Run(() => MyProject.Forms.FormStream);
            // Waits up to 30 s until the player exists and libvlc reports it as playing.
            Ui.WaitUntil(() => stream.Player != null && libvlc_media_player_get_state(stream.Player.Handle) == 3, 30);
            return stream;
        }

        private void Close(FormStream stream)
        {
            Ui.Run(() => stream.Close());
        }

        [Fact]
        public void BoxControlItemsChangeTheReceiversPowerState()
        {
            Ui.Run(() => main.MI_Standby.PerformClick());
            // Each box control item is checked against the power value it leaves on the receiver;
            // standby also sets the separate standby flag.
            Assert.Equal("standby", box.State("power"));
            Assert.Equal("true", box.State("standby"));
            Ui.Run(() => main.TS_DeepStandby.PerformClick());
            Assert.Equal("deepstandby", box.State("power"));
            Ui.Run(() => main.MI_Restart.PerformClick());
            Assert.Equal("reboot", box.State("power"));
            Ui.Run(() => main.MI_GuiRestart.PerformClick());
            Assert.Equal("guirestart", box.State("power"));
        }

        [Fact]
        public void ZapSelectsTheServiceOnTheReceiver()
        {
            SelectAlphaHD();
            Ui.Run(() => main.MI_ServiceZapChannel.PerformClick());
            Assert.Equal(AlphaHD, box.State("service"));
        }

        [Fact]
        public void UploadReloadsTheListsOrRestartsTheGui()
        {
            // The count is read first because earlier tests on the same receiver process may
            // already have caused reloads.
            int reloads = int.Parse(box.State("reloads"));
            Ui.Run(() =>
            {
                // With C_AutoReload on, ReloadAfterUpload asks the receiver for exactly one list
                // reload.
                MyProject.Forms.FormOService.C_AutoReload.Checked = true;
                main.ReloadAfterUpload();
            });
            Assert.Equal(reloads + 1, int.Parse(box.State("reloads")));
            Ui.Run(() =>
            {
                // Adding CB_HardReset turns the same call into a GUI restart; both boxes are unset
                // afterwards because FormOService is a shared default instance.
                MyProject.Forms.FormOService.CB_HardReset.Checked = true;
                main.ReloadAfterUpload();
                MyProject.Forms.FormOService.CB_HardReset.Checked = false;
                MyProject.Forms.FormOService.C_AutoReload.Checked = false;
            });
            Assert.Equal("guirestart", box.State("power"));
        }

        [Fact]
        public void StreamOpensThePlayerOnTheReceiversStream()
        {
            FormStream stream = OpenStream();
            Assert.Equal("Alpha HD", Ui.Run(() => stream.Text));
            Assert.True(Ui.Run(() => stream.Player.IsPlaying));
            Close(stream);
            Assert.Empty(Ui.Windows("FormStream"));
        }

        [Fact]
        public void InfoBarShowsNowAndNextFromTheReceiver()
        {
            FormStream stream = OpenStream();
            // The info bar fades in, and above half opacity its labels must already hold the
            // receiver's now and next events.
            Ui.WaitUntil(() => stream.InfoBar != null && stream.InfoBar.Opacity > 0.5, 20);
            Ui.Run(() =>
            {
                Assert.Equal("Alpha HD", stream.InfoBar.LB_ChannelName.Text);
                Assert.Equal("Morning News", stream.InfoBar.LB_CurrentEvent.Text);
                Assert.Equal("Nature Hour", stream.InfoBar.LB_NextEvent.Text);
                Assert.Equal("News, weather and sport of the day.", stream.EPGBar.LB_EventDescription.Text);
                Assert.True(stream.TI_Update.Enabled);
            });
            // On screen: the skin's navy behind the channel name's white text.
            Ui.WaitUntil(() =>
            {
                var name = stream.InfoBar.LB_ChannelName;
                var shot = new Bitmap(name.Width, name.Height);
                using (Graphics g = Graphics.FromImage(shot))
                    g.CopyFromScreen(name.PointToScreen(Point.Empty), Point.Empty, shot.Size);
                // Pixel (0,0) must have the skin's background colour and some pixel of the middle
                // row must be white text; the capture is retried for up to 10 s until the painting
                // has happened.
                return shot.GetPixel(0, 0).ToArgb() == Color.FromArgb(16, 31, 63).ToArgb()
                    && Enumerable.Range(0, shot.Width).Any(x => shot.GetPixel(x, shot.Height / 2).ToArgb() == Color.White.ToArgb());
            }, 10);
            Close(stream);
        }

        [Fact]
        public void VolumeBarShowsTheNewVolume()
        {
            FormStream stream = OpenStream();
            Ui.Run(() => stream.ChangeVolume(50));
            // The volume is set again on each poll until the player reports 50.
            Ui.WaitUntil(() => { stream.ChangeVolume(50); return stream.Player.getVolume() == 50; }, 20);
            Ui.Run(() =>
            {
                // The bar's width follows the volume: 50 gives half of MaxSize.Width.
                Assert.Equal(stream.VolumeBar.MaxSize.Width / 2, stream.VolumeBar.P_VolumeBar.Width);
                Assert.True(stream.VolumeBar.Opacity > 0);
                // Volume 0 shows the mute sign.
                stream.ChangeVolume(0);
                Assert.True(stream.VolumeBar.P_Mute.Visible);
            });
            Close(stream);
        }

        [Fact]
        public void ReceiverThatDoesNotAnswerGivesTheConnectionError()
        {
            // Binding to port 0 gets a free port, and stopping the listener straight away leaves
            // nothing answering on it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            UseProfile(port);
            // Posted because the failure is shown in a modal message box.
            Ui.Post(() => main.MI_Standby.PerformClick());
            Assert.Contains("ConnectionError", Ui.DismissMessage());
        }

        [Fact]
        public void TrayHidesAndShowsTheWindow()
        {
            // CM_Show toggles the window: the first click hides it, and the second shows it again,
            // after which it fades back to full opacity.
            Ui.Run(() => main.CM_Show.PerformClick());
            Ui.WaitUntil(() => !main.Visible, 10);
            Ui.Run(() => main.CM_Show.PerformClick());
            Ui.WaitUntil(() => main.Visible && main.Opacity >= 1, 10);
        }

        [Fact]
        public void AboutOpens()
        {
            Ui.Post(() => main.MI_About.PerformClick());
            Ui.WaitUntil(() => Ui.Windows("FormAbout").Count > 0, 10);
            Ui.Run(() => Ui.Windows("FormAbout")[0].Close());
        }
    }
}
