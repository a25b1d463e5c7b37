/*
 * Saves whether the OS major version is below 6 (turning form effects off in that case), keeps the
 * first command-line argument, then runs the app with the splash form as main form.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using System.Windows.Forms;
using BouquetEditorSuite.My;
using System.Xml.Serialization;

namespace BouquetEditorSuite
{
    public class Start : WindowsFormsApplicationBase 
    {
        public static bool CommandStart = false;
        public static string CommandFile;

        [STAThread]
        public static void Main(string[] args)
        { System.Windows.Forms.Application.EnableVisualStyles();
            // A major version of 5 sets isxp true and disables effects; 6 or higher only sets isxp
            // false.
            if (System.Convert.ToDouble(Environment.OSVersion.Version.Major) < 6)
            {
                MyProject.Forms.FormOGeneral.C_FormEffects.Enabled = false;
                MySettingsProperty.Settings.formeffect = false;
                MySettingsProperty.Settings.isxp = true;
                MySettingsProperty.Settings.Save();
            }
            else
            {
                MySettingsProperty.Settings.isxp = false;
                MySettingsProperty.Settings.Save();
            }
            // Only args[0] is kept; Run still receives every argument.
            if (args.Length > 0)
            {
                CommandStart = true;
                CommandFile = args[0];
            }
            var app = new Start();
            // Set before Run so the splash form is shown first.
            app.ApplicationContext.MainForm = MyProject.Forms.FormSplash;
            app.Run(args);
            
        }
    }
}
