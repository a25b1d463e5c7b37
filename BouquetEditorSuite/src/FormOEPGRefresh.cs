/*
 * Hosts a borderless settings page whose checkbox enables or disables a group of refresh options:
 * a start time, an interval in minutes and a choice of what happens after the refresh. The start
 * time box is checked with RegexTime when it loses focus. Failures are recorded in shared error
 * fields on FormOptions, so that form can see that one box holds invalid input. Event handlers are
 * attached through the property setters when InitializeComponent assigns the controls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class FormOEPGRefresh : System.Windows.Forms.Form
    {
        #region Initialize...

        /// <summary>
        /// The Load handler is attached before the controls are built, so FormOEPGRefresh_Load will
        /// find C_AfterRefresh already created.
        /// </summary>
        public FormOEPGRefresh()
        {
            this.Load += new System.EventHandler(FormOEPGRefresh_Load);
            this.InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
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

        private System.ComponentModel.IContainer components;
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.GB_EPGRefresh = new System.Windows.Forms.GroupBox();
            this.LB_OnlyGemini = new System.Windows.Forms.Label();
            this.C_AfterRefresh = new System.Windows.Forms.ComboBox();
            this.LB_AfterRefresh = new System.Windows.Forms.Label();
            this.LB_Minutes = new System.Windows.Forms.Label();
            this.LB_Interval = new System.Windows.Forms.Label();
            this.TB_Interval = new System.Windows.Forms.TextBox();
            this.TB_StartTime = new System.Windows.Forms.TextBox();
            this.LB_StartTime = new System.Windows.Forms.Label();
            this.CB_EPGRefresh = new System.Windows.Forms.CheckBox();
            this.GB_EPGRefresh.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_EPGRefresh
            // 
            this.GB_EPGRefresh.Controls.Add(this.LB_OnlyGemini);
            this.GB_EPGRefresh.Controls.Add(this.C_AfterRefresh);
            this.GB_EPGRefresh.Controls.Add(this.LB_AfterRefresh);
            this.GB_EPGRefresh.Controls.Add(this.LB_Minutes);
            this.GB_EPGRefresh.Controls.Add(this.LB_Interval);
            this.GB_EPGRefresh.Controls.Add(this.TB_Interval);
            this.GB_EPGRefresh.Controls.Add(this.TB_StartTime);
            this.GB_EPGRefresh.Controls.Add(this.LB_StartTime);
            this.GB_EPGRefresh.Enabled = false;
            this.GB_EPGRefresh.Location = new System.Drawing.Point(40, 29);
            this.GB_EPGRefresh.Name = "GB_EPGRefresh";
            this.GB_EPGRefresh.Size = new System.Drawing.Size(297, 192);
            this.GB_EPGRefresh.TabIndex = 0;
            this.GB_EPGRefresh.TabStop = false;
            // 
            // LB_OnlyGemini
            // 
            this.LB_OnlyGemini.Location = new System.Drawing.Point(24, 133);
            this.LB_OnlyGemini.Name = "LB_OnlyGemini";
            this.LB_OnlyGemini.Size = new System.Drawing.Size(267, 39);
            this.LB_OnlyGemini.TabIndex = 9;
            this.LB_OnlyGemini.Text = "Achtung!\r\nDer EPG Refresh funktioniert nur mit dem\r\nInternen EPG Refresh im Gemin" +
                "i Image.";
            // 
            // C_AfterRefresh
            // 
            this.C_AfterRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.C_AfterRefresh.FormattingEnabled = true;
            this.C_AfterRefresh.Items.AddRange(new object[] {
            "Standbye",
            "Deep Standby"});
            this.C_AfterRefresh.Location = new System.Drawing.Point(135, 88);
            this.C_AfterRefresh.Name = "C_AfterRefresh";
            this.C_AfterRefresh.Size = new System.Drawing.Size(121, 21);
            this.C_AfterRefresh.TabIndex = 4;
            // 
            // LB_AfterRefresh
            // 
            this.LB_AfterRefresh.Location = new System.Drawing.Point(12, 91);
            this.LB_AfterRefresh.Name = "LB_AfterRefresh";
            this.LB_AfterRefresh.Size = new System.Drawing.Size(114, 13);
            this.LB_AfterRefresh.TabIndex = 7;
            this.LB_AfterRefresh.Text = "Nach Refresh";
            this.LB_AfterRefresh.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LB_Minutes
            // 
            this.LB_Minutes.AutoSize = true;
            this.LB_Minutes.Location = new System.Drawing.Point(171, 61);
            this.LB_Minutes.Name = "LB_Minutes";
            this.LB_Minutes.Size = new System.Drawing.Size(23, 13);
            this.LB_Minutes.TabIndex = 6;
            this.LB_Minutes.Text = "min";
            // 
            // LB_Interval
            // 
            this.LB_Interval.Location = new System.Drawing.Point(38, 61);
            this.LB_Interval.Name = "LB_Interval";
            this.LB_Interval.Size = new System.Drawing.Size(88, 13);
            this.LB_Interval.TabIndex = 5;
            this.LB_Interval.Text = "Interval";
            this.LB_Interval.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TB_Interval
            // 
            this.TB_Interval.Location = new System.Drawing.Point(135, 58);
            this.TB_Interval.Name = "TB_Interval";
            this.TB_Interval.Size = new System.Drawing.Size(30, 20);
            this.TB_Interval.TabIndex = 3;
            // 
            // TB_StartTime
            // 
            this.TB_StartTime.Location = new System.Drawing.Point(135, 32);
            this.TB_StartTime.Name = "TB_StartTime";
            this.TB_StartTime.Size = new System.Drawing.Size(106, 20);
            this.TB_StartTime.TabIndex = 2;
            // 
            // LB_StartTime
            // 
            this.LB_StartTime.Location = new System.Drawing.Point(38, 35);
            this.LB_StartTime.Name = "LB_StartTime";
            this.LB_StartTime.Size = new System.Drawing.Size(88, 13);
            this.LB_StartTime.TabIndex = 2;
            this.LB_StartTime.Text = "Startzeit";
            this.LB_StartTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CB_EPGRefresh
            // 
            this.CB_EPGRefresh.AutoSize = true;
            this.CB_EPGRefresh.Location = new System.Drawing.Point(52, 27);
            this.CB_EPGRefresh.Name = "CB_EPGRefresh";
            this.CB_EPGRefresh.Size = new System.Drawing.Size(143, 17);
            this.CB_EPGRefresh.TabIndex = 1;
            this.CB_EPGRefresh.Text = "EPG Refresh aktivieren?";
            this.CB_EPGRefresh.UseVisualStyleBackColor = true;
            // 
            // FormOEPGRefresh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(380, 450);
            this.Controls.Add(this.CB_EPGRefresh);
            this.Controls.Add(this.GB_EPGRefresh);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOEPGRefresh";
            this.Text = "FormOEPGRefresh";
            this.GB_EPGRefresh.ResumeLayout(false);
            this.GB_EPGRefresh.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Backing fields for the two properties whose setters wire up event handlers; the other
        /// controls use plain auto-properties.
        /// </summary>
        private System.Windows.Forms.TextBox _TB_StartTime;
        private System.Windows.Forms.CheckBox _CB_EPGRefresh;

        internal virtual System.Windows.Forms.GroupBox GB_EPGRefresh { get; set; }
        internal virtual System.Windows.Forms.Label LB_AfterRefresh { get; set; }
        internal virtual System.Windows.Forms.Label LB_Minutes { get; set; }
        internal virtual System.Windows.Forms.Label LB_Interval { get; set; }
        internal virtual System.Windows.Forms.TextBox TB_Interval { get; set; }
        internal virtual System.Windows.Forms.TextBox TB_StartTime { 
            get 
            {
                return this._TB_StartTime;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate for the same method on the same instance compares equal, so the
                // -= below detaches the handler added for the previous box.
                System.EventHandler handler = new System.EventHandler(this.TB_StartTime_LostFocus);
                if (this._TB_StartTime != null)
                {
                    this._TB_StartTime.LostFocus -= handler;
                }
                this._TB_StartTime = value;
                if (this._TB_StartTime != null)
                {
                    this._TB_StartTime.LostFocus += handler;
                }
            }
        }
        internal virtual System.Windows.Forms.Label LB_StartTime { get; set; }
        internal virtual System.Windows.Forms.CheckBox CB_EPGRefresh { 
            get 
            {
                return this._CB_EPGRefresh;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Same pattern as TB_StartTime: the handler moves from the old checkbox to the new
                // one, so the group box toggle follows whichever checkbox is assigned.
                System.EventHandler handler = new System.EventHandler(this.CB_EPGRefresh_CheckedChanged);
                if (this._CB_EPGRefresh != null)
                {
                    this._CB_EPGRefresh.CheckedChanged -= handler;
                }
                this._CB_EPGRefresh = value;
                if (this._CB_EPGRefresh != null)
                {
                    this._CB_EPGRefresh.CheckedChanged += handler;
                }
            }
        }
        internal virtual System.Windows.Forms.Label LB_OnlyGemini { get; set; }
        internal virtual System.Windows.Forms.ComboBox C_AfterRefresh { get; set; }

        /// <summary>
        /// Accepts H:MM or HH:MM on a 24-hour clock: "7:05" and "23:59" match, while "24:00",
        /// "07:5" and "7:60" do not.
        /// </summary>
        public bool RegexTime(string Number)
        {
            string pattern = "^([0-1]?[0-9]|[2][0-3]):([0-5][0-9])$";
            if (Operators.CompareString(Number, "", false) == 0)
            {
                return false;
            }
            if (System.Text.RegularExpressions.Regex.IsMatch(Number, pattern))
            {
                return true;
            }
            return false;
        }

        private void TB_StartTime_LostFocus(object sender, EventArgs e)
        {
            if (RegexTime(((TextBox)sender).Text))
            {
                ((TextBox)sender).BackColor = Color.White;
                // The shared error is cleared only if this box raised it, so an error left by
                // another box survives.
                if (Operators.CompareString(My.MyProject.Forms.FormOptions.TBErrorName, ((TextBox)sender).Name, false) == 0)
                {
                    My.MyProject.Forms.FormOptions.TBError = false;
                    My.MyProject.Forms.FormOptions.TBErrorName = "";
                }
            }
            else
            {
                ((TextBox)sender).BackColor = Color.Red;
                // On invalid input the box's name is stored, so the check above can later clear
                // the error only for this box, and focus is forced back into it.
                My.MyProject.Forms.FormOptions.TBError = true;
                My.MyProject.Forms.FormOptions.TBErrorName = ((TextBox)sender).Name;
                Interaction.MsgBox(My.MyProject.Forms.FormMain.Language.GetString("TimeError"), MsgBoxStyle.Information, My.MyProject.Forms.FormMain.Language.GetString("Error"));
                ((TextBox)sender).Focus();
            }
        }

        private void CB_EPGRefresh_CheckedChanged(object sender, EventArgs e)
        {
            // The group box starts disabled in InitializeComponent, so its fields stay locked
            // until the checkbox is ticked.
            if (this.CB_EPGRefresh.Checked)
            {
                this.GB_EPGRefresh.Enabled = true;
            }
            else
            {
                this.GB_EPGRefresh.Enabled = false;
            }
        }

        private void FormOEPGRefresh_Load(object sender, EventArgs e)
        {
            // The list is DropDownList and starts with no selection, so the first entry,
            // "Standbye", is selected as the default.
            this.C_AfterRefresh.SelectedIndex = 0;
        }
    }
}
