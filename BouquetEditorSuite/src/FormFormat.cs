/*
 * Lets the user view and change the format stored in the type field of the first row of the main
 * form's source table. Loading fills the list with three entries, eDVB services /2/ to /4/, and
 * selects the one matching the stored type. Saving writes the chosen entry back and saves the list
 * through the main form.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;
using System.Resources;

namespace BouquetEditorSuite
{
    public partial class FormFormat : Form
    {
        private void FormFormat_Load(object sender, EventArgs e)
        {
            // UpdateLanguage must run first: it sets Language, which the error messages use, and
            // adds the entries that LoadFormat searches.
            UpdateLanguage();
            LoadFormat();
        }

        public void UpdateLanguage()
        {
            // Clearing first keeps repeated calls from adding the three entries again.
            C_Format.Items.Clear();
            Language = My.MyProject.Forms.FormMain.Language;
            Text = Language.GetString("FormatChange");
            LB_Format.Text = Language.GetString("Format");
            for (int Format = 2, loopTo = 4; Format <= loopTo; Format++)
                C_Format.Items.Add("eDVB services /" + Format + "/");
            B_Save.Text = Language.GetString("Save");
        }

        public void LoadFormat()
        {
            try
            {
                // FindString matches by prefix; with no match it returns -1, which leaves nothing
                // selected.
                C_Format.SelectedIndex = C_Format.FindString(My.MyProject.Forms.FormMain.ChannelData.Tables["source"].Rows[0]["type"].ToString());
            }
            catch (Exception ex)
            {
                My.MyProject.Forms.FormMain.ErrorLog("LoadFormatError", ex.ToString());
                MessageBox.Show(Language.GetString("LoadFormatError"), Language.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        public void Saveformat()
        {
            try
            {
                My.MyProject.Forms.FormMain.ChannelData.Tables["source"].Rows[0]["type"] = C_Format.SelectedItem;
                My.MyProject.Forms.FormMain.SaveListIntern();
            }
            catch (Exception ex)
            {
                My.MyProject.Forms.FormMain.ErrorLog("SaveFormatError", ex.ToString());
                MessageBox.Show(Language.GetString("SaveFormatError"), Language.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void B_Save_Click(object sender, EventArgs e)
        {
            Saveformat();
            // The form closes even if saving failed.
            Close();
        }
    }
}
