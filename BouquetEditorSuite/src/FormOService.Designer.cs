#pragma warning disable CS1591

namespace BouquetEditorSuite
{
    partial class FormOService : global::System.Windows.Forms.Form
    {
        private global::System.ComponentModel.IContainer components;

        [global::System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.GB_Services = new System.Windows.Forms.GroupBox();
            this.C_AutoReload = new System.Windows.Forms.CheckBox();
            this.GB_HardReset = new System.Windows.Forms.GroupBox();
            this.CB_HardReset = new System.Windows.Forms.CheckBox();
            this.C_SelectService = new System.Windows.Forms.CheckBox();
            this.GB_ThumbnailSize = new System.Windows.Forms.GroupBox();
            this.LB_Bouquet = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.TB_Bouquet = new System.Windows.Forms.TextBox();
            this.TB_Service = new System.Windows.Forms.TextBox();
            this.C_LoadList = new System.Windows.Forms.CheckBox();
            this.C_DynamicFilter = new System.Windows.Forms.CheckBox();
            this.C_ShowDetails = new System.Windows.Forms.CheckBox();
            this.C_Zapping = new System.Windows.Forms.CheckBox();
            this.CB_ServiceFilter = new System.Windows.Forms.CheckBox();
            this.GB_ServiceTypes = new System.Windows.Forms.GroupBox();
            this.LB_ServiceTypes = new System.Windows.Forms.Label();
            this.TB_ServiceTypes = new System.Windows.Forms.TextBox();
            this.LB_Service = new System.Windows.Forms.Label();
            this.CB_Service = new System.Windows.Forms.ComboBox();
            this.GB_Services.SuspendLayout();
            this.GB_HardReset.SuspendLayout();
            this.GB_ThumbnailSize.SuspendLayout();
            this.GB_ServiceTypes.SuspendLayout();
            this.SuspendLayout();
            //
            // GB_Services
            //
            this.GB_Services.Controls.Add(this.C_AutoReload);
            this.GB_Services.Controls.Add(this.GB_HardReset);
            this.GB_Services.Controls.Add(this.C_SelectService);
            this.GB_Services.Controls.Add(this.GB_ThumbnailSize);
            this.GB_Services.Controls.Add(this.C_LoadList);
            this.GB_Services.Controls.Add(this.C_DynamicFilter);
            this.GB_Services.Controls.Add(this.C_ShowDetails);
            this.GB_Services.Controls.Add(this.C_Zapping);
            this.GB_Services.Controls.Add(this.CB_ServiceFilter);
            this.GB_Services.Controls.Add(this.GB_ServiceTypes);
            this.GB_Services.Controls.Add(this.LB_Service);
            this.GB_Services.Controls.Add(this.CB_Service);
            this.GB_Services.Location = new System.Drawing.Point(36, 24);
            this.GB_Services.Name = "GB_Services";
            this.GB_Services.Size = new System.Drawing.Size(309, 390);
            this.GB_Services.TabIndex = 21;
            this.GB_Services.TabStop = false;
            this.GB_Services.Text = "Services";
            //
            // C_AutoReload
            //
            this.C_AutoReload.AutoSize = true;
            this.C_AutoReload.Location = new System.Drawing.Point(57, 60);
            this.C_AutoReload.Name = "C_AutoReload";
            this.C_AutoReload.Size = new System.Drawing.Size(194, 17);
            this.C_AutoReload.TabIndex = 2;
            this.C_AutoReload.Text = "E2 Kanalliste automatisch neuladen";
            this.C_AutoReload.UseVisualStyleBackColor = true;
            this.C_AutoReload.CheckedChanged += new global::System.EventHandler(this.C_AutoReload_CheckedChanged);
            //
            // GB_HardReset
            //
            this.GB_HardReset.Controls.Add(this.CB_HardReset);
            this.GB_HardReset.Location = new System.Drawing.Point(50, 62);
            this.GB_HardReset.Name = "GB_HardReset";
            this.GB_HardReset.Size = new System.Drawing.Size(215, 37);
            this.GB_HardReset.TabIndex = 46;
            this.GB_HardReset.TabStop = false;
            //
            // CB_HardReset
            //
            this.CB_HardReset.AutoSize = true;
            this.CB_HardReset.Location = new System.Drawing.Point(29, 16);
            this.CB_HardReset.Name = "CB_HardReset";
            this.CB_HardReset.Size = new System.Drawing.Size(114, 17);
            this.CB_HardReset.TabIndex = 3;
            this.CB_HardReset.Text = "Enigma neustarten";
            this.CB_HardReset.UseVisualStyleBackColor = true;
            //
            // C_SelectService
            //
            this.C_SelectService.AutoSize = true;
            this.C_SelectService.Location = new System.Drawing.Point(57, 121);
            this.C_SelectService.Name = "C_SelectService";
            this.C_SelectService.Size = new System.Drawing.Size(176, 17);
            this.C_SelectService.TabIndex = 5;
            this.C_SelectService.Text = "Service automatisch selektieren";
            this.C_SelectService.UseVisualStyleBackColor = true;
            //
            // GB_ThumbnailSize
            //
            this.GB_ThumbnailSize.Controls.Add(this.LB_Bouquet);
            this.GB_ThumbnailSize.Controls.Add(this.Label1);
            this.GB_ThumbnailSize.Controls.Add(this.TB_Bouquet);
            this.GB_ThumbnailSize.Controls.Add(this.TB_Service);
            this.GB_ThumbnailSize.Location = new System.Drawing.Point(76, 276);
            this.GB_ThumbnailSize.Name = "GB_ThumbnailSize";
            this.GB_ThumbnailSize.Size = new System.Drawing.Size(159, 74);
            this.GB_ThumbnailSize.TabIndex = 44;
            this.GB_ThumbnailSize.TabStop = false;
            this.GB_ThumbnailSize.Text = "Thumbnailgrösse";
            //
            // LB_Bouquet
            //
            this.LB_Bouquet.Location = new System.Drawing.Point(13, 47);
            this.LB_Bouquet.Name = "LB_Bouquet";
            this.LB_Bouquet.Size = new System.Drawing.Size(71, 13);
            this.LB_Bouquet.TabIndex = 26;
            this.LB_Bouquet.Text = "Bouquet";
            this.LB_Bouquet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // Label1
            //
            this.Label1.Location = new System.Drawing.Point(13, 22);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(71, 13);
            this.Label1.TabIndex = 25;
            this.Label1.Text = "Service";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // TB_Bouquet
            //
            this.TB_Bouquet.Location = new System.Drawing.Point(91, 44);
            this.TB_Bouquet.Name = "TB_Bouquet";
            this.TB_Bouquet.Size = new System.Drawing.Size(49, 20);
            this.TB_Bouquet.TabIndex = 12;
            this.TB_Bouquet.Text = "72;50";
            this.TB_Bouquet.LostFocus += new global::System.EventHandler(this.TB_Bouquet_LostFocus);
            //
            // TB_Service
            //
            this.TB_Service.Location = new System.Drawing.Point(91, 19);
            this.TB_Service.Name = "TB_Service";
            this.TB_Service.Size = new System.Drawing.Size(49, 20);
            this.TB_Service.TabIndex = 11;
            this.TB_Service.Text = "100;60";
            this.TB_Service.LostFocus += new global::System.EventHandler(this.TB_Service_LostFocus);
            //
            // C_LoadList
            //
            this.C_LoadList.AutoSize = true;
            this.C_LoadList.Location = new System.Drawing.Point(57, 175);
            this.C_LoadList.Name = "C_LoadList";
            this.C_LoadList.Size = new System.Drawing.Size(208, 17);
            this.C_LoadList.TabIndex = 8;
            this.C_LoadList.Text = "Always load new channellist on startup";
            this.C_LoadList.UseVisualStyleBackColor = true;
            //
            // C_DynamicFilter
            //
            this.C_DynamicFilter.AutoSize = true;
            this.C_DynamicFilter.Location = new System.Drawing.Point(57, 157);
            this.C_DynamicFilter.Name = "C_DynamicFilter";
            this.C_DynamicFilter.Size = new System.Drawing.Size(180, 17);
            this.C_DynamicFilter.TabIndex = 7;
            this.C_DynamicFilter.Text = "Namefilter in echtzeit verwenden";
            this.C_DynamicFilter.UseVisualStyleBackColor = true;
            //
            // C_ShowDetails
            //
            this.C_ShowDetails.AutoSize = true;
            this.C_ShowDetails.Location = new System.Drawing.Point(57, 139);
            this.C_ShowDetails.Name = "C_ShowDetails";
            this.C_ShowDetails.Size = new System.Drawing.Size(214, 17);
            this.C_ShowDetails.TabIndex = 6;
            this.C_ShowDetails.Text = "Servicedetails bei Doppelklick anzeigen";
            this.C_ShowDetails.UseVisualStyleBackColor = true;
            //
            // C_Zapping
            //
            this.C_Zapping.AutoSize = true;
            this.C_Zapping.Location = new System.Drawing.Point(57, 103);
            this.C_Zapping.Name = "C_Zapping";
            this.C_Zapping.Size = new System.Drawing.Size(126, 17);
            this.C_Zapping.TabIndex = 4;
            this.C_Zapping.Text = "Zapping deaktivieren";
            this.C_Zapping.UseVisualStyleBackColor = true;
            //
            // CB_ServiceFilter
            //
            this.CB_ServiceFilter.AutoSize = true;
            this.CB_ServiceFilter.Location = new System.Drawing.Point(60, 206);
            this.CB_ServiceFilter.Name = "CB_ServiceFilter";
            this.CB_ServiceFilter.Size = new System.Drawing.Size(128, 17);
            this.CB_ServiceFilter.TabIndex = 9;
            this.CB_ServiceFilter.Text = "Kanalfilter Aktivieren?";
            this.CB_ServiceFilter.UseVisualStyleBackColor = true;
            this.CB_ServiceFilter.CheckedChanged += new global::System.EventHandler(this.CB_ServiceFilter_CheckedChanged);
            //
            // GB_ServiceTypes
            //
            this.GB_ServiceTypes.Controls.Add(this.LB_ServiceTypes);
            this.GB_ServiceTypes.Controls.Add(this.TB_ServiceTypes);
            this.GB_ServiceTypes.Location = new System.Drawing.Point(51, 207);
            this.GB_ServiceTypes.Name = "GB_ServiceTypes";
            this.GB_ServiceTypes.Size = new System.Drawing.Size(204, 53);
            this.GB_ServiceTypes.TabIndex = 0;
            this.GB_ServiceTypes.TabStop = false;
            //
            // LB_ServiceTypes
            //
            this.LB_ServiceTypes.Location = new System.Drawing.Point(6, 24);
            this.LB_ServiceTypes.Name = "LB_ServiceTypes";
            this.LB_ServiceTypes.Size = new System.Drawing.Size(68, 13);
            this.LB_ServiceTypes.TabIndex = 1;
            this.LB_ServiceTypes.Text = "Kanaltypen";
            this.LB_ServiceTypes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // TB_ServiceTypes
            //
            this.TB_ServiceTypes.Location = new System.Drawing.Point(78, 21);
            this.TB_ServiceTypes.Name = "TB_ServiceTypes";
            this.TB_ServiceTypes.Size = new System.Drawing.Size(116, 20);
            this.TB_ServiceTypes.TabIndex = 10;
            this.TB_ServiceTypes.Text = "1,2,25";
            this.TB_ServiceTypes.TextChanged += new global::System.EventHandler(this.TB_ServiceTypes_TextChanged);
            this.TB_ServiceTypes.LostFocus += new global::System.EventHandler(this.TB_ServiceTypes_LostFocus);
            //
            // LB_Service
            //
            this.LB_Service.Location = new System.Drawing.Point(42, 24);
            this.LB_Service.Name = "LB_Service";
            this.LB_Service.Size = new System.Drawing.Size(67, 13);
            this.LB_Service.TabIndex = 5;
            this.LB_Service.Text = "Service";
            this.LB_Service.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // CB_Service
            //
            this.CB_Service.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Service.FormattingEnabled = true;
            this.CB_Service.Location = new System.Drawing.Point(121, 21);
            this.CB_Service.Name = "CB_Service";
            this.CB_Service.Size = new System.Drawing.Size(98, 21);
            this.CB_Service.TabIndex = 1;
            this.CB_Service.SelectedIndexChanged += new global::System.EventHandler(this.CB_Service_SelectedIndexChanged);
            //
            // FormOService
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(380, 450);
            this.Controls.Add(this.GB_Services);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOService";
            this.Text = "FormService";
            this.GB_Services.ResumeLayout(false);
            this.GB_Services.PerformLayout();
            this.GB_HardReset.ResumeLayout(false);
            this.GB_HardReset.PerformLayout();
            this.GB_ThumbnailSize.ResumeLayout(false);
            this.GB_ThumbnailSize.PerformLayout();
            this.GB_ServiceTypes.ResumeLayout(false);
            this.GB_ServiceTypes.PerformLayout();
            this.ResumeLayout(false);
        }

