/*
 * Event handlers for the general options page: choosing a language, picking an output folder, and
 * checking the list-deletion day count. None of them saves a setting. Instead they write state on
 * FormOptions (Restart, TBError, TBErrorName) by comparing the controls against the saved
 * settings. Language and path handlers both write the same Restart flag, so whichever runs last
 * decides it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics.CodeAnalysis;
using Microsoft.VisualBasic;

namespace BouquetEditorSuite
{
    public partial class FormOGeneral
    {
        private void CB_Language_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Applies the chosen language file at once. The path is built from the startup folder
            // plus the file name of the list entry at the selected index.
            My.MyProject.Forms.FormOptions.UpdateLanguageInstantly(System.Windows.Forms.Application.StartupPath + "/languages/" + System.IO.Path.GetFileName(My.MyProject.Forms.FormOptions.languages[CB_Language.SelectedIndex]));
            // The comparison is case-sensitive. Restart stays true only while the chosen file
            // differs from the saved languagefile, so picking the saved language again clears it.
            if (string.Compare(System.Windows.Forms.Application.StartupPath + "/languages/" + System.IO.Path.GetFileName(My.MyProject.Forms.FormOptions.languages[CB_Language.SelectedIndex]), My.MySettingsProperty.Settings.languagefile, false) != 0)
            {
                My.MyProject.Forms.FormOptions.Restart = true;
            }
            else
            {
                My.MyProject.Forms.FormOptions.Restart = false;
            }
        }

        private void B_Path_Click(System.Object sender, System.EventArgs e)
        {
            F_Folder.RootFolder = Environment.SpecialFolder.MyComputer;
            // Only an existing folder confirmed with OK replaces the read-only path box, which in
            // turn fires TB_Path_TextChanged.
            if (F_Folder.ShowDialog() == System.Windows.Forms.DialogResult.OK && System.IO.Directory.Exists(F_Folder.SelectedPath))
            {
                TB_Path.Text = F_Folder.SelectedPath;
                TB_Path.SelectionStart = TB_Path.Text.Length - 1;
            }
        }

        public bool RegexNumber(string Number)
        {
            // The pattern allows zero or more digits, so the empty string is rejected separately.
            // For example, "7" passes, while "7a" and "-1" fail.
            string Pattern = @"^\d*$";
            if (string.Compare(Number, "", false) == 0)
            {
                return false;
            }
            else if (Regex.IsMatch(Number, Pattern))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void TB_Path_TextChanged(System.Object sender, System.EventArgs e)
        {
            // Restart is true while the path differs from the saved bouqueteditorpath, with case
            // counted.
            if (string.Compare(TB_Path.Text, My.MySettingsProperty.Settings.bouqueteditorpath, false) != 0)
            {
                My.MyProject.Forms.FormOptions.Restart = true;
            }
            else
            {
                My.MyProject.Forms.FormOptions.Restart = false;
            }
        }

        private void TB_ListDelete_LostFocus(System.Object sender, System.EventArgs e)
        {
            if (RegexNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).BackColor = System.Drawing.Color.White;
                // The shared error is cleared only if this box is the one that recorded it.
                if (string.Compare(My.MyProject.Forms.FormOptions.TBErrorName, ((TextBox)sender).Name, false) == 0)
                {
                    My.MyProject.Forms.FormOptions.TBError = false;
                    My.MyProject.Forms.FormOptions.TBErrorName = "";
                }
            }
            else
            {
                ((TextBox)sender).BackColor = System.Drawing.Color.Red;
                My.MyProject.Forms.FormOptions.TBError = true;
                My.MyProject.Forms.FormOptions.TBErrorName = ((TextBox)sender).Name;
                Interaction.MsgBox(My.MyProject.Forms.FormMain.Language.GetString("DeleteFormatError"), MsgBoxStyle.Information, My.MyProject.Forms.FormMain.Language.GetString("FormatError"));
                ((TextBox)sender).Focus();
            }
        }
    }
}
