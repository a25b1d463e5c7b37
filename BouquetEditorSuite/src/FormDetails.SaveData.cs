/*
 * Applies the edits made in the service details dialog to the selected channel row of the main
 * form's channel view, renames matching picon files, and updates the same service in the bouquet
 * view. It also opens picon images and routes mouse clicks on a picon. SaveData runs when the save
 * button is clicked and reads the row at RowIndex through MyProject.Forms.FormMain.ChannelSort. It
 * reads the old name, reference, type and ID before writing, because the picon paths and the
 * bouquet filter must match the values from before the edit. Any failure is logged and shown, and
 * the dialog then closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BouquetEditorSuite.My;

namespace BouquetEditorSuite
{
    public partial class FormDetails
    {
        private void FormDetails_Load(object sender, EventArgs e)
        {
            // The first tab is selected before the labels, settings and service data are filled
            // in.
            TP_Details.SelectTab(0);
            LoadLanguage();
            LoadSettings();
            LoadData();
        }

        /// <summary>
        /// Save data button
        /// </summary>
        private void B_Save_Click(object sender, EventArgs e)
        {
            // SaveData catches every exception itself, so the dialog closes even when saving
            // fails.
            SaveData();
            Close();
        }

        /// <summary>
        /// Saves service data
        /// </summary>
        public void SaveData()
        {
            // All writes happen inside one try block, so values written to the row before a
            // failure stay in it.
            try
            {
                // These old values are read before the row is overwritten, because the picon paths
                // and the bouquet filter below need them.
                string OldChannelName = Conversions.ToString(((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["Name"]);
                string OldReference = TB_Reference.Text;
                string type = Conversions.ToString(((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["ServiceType"]);
                string id = Conversions.ToString(((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["ServiceID"]);
                ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["Name"] = TB_Name.Text;
                ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["Provider"] = TB_Provider.Text;
                ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["serviceindex"] = TB_ServiceIndex.Text;
                ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["VideoPID"] = TB_VideoPid.Text;
                ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["AudioPID"] = TB_AudioPid.Text;
                ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["TeletextPID"] = TB_TeletextPid.Text;
                ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["PCRPID"] = TB_PCRPid.Text;
                ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["AC3PID"] = TB_AC3Pid.Text;
                ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["BitstreamDelay"] = TB_BitstreamDelay.Text;
                ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["PCMDelay"] = TB_PCMDelay.Text;
                ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["ServiceType"] = TB_ServiceType.Text;
                ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["ServiceID"] = TB_ServiceID.Text;

                // Flags are stored as the localized Yes or No strings from Language, not as
                // booleans.
                if (!CB_PMT.Checked)
                {
                    ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["PMT"] = Language.GetString("No");
                }
                else
                {
                    ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["PMT"] = Language.GetString("Yes");
                }

                if (!CB_NewChannel.Checked)
                {
                    ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["New"] = Language.GetString("No");
                }
                else
                {
                    ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["New"] = Language.GetString("Yes");
                }

                if (!CB_Hide.Checked)
                {
                    ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["Hide"] = Language.GetString("No");
                }
                else
                {
                    ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["Hide"] = Language.GetString("Yes");
                }

                if (!CB_Keep.Checked)
                {
                    ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["Keep"] = Language.GetString("No");
                }
                else
                {
                    ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["Keep"] = Language.GetString("Yes");
                }

                // Decryption is written only when the box is checked and is left as it was
                // otherwise.
                if (CB_Encrypted.Checked)
                {
                    ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["Decryption"] = Language.GetString("Yes");
                }

                ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["Category"] = C_Category.SelectedItem;
                ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["Language"] = C_Language.SelectedItem;

                // Each listed type is a picon subfolder, so the renames below run once each for
                // HD, SD and 3D.
                string PiconTypes = "HD,SD,3D";

                string[] PT = PiconTypes.Split(',');
                int PTC = 0;
                int PTCL = checked(PT.Length - 1);

                for (int I = PTC; I <= PTCL; I = checked(I + 1))
                {
                    // The regex replaces each of : * ? " < > | with the replacechar setting. For
                    // example, "A:B" with replacechar "_" gives "A_B.png" under Picons\HD\Name.
                    string NewPicon = MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + PT[I] + "\\Name\\" + Regex.Replace(OldChannelName, "[\\:*?\"<>|]", MySettingsProperty.Settings.replacechar) + ".png";
                    string OldReferencePicon = MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + PT[I] + "\\Reference\\" + OldReference + ".png";
                    string NewPiconName = MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + PT[I] + "\\Name\\" + Regex.Replace(TB_Name.Text, "[\\:*?\"<>|]", MySettingsProperty.Settings.replacechar) + ".png";
                    // The key is built from the row after the edit, so it holds the new
                    // ServiceType and ServiceID plus TransponderID, NetworkID and Namespace. For
                    // example, values 1, 2F, 3, 4 and 5 give "1:2F:3:4:5", which splits into five
                    // parts for MakeReference.
                    string ServiceKey = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["ServiceType"], ":"), ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["ServiceID"]), ":"), Operators.ConcatenateObject(Operators.ConcatenateObject(((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["TransponderID"], ":"), Operators.ConcatenateObject(Operators.ConcatenateObject(((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["NetworkID"], ":"), ((DataRowView)MyProject.Forms.FormMain.ChannelSort[RowIndex])["Namespace"]))));
                    string[] cpi = ServiceKey.Split(':');
                    string NewReferencePicon = MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + PT[I] + "\\Reference\\" + MyProject.Forms.FormMain.MakeReference(cpi) + ".png";

                    // When the name has changed and an old name picon exists, it is copied over
                    // any file at the new name and the old file is deleted, which renames it.
                    if (Operators.CompareString(NewPicon, NewPiconName, false) != 0 && File.Exists(NewPicon))
                    {
                        File.Copy(NewPicon, NewPiconName, true);
                        File.Delete(NewPicon);
                    }

                    // The reference picon is moved the same way when the new reference differs
                    // from the old one.
                    if (Operators.CompareString(OldReferencePicon, NewReferencePicon, false) != 0 && File.Exists(OldReferencePicon))
                    {
                        File.Copy(OldReferencePicon, NewReferencePicon, true);
                        File.Delete(OldReferencePicon);
                    }
                }

                // The bouquet view's filter is saved here and restored after the loop.
                string OldFilter = MyProject.Forms.FormMain.BouquetSort.Filter;
                // The filter matches on the old ID and type, because bouquet rows still hold them.
                // Single quotes are doubled so that they stay literal inside the filter string,
                // for example O'Brien becomes O''Brien.
                MyProject.Forms.FormMain.BouquetSort.Filter = "serviceid='" + id.Replace("'", "''") + "' AND servicetype='" + type.Replace("'", "''") + "' AND transponderid='" + TB_TransponderID.Text.Replace("'", "''") + "' and networkid='" + TB_NetworkID.Text.Replace("'", "''") + "' AND namespace='" + TB_Namespace.Text.Replace("'", "''") + "'";
                // When no bouquet row matches, Count is 0, LastIndex is -1 and the loop does not
                // run.
                int LastIndex = checked(MyProject.Forms.FormMain.BouquetSort.Count - 1);
                // A written row leaves the filtered view, so the rows are taken before they change.
                DataRowView[] BouquetRows = MyProject.Forms.FormMain.BouquetSort.Cast<DataRowView>().ToArray();

                for (int i = 0; i <= LastIndex; i = checked(i + 1))
                {
                    BouquetRows[i]["servicetype"] = TB_ServiceType.Text;
                    BouquetRows[i]["serviceid"] = TB_ServiceID.Text;
                }
                MyProject.Forms.FormMain.BouquetSort.Filter = OldFilter;
            }
            catch (Exception ex)
            {
                // On failure, the error is logged under SaveChannelError and a critical message
                // box is shown.
                ProjectData.SetProjectError(ex);
                MyProject.Forms.FormMain.ErrorLog("SaveChannelError", ex.ToString());
                Interaction.MsgBox(Language.GetString("SaveChannelError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Opens an image file, or returns the placeholder image on failure
        /// </summary>
        public Image OpenImage(string path)
        {
            try
            {
                // The file is copied into memory and then closed, so the image reads from the
                // memory stream and the file is not held open.
                FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
                var memoryStream = new MemoryStream();
                fileStream.CopyTo(memoryStream);
                fileStream.Close();
                var image = Image.FromStream(memoryStream);
                return image;
            }
            catch (Exception ex)
            {
                // Any read or decode error is logged, and the main form's NoImage placeholder is
                // returned instead.
                ProjectData.SetProjectError(ex);
                MyProject.Forms.FormMain.ErrorLog("OpenImageError", ex.ToString());
                Image noImage = MyProject.Forms.FormMain.NoImage;
                ProjectData.ClearProjectError();
                return noImage;
            }
        }

        /// <summary>
        /// Views the picon on left click or shows the picon context menu on right click
        /// </summary>
        public void AddImageFile(MouseEventArgs e, string type, string style, string name)
        {
            // A left click shows the picon. ViewImage takes the style before the type.
            if (e.Button == MouseButtons.Left)
            {
                ViewImage(style, type, name, true);
            }
            else if (e.Button == MouseButtons.Right)
            {
                // PiconType and PiconStyle are stored in fields so that the context menu's
                // handlers know which picon was clicked. Buttons other than left and right do
                // nothing.
                PiconType = type;
                PiconStyle = style;
                CM_Picons.Show(Control.MousePosition);
            }
        }
    }
}
