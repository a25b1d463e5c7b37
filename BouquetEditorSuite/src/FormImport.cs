/*
 * A small fixed-size dialog where the user picks a target picon style (HD, SD or 3D) and a picon
 * kind (Name or Reference) before an import. On Load it empties both combo boxes, refills them
 * with localized strings from the main form's ResourceManager and preselects entries from saved
 * settings. Clicking Import writes the choice into the public TypeList, closes the form and sets
 * DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
	[DesignerGenerated()]
	public class FormImport : Form
	{
		private System.ComponentModel.IContainer components;
		[AccessedThroughProperty("LB_PiconStyle")]
		private Label _LB_PiconStyle;
		[AccessedThroughProperty("CB_PiconType")]
		private ComboBox _CB_PiconType;
		[AccessedThroughProperty("CB_PiconStyle")]
		private ComboBox _CB_PiconStyle;
		[AccessedThroughProperty("B_Import")]
		private Button _B_Import;

		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			}
			finally {
				base.Dispose(disposing);
			}
		}
		
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.LB_PiconStyle = new System.Windows.Forms.Label();
            this.CB_PiconType = new System.Windows.Forms.ComboBox();
            this.CB_PiconStyle = new System.Windows.Forms.ComboBox();
            this.B_Import = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LB_PiconStyle
            // 
            this.LB_PiconStyle.Location = new System.Drawing.Point(5, 15);
            this.LB_PiconStyle.Name = "LB_PiconStyle";
            this.LB_PiconStyle.Size = new System.Drawing.Size(74, 13);
            this.LB_PiconStyle.TabIndex = 16;
            this.LB_PiconStyle.Text = "Target";
            this.LB_PiconStyle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CB_PiconType
            // 
            this.CB_PiconType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_PiconType.FormattingEnabled = true;
            this.CB_PiconType.Location = new System.Drawing.Point(144, 12);
            this.CB_PiconType.Name = "CB_PiconType";
            this.CB_PiconType.Size = new System.Drawing.Size(106, 21);
            this.CB_PiconType.TabIndex = 2;
            // 
            // CB_PiconStyle
            // 
            this.CB_PiconStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_PiconStyle.FormattingEnabled = true;
            this.CB_PiconStyle.Location = new System.Drawing.Point(91, 12);
            this.CB_PiconStyle.Name = "CB_PiconStyle";
            this.CB_PiconStyle.Size = new System.Drawing.Size(47, 21);
            this.CB_PiconStyle.TabIndex = 1;
            // 
            // B_Import
            // 
            this.B_Import.Location = new System.Drawing.Point(89, 44);
            this.B_Import.Name = "B_Import";
            this.B_Import.Size = new System.Drawing.Size(75, 23);
            this.B_Import.TabIndex = 3;
            this.B_Import.Text = "Import";
            this.B_Import.UseVisualStyleBackColor = true;
            // 
            // FormImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(259, 73);
            this.Controls.Add(this.B_Import);
            this.Controls.Add(this.LB_PiconStyle);
            this.Controls.Add(this.CB_PiconType);
            this.Controls.Add(this.CB_PiconStyle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormImport";
            this.ResumeLayout(false);

		}
		
		internal virtual Label LB_PiconStyle {
			get {
				return this._LB_PiconStyle;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._LB_PiconStyle = value;
			}
		}
		internal virtual ComboBox CB_PiconType {
			get {
				return this._CB_PiconType;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._CB_PiconType = value;
			}
		}
		internal virtual ComboBox CB_PiconStyle {
			get {
				return this._CB_PiconStyle;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._CB_PiconStyle = value;
			}
		}
		internal virtual Button B_Import {
			get {
				return this._B_Import;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// The handler is moved from the old button to the new one, so B_Select_Click stays
				// wired to whatever button InitializeComponent assigns.
				EventHandler value_default = B_Select_Click;
                if (this._B_Import != null) {
                    this._B_Import.Click -= value_default;
                }
                this._B_Import = value;
                if (this._B_Import != null) {
                    this._B_Import.Click += value_default;
                }
			}
		}


        /// <summary>
        /// Set only in UpdateLanguage, so B_Select_Click relies on Load having run first.
        /// </summary>
        private ResourceManager Language;
        public List<string> TypeList;

        public FormImport()
        {
            Load += FormSelect_Load;
            // Dieser Aufruf ist für den Windows Form-Designer erforderlich.
            InitializeComponent();
            TypeList = new List<string>();
        }

        private void FormSelect_Load(object sender, EventArgs e)
        {
            // UpdateLanguage only appends items, so without this clearing a second Load on the
            // same instance would list every entry twice.
            CB_PiconStyle.Items.Clear();
            CB_PiconType.Items.Clear();
            
            UpdateLanguage();
            // FindStringExact returns -1 when the saved style is not among the localized items,
            // which leaves nothing selected.
            CB_PiconStyle.SelectedIndex = CB_PiconStyle.FindStringExact(My.MySettings.Default.mainpiconstyle);
            // The setting holds the invariant word "Name"; any other value falls through to
            // Reference.
            if (My.MySettings.Default.mainpicontype == "Name") {
                CB_PiconType.SelectedIndex = CB_PiconType.FindStringExact(Language.GetString("Name"));
            } else { 
                CB_PiconType.SelectedIndex = CB_PiconType.FindStringExact(Language.GetString("Reference")); 
            }
        }

        /// <summary>
        /// Appends items without clearing them first, so callers must empty the combo boxes
        /// beforehand, as FormSelect_Load does.
        /// </summary>
        public void UpdateLanguage() {
		    this.Language = My.MyProject.Forms.FormMain.Language;
		    this.Text = this.Language.GetString("ImportPicons");
		    this.CB_PiconStyle.Items.Add(this.Language.GetString("HD"));
		    this.CB_PiconStyle.Items.Add(this.Language.GetString("SD"));
		    this.CB_PiconStyle.Items.Add(this.Language.GetString("3D"));
		    this.CB_PiconType.Items.Add(this.Language.GetString("Name"));
		    this.CB_PiconType.Items.Add(this.Language.GetString("Reference"));
		    this.LB_PiconStyle.Text = this.Language.GetString("Target");
		    this.B_Import.Text = this.Language.GetString("Import");
		}

        private void B_Select_Click(object sender, EventArgs e)
        {
            // Afterwards TypeList holds exactly two entries: the displayed style text first, then
            // the invariant "Name" or "Reference".
            TypeList.Clear();
            TypeList.Add(Conversions.ToString(this.CB_PiconStyle.SelectedItem));
            // Maps the localized display text back to its invariant key by comparing it with the
            // localized "Name" string.
            if (Operators.ConditionalCompareObjectEqual(CB_PiconType.SelectedItem, Language.GetString("Name"), false))
            {
                TypeList.Add("Name");
            }
            else
            {
                TypeList.Add("Reference");
            }
            this.Close();
            this.DialogResult = DialogResult.OK;
        }
    }
}
