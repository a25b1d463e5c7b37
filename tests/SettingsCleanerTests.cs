/*
 * Runs SettingsCleaner.exe under mono against a throwaway home folder and checks what it removes:
 * the contents of the data folder's Logs and Services folders, nested folders included, and the
 * whole settings folder under XDG_DATA_HOME.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace BouquetEditorSuite.Tests
{
    public class SettingsCleanerTests
    {
        // Runs SettingsCleaner.exe from its start with a made-up home folder and answers its
        // message box with Return (xdotool), as a user would.
        [Fact]
        public void ClearsLogsServicesAndTheEditorsSettingsFolder()
        {
            string home = Path.Combine(Path.GetTempPath(), "sc-" + Guid.NewGuid().ToString("N"));
            string data = Path.Combine(home, "BouquetEditorSuite");
            string settings = Path.Combine(home, ".local", "share", "BouquetEditorSuite", "BouquetEditorSuite.exe_Url_x");
            Directory.CreateDirectory(Path.Combine(data, "Logs"));
            Directory.CreateDirectory(Path.Combine(data, "Services", "E2", "nested"));
            Directory.CreateDirectory(settings);
            File.WriteAllText(Path.Combine(data, "Logs", "ErrorLog.xml"), "<x/>");
            File.WriteAllText(Path.Combine(data, "Services", "list.bef"), "x");
            File.WriteAllText(Path.Combine(data, "Services", "E2", "nested", "lamedb"), "x");
            File.WriteAllText(Path.Combine(settings, "user.config"), "<x/>");

            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Path.GetDirectoryName(typeof(SettingsCleanerTests).Assembly.Location), "SettingsCleaner.exe") + "\"")
            { UseShellExecute = false };
            // HOME and XDG_DATA_HOME point the cleaner at the temp tree built above instead of the
            // user's own folders.
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(home, ".local", "share");
            // MONO_IOMAP set to all makes mono map path case and separators when it opens files.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var cleaner = Process.Start(start))
            {
                // Waits for up to 60 one-second rounds; from the fourth round on, each round sends
                // Return to answer the message box, and after the loop the process must have
                // exited.
                for (int n = 0; n < 60 && !cleaner.WaitForExit(1000); n++)
                {
                    if (n >= 3) Process.Start("xdotool", "key Return").WaitForExit();
                }
                Assert.True(cleaner.HasExited);
            }

            // Logs and Services remain as folders but are empty.
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(data, "Logs")));
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(data, "Services")));
            Assert.False(Directory.Exists(Path.Combine(home, ".local", "share", "BouquetEditorSuite")));
            Directory.Delete(home, true);
        }
    }
}
