/*
 * Prepares the details form by copying the row index and language resources from the main form,
 * restyling the picon panels from saved settings, and setting localized captions on the form's
 * controls. LoadSettings hides the PID tab and places each link panel inside its picon panel.
 * LoadLanguage then captions every shown control, including the removed PID tab, whose page object
 * remains in memory. Both methods read state from FormMain, so they reflect its values at the
 * moment they are called.
 */
namespace BouquetEditorSuite
{
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;

    public partial class FormDetails : Form
    {
        internal virtual CheckBox CB_NewChannel
        {
            get
            {
                return this._CB_NewChannel;
            }
            // Synchronized on an instance setter takes a lock on this form for the assignment, so
            // concurrent sets are serialized, while the getter reads without any lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._CB_NewChannel = value;
            }
        }

        public void LoadSettings()
        {
            // The row index is a one-time copy, so later selection changes in the main form do not
            // update this form until LoadSettings runs again.
            this.RowIndex = BouquetEditorSuite.My.MyProject.Forms.FormMain.RowIndex;
            // Enabling AllowDrop lets both picon panels raise drag-and-drop events.
            this.P_PiconName.AllowDrop = true;
            this.P_PiconReference.AllowDrop = true;
            // Removing the page only detaches it from the tab control; the page object survives,
            // so its text can still be set and it could be added back.
            this.TP_Details.TabPages.Remove(this.TP_PIDs);
            this.P_PiconName.BackColor = BouquetEditorSuite.My.MySettingsProperty.Settings.piconbgcolor;
            this.P_PiconReference.BackColor = BouquetEditorSuite.My.MySettingsProperty.Settings.piconbgcolor;
            // Setting Parent first makes the following Location relative to the picon panel rather
            // than to the form.
            this.P_LinkReference.Parent = this.P_PiconReference;
            // The link panel's top sits 16 pixels above the picon panel's bottom edge, so a panel
            // 100 high puts it at y = 84; a height under 16 gives a negative y.
            this.P_LinkReference.Location = new Point(0, checked(this.P_PiconReference.Height - 0x10));
            // The name link panel is nested and placed the same way inside the name picon panel.
            this.P_LinkName.Parent = this.P_PiconName;
            this.P_LinkName.Location = new Point(0, checked(this.P_PiconName.Height - 0x10));
        }

        public void LoadLanguage()
        {
            // Every caption below is looked up by key in the language object shared with the main
            // form.
            this.Language = BouquetEditorSuite.My.MyProject.Forms.FormMain.Language;
            this.TP_Service.Text = this.Language.GetString("ChannelInfo");
            this.TP_ChannelDetails.Text = this.Language.GetString("ChannelDetails");
            this.TP_Transponder.Text = this.Language.GetString("Transponder");
            // The PID page still gets its caption even though LoadSettings removed it from the
            // tabs.
            this.TP_PIDs.Text = this.Language.GetString("PID");
            this.LB_PiconName.Text = this.Language.GetString("Name");
            this.LB_PiconReference.Text = this.Language.GetString("Reference");
            this.LB_Name.Text = this.Language.GetString("Name");
            this.LB_Reference.Text = this.Language.GetString("Reference");
            this.LB_Provider.Text = this.Language.GetString("Provider");
            this.LB_ServiceType.Text = this.Language.GetString("ChannelType");
            this.LB_ServiceID.Text = this.Language.GetString("ChannelID");
            this.LB_ServiceIndex.Text = this.Language.GetString("ChannelNumber");
            this.LB_ServiceTypeReference.Text = this.Language.GetString("ServiceTypesDescription");
            this.LB_Type.Text = this.Language.GetString("Type");
            this.LB_TransponderID.Text = this.Language.GetString("TransponderID");
            this.LB_NetworkID.Text = this.Language.GetString("NetworkID");
            this.LB_Namespace.Text = this.Language.GetString("Namespace");
            this.LB_Frequency.Text = this.Language.GetString("Frequency");
            this.LB_Other.Text = this.Language.GetString("Other");
            this.LB_Video.Text = this.Language.GetString("Video");
            this.LB_Audio.Text = this.Language.GetString("Audio");
            this.LB_Teletext.Text = this.Language.GetString("Teletext");
            this.LB_PCR.Text = this.Language.GetString("PCR");
            this.LB_AC3.Text = this.Language.GetString("AC3");
            this.LB_BitstreamDelay.Text = this.Language.GetString("Bitstream");
            this.LB_PCMDelay.Text = this.Language.GetString("PCM");
            this.CB_Hide.Text = this.Language.GetString("HideService");
            this.CB_Keep.Text = this.Language.GetString("KeepService");
            this.CB_PMT.Text = this.Language.GetString("NoPMT");
            this.B_Save.Text = this.Language.GetString("Save");
            this.GB_ChannelInformation.Text = this.Language.GetString("ChannelInfo");
            this.GB_Transponder.Text = this.Language.GetString("Transponder");
            this.GB_PIDs.Text = this.Language.GetString("PID");
            this.GB_Delay.Text = this.Language.GetString("Delay");
            this.MI_Add.Text = this.Language.GetString("AddPicon");
            this.MI_AddLink.Text = this.Language.GetString("AddSymlink");
            this.MI_Delete.Text = this.Language.GetString("Delete");
            this.GB_ChannelDetails.Text = this.Language.GetString("ChannelDetails");
            this.GB_InBouquet.Text = this.Language.GetString("InBouquet");
            this.LB_Category.Text = this.Language.GetString("Category");
            this.LB_Language.Text = this.Language.GetString("Country");
            this.CB_Encrypted.Text = this.Language.GetString("EncryptChannel");
            // This control is reached through the property rather than the backing field, so the
            // read takes the getter.
            this.CB_NewChannel.Text = this.Language.GetString("NewChannel");
            this.LV_Name.Text = this.Language.GetString("Name");
            this.LV_Bouquet.Text = this.Language.GetString("Bouquet");
        }
    }
}
