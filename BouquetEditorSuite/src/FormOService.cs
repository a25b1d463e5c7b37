/*
 * Backs a borderless options page for service settings, where each handler compares an entry with
 * the saved settings and sets the shared Restart flag on FormOptions when they differ. The two
 * Regex helpers check the service type list and both thumbnail sizes when their text boxes lose
 * focus. An invalid entry turns the box red, stores its name in FormOptions.TBErrorName with
 * TBError set, shows a localized message and asks for focus back. Each handler sets Restart from
 * its own comparison alone, so the last one to run decides its value.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BouquetEditorSuite.My;
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BouquetEditorSuite
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FormOService : Form
    {

#pragma warning disable CS1591
        public FormOService()
        {
            // InitializeComponent creates the controls and wires up the CheckedChanged,
            // TextChanged, SelectedIndexChanged and LostFocus handlers below, so none of them can
            // fire before this call.
            InitializeComponent();
        }
#pragma warning restore CS1591

        /// <summary>
        /// Requests a restart when the box differs from the saved channelfilter setting, and
        /// enables the service types group, and so its text box, only while filtering is checked.
        /// </summary>
        private void CB_ServiceFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (CB_ServiceFilter.Checked != MySettingsProperty.Settings.channelfilter)
            {
                MyProject.Forms.FormOptions.Restart = true;
            }
            else
            {
                MyProject.Forms.FormOptions.Restart = false;
            }
            if (CB_ServiceFilter.Checked == true)
            {
                GB_ServiceTypes.Enabled = true;
            }
            else
            {
                GB_ServiceTypes.Enabled = false;
            }
        }

        /// <summary>
        /// Runs on every keystroke and compares the raw text with the saved servicetypes string by
        /// binary, case-sensitive comparison; the format is checked only in the LostFocus handler.
        /// </summary>
        private void TB_ServiceTypes_TextChanged(object sender, EventArgs e)
        {
            if (Operators.CompareString(TB_ServiceTypes.Text, MySettingsProperty.Settings.servicetypes, false) != 0)
            {
                MyProject.Forms.FormOptions.Restart = true;
            }
            else
            {
                MyProject.Forms.FormOptions.Restart = false;
            }
        }

        private void CB_Service_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is compared as an object against the saved mainservice using binary
            // text comparison.
            if (Operators.ConditionalCompareObjectNotEqual(CB_Service.SelectedItem, MySettingsProperty.Settings.mainservice, false))
            {
                MyProject.Forms.FormOptions.Restart = true;
            }
            else
            {
                MyProject.Forms.FormOptions.Restart = false;
            }
        }

        // Reguläre Ausdrücke sind Pattern, bei denen man zur Laufzeit
        // überprüfen kann, ob sie mit einer Zeichenfolge übereinstimmen.
        // Reguläre Ausdrücke werden unten als "regulierte Ausdrücke" bezeichnet.
        #region Regex

        /// <summary>
        /// Regulierter Ausdruck für alle eingebenen Filter.
        /// </summary>
        /// <param name="Filter">
        /// Format: z.B. 1,3,8
        /// Alle Ziffern ausser 0(höchste Ziffer 9)
        /// </param>
        /// <returns> Positiv negativ logiert </returns>
        public bool RegexFilter(string Filter)
        {
            // The first number starts with 1-9 and may hold zeros only after that digit; each
            // further comma-separated number starts with 1-9 and has at most ten digits. Example:
            // "1,2,25" and "10,30" match; "0,1", "1,,2", "1, 2" and an empty string do not.
            string pattern = "^[1-9]{1}(0{0,9}[1-9])*0{0,9}(,[1-9]{1}[0-9]{0,9})*$";
            bool isMatch = Regex.IsMatch(Filter, pattern);
            if (isMatch == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Regulierter Ausdruck für die Thumnbnailgrösse
        /// </summary>
        /// <param name="size">
        /// Grösse Format: z.B. 100;100
        /// </param>
        /// <returns> Positiv Negativ logiert </returns>
        public bool RegexSize(string size)
        {
            // Allows one to three digits, optionally followed by ";" and one to three more; the
            // check below also rejects text without ";", so only pairs such as "100;60" pass,
            // while "100" or "1000;60" fail.
            string pattern = @"^\d{1,3}(\;\d{1,3})?$";
            if (!(size.Contains(";")) | Operators.CompareString(size, "", false) == 0)
            {
                return false;
            }
            bool isMatch = Regex.IsMatch(size, pattern);
            if (isMatch == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        private void TB_ServiceTypes_LostFocus(object sender, EventArgs e)
        {
            if (RegexFilter(((TextBox)sender).Text))
            {
                ((TextBox)sender).BackColor = Color.White;
                // Clears the shared error only if this same box raised it, so a valid entry here
                // leaves an error from another box in place.
                if (Operators.CompareString(MyProject.Forms.FormOptions.TBErrorName, ((TextBox)sender).Name, false) == 0)
                {
                    MyProject.Forms.FormOptions.TBError = false;
                    MyProject.Forms.FormOptions.TBErrorName = "";
                }
            }
            else
            {
                ((TextBox)sender).BackColor = Color.Red;
                // Records which box holds the bad value so that only a later valid entry in that
                // box clears the error.
                MyProject.Forms.FormOptions.TBError = true;
                MyProject.Forms.FormOptions.TBErrorName = ((TextBox)sender).Name;
                Interaction.MsgBox(MyProject.Forms.FormMain.Language.GetString("DeleteFormatError"), MsgBoxStyle.Information, MyProject.Forms.FormMain.Language.GetString("FormatError"));
                ((TextBox)sender).Focus();
            }
        }

        private void TB_Service_LostFocus(object sender, EventArgs e)
        {
            if (RegexSize(((TextBox)sender).Text))
            {
                ((TextBox)sender).BackColor = Color.White;
                if (Operators.CompareString(MyProject.Forms.FormOptions.TBErrorName, ((TextBox)sender).Name, false) == 0)
                {
                    MyProject.Forms.FormOptions.TBError = false;
                    MyProject.Forms.FormOptions.TBErrorName = "";
                }
                // RegexSize has already ensured exactly one ";" with digits on both sides, so da
                // has two parts. Example: "100;60" against a saved thumbnailsize1 of 100 by 60
                // sets Restart false; "120;60" sets it true.
                string x = TB_Service.Text;
                char[] separator = new char[] { ';' };
                string[] da = x.Split(separator);
                if (Conversions.ToDouble(da[0]) != MySettingsProperty.Settings.thumbnailsize1.Width | Conversions.ToDouble(da[1]) != MySettingsProperty.Settings.thumbnailsize1.Height)
                {
                    MyProject.Forms.FormOptions.Restart = true;
                }
                else
                {
                    MyProject.Forms.FormOptions.Restart = false;
                }
            }
            else
            {
                ((TextBox)sender).BackColor = Color.Red;
                MyProject.Forms.FormOptions.TBError = true;
                MyProject.Forms.FormOptions.TBErrorName = ((TextBox)sender).Name;
                Interaction.MsgBox(MyProject.Forms.FormMain.Language.GetString("SizeFormatError"), MsgBoxStyle.Information, MyProject.Forms.FormMain.Language.GetString("FormatError"));
                ((TextBox)sender).Focus();
            }
        }

        private void TB_Bouquet_LostFocus(object sender, EventArgs e)
        {
            if (RegexSize(((TextBox)sender).Text))
            {
                ((TextBox)sender).BackColor = Color.White;
                if (Operators.CompareString(MyProject.Forms.FormOptions.TBErrorName, ((TextBox)sender).Name, false) == 0)
                {
                    MyProject.Forms.FormOptions.TBError = false;
                    MyProject.Forms.FormOptions.TBErrorName = "";
                }
                // Same split and comparison as for the service size, but against thumbnailsize2.
                string x = TB_Bouquet.Text;
                char[] separator = new char[] { ';' };
                string[] da = x.Split(separator);
                if (Conversions.ToDouble(da[0]) != MySettingsProperty.Settings.thumbnailsize2.Width | Conversions.ToDouble(da[1]) != MySettingsProperty.Settings.thumbnailsize2.Height)
                {
                    MyProject.Forms.FormOptions.Restart = true;
                }
                else
                {
                    MyProject.Forms.FormOptions.Restart = false;
                }
            }
            else
            {
                ((TextBox)sender).BackColor = Color.Red;
                MyProject.Forms.FormOptions.TBError = true;
                MyProject.Forms.FormOptions.TBErrorName = ((TextBox)sender).Name;
                Interaction.MsgBox(MyProject.Forms.FormMain.Language.GetString("SizeFormatError"), MsgBoxStyle.Information, MyProject.Forms.FormMain.Language.GetString("FormatError"));
                ((TextBox)sender).Focus();
            }
        }

        /// <summary>
        /// The hard reset option can be changed only while automatic reload is checked; disabling
        /// the group leaves CB_HardReset's Checked value as it was.
        /// </summary>
        private void C_AutoReload_CheckedChanged(object sender, EventArgs e)
        {
            if (C_AutoReload.Checked == true)
            {
                GB_HardReset.Enabled = true;
            }
            else
            {
                GB_HardReset.Enabled = false;
            }
        }
    }
}
