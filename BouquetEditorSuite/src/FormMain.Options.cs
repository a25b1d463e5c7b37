/*
 * Saves every application setting to an XML file, loads settings back from such a file, or resets
 * them to their defaults. Each of these paths ends in ReloadOptions, which rebuilds the profile
 * menus and the EPGRefresh tree node from the new values. Export writes each value through
 * SettingsPropertyValue.SerializedValue, and import reverses this by assigning SerializedValue and
 * reading PropertyValue. Failures are written to the error log and shown in a message box instead
 * of being thrown. The bouquet context menu shows its EPG refresh items only while the EPGRefresh
 * node is selected.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;
using System.Xml;
using BouquetEditorSuite.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
    public partial class FormMain : Form
    {
        // ================================================================
        // Options: export, import, delete
        // ================================================================

        private void MI_ExportOptions_Click(object sender, EventArgs e)
        {
            // The filter label comes from the language strings and only *.xml files are offered;
            // the file name is a default the user can change.
            SaveFileDialog dialog = new SaveFileDialog { Filter = Language.GetString("OptionsFile") + "|*.xml", FileName = "BouquetEditorSuite.xml" };
            if (dialog.ShowDialog() == DialogResult.OK)
                ExportOptions(dialog.FileName);
        }

        private void MI_ImportOptions_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog { Filter = Language.GetString("OptionsFile") + "|*.xml" };
            if (dialog.ShowDialog() == DialogResult.OK)
                ImportOptions(dialog.FileName);
        }

        private void MI_DeleteOptions_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes leaves the settings untouched.
            if (Interaction.MsgBox(Language.GetString("DeleteOptionsQuestion"), MsgBoxStyle.YesNo, Language.GetString("DeleteOptions")) != MsgBoxResult.Yes)
                return;
            // Reset restores the default values and Save writes them to disk, so the defaults
            // remain after a restart before the window is reloaded.
            MySettingsProperty.Settings.Reset();
            MySettingsProperty.Settings.Save();
            ReloadOptions();
        }

        // Writes every setting, the receiver profiles included, as <options><option name="...">value</option></options>
        // with each value in the form user.config holds it.
        public void ExportOptions(string file)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                XmlElement root = document.CreateElement("options");
                document.AppendChild(root);
                foreach (SettingsProperty property in MySettingsProperty.Settings.Properties)
                {
                    XmlElement option = document.CreateElement("option");
                    option.SetAttribute("name", property.Name);
                    // The SettingsPropertyValue wraps the property's description, so assigning the
                    // live value and reading SerializedValue gives the text form that the
                    // property's own serialization produces.
                    option.InnerText = Conversions.ToString(new SettingsPropertyValue(property) { PropertyValue = MySettingsProperty.Settings[property.Name] }.SerializedValue);
                    root.AppendChild(option);
                }
                document.Save(file);
            }
            catch (Exception ex)
            {
                // Because Save is the last step in the try block, an exception thrown earlier
                // leaves no file written.
                ErrorLog("ExportOptionsError", ex.ToString());
                Interaction.MsgBox(Language.GetString("ExportOptionsError"), MsgBoxStyle.Critical, Language.GetString("Error"));
            }
        }

        public void ImportOptions(string file)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                // Malformed XML throws here and is caught below, before any option is applied.
                document.Load(file);
                // Only option elements directly under a root options element are read; anything
                // else in the file is ignored.
                foreach (XmlNode option in document.SelectNodes("options/option"))
                {
                    SettingsProperty property = MySettingsProperty.Settings.Properties[option.Attributes["name"].Value];
                    // Names that the settings class does not know are skipped, so a file holding
                    // extra options still imports the rest.
                    if (property != null)
                        MySettingsProperty.Settings[property.Name] = new SettingsPropertyValue(property) { SerializedValue = option.InnerText }.PropertyValue;
                }
                // The values are persisted before the window reads them again.
                MySettingsProperty.Settings.Save();
                ReloadOptions();
            }
            catch (Exception ex)
            {
                ErrorLog("ImportOptionsError", ex.ToString());
                Interaction.MsgBox(Language.GetString("ImportOptionsError"), MsgBoxStyle.Critical, Language.GetString("Error"));
            }
        }

        // Brings the window in line with changed options: the profile menus, the chosen profile and
        // the EPGRefresh root node.
        public void ReloadOptions()
        {
            // LoadProfiles empties the other profile menus itself.
            TS_ProfileSelect.DropDownItems.Clear();
            LoadProfiles();
            // If LoadProfil cannot load the last profile and returns false, the Default profile is
            // selected instead.
            if (!LoadProfil(MySettingsProperty.Settings.lastprofile))
                SelectProfil("Default");
            // The tree has two roots without the EPGRefresh node and three with it. The node is
            // added or removed only when the count matches, so repeated reloads never add a second
            // copy.
            if (MySettingsProperty.Settings.epgrefresh && ViewBouquetList.Nodes.Count == 2)
                ViewBouquetList.Nodes.Add(new TreeNode("EPGRefresh") { Tag = "EPGRefresh" });
            else if (!MySettingsProperty.Settings.epgrefresh && ViewBouquetList.Nodes.Count == 3)
                ViewBouquetList.Nodes.RemoveAt(2);
            UpdateLanguage();
        }

        // ================================================================
        // EPG refresh
        // ================================================================

        // The EPG refresh items (MI_CreateRefresh with MI_RefreshService and MI_RefreshBouquet,
        // sort, double delete, delete) work on the EPGRefresh bouquet and show only there.
        private void CM_Bouquet_Opening(object sender, CancelEventArgs e)
        {
            // Convert.ToString turns a null Tag into an empty string, so an untagged node hides
            // the items.
            bool refresh = ViewBouquetList.SelectedNode != null && Convert.ToString(ViewBouquetList.SelectedNode.Tag) == "EPGRefresh";
            MI_CreateRefresh.Visible = refresh;
            MI_SortRefresh.Visible = refresh;
            MI_DoubleDeleteRefresh.Visible = refresh;
            MI_DeleteRefresh.Visible = refresh;
        }
    }
}
