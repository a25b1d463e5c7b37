using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SettingsCleaner
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        private void Form1_Load(Object sender, EventArgs e)
        {
            string erd;
            System.Configuration.Configuration econf;
            string realconfpath;
            string[] confparts;
            string d;
            int n;

            // Any exception stops the remaining deletions, so earlier deletions stay done while
            // the user sees a failure message.
            try { // Folder is: C:\Users\<user name>\Documents\BouquetEditorSuite

                erd = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\BouquetEditorSuite";


                // --- Start "BouquetEditorSuite" in my documents:

                if (Directory.Exists(erd + "/Logs"))
                {
                    string[]  files;
                    files = Directory.GetFiles(erd + "/Logs");

                    foreach (var file in files)
                    {
                        // A locked or read-only log file throws and ends the whole run.
                        File.Delete(file);
                    }
                }

                if (Directory.Exists(erd + "/Services"))
                {
                    string[] directories;
                    // Subfolders are deleted recursively before the file pass, so the file list is
                    // taken afterwards and only holds files still left at the top level.
                    directories = Directory.GetDirectories(erd + "/Services", "*.*", SearchOption.TopDirectoryOnly);

                    foreach (var directory in directories)
                    {
                        // Only the top level is listed, so each folder is deleted once with all
                        // it holds.
                        Directory.Delete(directory, true);
                    }

                    string[] files;
                    files = Directory.GetFiles(erd + "/Services", "*.*", SearchOption.AllDirectories);

                    foreach (var file in files)
                    {
                        File.Delete(file);
                    }
                }

                // --- End

                // Get the user.config in the "UserAppDataPath".
                // This is like: @"C:\Users\<user name>\AppData\Local\<company>\<app>_Url_<hash>\<version>\user.config" for example.
                econf = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                // The path is only read for its folder parts; the user.config file itself is not
                // touched.
                realconfpath = econf.FilePath; // Returns the current full path.


                // Cut the path: like:
                //   "C:", "Users", "<user name>", "AppData", "Local", 
                //   "<company>", "<app>_Url_<hash>",
                //   "<version>", "user.config"
                confparts = realconfpath.Split(Path.DirectorySeparatorChar);

                // Remove last 4:
                d = String.Empty;
                // Keeps every part except the last four. For a path split into 9 parts (C:, Users,
                // user, AppData, Local, company, app_hash, version, user.config), n runs 0..4, so
                // d becomes "C:\Users\<user>\AppData\Local\". Fewer than 5 parts leaves d empty.
                // Mono leaves the <company> part out of this path, so one part less is cut there.
                for (n = 0; n <= confparts.Length - (Path.DirectorySeparatorChar == '\\' ? 5 : 4); n++)
                {
                    d = d + confparts[n] + Path.DirectorySeparatorChar;
                }

                // Delete the "BouquetEditorSuite" folder in the user's local application data folder:
                d += @"BouquetEditorSuite";
                if (Directory.Exists(d))
                {
                    Directory.Delete(d, true);
                }

                Microsoft.VisualBasic.Interaction.MsgBox("Settings cleared!", MsgBoxStyle.Information, "OK");
                // The form has Opacity 0, so the message box is the only visible output.
                this.Close();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex3 = ex;             
                Microsoft.VisualBasic.Interaction.MsgBox("Could not clear the settings files!", MsgBoxStyle.Critical, "Error");
                Application.Exit();
                ProjectData.ClearProjectError();
            }
        }
    }
}
