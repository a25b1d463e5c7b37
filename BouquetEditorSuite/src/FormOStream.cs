using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BouquetEditorSuite
{
    /// <summary>
    /// Borderless white settings panel for the VLC path, deinterlace, visualization, reconnect and
    /// save options, and the infobar skin, delay and preview.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class FormOStream : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        [AccessedThroughProperty("GB_VLC")]
        private GroupBox _GB_VLC;
        [AccessedThroughProperty("CB_Deinterlace")]
        private ComboBox _CB_Deinterlace;
        [AccessedThroughProperty("LB_Deinterlace")]
        private Label _LB_Deinterlace;
        [AccessedThroughProperty("CB_Visualization")]
        private ComboBox _CB_Visualization;
        [AccessedThroughProperty("LB_Visualization")]
        private Label _LB_Visualization;
        [AccessedThroughProperty("LB_Path")]
        private Label _LB_Path;
        [AccessedThroughProperty("B_Path")]
        private Button _B_Path;
        [AccessedThroughProperty("TB_Path")]
        private TextBox _TB_Path;
        [AccessedThroughProperty("F_Folder")]
        private FolderBrowserDialog _F_Folder;
        [AccessedThroughProperty("GB_Infobar")]
        private GroupBox _GB_Infobar;
        [AccessedThroughProperty("TB_InfobarDelay")]
        private TextBox _TB_InfobarDelay;
        [AccessedThroughProperty("CB_Skins")]
        private ComboBox _CB_Skins;
        [AccessedThroughProperty("LB_Skins")]
        private Label _LB_Skins;
        [AccessedThroughProperty("B_InfobarPreview")]
        private Button _B_InfobarPreview;
        [AccessedThroughProperty("LB_InfobarDelay")]
        private Label _LB_InfobarDelay;
        [AccessedThroughProperty("C_EventChange")]
        private CheckBox _C_EventChange;
        [AccessedThroughProperty("C_Reconnect")]
        private CheckBox _C_Reconnect;
        [AccessedThroughProperty("C_SaveStream")]
        private CheckBox _C_SaveStream;
        [AccessedThroughProperty("LB_NoXP")]
        private Label _LB_NoXP;
        [AccessedThroughProperty("B_Update")]
        private Button _B_Update;

        public FormOStream()// Neuer Konstruktor
        {
            InitializeComponent();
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
        
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.GB_VLC = new System.Windows.Forms.GroupBox();
            this.B_Update = new System.Windows.Forms.Button();
            this.C_Reconnect = new System.Windows.Forms.CheckBox();
            this.C_SaveStream = new System.Windows.Forms.CheckBox();
            this.LB_Path = new System.Windows.Forms.Label();
            this.B_Path = new System.Windows.Forms.Button();
            this.TB_Path = new System.Windows.Forms.TextBox();
            this.CB_Visualization = new System.Windows.Forms.ComboBox();
            this.LB_Visualization = new System.Windows.Forms.Label();
            this.CB_Deinterlace = new System.Windows.Forms.ComboBox();
            this.LB_Deinterlace = new System.Windows.Forms.Label();
            this.F_Folder = new System.Windows.Forms.FolderBrowserDialog();
            this.GB_Infobar = new System.Windows.Forms.GroupBox();
            this.LB_NoXP = new System.Windows.Forms.Label();
            this.C_EventChange = new System.Windows.Forms.CheckBox();
            this.B_InfobarPreview = new System.Windows.Forms.Button();
            this.LB_InfobarDelay = new System.Windows.Forms.Label();
            this.TB_InfobarDelay = new System.Windows.Forms.TextBox();
            this.CB_Skins = new System.Windows.Forms.ComboBox();
            this.LB_Skins = new System.Windows.Forms.Label();
            this.GB_VLC.SuspendLayout();
            this.GB_Infobar.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_VLC
            // 
            this.GB_VLC.Controls.Add(this.B_Update);
            this.GB_VLC.Controls.Add(this.C_Reconnect);
            this.GB_VLC.Controls.Add(this.C_SaveStream);
            this.GB_VLC.Controls.Add(this.LB_Path);
            this.GB_VLC.Controls.Add(this.B_Path);
            this.GB_VLC.Controls.Add(this.TB_Path);
            this.GB_VLC.Controls.Add(this.CB_Visualization);
            this.GB_VLC.Controls.Add(this.LB_Visualization);
            this.GB_VLC.Controls.Add(this.CB_Deinterlace);
            this.GB_VLC.Controls.Add(this.LB_Deinterlace);
            this.GB_VLC.Location = new System.Drawing.Point(36, 22);
            this.GB_VLC.Name = "GB_VLC";
            this.GB_VLC.Size = new System.Drawing.Size(308, 176);
            this.GB_VLC.TabIndex = 24;
            this.GB_VLC.TabStop = false;
            this.GB_VLC.Text = "VLC";
            // 
            // B_Update
            // 
            this.B_Update.Location = new System.Drawing.Point(278, 34);
            this.B_Update.Name = "B_Update";
            this.B_Update.Size = new System.Drawing.Size(23, 23);
            this.B_Update.TabIndex = 3;
            this.B_Update.Text = "U";
            this.B_Update.UseVisualStyleBackColor = true;
            // 
            // C_Reconnect
            // 
            this.C_Reconnect.AutoSize = true;
            this.C_Reconnect.Location = new System.Drawing.Point(72, 128);
            this.C_Reconnect.Name = "C_Reconnect";
            this.C_Reconnect.Size = new System.Drawing.Size(165, 17);
            this.C_Reconnect.TabIndex = 6;
            this.C_Reconnect.Text = "Automatisch wiederverbinden";
            this.C_Reconnect.UseVisualStyleBackColor = true;
            // 
            // C_SaveStream
            // 
            this.C_SaveStream.AutoSize = true;
            this.C_SaveStream.Location = new System.Drawing.Point(72, 147);
            this.C_SaveStream.Name = "C_SaveStream";
            this.C_SaveStream.Size = new System.Drawing.Size(108, 17);
            this.C_SaveStream.TabIndex = 7;
            this.C_SaveStream.Text = "Stream speichern";
            this.C_SaveStream.UseVisualStyleBackColor = true;
            // 
            // LB_Path
            // 
            this.LB_Path.AutoSize = true;
            this.LB_Path.Location = new System.Drawing.Point(11, 19);
            this.LB_Path.Name = "LB_Path";
            this.LB_Path.Size = new System.Drawing.Size(29, 13);
            this.LB_Path.TabIndex = 33;
            this.LB_Path.Text = "Pfad";
            // 
            // B_Path
            // 
            this.B_Path.Location = new System.Drawing.Point(185, 34);
            this.B_Path.Name = "B_Path";
            this.B_Path.Size = new System.Drawing.Size(92, 23);
            this.B_Path.TabIndex = 2;
            this.B_Path.Text = "Durchsuchen";
            this.B_Path.UseVisualStyleBackColor = true;
            // 
            // TB_Path
            // 
            this.TB_Path.Location = new System.Drawing.Point(14, 36);
            this.TB_Path.Name = "TB_Path";
            this.TB_Path.ReadOnly = true;
            this.TB_Path.Size = new System.Drawing.Size(166, 20);
            this.TB_Path.TabIndex = 1;
            // 
            // CB_Visualization
            // 
            this.CB_Visualization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Visualization.FormattingEnabled = true;
            this.CB_Visualization.Location = new System.Drawing.Point(113, 96);
            this.CB_Visualization.Name = "CB_Visualization";
            this.CB_Visualization.Size = new System.Drawing.Size(121, 21);
            this.CB_Visualization.TabIndex = 5;
            // 
            // LB_Visualization
            // 
            this.LB_Visualization.Location = new System.Drawing.Point(6, 99);
            this.LB_Visualization.Name = "LB_Visualization";
            this.LB_Visualization.Size = new System.Drawing.Size(101, 13);
            this.LB_Visualization.TabIndex = 29;
            this.LB_Visualization.Text = "Visualization";
            this.LB_Visualization.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CB_Deinterlace
            // 
            this.CB_Deinterlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Deinterlace.FormattingEnabled = true;
            this.CB_Deinterlace.Location = new System.Drawing.Point(113, 69);
            this.CB_Deinterlace.Name = "CB_Deinterlace";
            this.CB_Deinterlace.Size = new System.Drawing.Size(121, 21);
            this.CB_Deinterlace.TabIndex = 4;
            // 
            // LB_Deinterlace
            // 
            this.LB_Deinterlace.Location = new System.Drawing.Point(6, 72);
            this.LB_Deinterlace.Name = "LB_Deinterlace";
            this.LB_Deinterlace.Size = new System.Drawing.Size(101, 13);
            this.LB_Deinterlace.TabIndex = 27;
            this.LB_Deinterlace.Text = "Deinterlace";
            this.LB_Deinterlace.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // F_Folder
            // 
            this.F_Folder.RootFolder = System.Environment.SpecialFolder.Programs;
            // 
            // GB_Infobar
            // 
            this.GB_Infobar.Controls.Add(this.LB_NoXP);
            this.GB_Infobar.Controls.Add(this.C_EventChange);
            this.GB_Infobar.Controls.Add(this.B_InfobarPreview);
            this.GB_Infobar.Controls.Add(this.LB_InfobarDelay);
            this.GB_Infobar.Controls.Add(this.TB_InfobarDelay);
            this.GB_Infobar.Controls.Add(this.CB_Skins);
            this.GB_Infobar.Controls.Add(this.LB_Skins);
            this.GB_Infobar.Location = new System.Drawing.Point(36, 216);
            this.GB_Infobar.Name = "GB_Infobar";
            this.GB_Infobar.Size = new System.Drawing.Size(308, 197);
            this.GB_Infobar.TabIndex = 25;
            this.GB_Infobar.TabStop = false;
            this.GB_Infobar.Text = "Infobar";
            // 
            // LB_NoXP
            // 
            this.LB_NoXP.AutoSize = true;
            this.LB_NoXP.Location = new System.Drawing.Point(40, 147);
            this.LB_NoXP.Name = "LB_NoXP";
            this.LB_NoXP.Size = new System.Drawing.Size(225, 26);
            this.LB_NoXP.TabIndex = 26;
            this.LB_NoXP.Text = "Achtung!\r\nDie Infobar funktioniert erst ab Windows Vista.\r\n";
            // 
            // C_EventChange
            // 
            this.C_EventChange.AutoSize = true;
            this.C_EventChange.Location = new System.Drawing.Point(53, 78);
            this.C_EventChange.Name = "C_EventChange";
            this.C_EventChange.Size = new System.Drawing.Size(212, 17);
            this.C_EventChange.TabIndex = 10;
            this.C_EventChange.Text = "Infobar bei Sendungswechsel anzeigen";
            this.C_EventChange.UseVisualStyleBackColor = true;
            // 
            // B_InfobarPreview
            // 
            this.B_InfobarPreview.Location = new System.Drawing.Point(121, 104);
            this.B_InfobarPreview.Name = "B_InfobarPreview";
            this.B_InfobarPreview.Size = new System.Drawing.Size(75, 23);
            this.B_InfobarPreview.TabIndex = 11;
            this.B_InfobarPreview.Text = "Vorschau";
            this.B_InfobarPreview.UseVisualStyleBackColor = true;
            // 
            // LB_InfobarDelay
            // 
            this.LB_InfobarDelay.AutoSize = true;
            this.LB_InfobarDelay.Location = new System.Drawing.Point(138, 55);
            this.LB_InfobarDelay.Name = "LB_InfobarDelay";
            this.LB_InfobarDelay.Size = new System.Drawing.Size(102, 13);
            this.LB_InfobarDelay.TabIndex = 4;
            this.LB_InfobarDelay.Text = "Sekunden anzeigen";
            // 
            // TB_InfobarDelay
            // 
            this.TB_InfobarDelay.Location = new System.Drawing.Point(104, 52);
            this.TB_InfobarDelay.Name = "TB_InfobarDelay";
            this.TB_InfobarDelay.Size = new System.Drawing.Size(28, 20);
            this.TB_InfobarDelay.TabIndex = 9;
            this.TB_InfobarDelay.Text = "5";
            // 
            // CB_Skins
            // 
            this.CB_Skins.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Skins.FormattingEnabled = true;
            this.CB_Skins.Location = new System.Drawing.Point(88, 21);
            this.CB_Skins.Name = "CB_Skins";
            this.CB_Skins.Size = new System.Drawing.Size(185, 21);
            this.CB_Skins.TabIndex = 8;
            // 
            // LB_Skins
            // 
            this.LB_Skins.AutoSize = true;
            this.LB_Skins.Location = new System.Drawing.Point(36, 24);
            this.LB_Skins.Name = "LB_Skins";
            this.LB_Skins.Size = new System.Drawing.Size(28, 13);
            this.LB_Skins.TabIndex = 0;
            this.LB_Skins.Text = "Skin";
            // 
            // FormOStream
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(380, 450);
            this.Controls.Add(this.GB_Infobar);
            this.Controls.Add(this.GB_VLC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOStream";
            this.Text = "FormStream";
            this.GB_VLC.ResumeLayout(false);
            this.GB_VLC.PerformLayout();
            this.GB_Infobar.ResumeLayout(false);
            this.GB_Infobar.PerformLayout();
            this.ResumeLayout(false);

        }
        
        /// <summary>
        /// Synchronized locks the form instance while the control is set.
        /// </summary>
        internal virtual GroupBox GB_VLC
        {
            get
            {
                return _GB_VLC;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GB_VLC = value;
            }
        }
        
        internal virtual ComboBox CB_Deinterlace
        {
            get
            {
                return _CB_Deinterlace;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _CB_Deinterlace = value;
            }
        }
        
        internal virtual Label LB_Deinterlace
        {
            get
            {
                return _LB_Deinterlace;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LB_Deinterlace = value;
            }
        }
        
        internal virtual ComboBox CB_Visualization
        {
            get
            {
                return _CB_Visualization;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _CB_Visualization = value;
            }
        }
        
        internal virtual Label LB_Visualization
        {
            get
            {
                return _LB_Visualization;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LB_Visualization = value;
            }
        }
        
        internal virtual Label LB_Path
        {
            get
            {
                return _LB_Path;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LB_Path = value;
            }
        }
        
        internal virtual Button B_Path
        {
            get
            {
                return _B_Path;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate for the same method and target compares equal, so -= removes the
                // handler from the old button before the new one gets it. Replacing the button
                // never leaves two subscriptions.
                EventHandler eventHandler = new EventHandler(B_Path_Click);
                if (_B_Path != null)
                {
                    _B_Path.Click -= eventHandler;
                }
                _B_Path = value;
                if (_B_Path != null)
                {
                    _B_Path.Click += eventHandler;
                }
            }
        }
        
        internal virtual TextBox TB_Path
        {
            get
            {
                return _TB_Path;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TB_Path = value;
            }
        }
        
        internal virtual FolderBrowserDialog F_Folder
        {
            get
            {
                return _F_Folder;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _F_Folder = value;
            }
        }
        
        internal virtual GroupBox GB_Infobar
        {
            get
            {
                return _GB_Infobar;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GB_Infobar = value;
            }
        }
        
        internal virtual TextBox TB_InfobarDelay
        {
            get
            {
                return _TB_InfobarDelay;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TB_InfobarDelay = value;
            }
        }
        
        internal virtual ComboBox CB_Skins
        {
            get
            {
                return _CB_Skins;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _CB_Skins = value;
            }
        }
        
        internal virtual Label LB_Skins
        {
            get
            {
                return _LB_Skins;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LB_Skins = value;
            }
        }
        
        internal virtual Button B_InfobarPreview
        {
            get
            {
                return _B_InfobarPreview;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // As with B_Path, the Click handler moves with the button.
                EventHandler eventHandler = new EventHandler(B_Infobar_Click);
                if (_B_InfobarPreview != null)
                {
                    _B_InfobarPreview.Click -= eventHandler;
                }
                _B_InfobarPreview = value;
                if (_B_InfobarPreview != null)
                {
                    _B_InfobarPreview.Click += eventHandler;
                }
            }
        }
        
        internal virtual Label LB_InfobarDelay
        {
            get
            {
                return _LB_InfobarDelay;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LB_InfobarDelay = value;
            }
        }
        
        internal virtual CheckBox C_EventChange
        {
            get
            {
                return _C_EventChange;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _C_EventChange = value;
            }
        }
        
        internal virtual CheckBox C_Reconnect
        {
            get
            {
                return _C_Reconnect;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _C_Reconnect = value;
            }
        }
        
        internal virtual CheckBox C_SaveStream
        {
            get
            {
                return _C_SaveStream;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _C_SaveStream = value;
            }
        }
        
        internal virtual Label LB_NoXP
        {
            get
            {
                return _LB_NoXP;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LB_NoXP = value;
            }
        }
        
        internal virtual Button B_Update
        {
            get
            {
                return _B_Update;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // As with B_Path, the Click handler moves with the button.
                EventHandler eventHandler = new EventHandler(B_Update_Click);
                if (_B_Update != null)
                {
                    _B_Update.Click -= eventHandler;
                }
                _B_Update = value;
                if (_B_Update != null)
                {
                    _B_Update.Click += eventHandler;
                }
            }
        }
        
        /// <summary>
        /// Accepts "width;height" with 1 to 4 digits each: "1280;720" is true, while "1280",
        /// "12345;720" and "1280;" are false. The regex alone would allow no ";" part; the Contains
        /// check makes it required. size must not be null.
        /// </summary>
        public bool RegexSize(string size)
        {
            string stringTest = "^\\d{1,4}(\\;\\d{1,4})?$";
            if (size.Contains(";") == false || Operators.CompareString(size, "", false) == 0)
            {
                return false;
            }
            if (Regex.IsMatch(size, stringTest))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        
        private void SizeFormat(object sender, EventArgs e)
        {
            if (RegexSize(((TextBox)sender).Text))
            {
                // Only one box is tracked in FormOptions. A valid value clears the error only if
                // this box is the recorded one, so it never clears another box's error. sender
                // must be a TextBox.
                if (Operators.CompareString(My.MyProject.Forms.FormOptions.TBErrorName, ((TextBox)sender).Name, false) == 0)
                {
                    ((TextBox)sender).BackColor = System.Drawing.Color.White;
                    My.MyProject.Forms.FormOptions.TBError = false;
                    My.MyProject.Forms.FormOptions.TBErrorName = "";
                }
            }
            else
            {
                ((TextBox)sender).BackColor = System.Drawing.Color.Red;
                // On a bad value this box becomes the recorded one, the message shows and focus
                // goes back to it.
                My.MyProject.Forms.FormOptions.TBError = true;
                My.MyProject.Forms.FormOptions.TBErrorName = ((TextBox)sender).Name;
                global::Microsoft.VisualBasic.Interaction.MsgBox(My.MyProject.Forms.FormMain.Language.GetString("SizeFormatError"), MsgBoxStyle.Information, My.MyProject.Forms.FormMain.Language.GetString("FormatError"));
                ((TextBox)sender).Focus();
            }
        }
        
        private void B_Path_Click(object sender, EventArgs e)
        {
            // Overrides the designer's Programs root each time the dialog opens.
            F_Folder.RootFolder = System.Environment.SpecialFolder.MyComputer;
            if (F_Folder.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				if (System.IO.Directory.Exists(F_Folder.SelectedPath)) {
					TB_Path.Text = F_Folder.SelectedPath;
					// The selected path is non-empty here, so Length - 1 is at least 0 and the
					// caret goes to the end of the path.
					TB_Path.SelectionStart = TB_Path.Text.Length - 1;
				}
			}
        }
        
        private void B_Infobar_Click(object sender, EventArgs e)
        {
            // If no skin is selected, the path becomes "Skins//preview.png".
            System.Drawing.Image red = BouquetEditorSuite.My.MyProject.Forms.FormMain.OpenImage(My.MySettingsProperty.Settings.bouqueteditorpath + "/Skins/" + CB_Skins.SelectedItem + "/preview.png");
			BouquetEditorSuite.My.MyProject.Forms.FormScreenshot.P_Screenshot.Image = red;
			// The window is 6 wider and 24 taller than the image, e.g. 720×576 gives 726×600.
			BouquetEditorSuite.My.MyProject.Forms.FormScreenshot.Width = red.Width + 6;
			BouquetEditorSuite.My.MyProject.Forms.FormScreenshot.Height = red.Height + 24;
			// Show is modeless, so this click returns at once.
			BouquetEditorSuite.My.MyProject.Forms.FormScreenshot.Show();
        }
        
        private void B_Update_Click(object sender, EventArgs e)
        {
            // The setting is stored before the copier starts. The argument is VLC plus the quoted
            // path, e.g. VLC "D:\Tools\VLC".
            My.MySettingsProperty.Settings.vlc = TB_Path.Text;
			Process process = new Process();
			process.StartInfo.FileName = System.Windows.Forms.Application.StartupPath + "/File Copy.exe";
			process.StartInfo.Arguments = "VLC \"" + My.MySettingsProperty.Settings.vlc + "\"";
			process.StartInfo.CreateNoWindow = true;
			process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
			// Verb is honoured only with shell execution, so runas needs UseShellExecute true.
			process.StartInfo.UseShellExecute = true;
			// Major version 6 and above is Windows Vista and later, where the copier is started
			// elevated.
			if (Environment.OSVersion.Version.Major >= 6)
            {
				process.StartInfo.Verb = "runas";
			}
			// Other start failures, such as a missing File Copy.exe, are not caught here.
			try
			{
				process.Start();
			}
			catch (Win32Exception ex) when (ex.NativeErrorCode == 1223)
			{
				// 1223 (ERROR_CANCELLED): the user declined the elevation prompt.
				return;
			}
			// Blocks the UI thread until the copier exits.
			process.WaitForExit();
        }
    }
}
