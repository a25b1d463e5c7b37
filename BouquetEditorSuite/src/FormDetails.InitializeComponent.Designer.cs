namespace BouquetEditorSuite {
    public partial class FormDetails : System.Windows.Forms.Form {

        //Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && components != null) {
                    components.Dispose();
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }

        //Wird vom Windows Form-Designer benötigt.
        private System.ComponentModel.IContainer components;

        //Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
        //Das Bearbeiten ist mit dem Windows Form-Designer möglich.  
        //Das Bearbeiten mit dem Code-Editor ist nicht möglich.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDetails));
            this.P_LinkReference = new System.Windows.Forms.PictureBox();
            this.P_LinkName = new System.Windows.Forms.PictureBox();
            this.P_ToName = new System.Windows.Forms.PictureBox();
            this.B_Save = new System.Windows.Forms.Button();
            this.GB_BlackLine = new System.Windows.Forms.GroupBox();
            this.TP_Details = new System.Windows.Forms.TabControl();
            this.TP_Service = new System.Windows.Forms.TabPage();
            this.CB_NewChannel = new System.Windows.Forms.CheckBox();
            this.GB_ChannelInformation = new System.Windows.Forms.GroupBox();
            this.TB_Name = new System.Windows.Forms.TextBox();
            this.P_SubChannel = new System.Windows.Forms.PictureBox();
            this.LB_ServiceIndex = new System.Windows.Forms.Label();
            this.TB_Reference = new System.Windows.Forms.TextBox();
            this.LB_ServiceID = new System.Windows.Forms.Label();
            this.LB_Reference = new System.Windows.Forms.Label();
            this.LB_ServiceType = new System.Windows.Forms.Label();
            this.LB_ServiceTypeReference = new System.Windows.Forms.Label();
            this.LB_Provider = new System.Windows.Forms.Label();
            this.TB_Provider = new System.Windows.Forms.TextBox();
            this.TB_ServiceType = new System.Windows.Forms.TextBox();
            this.LB_Name = new System.Windows.Forms.Label();
            this.TB_ServiceID = new System.Windows.Forms.TextBox();
            this.TB_ServiceIndex = new System.Windows.Forms.TextBox();
            this.CB_PMT = new System.Windows.Forms.CheckBox();
            this.CB_Hide = new System.Windows.Forms.CheckBox();
            this.CB_Keep = new System.Windows.Forms.CheckBox();
            this.TP_ChannelDetails = new System.Windows.Forms.TabPage();
            this.GB_InBouquet = new System.Windows.Forms.GroupBox();
            this.L_Bouquet = new System.Windows.Forms.ListView();
            this.LV_Name = ((System.Windows.Forms.ColumnHeader)new System.Windows.Forms.ColumnHeader());
            this.LV_Bouquet = ((System.Windows.Forms.ColumnHeader)new System.Windows.Forms.ColumnHeader());
            this.GB_ChannelDetails = new System.Windows.Forms.GroupBox();
            this.LB_Language = new System.Windows.Forms.Label();
            this.LB_Category = new System.Windows.Forms.Label();
            this.C_Language = new System.Windows.Forms.ComboBox();
            this.C_Category = new System.Windows.Forms.ComboBox();
            this.CB_Encrypted = new System.Windows.Forms.CheckBox();
            this.TP_Transponder = new System.Windows.Forms.TabPage();
            this.GB_Transponder = new System.Windows.Forms.GroupBox();
            this.C_Type = new System.Windows.Forms.ComboBox();
            this.LB_Other = new System.Windows.Forms.Label();
            this.LB_Type = new System.Windows.Forms.Label();
            this.LB_Frequency = new System.Windows.Forms.Label();
            this.LB_TransponderID = new System.Windows.Forms.Label();
            this.LB_Namespace = new System.Windows.Forms.Label();
            this.TB_Other = new System.Windows.Forms.TextBox();
            this.LB_NetworkID = new System.Windows.Forms.Label();
            this.TB_Frequency = new System.Windows.Forms.TextBox();
            this.TB_TransponderID = new System.Windows.Forms.TextBox();
            this.TB_Namespace = new System.Windows.Forms.TextBox();
            this.TB_NetworkID = new System.Windows.Forms.TextBox();
            this.TP_PIDs = new System.Windows.Forms.TabPage();
            this.GB_PIDs = new System.Windows.Forms.GroupBox();
            this.LB_Video = new System.Windows.Forms.Label();
            this.LB_AC3 = new System.Windows.Forms.Label();
            this.LB_PCR = new System.Windows.Forms.Label();
            this.TB_AC3Pid = new System.Windows.Forms.TextBox();
            this.LB_Teletext = new System.Windows.Forms.Label();
            this.TB_PCRPid = new System.Windows.Forms.TextBox();
            this.LB_Audio = new System.Windows.Forms.Label();
            this.TB_TeletextPid = new System.Windows.Forms.TextBox();
            this.TB_VideoPid = new System.Windows.Forms.TextBox();
            this.TB_AudioPid = new System.Windows.Forms.TextBox();
            this.GB_Delay = new System.Windows.Forms.GroupBox();
            this.TB_PCMDelay = new System.Windows.Forms.TextBox();
            this.LB_PCMDelay = new System.Windows.Forms.Label();
            this.TB_BitstreamDelay = new System.Windows.Forms.TextBox();
            this.LB_BitstreamDelay = new System.Windows.Forms.Label();
            this.P_ToReference = new System.Windows.Forms.PictureBox();
            this.P_3DReferenceCheck = new System.Windows.Forms.PictureBox();
            this.P_SDReferenceCheck = new System.Windows.Forms.PictureBox();
            this.P_HDReferenceCheck = new System.Windows.Forms.PictureBox();
            this.P_3DNameCheck = new System.Windows.Forms.PictureBox();
            this.P_SDNameCheck = new System.Windows.Forms.PictureBox();
            this.P_HDNameCheck = new System.Windows.Forms.PictureBox();
            this.LB_PiconReference = new System.Windows.Forms.Label();
            this.LB_PiconName = new System.Windows.Forms.Label();
            this.P_3DReferenceSelect = new System.Windows.Forms.PictureBox();
            this.P_3DNameSelect = new System.Windows.Forms.PictureBox();
            this.P_SDNameSelect = new System.Windows.Forms.PictureBox();
            this.P_HDNameSelect = new System.Windows.Forms.PictureBox();
            this.P_SDReferenceSelect = new System.Windows.Forms.PictureBox();
            this.P_HDReferenceSelect = new System.Windows.Forms.PictureBox();
            this.P_PiconName = new System.Windows.Forms.PictureBox();
            this.P_PiconReference = new System.Windows.Forms.PictureBox();
            this.TT_Details = new System.Windows.Forms.ToolTip(this.components);
            this.CM_Picons = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MI_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_AddLink = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.F_Open = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.P_LinkReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_LinkName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_ToName)).BeginInit();
            this.TP_Details.SuspendLayout();
            this.TP_Service.SuspendLayout();
            this.GB_ChannelInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.P_SubChannel)).BeginInit();
            this.TP_ChannelDetails.SuspendLayout();
            this.GB_InBouquet.SuspendLayout();
            this.GB_ChannelDetails.SuspendLayout();
            this.TP_Transponder.SuspendLayout();
            this.GB_Transponder.SuspendLayout();
            this.TP_PIDs.SuspendLayout();
            this.GB_PIDs.SuspendLayout();
            this.GB_Delay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.P_ToReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_3DReferenceCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_SDReferenceCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_HDReferenceCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_3DNameCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_SDNameCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_HDNameCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_3DReferenceSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_3DNameSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_SDNameSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_HDNameSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_SDReferenceSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_HDReferenceSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_PiconName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_PiconReference)).BeginInit();
            this.CM_Picons.SuspendLayout();
            this.SuspendLayout();
            //
            //P_LinkReference
            //
            this.P_LinkReference.BackColor = System.Drawing.Color.Transparent;
            this.P_LinkReference.Location = new System.Drawing.Point(226, 103);
            this.P_LinkReference.Name = "P_LinkReference";
            this.P_LinkReference.Size = new System.Drawing.Size(16, 16);
            this.P_LinkReference.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.P_LinkReference.TabIndex = 69;
            this.P_LinkReference.TabStop = false;
            //
            //P_LinkName
            //
            this.P_LinkName.BackColor = System.Drawing.Color.Transparent;
            this.P_LinkName.Location = new System.Drawing.Point(36, 103);
            this.P_LinkName.Name = "P_LinkName";
            this.P_LinkName.Size = new System.Drawing.Size(16, 16);
            this.P_LinkName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.P_LinkName.TabIndex = 68;
            this.P_LinkName.TabStop = false;
            //
            //P_ToName
            //
            this.P_ToName.BackColor = System.Drawing.Color.Transparent;
            this.P_ToName.Image = (System.Drawing.Image)resources.GetObject("P_ToName.Image");
            this.P_ToName.Location = new System.Drawing.Point(179, 50);
            this.P_ToName.Name = "P_ToName";
            this.P_ToName.Size = new System.Drawing.Size(16, 16);
            this.P_ToName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.P_ToName.TabIndex = 61;
            this.P_ToName.TabStop = false;
            //
            //B_Save
            //
            this.B_Save.Location = new System.Drawing.Point(129, 467);
            this.B_Save.Name = "B_Save";
            this.B_Save.Size = new System.Drawing.Size(127, 23);
            this.B_Save.TabIndex = 11;
            this.B_Save.Text = "Speichern";
            this.B_Save.UseVisualStyleBackColor = true;
            //
            //GB_BlackLine
            //
            this.GB_BlackLine.BackColor = System.Drawing.Color.Black;
            this.GB_BlackLine.Location = new System.Drawing.Point(7, 134);
            this.GB_BlackLine.Name = "GB_BlackLine";
            this.GB_BlackLine.Size = new System.Drawing.Size(379, 2);
            this.GB_BlackLine.TabIndex = 58;
            this.GB_BlackLine.TabStop = false;
            //
            //TP_Details
            //
            this.TP_Details.Controls.Add(this.TP_Service);
            this.TP_Details.Controls.Add(this.TP_ChannelDetails);
            this.TP_Details.Controls.Add(this.TP_Transponder);
            this.TP_Details.Controls.Add(this.TP_PIDs);
            this.TP_Details.Location = new System.Drawing.Point(16, 142);
            this.TP_Details.Name = "TP_Details";
            this.TP_Details.SelectedIndex = 0;
            this.TP_Details.Size = new System.Drawing.Size(364, 317);
            this.TP_Details.TabIndex = 1;
            //
            //TP_Service
            //
            this.TP_Service.Controls.Add(this.CB_NewChannel);
            this.TP_Service.Controls.Add(this.GB_ChannelInformation);
            this.TP_Service.Controls.Add(this.CB_PMT);
            this.TP_Service.Controls.Add(this.CB_Hide);
            this.TP_Service.Controls.Add(this.CB_Keep);
            this.TP_Service.Location = new System.Drawing.Point(4, 22);
            this.TP_Service.Name = "TP_Service";
            this.TP_Service.Padding = new System.Windows.Forms.Padding(3);
            this.TP_Service.Size = new System.Drawing.Size(356, 291);
            this.TP_Service.TabIndex = 0;
            this.TP_Service.Text = "Informationen";
            this.TP_Service.UseVisualStyleBackColor = true;
            //
            //CB_NewChannel
            //
            this.CB_NewChannel.AutoSize = true;
            this.CB_NewChannel.Location = new System.Drawing.Point(63, 260);
            this.CB_NewChannel.Name = "CB_NewChannel";
            this.CB_NewChannel.Size = new System.Drawing.Size(151, 17);
            this.CB_NewChannel.TabIndex = 11;
            this.CB_NewChannel.Text = "Kanal als \"Neu\" markieren";
            this.CB_NewChannel.UseVisualStyleBackColor = true;
            //
            //GB_ChannelInformation
            //
            this.GB_ChannelInformation.Controls.Add(this.TB_Name);
            this.GB_ChannelInformation.Controls.Add(this.P_SubChannel);
            this.GB_ChannelInformation.Controls.Add(this.LB_ServiceIndex);
            this.GB_ChannelInformation.Controls.Add(this.TB_Reference);
            this.GB_ChannelInformation.Controls.Add(this.LB_ServiceID);
            this.GB_ChannelInformation.Controls.Add(this.LB_Reference);
            this.GB_ChannelInformation.Controls.Add(this.LB_ServiceType);
            this.GB_ChannelInformation.Controls.Add(this.LB_ServiceTypeReference);
            this.GB_ChannelInformation.Controls.Add(this.LB_Provider);
            this.GB_ChannelInformation.Controls.Add(this.TB_Provider);
            this.GB_ChannelInformation.Controls.Add(this.TB_ServiceType);
            this.GB_ChannelInformation.Controls.Add(this.LB_Name);
            this.GB_ChannelInformation.Controls.Add(this.TB_ServiceID);
            this.GB_ChannelInformation.Controls.Add(this.TB_ServiceIndex);
            this.GB_ChannelInformation.Location = new System.Drawing.Point(26, 13);
            this.GB_ChannelInformation.Name = "GB_ChannelInformation";
            this.GB_ChannelInformation.Size = new System.Drawing.Size(306, 195);
            this.GB_ChannelInformation.TabIndex = 2;
            this.GB_ChannelInformation.TabStop = false;
            this.GB_ChannelInformation.Text = "Kanalinformation";
            //
            //TB_Name
            //
            this.TB_Name.Location = new System.Drawing.Point(105, 24);
            this.TB_Name.Name = "TB_Name";
            this.TB_Name.Size = new System.Drawing.Size(167, 20);
            this.TB_Name.TabIndex = 2;
            //
            //P_SubChannel
            //
            this.P_SubChannel.BackColor = System.Drawing.Color.Transparent;
            this.P_SubChannel.Location = new System.Drawing.Point(149, 105);
            this.P_SubChannel.Name = "P_SubChannel";
            this.P_SubChannel.Size = new System.Drawing.Size(16, 16);
            this.P_SubChannel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.P_SubChannel.TabIndex = 47;
            this.P_SubChannel.TabStop = false;
            //
            //LB_ServiceIndex
            //
            this.LB_ServiceIndex.AutoSize = true;
            this.LB_ServiceIndex.Location = new System.Drawing.Point(23, 161);
            this.LB_ServiceIndex.Name = "LB_ServiceIndex";
            this.LB_ServiceIndex.Size = new System.Drawing.Size(71, 13);
            this.LB_ServiceIndex.TabIndex = 23;
            this.LB_ServiceIndex.Text = "Kanalnummer";
            //
            //TB_Reference
            //
            this.TB_Reference.BackColor = System.Drawing.Color.White;
            this.TB_Reference.Location = new System.Drawing.Point(105, 77);
            this.TB_Reference.Name = "TB_Reference";
            this.TB_Reference.ReadOnly = true;
            this.TB_Reference.Size = new System.Drawing.Size(167, 20);
            this.TB_Reference.TabIndex = 4;
            //
            //LB_ServiceID
            //
            this.LB_ServiceID.AutoSize = true;
            this.LB_ServiceID.Location = new System.Drawing.Point(23, 134);
            this.LB_ServiceID.Name = "LB_ServiceID";
            this.LB_ServiceID.Size = new System.Drawing.Size(54, 13);
            this.LB_ServiceID.TabIndex = 22;
            this.LB_ServiceID.Text = "ServiceID";
            //
            //LB_Reference
            //
            this.LB_Reference.AutoSize = true;
            this.LB_Reference.Location = new System.Drawing.Point(23, 80);
            this.LB_Reference.Name = "LB_Reference";
            this.LB_Reference.Size = new System.Drawing.Size(57, 13);
            this.LB_Reference.TabIndex = 33;
            this.LB_Reference.Text = "Reference";
            //
            //LB_ServiceType
            //
            this.LB_ServiceType.AutoSize = true;
            this.LB_ServiceType.Location = new System.Drawing.Point(23, 107);
            this.LB_ServiceType.Name = "LB_ServiceType";
            this.LB_ServiceType.Size = new System.Drawing.Size(48, 13);
            this.LB_ServiceType.TabIndex = 21;
            this.LB_ServiceType.Text = "Kanaltyp";
            //
            //LB_ServiceTypeReference
            //
            this.LB_ServiceTypeReference.AutoSize = true;
            this.LB_ServiceTypeReference.Location = new System.Drawing.Point(168, 107);
            this.LB_ServiceTypeReference.Name = "LB_ServiceTypeReference";
            this.LB_ServiceTypeReference.Size = new System.Drawing.Size(116, 13);
            this.LB_ServiceTypeReference.TabIndex = 32;
            this.LB_ServiceTypeReference.Text = "(1:TV, 2:Radio, 25:HD)";
            //
            //LB_Provider
            //
            this.LB_Provider.AutoSize = true;
            this.LB_Provider.Location = new System.Drawing.Point(23, 53);
            this.LB_Provider.Name = "LB_Provider";
            this.LB_Provider.Size = new System.Drawing.Size(46, 13);
            this.LB_Provider.TabIndex = 20;
            this.LB_Provider.Text = "Provider";
            //
            //TB_Provider
            //
            this.TB_Provider.Location = new System.Drawing.Point(105, 50);
            this.TB_Provider.Name = "TB_Provider";
            this.TB_Provider.Size = new System.Drawing.Size(167, 20);
            this.TB_Provider.TabIndex = 3;
            //
            //TB_ServiceType
            //
            this.TB_ServiceType.Location = new System.Drawing.Point(105, 104);
            this.TB_ServiceType.Name = "TB_ServiceType";
            this.TB_ServiceType.Size = new System.Drawing.Size(41, 20);
            this.TB_ServiceType.TabIndex = 5;
            //
            //LB_Name
            //
            this.LB_Name.AutoSize = true;
            this.LB_Name.Location = new System.Drawing.Point(23, 27);
            this.LB_Name.Name = "LB_Name";
            this.LB_Name.Size = new System.Drawing.Size(35, 13);
            this.LB_Name.TabIndex = 19;
            this.LB_Name.Text = "Name";
            //
            //TB_ServiceID
            //
            this.TB_ServiceID.Location = new System.Drawing.Point(105, 131);
            this.TB_ServiceID.Name = "TB_ServiceID";
            this.TB_ServiceID.Size = new System.Drawing.Size(69, 20);
            this.TB_ServiceID.TabIndex = 6;
            //
            //TB_ServiceIndex
            //
            this.TB_ServiceIndex.Location = new System.Drawing.Point(105, 158);
            this.TB_ServiceIndex.Name = "TB_ServiceIndex";
            this.TB_ServiceIndex.Size = new System.Drawing.Size(69, 20);
            this.TB_ServiceIndex.TabIndex = 7;
            //
            //CB_PMT
            //
            this.CB_PMT.AutoSize = true;
            this.CB_PMT.Location = new System.Drawing.Point(63, 245);
            this.CB_PMT.Name = "CB_PMT";
            this.CB_PMT.Size = new System.Drawing.Size(195, 17);
            this.CB_PMT.TabIndex = 10;
            this.CB_PMT.Text = "Die eingetragenen PIDs verwenden";
            this.CB_PMT.UseVisualStyleBackColor = true;
            //
            //CB_Hide
            //
            this.CB_Hide.AutoSize = true;
            this.CB_Hide.Location = new System.Drawing.Point(63, 230);
            this.CB_Hide.Name = "CB_Hide";
            this.CB_Hide.Size = new System.Drawing.Size(208, 17);
            this.CB_Hide.TabIndex = 9;
            this.CB_Hide.Text = "Kanal nicht bei \"Alle Kanäle\" anzeigen";
            this.CB_Hide.UseVisualStyleBackColor = true;
            //
            //CB_Keep
            //
            this.CB_Keep.AutoSize = true;
            this.CB_Keep.Location = new System.Drawing.Point(63, 215);
            this.CB_Keep.Name = "CB_Keep";
            this.CB_Keep.Size = new System.Drawing.Size(227, 17);
            this.CB_Keep.TabIndex = 8;
            this.CB_Keep.Text = "Kanalname nicht automatisch aktualisieren";
            this.CB_Keep.UseVisualStyleBackColor = true;
            //
            //TP_ChannelDetails
            //
            this.TP_ChannelDetails.Controls.Add(this.GB_InBouquet);
            this.TP_ChannelDetails.Controls.Add(this.GB_ChannelDetails);
            this.TP_ChannelDetails.Location = new System.Drawing.Point(4, 22);
            this.TP_ChannelDetails.Name = "TP_ChannelDetails";
            this.TP_ChannelDetails.Size = new System.Drawing.Size(356, 291);
            this.TP_ChannelDetails.TabIndex = 3;
            this.TP_ChannelDetails.Text = "Details";
            this.TP_ChannelDetails.UseVisualStyleBackColor = true;
            //
            //GB_InBouquet
            //
            this.GB_InBouquet.Controls.Add(this.L_Bouquet);
            this.GB_InBouquet.Location = new System.Drawing.Point(32, 148);
            this.GB_InBouquet.Name = "GB_InBouquet";
            this.GB_InBouquet.Size = new System.Drawing.Size(295, 129);
            this.GB_InBouquet.TabIndex = 3;
            this.GB_InBouquet.TabStop = false;
            this.GB_InBouquet.Text = "In Bouquet";
            //
            //L_Bouquet
            //
            this.L_Bouquet.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.LV_Name,
                this.LV_Bouquet});
            this.L_Bouquet.FullRowSelect = true;
            this.L_Bouquet.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.L_Bouquet.Location = new System.Drawing.Point(7, 16);
            this.L_Bouquet.MultiSelect = false;
            this.L_Bouquet.Name = "L_Bouquet";
            this.L_Bouquet.Size = new System.Drawing.Size(280, 105);
            this.L_Bouquet.TabIndex = 6;
            this.L_Bouquet.UseCompatibleStateImageBehavior = false;
            this.L_Bouquet.View = System.Windows.Forms.View.Details;
            //
            //LV_Name
            //
            this.LV_Name.Text = "Name";
            this.LV_Name.Width = 109;
            //
            //LV_Bouquet
            //
            this.LV_Bouquet.Text = "Bouquet";
            this.LV_Bouquet.Width = 149;
            //
            //GB_ChannelDetails
            //
            this.GB_ChannelDetails.Controls.Add(this.LB_Language);
            this.GB_ChannelDetails.Controls.Add(this.LB_Category);
            this.GB_ChannelDetails.Controls.Add(this.C_Language);
            this.GB_ChannelDetails.Controls.Add(this.C_Category);
            this.GB_ChannelDetails.Controls.Add(this.CB_Encrypted);
            this.GB_ChannelDetails.Location = new System.Drawing.Point(32, 20);
            this.GB_ChannelDetails.Name = "GB_ChannelDetails";
            this.GB_ChannelDetails.Size = new System.Drawing.Size(295, 118);
            this.GB_ChannelDetails.TabIndex = 2;
            this.GB_ChannelDetails.TabStop = false;
            this.GB_ChannelDetails.Text = "Kanaldetails";
            //
            //LB_Language
            //
            this.LB_Language.AutoSize = true;
            this.LB_Language.Location = new System.Drawing.Point(18, 59);
            this.LB_Language.Name = "LB_Language";
            this.LB_Language.Size = new System.Drawing.Size(47, 13);
            this.LB_Language.TabIndex = 6;
            this.LB_Language.Text = "Sprache";
            //
            //LB_Category
            //
            this.LB_Category.AutoSize = true;
            this.LB_Category.Location = new System.Drawing.Point(16, 27);
            this.LB_Category.Name = "LB_Category";
            this.LB_Category.Size = new System.Drawing.Size(52, 13);
            this.LB_Category.TabIndex = 5;
            this.LB_Category.Text = "Kategorie";
            //
            //C_Language
            //
            this.C_Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.C_Language.FormattingEnabled = true;
            this.C_Language.Location = new System.Drawing.Point(96, 56);
            this.C_Language.Name = "C_Language";
            this.C_Language.Size = new System.Drawing.Size(172, 21);
            this.C_Language.Sorted = true;
            this.C_Language.TabIndex = 0;
            //
            //C_Category
            //
            this.C_Category.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.C_Category.FormattingEnabled = true;
            this.C_Category.Location = new System.Drawing.Point(96, 24);
            this.C_Category.Name = "C_Category";
            this.C_Category.Size = new System.Drawing.Size(172, 21);
            this.C_Category.Sorted = true;
            this.C_Category.TabIndex = 0;
            //
            //CB_Encrypted
            //
            this.CB_Encrypted.AutoSize = true;
            this.CB_Encrypted.Location = new System.Drawing.Point(77, 87);
            this.CB_Encrypted.Name = "CB_Encrypted";
            this.CB_Encrypted.Size = new System.Drawing.Size(130, 17);
            this.CB_Encrypted.TabIndex = 4;
            this.CB_Encrypted.Text = "Kanal ist verschlüsselt";
            this.CB_Encrypted.UseVisualStyleBackColor = true;
            //
            //TP_Transponder
            //
            this.TP_Transponder.Controls.Add(this.GB_Transponder);
            this.TP_Transponder.Location = new System.Drawing.Point(4, 22);
            this.TP_Transponder.Name = "TP_Transponder";
            this.TP_Transponder.Padding = new System.Windows.Forms.Padding(3);
            this.TP_Transponder.Size = new System.Drawing.Size(356, 291);
            this.TP_Transponder.TabIndex = 1;
            this.TP_Transponder.Text = "Transponder";
            this.TP_Transponder.UseVisualStyleBackColor = true;
            //
            //GB_Transponder
            //
            this.GB_Transponder.Controls.Add(this.C_Type);
            this.GB_Transponder.Controls.Add(this.LB_Other);
            this.GB_Transponder.Controls.Add(this.LB_Type);
            this.GB_Transponder.Controls.Add(this.LB_Frequency);
            this.GB_Transponder.Controls.Add(this.LB_TransponderID);
            this.GB_Transponder.Controls.Add(this.LB_Namespace);
            this.GB_Transponder.Controls.Add(this.TB_Other);
            this.GB_Transponder.Controls.Add(this.LB_NetworkID);
            this.GB_Transponder.Controls.Add(this.TB_Frequency);
            this.GB_Transponder.Controls.Add(this.TB_TransponderID);
            this.GB_Transponder.Controls.Add(this.TB_Namespace);
            this.GB_Transponder.Controls.Add(this.TB_NetworkID);
            this.GB_Transponder.Location = new System.Drawing.Point(25, 18);
            this.GB_Transponder.Name = "GB_Transponder";
            this.GB_Transponder.Size = new System.Drawing.Size(297, 209);
            this.GB_Transponder.TabIndex = 44;
            this.GB_Transponder.TabStop = false;
            this.GB_Transponder.Text = "Transponder";
            //
            //C_Type
            //
            this.C_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.C_Type.Enabled = false;
            this.C_Type.FormattingEnabled = true;
            this.C_Type.Location = new System.Drawing.Point(111, 28);
            this.C_Type.Name = "C_Type";
            this.C_Type.Size = new System.Drawing.Size(77, 21);
            this.C_Type.TabIndex = 11;
            //
            //LB_Other
            //
            this.LB_Other.AutoSize = true;
            this.LB_Other.Location = new System.Drawing.Point(27, 169);
            this.LB_Other.Name = "LB_Other";
            this.LB_Other.Size = new System.Drawing.Size(31, 13);
            this.LB_Other.TabIndex = 36;
            this.LB_Other.Text = "other";
            //
            //LB_Type
            //
            this.LB_Type.AutoSize = true;
            this.LB_Type.Location = new System.Drawing.Point(27, 31);
            this.LB_Type.Name = "LB_Type";
            this.LB_Type.Size = new System.Drawing.Size(25, 13);
            this.LB_Type.TabIndex = 42;
            this.LB_Type.Text = "Typ";
            //
            //LB_Frequency
            //
            this.LB_Frequency.AutoSize = true;
            this.LB_Frequency.Location = new System.Drawing.Point(27, 141);
            this.LB_Frequency.Name = "LB_Frequency";
            this.LB_Frequency.Size = new System.Drawing.Size(57, 13);
            this.LB_Frequency.TabIndex = 35;
            this.LB_Frequency.Text = "Frequency";
            //
            //LB_TransponderID
            //
            this.LB_TransponderID.AutoSize = true;
            this.LB_TransponderID.Location = new System.Drawing.Point(27, 58);
            this.LB_TransponderID.Name = "LB_TransponderID";
            this.LB_TransponderID.Size = new System.Drawing.Size(78, 13);
            this.LB_TransponderID.TabIndex = 32;
            this.LB_TransponderID.Text = "TransponderID";
            //
            //LB_Namespace
            //
            this.LB_Namespace.AutoSize = true;
            this.LB_Namespace.Location = new System.Drawing.Point(27, 113);
            this.LB_Namespace.Name = "LB_Namespace";
            this.LB_Namespace.Size = new System.Drawing.Size(64, 13);
            this.LB_Namespace.TabIndex = 34;
            this.LB_Namespace.Text = "Namespace";
            //
            //TB_Other
            //
            this.TB_Other.Enabled = false;
            this.TB_Other.Location = new System.Drawing.Point(111, 166);
            this.TB_Other.Name = "TB_Other";
            this.TB_Other.Size = new System.Drawing.Size(164, 20);
            this.TB_Other.TabIndex = 16;
            //
            //LB_NetworkID
            //
            this.LB_NetworkID.AutoSize = true;
            this.LB_NetworkID.Location = new System.Drawing.Point(27, 85);
            this.LB_NetworkID.Name = "LB_NetworkID";
            this.LB_NetworkID.Size = new System.Drawing.Size(58, 13);
            this.LB_NetworkID.TabIndex = 33;
            this.LB_NetworkID.Text = "NetworkID";
            //
            //TB_Frequency
            //
            this.TB_Frequency.Enabled = false;
            this.TB_Frequency.Location = new System.Drawing.Point(111, 138);
            this.TB_Frequency.Name = "TB_Frequency";
            this.TB_Frequency.Size = new System.Drawing.Size(69, 20);
            this.TB_Frequency.TabIndex = 15;
            //
            //TB_TransponderID
            //
            this.TB_TransponderID.Enabled = false;
            this.TB_TransponderID.Location = new System.Drawing.Point(111, 55);
            this.TB_TransponderID.Name = "TB_TransponderID";
            this.TB_TransponderID.Size = new System.Drawing.Size(119, 20);
            this.TB_TransponderID.TabIndex = 12;
            //
            //TB_Namespace
            //
            this.TB_Namespace.Enabled = false;
            this.TB_Namespace.Location = new System.Drawing.Point(111, 110);
            this.TB_Namespace.Name = "TB_Namespace";
            this.TB_Namespace.Size = new System.Drawing.Size(69, 20);
            this.TB_Namespace.TabIndex = 14;
            //
            //TB_NetworkID
            //
            this.TB_NetworkID.Enabled = false;
            this.TB_NetworkID.Location = new System.Drawing.Point(111, 82);
            this.TB_NetworkID.Name = "TB_NetworkID";
            this.TB_NetworkID.Size = new System.Drawing.Size(119, 20);
            this.TB_NetworkID.TabIndex = 13;
            //
            //TP_PIDs
            //
            this.TP_PIDs.Controls.Add(this.GB_PIDs);
            this.TP_PIDs.Controls.Add(this.GB_Delay);
            this.TP_PIDs.Location = new System.Drawing.Point(4, 22);
            this.TP_PIDs.Name = "TP_PIDs";
            this.TP_PIDs.Size = new System.Drawing.Size(356, 291);
            this.TP_PIDs.TabIndex = 2;
            this.TP_PIDs.Text = "PIDs";
            this.TP_PIDs.UseVisualStyleBackColor = true;
            //
            //GB_PIDs
            //
            this.GB_PIDs.Controls.Add(this.LB_Video);
            this.GB_PIDs.Controls.Add(this.LB_AC3);
            this.GB_PIDs.Controls.Add(this.LB_PCR);
            this.GB_PIDs.Controls.Add(this.TB_AC3Pid);
            this.GB_PIDs.Controls.Add(this.LB_Teletext);
            this.GB_PIDs.Controls.Add(this.TB_PCRPid);
            this.GB_PIDs.Controls.Add(this.LB_Audio);
            this.GB_PIDs.Controls.Add(this.TB_TeletextPid);
            this.GB_PIDs.Controls.Add(this.TB_VideoPid);
            this.GB_PIDs.Controls.Add(this.TB_AudioPid);
            this.GB_PIDs.Location = new System.Drawing.Point(75, 12);
            this.GB_PIDs.Name = "GB_PIDs";
            this.GB_PIDs.Size = new System.Drawing.Size(200, 170);
            this.GB_PIDs.TabIndex = 58;
            this.GB_PIDs.TabStop = false;
            this.GB_PIDs.Text = "PIDs";
            //
            //LB_Video
            //
            this.LB_Video.AutoSize = true;
            this.LB_Video.Location = new System.Drawing.Point(25, 30);
            this.LB_Video.Name = "LB_Video";
            this.LB_Video.Size = new System.Drawing.Size(34, 13);
            this.LB_Video.TabIndex = 42;
            this.LB_Video.Text = "Video";
            //
            //LB_AC3
            //
            this.LB_AC3.AutoSize = true;
            this.LB_AC3.Location = new System.Drawing.Point(25, 137);
            this.LB_AC3.Name = "LB_AC3";
            this.LB_AC3.Size = new System.Drawing.Size(27, 13);
            this.LB_AC3.TabIndex = 46;
            this.LB_AC3.Text = "AC3";
            //
            //LB_PCR
            //
            this.LB_PCR.AutoSize = true;
            this.LB_PCR.Location = new System.Drawing.Point(25, 110);
            this.LB_PCR.Name = "LB_PCR";
            this.LB_PCR.Size = new System.Drawing.Size(29, 13);
            this.LB_PCR.TabIndex = 45;
            this.LB_PCR.Text = "PCR";
            //
            //TB_AC3Pid
            //
            this.TB_AC3Pid.Location = new System.Drawing.Point(102, 134);
            this.TB_AC3Pid.Name = "TB_AC3Pid";
            this.TB_AC3Pid.Size = new System.Drawing.Size(69, 20);
            this.TB_AC3Pid.TabIndex = 21;
            //
            //LB_Teletext
            //
            this.LB_Teletext.AutoSize = true;
            this.LB_Teletext.Location = new System.Drawing.Point(25, 83);
            this.LB_Teletext.Name = "LB_Teletext";
            this.LB_Teletext.Size = new System.Drawing.Size(45, 13);
            this.LB_Teletext.TabIndex = 44;
            this.LB_Teletext.Text = "Teletext";
            //
            //TB_PCRPid
            //
            this.TB_PCRPid.Location = new System.Drawing.Point(102, 107);
            this.TB_PCRPid.Name = "TB_PCRPid";
            this.TB_PCRPid.Size = new System.Drawing.Size(69, 20);
            this.TB_PCRPid.TabIndex = 20;
            //
            //LB_Audio
            //
            this.LB_Audio.AutoSize = true;
            this.LB_Audio.Location = new System.Drawing.Point(25, 56);
            this.LB_Audio.Name = "LB_Audio";
            this.LB_Audio.Size = new System.Drawing.Size(34, 13);
            this.LB_Audio.TabIndex = 43;
            this.LB_Audio.Text = "Audio";
            //
            //TB_TeletextPid
            //
            this.TB_TeletextPid.Location = new System.Drawing.Point(102, 80);
            this.TB_TeletextPid.Name = "TB_TeletextPid";
            this.TB_TeletextPid.Size = new System.Drawing.Size(69, 20);
            this.TB_TeletextPid.TabIndex = 19;
            //
            //TB_VideoPid
            //
            this.TB_VideoPid.Location = new System.Drawing.Point(102, 27);
            this.TB_VideoPid.Name = "TB_VideoPid";
            this.TB_VideoPid.Size = new System.Drawing.Size(69, 20);
            this.TB_VideoPid.TabIndex = 17;
            //
            //TB_AudioPid
            //
            this.TB_AudioPid.Location = new System.Drawing.Point(102, 53);
            this.TB_AudioPid.Name = "TB_AudioPid";
            this.TB_AudioPid.Size = new System.Drawing.Size(69, 20);
            this.TB_AudioPid.TabIndex = 18;
            //
            //GB_Delay
            //
            this.GB_Delay.Controls.Add(this.TB_PCMDelay);
            this.GB_Delay.Controls.Add(this.LB_PCMDelay);
            this.GB_Delay.Controls.Add(this.TB_BitstreamDelay);
            this.GB_Delay.Controls.Add(this.LB_BitstreamDelay);
            this.GB_Delay.Location = new System.Drawing.Point(75, 192);
            this.GB_Delay.Name = "GB_Delay";
            this.GB_Delay.Size = new System.Drawing.Size(200, 84);
            this.GB_Delay.TabIndex = 57;
            this.GB_Delay.TabStop = false;
            this.GB_Delay.Text = "Delay";
            //
            //TB_PCMDelay
            //
            this.TB_PCMDelay.Location = new System.Drawing.Point(102, 52);
            this.TB_PCMDelay.Name = "TB_PCMDelay";
            this.TB_PCMDelay.Size = new System.Drawing.Size(69, 20);
            this.TB_PCMDelay.TabIndex = 23;
            //
            //LB_PCMDelay
            //
            this.LB_PCMDelay.AutoSize = true;
            this.LB_PCMDelay.Location = new System.Drawing.Point(25, 55);
            this.LB_PCMDelay.Name = "LB_PCMDelay";
            this.LB_PCMDelay.Size = new System.Drawing.Size(30, 13);
            this.LB_PCMDelay.TabIndex = 53;
            this.LB_PCMDelay.Text = "PCM";
            //
            //TB_BitstreamDelay
            //
            this.TB_BitstreamDelay.Location = new System.Drawing.Point(102, 26);
            this.TB_BitstreamDelay.Name = "TB_BitstreamDelay";
            this.TB_BitstreamDelay.Size = new System.Drawing.Size(69, 20);
            this.TB_BitstreamDelay.TabIndex = 22;
            //
            //LB_BitstreamDelay
            //
            this.LB_BitstreamDelay.AutoSize = true;
            this.LB_BitstreamDelay.Location = new System.Drawing.Point(25, 29);
            this.LB_BitstreamDelay.Name = "LB_BitstreamDelay";
            this.LB_BitstreamDelay.Size = new System.Drawing.Size(50, 13);
            this.LB_BitstreamDelay.TabIndex = 52;
            this.LB_BitstreamDelay.Text = "Bitstream";
            //
            //P_ToReference
            //
            this.P_ToReference.BackColor = System.Drawing.Color.Transparent;
            this.P_ToReference.Image = (System.Drawing.Image)resources.GetObject("P_ToReference.Image");
            this.P_ToReference.Location = new System.Drawing.Point(195, 66);
            this.P_ToReference.Name = "P_ToReference";
            this.P_ToReference.Size = new System.Drawing.Size(16, 16);
            this.P_ToReference.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.P_ToReference.TabIndex = 57;
            this.P_ToReference.TabStop = false;
            //
            //P_3DReferenceCheck
            //
            this.P_3DReferenceCheck.BackColor = System.Drawing.Color.Transparent;
            this.P_3DReferenceCheck.Image = (System.Drawing.Image)resources.GetObject("P_3DReferenceCheck.Image");
            this.P_3DReferenceCheck.Location = new System.Drawing.Point(364, 82);
            this.P_3DReferenceCheck.Name = "P_3DReferenceCheck";
            this.P_3DReferenceCheck.Size = new System.Drawing.Size(16, 16);
            this.P_3DReferenceCheck.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.P_3DReferenceCheck.TabIndex = 56;
            this.P_3DReferenceCheck.TabStop = false;
            //
            //P_SDReferenceCheck
            //
            this.P_SDReferenceCheck.BackColor = System.Drawing.Color.Transparent;
            this.P_SDReferenceCheck.Image = (System.Drawing.Image)resources.GetObject("P_SDReferenceCheck.Image");
            this.P_SDReferenceCheck.Location = new System.Drawing.Point(364, 60);
            this.P_SDReferenceCheck.Name = "P_SDReferenceCheck";
            this.P_SDReferenceCheck.Size = new System.Drawing.Size(16, 16);
            this.P_SDReferenceCheck.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.P_SDReferenceCheck.TabIndex = 55;
            this.P_SDReferenceCheck.TabStop = false;
            //
            //P_HDReferenceCheck
            //
            this.P_HDReferenceCheck.BackColor = System.Drawing.Color.Transparent;
            this.P_HDReferenceCheck.Image = (System.Drawing.Image)resources.GetObject("P_HDReferenceCheck.Image");
            this.P_HDReferenceCheck.Location = new System.Drawing.Point(364, 38);
            this.P_HDReferenceCheck.Name = "P_HDReferenceCheck";
            this.P_HDReferenceCheck.Size = new System.Drawing.Size(16, 16);
            this.P_HDReferenceCheck.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.P_HDReferenceCheck.TabIndex = 54;
            this.P_HDReferenceCheck.TabStop = false;
            //
            //P_3DNameCheck
            //
            this.P_3DNameCheck.BackColor = System.Drawing.Color.Transparent;
            this.P_3DNameCheck.Image = (System.Drawing.Image)resources.GetObject("P_3DNameCheck.Image");
            this.P_3DNameCheck.Location = new System.Drawing.Point(14, 82);
            this.P_3DNameCheck.Name = "P_3DNameCheck";
            this.P_3DNameCheck.Size = new System.Drawing.Size(16, 16);
            this.P_3DNameCheck.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.P_3DNameCheck.TabIndex = 53;
            this.P_3DNameCheck.TabStop = false;
            //
            //P_SDNameCheck
            //
            this.P_SDNameCheck.BackColor = System.Drawing.Color.Transparent;
            this.P_SDNameCheck.Image = (System.Drawing.Image)resources.GetObject("P_SDNameCheck.Image");
            this.P_SDNameCheck.Location = new System.Drawing.Point(14, 60);
            this.P_SDNameCheck.Name = "P_SDNameCheck";
            this.P_SDNameCheck.Size = new System.Drawing.Size(16, 16);
            this.P_SDNameCheck.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.P_SDNameCheck.TabIndex = 52;
            this.P_SDNameCheck.TabStop = false;
            //
            //P_HDNameCheck
            //
            this.P_HDNameCheck.BackColor = System.Drawing.Color.Transparent;
            this.P_HDNameCheck.Image = (System.Drawing.Image)resources.GetObject("P_HDNameCheck.Image");
            this.P_HDNameCheck.Location = new System.Drawing.Point(14, 38);
            this.P_HDNameCheck.Name = "P_HDNameCheck";
            this.P_HDNameCheck.Size = new System.Drawing.Size(16, 16);
            this.P_HDNameCheck.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.P_HDNameCheck.TabIndex = 51;
            this.P_HDNameCheck.TabStop = false;
            //
            //LB_PiconReference
            //
            this.LB_PiconReference.AutoSize = true;
            this.LB_PiconReference.Location = new System.Drawing.Point(263, 3);
            this.LB_PiconReference.Name = "LB_PiconReference";
            this.LB_PiconReference.Size = new System.Drawing.Size(57, 13);
            this.LB_PiconReference.TabIndex = 50;
            this.LB_PiconReference.Text = "Reference";
            //
            //LB_PiconName
            //
            this.LB_PiconName.AutoSize = true;
            this.LB_PiconName.Location = new System.Drawing.Point(82, 3);
            this.LB_PiconName.Name = "LB_PiconName";
            this.LB_PiconName.Size = new System.Drawing.Size(35, 13);
            this.LB_PiconName.TabIndex = 49;
            this.LB_PiconName.Text = "Name";
            //
            //P_3DReferenceSelect
            //
            this.P_3DReferenceSelect.BackColor = System.Drawing.Color.Transparent;
            this.P_3DReferenceSelect.Location = new System.Drawing.Point(379, 86);
            this.P_3DReferenceSelect.Name = "P_3DReferenceSelect";
            this.P_3DReferenceSelect.Size = new System.Drawing.Size(10, 10);
            this.P_3DReferenceSelect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.P_3DReferenceSelect.TabIndex = 64;
            this.P_3DReferenceSelect.TabStop = false;
            //
            //P_3DNameSelect
            //
            this.P_3DNameSelect.BackColor = System.Drawing.Color.Transparent;
            this.P_3DNameSelect.Location = new System.Drawing.Point(5, 86);
            this.P_3DNameSelect.Name = "P_3DNameSelect";
            this.P_3DNameSelect.Size = new System.Drawing.Size(10, 10);
            this.P_3DNameSelect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.P_3DNameSelect.TabIndex = 67;
            this.P_3DNameSelect.TabStop = false;
            //
            //P_SDNameSelect
            //
            this.P_SDNameSelect.BackColor = System.Drawing.Color.Transparent;
            this.P_SDNameSelect.Location = new System.Drawing.Point(5, 63);
            this.P_SDNameSelect.Name = "P_SDNameSelect";
            this.P_SDNameSelect.Size = new System.Drawing.Size(10, 10);
            this.P_SDNameSelect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.P_SDNameSelect.TabIndex = 66;
            this.P_SDNameSelect.TabStop = false;
            //
            //P_HDNameSelect
            //
            this.P_HDNameSelect.BackColor = System.Drawing.Color.Transparent;
            this.P_HDNameSelect.Location = new System.Drawing.Point(5, 41);
            this.P_HDNameSelect.Name = "P_HDNameSelect";
            this.P_HDNameSelect.Size = new System.Drawing.Size(10, 10);
            this.P_HDNameSelect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.P_HDNameSelect.TabIndex = 65;
            this.P_HDNameSelect.TabStop = false;
            //
            //P_SDReferenceSelect
            //
            this.P_SDReferenceSelect.BackColor = System.Drawing.Color.Transparent;
            this.P_SDReferenceSelect.Location = new System.Drawing.Point(379, 63);
            this.P_SDReferenceSelect.Name = "P_SDReferenceSelect";
            this.P_SDReferenceSelect.Size = new System.Drawing.Size(10, 10);
            this.P_SDReferenceSelect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.P_SDReferenceSelect.TabIndex = 63;
            this.P_SDReferenceSelect.TabStop = false;
            //
            //P_HDReferenceSelect
            //
            this.P_HDReferenceSelect.BackColor = System.Drawing.Color.Transparent;
            this.P_HDReferenceSelect.Location = new System.Drawing.Point(379, 41);
            this.P_HDReferenceSelect.Name = "P_HDReferenceSelect";
            this.P_HDReferenceSelect.Size = new System.Drawing.Size(10, 10);
            this.P_HDReferenceSelect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.P_HDReferenceSelect.TabIndex = 62;
            this.P_HDReferenceSelect.TabStop = false;
            //
            //P_PiconName
            //
            this.P_PiconName.BackColor = System.Drawing.Color.Transparent;
            this.P_PiconName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P_PiconName.Location = new System.Drawing.Point(36, 20);
            this.P_PiconName.Name = "P_PiconName";
            this.P_PiconName.Size = new System.Drawing.Size(132, 99);
            this.P_PiconName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.P_PiconName.TabIndex = 47;
            this.P_PiconName.TabStop = false;
            //
            //P_PiconReference
            //
            this.P_PiconReference.BackColor = System.Drawing.Color.Transparent;
            this.P_PiconReference.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P_PiconReference.Location = new System.Drawing.Point(226, 20);
            this.P_PiconReference.Name = "P_PiconReference";
            this.P_PiconReference.Size = new System.Drawing.Size(132, 99);
            this.P_PiconReference.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.P_PiconReference.TabIndex = 48;
            this.P_PiconReference.TabStop = false;
            //
            //CM_Picons
            //
            this.CM_Picons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.MI_Add,
                this.MI_AddLink,
                this.MI_Delete});
            this.CM_Picons.Name = "CM_Picons";
            this.CM_Picons.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.CM_Picons.Size = new System.Drawing.Size(168, 70);
            //
            //MI_Add
            //
            this.MI_Add.Image = (System.Drawing.Image)global::BouquetEditorSuite.My.Resources.Resources.Add;
            this.MI_Add.Name = "MI_Add";
            this.MI_Add.Size = new System.Drawing.Size(167, 22);
            this.MI_Add.Text = "Picon hinzufügen";
            //
            //MI_AddLink
            //
            this.MI_AddLink.Image = (System.Drawing.Image)global::BouquetEditorSuite.My.Resources.Resources.Add;
            this.MI_AddLink.Name = "MI_AddLink";
            this.MI_AddLink.Size = new System.Drawing.Size(167, 22);
            this.MI_AddLink.Text = "Symlink erstellen";
            //
            //MI_Delete
            //
            this.MI_Delete.Image = (System.Drawing.Image)global::BouquetEditorSuite.My.Resources.Resources._Error;
            this.MI_Delete.Name = "MI_Delete";
            this.MI_Delete.Size = new System.Drawing.Size(167, 22);
            this.MI_Delete.Text = "Löschen";
            //
            //F_Open
            //
            this.F_Open.FileName = "OpenFileDialog1";
            //
            //FormDetails
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 498);
            this.Controls.Add(this.P_LinkName);
            this.Controls.Add(this.P_LinkReference);
            this.Controls.Add(this.GB_BlackLine);
            this.Controls.Add(this.P_ToName);
            this.Controls.Add(this.P_ToReference);
            this.Controls.Add(this.P_3DNameCheck);
            this.Controls.Add(this.P_3DReferenceCheck);
            this.Controls.Add(this.TP_Details);
            this.Controls.Add(this.B_Save);
            this.Controls.Add(this.P_SDNameCheck);
            this.Controls.Add(this.P_SDReferenceCheck);
            this.Controls.Add(this.LB_PiconName);
            this.Controls.Add(this.P_HDReferenceCheck);
            this.Controls.Add(this.P_HDNameCheck);
            this.Controls.Add(this.P_3DNameSelect);
            this.Controls.Add(this.LB_PiconReference);
            this.Controls.Add(this.P_3DReferenceSelect);
            this.Controls.Add(this.P_SDNameSelect);
            this.Controls.Add(this.P_PiconName);
            this.Controls.Add(this.P_HDNameSelect);
            this.Controls.Add(this.P_HDReferenceSelect);
            this.Controls.Add(this.P_PiconReference);
            this.Controls.Add(this.P_SDReferenceSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDetails";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Details";
            ((System.ComponentModel.ISupportInitialize)(this.P_LinkReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_LinkName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_ToName)).EndInit();
            this.TP_Details.ResumeLayout(false);
            this.TP_Service.ResumeLayout(false);
            this.TP_Service.PerformLayout();
            this.GB_ChannelInformation.ResumeLayout(false);
            this.GB_ChannelInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.P_SubChannel)).EndInit();
            this.TP_ChannelDetails.ResumeLayout(false);
            this.GB_InBouquet.ResumeLayout(false);
            this.GB_ChannelDetails.ResumeLayout(false);
            this.GB_ChannelDetails.PerformLayout();
            this.TP_Transponder.ResumeLayout(false);
            this.GB_Transponder.ResumeLayout(false);
            this.GB_Transponder.PerformLayout();
            this.TP_PIDs.ResumeLayout(false);
            this.GB_PIDs.ResumeLayout(false);
            this.GB_PIDs.PerformLayout();
            this.GB_Delay.ResumeLayout(false);
            this.GB_Delay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.P_ToReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_3DReferenceCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_SDReferenceCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_HDReferenceCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_3DNameCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_SDNameCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_HDNameCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_3DReferenceSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_3DNameSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_SDNameSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_HDNameSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_SDReferenceSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_HDReferenceSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_PiconName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_PiconReference)).EndInit();
            this.CM_Picons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