        internal virtual global::System.Windows.Forms.GroupBox GB_Services { get; set; }
        internal virtual global::System.Windows.Forms.CheckBox C_SelectService { get; set; }
        internal virtual global::System.Windows.Forms.CheckBox C_Zapping { get; set; }
        internal virtual global::System.Windows.Forms.CheckBox C_AutoReload { get; set; }
        internal virtual global::System.Windows.Forms.CheckBox CB_ServiceFilter { get; set; }
        internal virtual global::System.Windows.Forms.GroupBox GB_ServiceTypes { get; set; }
        internal virtual global::System.Windows.Forms.Label LB_ServiceTypes { get; set; }
        internal virtual global::System.Windows.Forms.TextBox TB_ServiceTypes { get; set; }
        internal virtual global::System.Windows.Forms.Label LB_Service { get; set; }
        internal virtual global::System.Windows.Forms.ComboBox CB_Service { get; set; }
        internal virtual global::System.Windows.Forms.CheckBox C_ShowDetails { get; set; }
        internal virtual global::System.Windows.Forms.CheckBox C_DynamicFilter { get; set; }
        internal virtual global::System.Windows.Forms.CheckBox C_LoadList { get; set; }
        internal virtual global::System.Windows.Forms.GroupBox GB_ThumbnailSize { get; set; }
        internal virtual global::System.Windows.Forms.Label LB_Bouquet { get; set; }
        internal virtual global::System.Windows.Forms.Label Label1 { get; set; }
        internal virtual global::System.Windows.Forms.TextBox TB_Bouquet { get; set; }
        internal virtual global::System.Windows.Forms.TextBox TB_Service { get; set; }
        internal virtual global::System.Windows.Forms.GroupBox GB_HardReset { get; set; }
        internal virtual global::System.Windows.Forms.CheckBox CB_HardReset { get; set; }
    }
}
