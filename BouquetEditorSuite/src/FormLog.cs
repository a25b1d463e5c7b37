/*
 * Shows the entries of one XML log file in a read-only grid, choosing the file from the progress
 * type currently held by FormProgress. When the form loads, it applies the captions from
 * FormMain's resource manager, builds the path under the configured bouqueteditorpath, and reads
 * the file into LogData. LogData's "log" table stores its columns as XML attributes, and the grid
 * binds to that table by column name. If the grid ends up with no rows, the form closes during
 * Load. Closing empties the dataset, so the next load starts with no rows.
 */
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using BouquetEditorSuite.My;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
	/// <summary>
	/// The designer controls, dataset and columns are properties over private fields; only the
	/// B_Close setter does more than store the value.
	/// </summary>
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class FormLog : System.Windows.Forms.Form
	{
		[System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
			// The finally block makes sure the base form disposes itself even if disposing the
			// component container throws.
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}
		
		//Wird vom Windows Form-Designer benötigt.
		private System.ComponentModel.IContainer components;
		
        //HINWEIS: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
		//Sie kann mit dem Windows Form-Designer modifiziert werden.
		//Verwenden Sie nicht den Code-Editor zur Bearbeitung.
		[System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.B_Close = new System.Windows.Forms.Button();
            this.ViewLog = new System.Windows.Forms.DataGridView();
            this.DGV_LogID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_LogDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_LogError = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_LogDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_LogRowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LogData = new System.Data.DataSet();
            this.DT_Log = new System.Data.DataTable();
            this.DataColumn1 = new System.Data.DataColumn();
            this.DataColumn2 = new System.Data.DataColumn();
            this.DataColumn3 = new System.Data.DataColumn();
            this.DataColumn4 = new System.Data.DataColumn();
            this.DataColumn5 = new System.Data.DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DT_Log)).BeginInit();
            this.SuspendLayout();
            //
            //B_Close
            //
            this.B_Close.Location = new System.Drawing.Point(302, 546);
            this.B_Close.Name = "B_Close";
            this.B_Close.Size = new System.Drawing.Size(111, 23);
            this.B_Close.TabIndex = 0;
            this.B_Close.Text = "Schliessen";
            this.B_Close.UseVisualStyleBackColor = true;
            //
            //ViewLog
            //
            this.ViewLog.AllowUserToAddRows = false;
            this.ViewLog.AllowUserToDeleteRows = false;
            this.ViewLog.AllowUserToResizeColumns = false;
            this.ViewLog.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ViewLog.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ViewLog.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ViewLog.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ViewLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ViewLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.DGV_LogID,
				this.DGV_LogDate,
				this.DGV_LogError,
				this.DGV_LogDescription,
				this.DGV_LogRowID
			});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ViewLog.DefaultCellStyle = dataGridViewCellStyle3;
            this.ViewLog.Location = new System.Drawing.Point(12, 12);
            this.ViewLog.MultiSelect = false;
            this.ViewLog.Name = "ViewLog";
            this.ViewLog.ReadOnly = true;
            this.ViewLog.RowHeadersVisible = false;
            this.ViewLog.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ViewLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ViewLog.ShowCellErrors = false;
            this.ViewLog.ShowCellToolTips = false;
            this.ViewLog.ShowEditingIcon = false;
            this.ViewLog.ShowRowErrors = false;
            this.ViewLog.Size = new System.Drawing.Size(699, 525);
            this.ViewLog.TabIndex = 1;
            //
            //DGV_LogID
            //
            this.DGV_LogID.DataPropertyName = "id";
            this.DGV_LogID.HeaderText = "ID";
            this.DGV_LogID.Name = "DGV_LogID";
            this.DGV_LogID.ReadOnly = true;
            this.DGV_LogID.Width = 50;
            //
            //DGV_LogDate
            //
            this.DGV_LogDate.DataPropertyName = "date";
            this.DGV_LogDate.HeaderText = "Datum";
            this.DGV_LogDate.Name = "DGV_LogDate";
            this.DGV_LogDate.ReadOnly = true;
            //
            //DGV_LogError
            //
            this.DGV_LogError.DataPropertyName = "error";
            this.DGV_LogError.HeaderText = "Fehler";
            this.DGV_LogError.Name = "DGV_LogError";
            this.DGV_LogError.ReadOnly = true;
            this.DGV_LogError.Width = 120;
            //
            //DGV_LogDescription
            //
            this.DGV_LogDescription.DataPropertyName = "description";
            this.DGV_LogDescription.HeaderText = "Beschreibung";
            this.DGV_LogDescription.Name = "DGV_LogDescription";
            this.DGV_LogDescription.ReadOnly = true;
            this.DGV_LogDescription.Width = 425;
            //
            //DGV_LogRowID
            //
            this.DGV_LogRowID.DataPropertyName = "rowid";
            this.DGV_LogRowID.HeaderText = "Row ID";
            this.DGV_LogRowID.Name = "DGV_LogRowID";
            this.DGV_LogRowID.ReadOnly = true;
            this.DGV_LogRowID.Visible = false;
            //
            //LogData
            //
            this.LogData.DataSetName = "log";
            this.LogData.Tables.AddRange(new System.Data.DataTable[] {
				this.DT_Log
			});
            //
            //DT_Log
            //
            this.DT_Log.Columns.AddRange(new System.Data.DataColumn[] {
				this.DataColumn1,
				this.DataColumn2,
				this.DataColumn3,
				this.DataColumn4,
				this.DataColumn5
			});
            this.DT_Log.TableName = "log";
            //
            //DataColumn1
            //
            this.DataColumn1.AutoIncrement = true;
            this.DataColumn1.ColumnMapping = System.Data.MappingType.Attribute;
            this.DataColumn1.ColumnName = "id";
            this.DataColumn1.DataType = typeof(int);
            //
            //DataColumn2
            //
            this.DataColumn2.ColumnMapping = System.Data.MappingType.Attribute;
            this.DataColumn2.ColumnName = "date";
            this.DataColumn2.DataType = typeof(System.DateTime);
            //
            //DataColumn3
            //
            this.DataColumn3.ColumnMapping = System.Data.MappingType.Attribute;
            this.DataColumn3.ColumnName = "error";
            //
            //DataColumn4
            //
            this.DataColumn4.ColumnMapping = System.Data.MappingType.Attribute;
            this.DataColumn4.ColumnName = "description";
            //
            //DataColumn5
            //
            this.DataColumn5.ColumnMapping = System.Data.MappingType.Attribute;
            this.DataColumn5.ColumnName = "rowid";
            this.DataColumn5.DataType = typeof(int);
            //
            //FormLog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 578);
            this.Controls.Add(this.ViewLog);
            this.Controls.Add(this.B_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Log Information";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.ViewLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DT_Log)).EndInit();
            this.ResumeLayout(false);

        }

        internal virtual System.Windows.Forms.Button B_Close
        {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _B_Close; }
			// The setter takes B_Close_Click off the old button before it hooks it to the new one,
			// so the handler is attached once when InitializeComponent assigns the button and
			// never twice after a reassignment.
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = B_Close_Click;
				if (_B_Close != null) { _B_Close.Click -= eventHandler; }
				_B_Close = value;
				if (_B_Close != null) { _B_Close.Click += eventHandler; }
			}
		}
        private System.Windows.Forms.Button _B_Close;

        /// <summary>
        /// The grid's columns match table fields through DataPropertyName, so renaming a DataColumn
        /// means changing the matching grid column as well.
        /// </summary>
        internal virtual System.Windows.Forms.DataGridView ViewLog
        {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _ViewLog; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _ViewLog = value; }
		}
        private System.Windows.Forms.DataGridView _ViewLog;

        internal virtual System.Data.DataSet LogData
        {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _LogData; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _LogData = value; }
		}
        private System.Data.DataSet _LogData;

        /// <summary>
        /// Only reached through LogData.Tables["log"] at run time; the form code never touches this
        /// property after InitializeComponent.
        /// </summary>
        private System.Data.DataTable DT_Log
        {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _DT_Log; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _DT_Log = value; }
		}
        private System.Data.DataTable _DT_Log;

        /// <summary>
        /// The id column auto-increments, so rows added without an id still get unique integer
        /// values.
        /// </summary>
        internal virtual System.Data.DataColumn DataColumn1
        {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _DataColumn1; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _DataColumn1 = value; }
		}
        private System.Data.DataColumn _DataColumn1;

        internal virtual System.Data.DataColumn DataColumn2
        {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _DataColumn2; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _DataColumn2 = value; }
		}
        private System.Data.DataColumn _DataColumn2;

        internal virtual System.Data.DataColumn DataColumn3
        {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _DataColumn3; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _DataColumn3 = value; }
		}
        private System.Data.DataColumn _DataColumn3;

        internal virtual System.Data.DataColumn DataColumn4
        {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _DataColumn4; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _DataColumn4 = value; }
		}
        private System.Data.DataColumn _DataColumn4;

        /// <summary>
        /// The rowid column is typed int and read from the XML like the others, but its grid column
        /// is hidden, so users never see it.
        /// </summary>
        internal virtual System.Data.DataColumn DataColumn5
        {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _DataColumn5; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _DataColumn5 = value; }
		}
        private System.Data.DataColumn _DataColumn5;

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn DGV_LogID
        {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _DGV_LogID; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _DGV_LogID = value; }
		}
        private System.Windows.Forms.DataGridViewTextBoxColumn _DGV_LogID;

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn DGV_LogDate
        {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _DGV_LogDate; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _DGV_LogDate = value; }
		}
        private System.Windows.Forms.DataGridViewTextBoxColumn _DGV_LogDate;

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn DGV_LogError
        {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _DGV_LogError; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _DGV_LogError = value; }
		}
        private System.Windows.Forms.DataGridViewTextBoxColumn _DGV_LogError;

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn DGV_LogDescription
        {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _DGV_LogDescription; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _DGV_LogDescription = value; }
		}
        private System.Windows.Forms.DataGridViewTextBoxColumn _DGV_LogDescription;

        /// <summary>
        /// The only grid column that UpdateLanguage does not relabel, because it is hidden.
        /// </summary>
        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn DGV_LogRowID
        {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _DGV_LogRowID; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _DGV_LogRowID = value; }
		}
        private System.Windows.Forms.DataGridViewTextBoxColumn _DGV_LogRowID;

        /// <summary>
        /// Left null until UpdateLanguage copies FormMain's resource manager into it.
        /// </summary>
        private System.Resources.ResourceManager Language;

        /// <summary>
        /// The handlers are attached before InitializeComponent; Load fires only when the form is
        /// shown, so this order does not change when it runs.
        /// </summary>
        public FormLog()
        {
            Load += new System.EventHandler(FormLog_Load);
            Closing += new System.ComponentModel.CancelEventHandler(FormLog_Closing);
            InitializeComponent();
        }

        /// <summary>
        /// UpdateLanguage runs first so captions are in place even when the form closes straight
        /// away for lack of rows.
        /// </summary>
        private void FormLog_Load(object sender, System.EventArgs e) {
            UpdateLanguage();
            string logfile = null;
            // Read from FormProgress's default instance, so the caller must set ProgressType
            // before showing this form; with textCompare false the comparisons below are
            // case-sensitive, and CompareString treats null like an empty string.
            string progressType = BouquetEditorSuite.My.MyProject.Forms.FormProgress.ProgressType;
            if ((Operators.CompareString(progressType, "Error", false) == 0)) {
                // Each branch appends a fixed name under Logs, for example "PiconCheck" gives
                // bouqueteditorpath + "/Logs/PiconCheckLog.xml".
                logfile = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/ErrorLog.xml";
            } else if ((Operators.CompareString(progressType, "SymlinkCheck", false) == 0)) {
                logfile = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/SymlinkCheckLog.xml";
            } else if ((Operators.CompareString(progressType, "PiconCheck", false) == 0)) {
                logfile = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/PiconCheckLog.xml";
            } else if ((Operators.CompareString(progressType, "PiconCreate", false) == 0)) {
                logfile = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/PiconCreateLog.xml";
            } else if ((Operators.CompareString(progressType, "PiconConvert", false) == 0)) {
                logfile = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/PiconConvertLog.xml";
            } else if ((Operators.CompareString(progressType, "UnusedPiconCheck", false) == 0)) {
                logfile = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/UnusedPiconCheckLog.xml";
            } else if ((Operators.CompareString(progressType, "UnusedPiconRestore", false) == 0)) {
                logfile = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/UnusedPiconRestoreLog.xml";
            } else if ((Operators.CompareString(progressType, "UnusedPiconDelete", false) == 0)) {
                logfile = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/UnusedPiconDeleteLog.xml";
            } else if ((Operators.CompareString(progressType, "ImportLocalPicons", false) == 0)) {
                logfile = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/ImportLocalPiconsLog.xml";
            } else if ((Operators.CompareString(progressType, "ImportBoxPicons", false) == 0)) {
                logfile = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/ImportBoxPiconsLog.xml";
            } else if ((Operators.CompareString(progressType, "ExportLocalPicons", false) == 0)) {
                logfile = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/ExportLocalPiconsLog.xml";
            } else if ((Operators.CompareString(progressType, "ExportBoxPicons", false) == 0)) {
                logfile = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/ExportBoxPiconsLog.xml";
            } else if ((Operators.CompareString(progressType, "AirVideoConvert", false) == 0)) {
                logfile = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/AirVideoConvertLog.xml";
            } else if ((Operators.CompareString(progressType, "AirVideoDelete", false) == 0)) {
                logfile = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/AirVideoDeleteLog.xml";
            } else if ((Operators.CompareString(progressType, "ParseFile", false) == 0)) {
                // This is the one type whose file name is not simply the type plus "Log.xml";
                // "ParseFile" maps to ParseFileErrorLog.xml.
                logfile = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/ParseFileErrorLog.xml";
            }

            // When no branch matched, logfile stays null, File.Exists returns false, and the grid
            // stays unbound.
            if ((System.IO.File.Exists(logfile) == true)) {
                // ReadXml adds rows to the existing table, and the attribute mapping set on each
                // DataColumn lets the table read its fields from the attributes of each log
                // element.
                LogData.ReadXml(logfile);
                // Binding by table name makes the grid show that table through the columns defined
                // in InitializeComponent; AutoGenerateColumns is not changed here.
                ViewLog.DataSource = (object)LogData.Tables["log"];
            }

            // Covers a missing file, an unknown progress type and an empty log alike: with fewer
            // than one row the form closes from inside Load.
            if ((ViewLog.RowCount < 1))
                Close();
        }

        /// <summary>
        /// Clearing the rows keeps a later ReadXml on the same instance from adding the file's
        /// entries on top of the old ones.
        /// </summary>
        private void FormLog_Closing(object sender, System.EventArgs e) {
            LogData.Clear();
        }

        /// <summary>
        /// Public so it can be called again after the language changes; ResourceManager.GetString
        /// returns null for a missing key, which would leave that caption blank.
        /// </summary>
        public void UpdateLanguage() {
            Language = BouquetEditorSuite.My.MyProject.Forms.FormMain.Language;
            Text = Language.GetString("Log");
            // Columns are looked up by their Name, not their header text, so these keys keep
            // working after the headers are translated.
            ViewLog.Columns["DGV_LogID"].HeaderText = Language.GetString("ID");
            ViewLog.Columns["DGV_LogDate"].HeaderText = Language.GetString("Date");
            ViewLog.Columns["DGV_LogError"].HeaderText = Language.GetString("Error");
            ViewLog.Columns["DGV_LogDescription"].HeaderText = Language.GetString("Description");
            B_Close.Text = Language.GetString("Close");
        }

        /// <summary>
        /// Only closes the form; the dataset is cleared afterwards by the Closing handler.
        /// </summary>
        private void B_Close_Click(object sender, System.EventArgs e) {
            Close();
        }

    }
	
}
