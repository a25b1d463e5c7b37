using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics.CodeAnalysis;

namespace BouquetEditorSuite {
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FormOGeneral : System.Windows.Forms.Form
    {
        #region " Windows Form Designer generated code "

        public FormOGeneral()
            : base()
        {
            InitializeComponent();
        }

        //Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Wird vom Windows Form-Designer benötigt.
        private System.ComponentModel.IContainer components;

        //Für den Windows Form-Designer ist die folgende Prozedur erforderlich.
        //Sie kann mit dem Windows Form-Designer modifiziert werden.
        //Verwenden Sie nicht den Code-Editor zur Bearbeitung.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.GB_Path = new System.Windows.Forms.GroupBox();
            this.LB_Path = new System.Windows.Forms.Label();
            this.B_Path = new System.Windows.Forms.Button();
            this.TB_Path = new System.Windows.Forms.TextBox();
            this.GB_General = new System.Windows.Forms.GroupBox();
            this.CB_Language = new BouquetEditorSuite.ComboIcon();
            this.C_AutoSave = new System.Windows.Forms.CheckBox();
            this.C_FormEffects = new System.Windows.Forms.CheckBox();
            this.LB_Language = new System.Windows.Forms.Label();
            this.LB_MoreListDelete = new System.Windows.Forms.Label();
            this.LB_ListDelete = new System.Windows.Forms.Label();
            this.C_AutoLoad = new System.Windows.Forms.CheckBox();
            this.TB_ListDelete = new System.Windows.Forms.TextBox();
            this.F_Folder = new System.Windows.Forms.FolderBrowserDialog();
            this.GB_Path.SuspendLayout();
            this.GB_General.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_Path
            // 
            this.GB_Path.Controls.Add(this.LB_Path);
            this.GB_Path.Controls.Add(this.B_Path);
            this.GB_Path.Controls.Add(this.TB_Path);
            this.GB_Path.Location = new System.Drawing.Point(37, 168);
            this.GB_Path.Name = "GB_Path";
            this.GB_Path.Size = new System.Drawing.Size(308, 74);
            this.GB_Path.TabIndex = 22;
            this.GB_Path.TabStop = false;
            this.GB_Path.Text = "Ausgabe";
            // 
            // LB_Path
            // 
            this.LB_Path.AutoSize = true;
            this.LB_Path.Location = new System.Drawing.Point(18, 20);
            this.LB_Path.Name = "LB_Path";
            this.LB_Path.Size = new System.Drawing.Size(29, 13);
            this.LB_Path.TabIndex = 23;
            this.LB_Path.Text = "Pfad";
            // 
            // B_Path
            // 
            this.B_Path.Location = new System.Drawing.Point(197, 35);
            this.B_Path.Name = "B_Path";
            this.B_Path.Size = new System.Drawing.Size(92, 23);
            this.B_Path.TabIndex = 7;
            this.B_Path.Text = "Durchsuchen";
            this.B_Path.UseVisualStyleBackColor = true;
            this.B_Path.Click += new EventHandler(B_Path_Click);
            // 
            // TB_Path
            // 
            this.TB_Path.Location = new System.Drawing.Point(21, 37);
            this.TB_Path.Name = "TB_Path";
            this.TB_Path.ReadOnly = true;
            this.TB_Path.Size = new System.Drawing.Size(170, 20);
            this.TB_Path.TabIndex = 6;
            this.TB_Path.TextChanged += new EventHandler(TB_Path_TextChanged);
            // 
            // GB_General
            // 
            this.GB_General.Controls.Add(this.CB_Language);
            this.GB_General.Controls.Add(this.C_AutoSave);
            this.GB_General.Controls.Add(this.C_FormEffects);
            this.GB_General.Controls.Add(this.LB_Language);
            this.GB_General.Controls.Add(this.LB_MoreListDelete);
            this.GB_General.Controls.Add(this.LB_ListDelete);
            this.GB_General.Controls.Add(this.C_AutoLoad);
            this.GB_General.Controls.Add(this.TB_ListDelete);
            this.GB_General.Location = new System.Drawing.Point(37, 21);
            this.GB_General.Name = "GB_General";
            this.GB_General.Size = new System.Drawing.Size(308, 141);
            this.GB_General.TabIndex = 21;
            this.GB_General.TabStop = false;
            this.GB_General.Text = "Allgemein";
            // 
            // CB_Language
            // 
            this.CB_Language.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CB_Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Language.FormattingEnabled = true;
            this.CB_Language.Location = new System.Drawing.Point(136, 19);
            this.CB_Language.Name = "CB_Language";
            this.CB_Language.Size = new System.Drawing.Size(135, 21);
            this.CB_Language.TabIndex = 1;
            this.CB_Language.SelectedIndexChanged += new EventHandler(CB_Language_SelectedIndexChanged);
            // 
            // C_AutoSave
            // 
            this.C_AutoSave.AutoSize = true;
            this.C_AutoSave.Location = new System.Drawing.Point(59, 94);
            this.C_AutoSave.Name = "C_AutoSave";
            this.C_AutoSave.Size = new System.Drawing.Size(206, 17);
            this.C_AutoSave.TabIndex = 4;
            this.C_AutoSave.Text = "Beim Beenden automatisch Speichern";
            this.C_AutoSave.UseVisualStyleBackColor = true;
            // 
            // C_FormEffects
            // 
            this.C_FormEffects.AutoSize = true;
            this.C_FormEffects.Location = new System.Drawing.Point(59, 112);
            this.C_FormEffects.Name = "C_FormEffects";
            this.C_FormEffects.Size = new System.Drawing.Size(82, 17);
            this.C_FormEffects.TabIndex = 5;
            this.C_FormEffects.Text = "Formeffekte";
            this.C_FormEffects.UseVisualStyleBackColor = true;
            // 
            // LB_Language
            // 
            this.LB_Language.Location = new System.Drawing.Point(39, 22);
            this.LB_Language.Name = "LB_Language";
            this.LB_Language.Size = new System.Drawing.Size(85, 13);
            this.LB_Language.TabIndex = 7;
            this.LB_Language.Text = "Sprache";
            this.LB_Language.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LB_MoreListDelete
            // 
            this.LB_MoreListDelete.Location = new System.Drawing.Point(167, 51);
            this.LB_MoreListDelete.Name = "LB_MoreListDelete";
            this.LB_MoreListDelete.Size = new System.Drawing.Size(97, 13);
            this.LB_MoreListDelete.TabIndex = 17;
            this.LB_MoreListDelete.Text = "Tagen löschen";
            // 
            // LB_ListDelete
            // 
            this.LB_ListDelete.Location = new System.Drawing.Point(36, 51);
            this.LB_ListDelete.Name = "LB_ListDelete";
            this.LB_ListDelete.Size = new System.Drawing.Size(99, 13);
            this.LB_ListDelete.TabIndex = 16;
            this.LB_ListDelete.Text = "Liste nach";
            this.LB_ListDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // C_AutoLoad
            // 
            this.C_AutoLoad.AutoSize = true;
            this.C_AutoLoad.Location = new System.Drawing.Point(59, 76);
            this.C_AutoLoad.Name = "C_AutoLoad";
            this.C_AutoLoad.Size = new System.Drawing.Size(212, 17);
            this.C_AutoLoad.TabIndex = 3;
            this.C_AutoLoad.Text = "Beim Start zuletzt geöffnete Datei laden";
            this.C_AutoLoad.UseVisualStyleBackColor = true;
            // 
            // TB_ListDelete
            // 
            this.TB_ListDelete.Location = new System.Drawing.Point(136, 48);
            this.TB_ListDelete.Name = "TB_ListDelete";
            this.TB_ListDelete.Size = new System.Drawing.Size(30, 20);
            this.TB_ListDelete.TabIndex = 2;
            this.TB_ListDelete.Text = "7";
            this.TB_ListDelete.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TB_ListDelete.LostFocus += new EventHandler(TB_ListDelete_LostFocus);
            // 
            // FormOGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(380, 450);
            this.Controls.Add(this.GB_Path);
            this.Controls.Add(this.GB_General);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOGeneral";
            this.Text = "FormGeneral";
            this.GB_Path.ResumeLayout(false);
            this.GB_Path.PerformLayout();
            this.GB_General.ResumeLayout(false);
            this.GB_General.PerformLayout();
            this.ResumeLayout(false);

        }
        internal FolderBrowserDialog F_Folder;
        internal GroupBox GB_Path;
        internal Label LB_Path;
        internal Button B_Path;
        internal TextBox TB_Path;
        internal GroupBox GB_General;
        internal CheckBox C_AutoSave;
        internal CheckBox C_FormEffects;
        internal Label LB_Language;
        internal Label LB_MoreListDelete;
        internal Label LB_ListDelete;
        internal CheckBox C_AutoLoad;
        internal TextBox TB_ListDelete;
        internal ComboIcon CB_Language;

        #endregion
    }
}
