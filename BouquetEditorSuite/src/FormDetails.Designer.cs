using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
    public partial class FormDetails : Form
    {

        [AccessedThroughProperty("P_LinkReference")]
        private PictureBox _P_LinkReference;
        [AccessedThroughProperty("P_LinkName")]
        private PictureBox _P_LinkName;
        [AccessedThroughProperty("P_ToName")]
        private PictureBox _P_ToName;
        [AccessedThroughProperty("B_Save")]
        private Button _B_Save;
        [AccessedThroughProperty("GB_BlackLine")]
        private GroupBox _GB_BlackLine;
        [AccessedThroughProperty("TP_Details")]
        private TabControl _TP_Details;
        [AccessedThroughProperty("TP_Service")]
        private TabPage _TP_Service;
        [AccessedThroughProperty("P_SubChannel")]
        private PictureBox _P_SubChannel;
        [AccessedThroughProperty("TB_Reference")]
        private TextBox _TB_Reference;
        [AccessedThroughProperty("LB_Reference")]
        private Label _LB_Reference;
        [AccessedThroughProperty("LB_ServiceTypeReference")]
        private Label _LB_ServiceTypeReference;
        [AccessedThroughProperty("CB_PMT")]
        private CheckBox _CB_PMT;
        [AccessedThroughProperty("CB_Hide")]
        private CheckBox _CB_Hide;
        [AccessedThroughProperty("LB_Name")]
        private Label _LB_Name;
        [AccessedThroughProperty("TB_ServiceIndex")]
        private TextBox _TB_ServiceIndex;
        [AccessedThroughProperty("TB_ServiceID")]
        private TextBox _TB_ServiceID;
        [AccessedThroughProperty("TB_ServiceType")]
        private TextBox _TB_ServiceType;
        [AccessedThroughProperty("TB_Provider")]
        private TextBox _TB_Provider;
        [AccessedThroughProperty("TB_Name")]
        private TextBox _TB_Name;
        [AccessedThroughProperty("LB_Provider")]
        private Label _LB_Provider;
        [AccessedThroughProperty("LB_ServiceType")]
        private Label _LB_ServiceType;
        [AccessedThroughProperty("LB_ServiceID")]
        private Label _LB_ServiceID;
        [AccessedThroughProperty("LB_ServiceIndex")]
        private Label _LB_ServiceIndex;
        [AccessedThroughProperty("CB_Keep")]
        private CheckBox _CB_Keep;
        [AccessedThroughProperty("TP_Transponder")]
        private TabPage _TP_Transponder;
        [AccessedThroughProperty("C_Type")]
        private ComboBox _C_Type;
        [AccessedThroughProperty("LB_Type")]
        private Label _LB_Type;
        [AccessedThroughProperty("LB_TransponderID")]
        private Label _LB_TransponderID;
        [AccessedThroughProperty("TB_Other")]
        private TextBox _TB_Other;
        [AccessedThroughProperty("TB_Frequency")]
        private TextBox _TB_Frequency;
        [AccessedThroughProperty("TB_Namespace")]
        private TextBox _TB_Namespace;
        [AccessedThroughProperty("TB_NetworkID")]
        private TextBox _TB_NetworkID;
        [AccessedThroughProperty("TB_TransponderID")]
        private TextBox _TB_TransponderID;
        [AccessedThroughProperty("LB_NetworkID")]
        private Label _LB_NetworkID;
        [AccessedThroughProperty("LB_Namespace")]
        private Label _LB_Namespace;
        [AccessedThroughProperty("LB_Frequency")]
        private Label _LB_Frequency;
        [AccessedThroughProperty("LB_Other")]
        private Label _LB_Other;
        [AccessedThroughProperty("TP_PIDs")]
        private TabPage _TP_PIDs;
        [AccessedThroughProperty("TB_PCMDelay")]
        private TextBox _TB_PCMDelay;
        [AccessedThroughProperty("TB_BitstreamDelay")]
        private TextBox _TB_BitstreamDelay;
        [AccessedThroughProperty("LB_BitstreamDelay")]
        private Label _LB_BitstreamDelay;
        [AccessedThroughProperty("LB_PCMDelay")]
        private Label _LB_PCMDelay;
        [AccessedThroughProperty("LB_Video")]
        private Label _LB_Video;
        [AccessedThroughProperty("TB_AC3Pid")]
        private TextBox _TB_AC3Pid;
        [AccessedThroughProperty("TB_PCRPid")]
        private TextBox _TB_PCRPid;
        [AccessedThroughProperty("TB_TeletextPid")]
        private TextBox _TB_TeletextPid;
        [AccessedThroughProperty("TB_AudioPid")]
        private TextBox _TB_AudioPid;
        [AccessedThroughProperty("TB_VideoPid")]
        private TextBox _TB_VideoPid;
        [AccessedThroughProperty("LB_Audio")]
        private Label _LB_Audio;
        [AccessedThroughProperty("LB_Teletext")]
        private Label _LB_Teletext;
        [AccessedThroughProperty("LB_PCR")]
        private Label _LB_PCR;
        [AccessedThroughProperty("LB_AC3")]
        private Label _LB_AC3;
        [AccessedThroughProperty("P_ToReference")]
        private PictureBox _P_ToReference;
        [AccessedThroughProperty("P_3DReferenceCheck")]
        private PictureBox _P_3DReferenceCheck;
        [AccessedThroughProperty("P_SDReferenceCheck")]
        private PictureBox _P_SDReferenceCheck;
        [AccessedThroughProperty("P_HDReferenceCheck")]
        private PictureBox _P_HDReferenceCheck;
        [AccessedThroughProperty("P_3DNameCheck")]
        private PictureBox _P_3DNameCheck;
        [AccessedThroughProperty("P_SDNameCheck")]
        private PictureBox _P_SDNameCheck;
        [AccessedThroughProperty("P_HDNameCheck")]
        private PictureBox _P_HDNameCheck;
        [AccessedThroughProperty("LB_PiconReference")]
        private Label _LB_PiconReference;
        [AccessedThroughProperty("LB_PiconName")]
        private Label _LB_PiconName;
        [AccessedThroughProperty("P_3DReferenceSelect")]
        private PictureBox _P_3DReferenceSelect;
        [AccessedThroughProperty("P_3DNameSelect")]
        private PictureBox _P_3DNameSelect;
        [AccessedThroughProperty("P_SDNameSelect")]
        private PictureBox _P_SDNameSelect;
        [AccessedThroughProperty("P_HDNameSelect")]
        private PictureBox _P_HDNameSelect;
        [AccessedThroughProperty("P_SDReferenceSelect")]
        private PictureBox _P_SDReferenceSelect;
        [AccessedThroughProperty("P_HDReferenceSelect")]
        private PictureBox _P_HDReferenceSelect;
        [AccessedThroughProperty("P_PiconName")]
        private PictureBox _P_PiconName;
        [AccessedThroughProperty("P_PiconReference")]
        private PictureBox _P_PiconReference;
        [AccessedThroughProperty("TT_Details")]
        private ToolTip _TT_Details;
        [AccessedThroughProperty("CM_Picons")]
        private ContextMenuStrip _CM_Picons;
        [AccessedThroughProperty("MI_Add")]
        private ToolStripMenuItem _MI_Add;
        [AccessedThroughProperty("MI_AddLink")]
        private ToolStripMenuItem _MI_AddLink;
        [AccessedThroughProperty("MI_Delete")]
        private ToolStripMenuItem _MI_Delete;
        [AccessedThroughProperty("F_Open")]
        private OpenFileDialog _F_Open;
        [AccessedThroughProperty("GB_Transponder")]
        private GroupBox _GB_Transponder;
        [AccessedThroughProperty("GB_PIDs")]
        private GroupBox _GB_PIDs;
        [AccessedThroughProperty("GB_Delay")]
        private GroupBox _GB_Delay;
        [AccessedThroughProperty("GB_ChannelInformation")]
        private GroupBox _GB_ChannelInformation;
        [AccessedThroughProperty("TP_ChannelDetails")]
        private TabPage _TP_ChannelDetails;
        [AccessedThroughProperty("C_Category")]
        private ComboBox _C_Category;
        [AccessedThroughProperty("GB_ChannelDetails")]
        private GroupBox _GB_ChannelDetails;
        [AccessedThroughProperty("C_Language")]
        private ComboBox _C_Language;
        [AccessedThroughProperty("CB_Encrypted")]
        private CheckBox _CB_Encrypted;
        [AccessedThroughProperty("GB_InBouquet")]
        private GroupBox _GB_InBouquet;
        [AccessedThroughProperty("LB_Language")]
        private Label _LB_Language;
        [AccessedThroughProperty("LB_Category")]
        private Label _LB_Category;
        [AccessedThroughProperty("L_Bouquet")]
        private ListView _L_Bouquet;
        [AccessedThroughProperty("LV_Name")]
        private ColumnHeader _LV_Name;
        [AccessedThroughProperty("LV_Bouquet")]
        private ColumnHeader _LV_Bouquet;
        [AccessedThroughProperty("CB_NewChannel")]
        private CheckBox _CB_NewChannel;
    }
}
