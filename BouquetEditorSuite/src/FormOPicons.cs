/*
 * Builds a borderless page of picon options and checks each edit against the saved settings, which
 * this code only reads and never writes. InitializeComponent assigns every control through its
 * property, and those setters attach the event handlers, so the page reacts to input only after
 * the constructor has run. Change handlers compare a control's value with its setting and write
 * FormOptions.Restart. LostFocus handlers run RegexSize or RegexSpecialChar, colour the box red or
 * white, and update FormOptions.TBError and TBErrorName. Because that state lives on FormOptions,
 * the last handler to run decides its value.
 */
namespace BouquetEditorSuite
{
    using BouquetEditorSuite.My;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// Options page for channel logos, shown without a border inside the main options form. Its
    /// handlers report two things through FormOptions: Restart, when a value differs from the saved
    /// setting, and TBError/TBErrorName, when a text box holds input that fails validation.
    /// </summary>
    [DesignerGenerated]
    public class FormOPicons : Form
    {
        /// <summary>
        /// Dispose releases this container only when it is not null. InitializeComponent never
        /// assigns it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Each backing field pairs with the property of the same name without the underscore.
        /// Assigning the property rather than the field attaches a control's event handlers, so
        /// code that writes these fields directly leaves the control without handlers.
        /// </summary>
        [AccessedThroughProperty("GB_Picons")]
        private GroupBox _GB_Picons;
        [AccessedThroughProperty("C_TransparentError")]
        private CheckBox _C_TransparentError;
        [AccessedThroughProperty("LB_Color")]
        private Label _LB_Color;
        [AccessedThroughProperty("P_Color")]
        private PictureBox _P_Color;
        [AccessedThroughProperty("C_ExportPiconsInside")]
        private CheckBox _C_ExportPiconsInside;
        [AccessedThroughProperty("LB_SpecialCharDesc")]
        private Label _LB_SpecialCharDesc;
        [AccessedThroughProperty("TB_SpecialChar")]
        private TextBox _TB_SpecialChar;
        [AccessedThroughProperty("LB_SpecialChar")]
        private Label _LB_SpecialChar;
        [AccessedThroughProperty("C_SymlinksType")]
        private CheckBox _C_SymlinksType;
        [AccessedThroughProperty("GB_PiconSize")]
        private GroupBox _GB_PiconSize;
        [AccessedThroughProperty("LB_3DPiconSize")]
        private Label _LB_3DPiconSize;
        [AccessedThroughProperty("TB_3DPiconSize")]
        private TextBox _TB_3DPiconSize;
        [AccessedThroughProperty("LB_SDPiconSize")]
        private Label _LB_SDPiconSize;
        [AccessedThroughProperty("LB_HDPiconSize")]
        private Label _LB_HDPiconSize;
        [AccessedThroughProperty("TB_SDPiconSize")]
        private TextBox _TB_SDPiconSize;
        [AccessedThroughProperty("TB_HDPiconSize")]
        private TextBox _TB_HDPiconSize;
        [AccessedThroughProperty("C_PiconType")]
        private ComboBox _C_PiconType;
        [AccessedThroughProperty("C_PiconStyle")]
        private ComboBox _C_PiconStyle;
        [AccessedThroughProperty("LB_PiconType")]
        private Label _LB_PiconType;
        [AccessedThroughProperty("LB_PiconStyle")]
        private Label _LB_PiconStyle;
        [AccessedThroughProperty("C_LinkBouquetChannels")]
        private CheckBox _C_LinkBouquetChannels;
        [AccessedThroughProperty("D_Color")]
        private ColorDialog _D_Color;
        [AccessedThroughProperty("C_ToLowerName")]
        private CheckBox _C_ToLowerName;
        [AccessedThroughProperty("P_DefaultPicon")]
        private PictureBox _P_DefaultPicon;
        [AccessedThroughProperty("LB_DefaultPicon")]
        private Label _LB_DefaultPicon;
        [AccessedThroughProperty("F_Open")]
        private OpenFileDialog _F_Open;

        /// <summary>
        /// InitializeComponent assigns the eight controls that have handlers through their
        /// properties, so all handlers are attached before the constructor returns.
        /// </summary>
        public FormOPicons()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The debugger steps over this designer-style method.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure base.Dispose runs even if disposing the components
            // throws.
            try
            {
                // When disposing is false, only base.Dispose runs and the component container is
                // left alone.
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds the control tree. Layout is suspended on both group boxes and the form until
        /// every control is added and sized, so layout runs once at the end. The Name values set
        /// here are the exact strings that SizeFormat and the TBErrorName checks compare against.
        /// The size boxes start with "100;60" for HD and "72;50" for SD and 3D. Both combo boxes
        /// are DropDownList and get no items here, so SelectedItem stays null until items are added
        /// and one is selected.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.GB_Picons = new GroupBox();
            this.LB_DefaultPicon = new Label();
            this.P_DefaultPicon = new PictureBox();
            this.C_ToLowerName = new CheckBox();
            this.C_LinkBouquetChannels = new CheckBox();
            this.C_TransparentError = new CheckBox();
            this.LB_Color = new Label();
            this.P_Color = new PictureBox();
            this.C_ExportPiconsInside = new CheckBox();
            this.LB_SpecialCharDesc = new Label();
            this.TB_SpecialChar = new TextBox();
            this.LB_SpecialChar = new Label();
            this.C_SymlinksType = new CheckBox();
            this.GB_PiconSize = new GroupBox();
            this.LB_3DPiconSize = new Label();
            this.TB_3DPiconSize = new TextBox();
            this.LB_SDPiconSize = new Label();
            this.LB_HDPiconSize = new Label();
            this.TB_SDPiconSize = new TextBox();
            this.TB_HDPiconSize = new TextBox();
            this.C_PiconType = new ComboBox();
            this.C_PiconStyle = new ComboBox();
            this.LB_PiconType = new Label();
            this.LB_PiconStyle = new Label();
            this.D_Color = new ColorDialog();
            this.F_Open = new OpenFileDialog();
            this.GB_Picons.SuspendLayout();
            ((ISupportInitialize) this.P_DefaultPicon).BeginInit();
            ((ISupportInitialize) this.P_Color).BeginInit();
            this.GB_PiconSize.SuspendLayout();
            base.SuspendLayout();
            this.GB_Picons.Controls.Add(this.LB_DefaultPicon);
            this.GB_Picons.Controls.Add(this.P_DefaultPicon);
            this.GB_Picons.Controls.Add(this.C_ToLowerName);
            this.GB_Picons.Controls.Add(this.C_LinkBouquetChannels);
            this.GB_Picons.Controls.Add(this.C_TransparentError);
            this.GB_Picons.Controls.Add(this.LB_Color);
            this.GB_Picons.Controls.Add(this.P_Color);
            this.GB_Picons.Controls.Add(this.C_ExportPiconsInside);
            this.GB_Picons.Controls.Add(this.LB_SpecialCharDesc);
            this.GB_Picons.Controls.Add(this.TB_SpecialChar);
            this.GB_Picons.Controls.Add(this.LB_SpecialChar);
            this.GB_Picons.Controls.Add(this.C_SymlinksType);
            this.GB_Picons.Controls.Add(this.GB_PiconSize);
            this.GB_Picons.Controls.Add(this.C_PiconType);
            this.GB_Picons.Controls.Add(this.C_PiconStyle);
            this.GB_Picons.Controls.Add(this.LB_PiconType);
            this.GB_Picons.Controls.Add(this.LB_PiconStyle);
            this.GB_Picons.Location = new Point(0x23, 0x18);
            this.GB_Picons.Name = "GB_Picons";
            this.GB_Picons.Size = new Size(0x137, 0x19e);
            this.GB_Picons.TabIndex = 20;
            this.GB_Picons.TabStop = false;
            this.GB_Picons.Text = "Picons";
            this.LB_DefaultPicon.Location = new Point(20, 0x7b);
            this.LB_DefaultPicon.Name = "LB_DefaultPicon";
            this.LB_DefaultPicon.Size = new Size(0x5d, 13);
            this.LB_DefaultPicon.TabIndex = 0x2f;
            this.LB_DefaultPicon.Text = "Default Picon";
            this.LB_DefaultPicon.TextAlign = ContentAlignment.MiddleCenter;
            this.P_DefaultPicon.BorderStyle = BorderStyle.FixedSingle;
            this.P_DefaultPicon.Location = new Point(0x74, 100);
            this.P_DefaultPicon.Name = "P_DefaultPicon";
            this.P_DefaultPicon.Size = new Size(100, 60);
            this.P_DefaultPicon.SizeMode = PictureBoxSizeMode.Zoom;
            this.P_DefaultPicon.TabIndex = 0x2e;
            this.P_DefaultPicon.TabStop = false;
            this.C_ToLowerName.AutoSize = true;
            this.C_ToLowerName.Location = new Point(0x23, 270);
            this.C_ToLowerName.Name = "C_ToLowerName";
            this.C_ToLowerName.Size = new Size(214, 0x11);
            this.C_ToLowerName.TabIndex = 8;
            this.C_ToLowerName.Text = "Piconnamen beim Export kleinschreiben";
            this.C_ToLowerName.UseVisualStyleBackColor = true;
            this.C_LinkBouquetChannels.AutoSize = true;
            this.C_LinkBouquetChannels.Location = new Point(0x23, 0xec);
            this.C_LinkBouquetChannels.Name = "C_LinkBouquetChannels";
            this.C_LinkBouquetChannels.Size = new Size(0xcb, 0x11);
            this.C_LinkBouquetChannels.TabIndex = 6;
            this.C_LinkBouquetChannels.Text = "Link für Umbenannte Kanäle erstellen";
            this.C_LinkBouquetChannels.UseVisualStyleBackColor = true;
            this.C_TransparentError.AutoSize = true;
            this.C_TransparentError.Location = new Point(0x23, 0xfd);
            this.C_TransparentError.Name = "C_TransparentError";
            this.C_TransparentError.Size = new Size(0xd3, 0x11);
            this.C_TransparentError.TabIndex = 7;
            this.C_TransparentError.Text = "Transparente Picons als Error anzeigen";
            this.C_TransparentError.UseVisualStyleBackColor = true;
            this.LB_Color.Location = new Point(20, 0xab);
            this.LB_Color.Name = "LB_Color";
            this.LB_Color.Size = new Size(0x5d, 13);
            this.LB_Color.TabIndex = 40;
            this.LB_Color.Text = "Farbe";
            this.LB_Color.TextAlign = ContentAlignment.MiddleCenter;
            this.P_Color.BorderStyle = BorderStyle.FixedSingle;
            this.P_Color.Location = new Point(0x74, 0xa6);
            this.P_Color.Name = "P_Color";
            this.P_Color.Size = new Size(0x18, 0x15);
            this.P_Color.TabIndex = 0x27;
            this.P_Color.TabStop = false;
            this.C_ExportPiconsInside.AutoSize = true;
            this.C_ExportPiconsInside.Location = new Point(0x23, 0xdb);
            this.C_ExportPiconsInside.Name = "C_ExportPiconsInside";
            this.C_ExportPiconsInside.Size = new Size(0xf7, 0x11);
            this.C_ExportPiconsInside.TabIndex = 5;
            this.C_ExportPiconsInside.Text = "Picons beim Exportieren in der Datei Speichern";
            this.C_ExportPiconsInside.UseVisualStyleBackColor = true;
            this.LB_SpecialCharDesc.AutoSize = true;
            this.LB_SpecialCharDesc.Location = new Point(0xbb, 0x4d);
            this.LB_SpecialCharDesc.Name = "LB_SpecialCharDesc";
            this.LB_SpecialCharDesc.Size = new Size(0x52, 13);
            this.LB_SpecialCharDesc.TabIndex = 0x22;
            this.LB_SpecialCharDesc.Text = "ersetzt ( *?\"<>| )";
            this.TB_SpecialChar.Location = new Point(0x74, 0x4a);
            this.TB_SpecialChar.Name = "TB_SpecialChar";
            this.TB_SpecialChar.Size = new Size(0x38, 20);
            this.TB_SpecialChar.TabIndex = 3;
            this.LB_SpecialChar.Location = new Point(20, 0x4d);
            this.LB_SpecialChar.Name = "LB_SpecialChar";
            this.LB_SpecialChar.Size = new Size(0x5d, 13);
            this.LB_SpecialChar.TabIndex = 0x1f;
            this.LB_SpecialChar.Text = "Sonderzeichen";
            this.LB_SpecialChar.TextAlign = ContentAlignment.MiddleCenter;
            this.C_SymlinksType.AutoSize = true;
            this.C_SymlinksType.Location = new Point(0x23, 0xca);
            this.C_SymlinksType.Name = "C_SymlinksType";
            this.C_SymlinksType.Size = new Size(0xc2, 0x11);
            this.C_SymlinksType.TabIndex = 4;
            this.C_SymlinksType.Text = "Create additional symlinks on export";
            this.C_SymlinksType.UseVisualStyleBackColor = true;
            this.GB_PiconSize.Controls.Add(this.LB_3DPiconSize);
            this.GB_PiconSize.Controls.Add(this.TB_3DPiconSize);
            this.GB_PiconSize.Controls.Add(this.LB_SDPiconSize);
            this.GB_PiconSize.Controls.Add(this.LB_HDPiconSize);
            this.GB_PiconSize.Controls.Add(this.TB_SDPiconSize);
            this.GB_PiconSize.Controls.Add(this.TB_HDPiconSize);
            this.GB_PiconSize.Location = new Point(70, 0x12d);
            this.GB_PiconSize.Name = "GB_PiconSize";
            this.GB_PiconSize.Size = new Size(0x9f, 100);
            this.GB_PiconSize.TabIndex = 20;
            this.GB_PiconSize.TabStop = false;
            this.GB_PiconSize.Text = "Picongrösse";
            this.LB_3DPiconSize.Location = new Point(13, 0x48);
            this.LB_3DPiconSize.Name = "LB_3DPiconSize";
            this.LB_3DPiconSize.Size = new Size(0x47, 13);
            this.LB_3DPiconSize.TabIndex = 0x1c;
            this.LB_3DPiconSize.Text = "3D Picons";
            this.LB_3DPiconSize.TextAlign = ContentAlignment.MiddleCenter;
            this.TB_3DPiconSize.Location = new Point(0x5b, 0x45);
            this.TB_3DPiconSize.Name = "TB_3DPiconSize";
            this.TB_3DPiconSize.Size = new Size(0x31, 20);
            this.TB_3DPiconSize.TabIndex = 11;
            this.TB_3DPiconSize.Text = "72;50";
            this.LB_SDPiconSize.Location = new Point(13, 0x2f);
            this.LB_SDPiconSize.Name = "LB_SDPiconSize";
            this.LB_SDPiconSize.Size = new Size(0x47, 13);
            this.LB_SDPiconSize.TabIndex = 0x1a;
            this.LB_SDPiconSize.Text = "SD Picons";
            this.LB_SDPiconSize.TextAlign = ContentAlignment.MiddleCenter;
            this.LB_HDPiconSize.Location = new Point(13, 0x16);
            this.LB_HDPiconSize.Name = "LB_HDPiconSize";
            this.LB_HDPiconSize.Size = new Size(0x47, 13);
            this.LB_HDPiconSize.TabIndex = 0x19;
            this.LB_HDPiconSize.Text = "HD Picons";
            this.LB_HDPiconSize.TextAlign = ContentAlignment.MiddleCenter;
            this.TB_SDPiconSize.Location = new Point(0x5b, 0x2c);
            this.TB_SDPiconSize.Name = "TB_SDPiconSize";
            this.TB_SDPiconSize.Size = new Size(0x31, 20);
            this.TB_SDPiconSize.TabIndex = 10;
            this.TB_SDPiconSize.Text = "72;50";
            this.TB_HDPiconSize.Location = new Point(0x5b, 0x13);
            this.TB_HDPiconSize.Name = "TB_HDPiconSize";
            this.TB_HDPiconSize.Size = new Size(0x31, 20);
            this.TB_HDPiconSize.TabIndex = 9;
            this.TB_HDPiconSize.Text = "100;60";
            this.C_PiconType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.C_PiconType.FormattingEnabled = true;
            this.C_PiconType.Location = new Point(0x74, 0x10);
            this.C_PiconType.Name = "C_PiconType";
            this.C_PiconType.Size = new Size(0x58, 21);
            this.C_PiconType.TabIndex = 1;
            this.C_PiconStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.C_PiconStyle.FormattingEnabled = true;
            this.C_PiconStyle.Location = new Point(0x74, 0x2b);
            this.C_PiconStyle.Name = "C_PiconStyle";
            this.C_PiconStyle.Size = new Size(0x58, 21);
            this.C_PiconStyle.TabIndex = 2;
            this.LB_PiconType.Location = new Point(20, 0x13);
            this.LB_PiconType.Name = "LB_PiconType";
            this.LB_PiconType.Size = new Size(0x5d, 13);
            this.LB_PiconType.TabIndex = 3;
            this.LB_PiconType.Text = "Picontyp";
            this.LB_PiconType.TextAlign = ContentAlignment.MiddleCenter;
            this.LB_PiconStyle.Location = new Point(20, 0x2f);
            this.LB_PiconStyle.Name = "LB_PiconStyle";
            this.LB_PiconStyle.Size = new Size(0x5d, 13);
            this.LB_PiconStyle.TabIndex = 4;
            this.LB_PiconStyle.Text = "Piconstyle";
            this.LB_PiconStyle.TextAlign = ContentAlignment.MiddleCenter;
            this.D_Color.AnyColor = true;
            this.D_Color.Color = Color.Transparent;
            this.F_Open.FileName = "Default Picon";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(380, 450);
            base.Controls.Add(this.GB_Picons);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            base.Name = "FormOPicons";
            this.Text = "FormPicons";
            this.GB_Picons.ResumeLayout(false);
            this.GB_Picons.PerformLayout();
            ((ISupportInitialize) this.P_DefaultPicon).EndInit();
            ((ISupportInitialize) this.P_Color).EndInit();
            this.GB_PiconSize.ResumeLayout(false);
            this.GB_PiconSize.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Controls without event handlers just store the value. The setter only swaps the field
        /// and leaves Controls collections unchanged.
        /// </summary>
        internal virtual GroupBox GB_Picons
        {
            get => 
                this._GB_Picons;
            // The Synchronized setters lock on the form instance.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._GB_Picons = value;
            }
        }

        /// <summary>
        /// Plain store. The checkbox has no handler on this page, so toggling it never touches
        /// Restart.
        /// </summary>
        internal virtual CheckBox C_TransparentError
        {
            get => 
                this._C_TransparentError;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._C_TransparentError = value;
            }
        }

        internal virtual Label LB_Color
        {
            get => 
                this._LB_Color;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LB_Color = value;
            }
        }

        internal virtual PictureBox P_Color
        {
            get => 
                this._P_Color;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Both handlers go on Click, and handlers run in the order they are added. The
                // colour dialog or right-click reset therefore changes BackColor before the restart
                // comparison runs.
                EventHandler handler = new EventHandler(this.P_Color_Click);
                // new EventHandler(this.P_Color_Click) binds to the EventArgs overload, because
                // the MouseEventArgs overload cannot match the EventHandler signature.
                EventHandler handler2 = new EventHandler(this.P_Color_MouseClick);
                // Handlers are detached from the old control before attaching to the new one, so
                // replacing the control moves the handlers instead of doubling them.
                if (this._P_Color != null)
                {
                    // A freshly made delegate removes the one added earlier, because delegates
                    // with the same target and method compare equal.
                    this._P_Color.Click -= handler;
                    this._P_Color.Click -= handler2;
                }
                this._P_Color = value;
                // Assigning null only detaches, which leaves the old control with no handlers from
                // this form.
                if (this._P_Color != null)
                {
                    this._P_Color.Click += handler2;
                    this._P_Color.Click += handler;
                }
            }
        }

        internal virtual CheckBox C_ExportPiconsInside
        {
            get => 
                this._C_ExportPiconsInside;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._C_ExportPiconsInside = value;
            }
        }

        internal virtual Label LB_SpecialCharDesc
        {
            get => 
                this._LB_SpecialCharDesc;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LB_SpecialCharDesc = value;
            }
        }

        internal virtual TextBox TB_SpecialChar
        {
            get => 
                this._TB_SpecialChar;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // LostFocus handles validation and TextChanged handles the restart check. Both
                // must stay attached together.
                EventHandler handler = new EventHandler(this.TB_SpecialChar_LostFocus);
                EventHandler handler2 = new EventHandler(this.TB_SpecialChar_TextChanged);
                // On first assignment the old field is null, so nothing is detached and both
                // handlers are simply added.
                if (this._TB_SpecialChar != null)
                {
                    this._TB_SpecialChar.LostFocus -= handler;
                    this._TB_SpecialChar.TextChanged -= handler2;
                }
                this._TB_SpecialChar = value;
                if (this._TB_SpecialChar != null)
                {
                    this._TB_SpecialChar.LostFocus += handler;
                    this._TB_SpecialChar.TextChanged += handler2;
                }
            }
        }

        internal virtual Label LB_SpecialChar
        {
            get => 
                this._LB_SpecialChar;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LB_SpecialChar = value;
            }
        }

        internal virtual CheckBox C_SymlinksType
        {
            get => 
                this._C_SymlinksType;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._C_SymlinksType = value;
            }
        }

        internal virtual GroupBox GB_PiconSize
        {
            get => 
                this._GB_PiconSize;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._GB_PiconSize = value;
            }
        }

        internal virtual Label LB_3DPiconSize
        {
            get => 
                this._LB_3DPiconSize;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LB_3DPiconSize = value;
            }
        }

        internal virtual TextBox TB_3DPiconSize
        {
            get => 
                this._TB_3DPiconSize;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Each size box shares SizeFormat, which looks up the matching setting from the
                // box's Name.
                EventHandler handler = new EventHandler(this.SizeFormat);
                // LostFocus, not TextChanged, triggers the check, so partial input such as "10" is
                // not rejected while the user is still typing.
                if (this._TB_3DPiconSize != null)
                {
                    this._TB_3DPiconSize.LostFocus -= handler;
                }
                this._TB_3DPiconSize = value;
                if (this._TB_3DPiconSize != null)
                {
                    this._TB_3DPiconSize.LostFocus += handler;
                }
            }
        }

        internal virtual Label LB_SDPiconSize
        {
            get => 
                this._LB_SDPiconSize;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LB_SDPiconSize = value;
            }
        }

        internal virtual Label LB_HDPiconSize
        {
            get => 
                this._LB_HDPiconSize;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LB_HDPiconSize = value;
            }
        }

        internal virtual TextBox TB_SDPiconSize
        {
            get => 
                this._TB_SDPiconSize;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same wiring as TB_3DPiconSize. SizeFormat receives this box as sender and maps
                // it to sdpiconsize through its Name.
                EventHandler handler = new EventHandler(this.SizeFormat);
                if (this._TB_SDPiconSize != null)
                {
                    this._TB_SDPiconSize.LostFocus -= handler;
                }
                this._TB_SDPiconSize = value;
                if (this._TB_SDPiconSize != null)
                {
                    this._TB_SDPiconSize.LostFocus += handler;
                }
            }
        }

        internal virtual TextBox TB_HDPiconSize
        {
            get => 
                this._TB_HDPiconSize;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same wiring again. The Name "TB_HDPiconSize" is what selects the hdpiconsize
                // setting in SizeFormat.
                EventHandler handler = new EventHandler(this.SizeFormat);
                if (this._TB_HDPiconSize != null)
                {
                    this._TB_HDPiconSize.LostFocus -= handler;
                }
                this._TB_HDPiconSize = value;
                if (this._TB_HDPiconSize != null)
                {
                    this._TB_HDPiconSize.LostFocus += handler;
                }
            }
        }

        internal virtual ComboBox C_PiconType
        {
            get => 
                this._C_PiconType;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // SelectedIndexChanged also fires when code sets the selection, so filling the box
                // with the saved value runs the comparison and sets Restart to false.
                EventHandler handler = new EventHandler(this.C_PiconType_SelectedIndexChanged);
                if (this._C_PiconType != null)
                {
                    this._C_PiconType.SelectedIndexChanged -= handler;
                }
                this._C_PiconType = value;
                if (this._C_PiconType != null)
                {
                    this._C_PiconType.SelectedIndexChanged += handler;
                }
            }
        }

        internal virtual ComboBox C_PiconStyle
        {
            get => 
                this._C_PiconStyle;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same as C_PiconType, compared against mainpiconstyle instead.
                EventHandler handler = new EventHandler(this.C_PiconStyle_SelectedIndexChanged);
                if (this._C_PiconStyle != null)
                {
                    this._C_PiconStyle.SelectedIndexChanged -= handler;
                }
                this._C_PiconStyle = value;
                if (this._C_PiconStyle != null)
                {
                    this._C_PiconStyle.SelectedIndexChanged += handler;
                }
            }
        }

        internal virtual Label LB_PiconType
        {
            get => 
                this._LB_PiconType;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LB_PiconType = value;
            }
        }

        internal virtual Label LB_PiconStyle
        {
            get => 
                this._LB_PiconStyle;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LB_PiconStyle = value;
            }
        }

        internal virtual CheckBox C_LinkBouquetChannels
        {
            get => 
                this._C_LinkBouquetChannels;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Plain store. No handler, so this option never affects Restart on this page.
                this._C_LinkBouquetChannels = value;
            }
        }

        internal virtual ColorDialog D_Color
        {
            get => 
                this._D_Color;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._D_Color = value;
            }
        }

        internal virtual CheckBox C_ToLowerName
        {
            get => 
                this._C_ToLowerName;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._C_ToLowerName = value;
            }
        }

        internal virtual PictureBox P_DefaultPicon
        {
            get => 
                this._P_DefaultPicon;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The handler goes on Click, not MouseClick, and is narrowed to mouse buttons in
                // P_DefaultPicon_Click.
                EventHandler handler = new EventHandler(this.P_DefaultPicon_MouseClick);
                // A new PictureBox value moves the single Click handler to it. The previous box
                // stops opening the file dialog.
                if (this._P_DefaultPicon != null)
                {
                    this._P_DefaultPicon.Click -= handler;
                }
                this._P_DefaultPicon = value;
                if (this._P_DefaultPicon != null)
                {
                    this._P_DefaultPicon.Click += handler;
                }
            }
        }

        internal virtual Label LB_DefaultPicon
        {
            get => 
                this._LB_DefaultPicon;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LB_DefaultPicon = value;
            }
        }

        internal virtual OpenFileDialog F_Open
        {
            get => 
                this._F_Open;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._F_Open = value;
            }
        }

	    /// <summary>
	    /// A left click opens the colour dialog, and cancelling keeps the current colour. A right
	    /// click resets to Transparent, which is also the dialog's starting colour. Other buttons
	    /// do nothing.
	    /// </summary>
	    private void P_Color_Click(object sender, MouseEventArgs e)
        {
          // A left click does not touch Restart itself. The EventArgs overload, which runs next on
          // the same Click, decides Restart from the new BackColor.
          if (e.Button == MouseButtons.Left)
          {
            // The dialog keeps the colour last accepted in it and does not read P_Color.BackColor.
            // After a right-click reset it still opens at the earlier choice.
            if (D_Color.ShowDialog() != DialogResult.OK)
              return;
            P_Color.BackColor = D_Color.Color;
          }
          else
          {
            if (e.Button != MouseButtons.Right)
              return;
            // Resetting to Color.Transparent restores the dialog's initial colour only in P_Color,
            // not in D_Color.
            P_Color.BackColor = Color.Transparent;
          }
        }

	    /// <summary>
	    /// Runs on every keystroke and compares case-sensitively against the saved character.
	    /// Restart is overwritten either way, so the last edited control decides the flag, whatever
	    /// other handlers set before.
	    /// </summary>
	    private void TB_SpecialChar_TextChanged(object sender, EventArgs e)
	    {
	        // Case-sensitive binary comparison, and VB treats a null string as "" here. For
	        // example, with "_" saved, typing "-" sets Restart, and deleting it and typing "_"
	        // again clears Restart.
	        if (Operators.CompareString(TB_SpecialChar.Text, MySettingsProperty.Settings.replacechar, false) != 0)
	        {
	            MyProject.Forms.FormOptions.Restart = true;
	        }
	        else
	        {
	            MyProject.Forms.FormOptions.Restart = false;
	        }
	    }

	    /// <summary>
	    /// Sets or clears Restart based on this colour alone, overwriting any value another control
	    /// set.
	    /// </summary>
	    private void P_Color_Click(object sender, EventArgs e)
	    {
	        // Equality here is System.Drawing.Color equality, which compares how a colour was made
	        // as well as its ARGB value.
	        if (P_Color.BackColor != MySettingsProperty.Settings.piconbgcolor)
	        {
	            MyProject.Forms.FormOptions.Restart = true;
	        }
	        else
	        {
	            MyProject.Forms.FormOptions.Restart = false;
	        }
	    }

	    /// <summary>
	    /// Case-sensitive object comparison between the selected item and the saved type. Like the
	    /// other handlers, it can clear a Restart set elsewhere.
	    /// </summary>
	    private void C_PiconType_SelectedIndexChanged(object sender, EventArgs e)
	    {
	        // The comparison follows VB's object rules for the runtime types of both operands,
	        // with text comparison turned off, so strings match only with exact case.
	        if (Operators.ConditionalCompareObjectNotEqual(C_PiconType.SelectedItem, MySettingsProperty.Settings.mainpicontype, false))
	        {
	            MyProject.Forms.FormOptions.Restart = true;
	        }
	        else
	        {
	            MyProject.Forms.FormOptions.Restart = false;
	        }
	    }

	    /// <summary>
	    /// Same rule as for the type: a match with the saved style clears Restart.
	    /// </summary>
	    private void C_PiconStyle_SelectedIndexChanged(object sender, EventArgs e)
	    {
	        // Also runs when code changes the selection, not only when the user picks an item.
	        if (Operators.ConditionalCompareObjectNotEqual(C_PiconStyle.SelectedItem, MySettingsProperty.Settings.mainpiconstyle, false))
	        {
	            MyProject.Forms.FormOptions.Restart = true;
	        }
	        else
	        {
	            MyProject.Forms.FormOptions.Restart = false;
	        }
	    }

	    /// <summary>
	    /// Accepts only "W;H" with 1 to 3 digits on each side. For example, "100;60" passes, while
	    /// "100", "1000;60" and "" fail. The Contains check rejects a single number even though the
	    /// pattern's optional group would allow it. The "|" evaluates both sides, so a null size
	    /// throws.
	    /// </summary>
	    public bool RegexSize(string size)
	    {
	        // The group allows at most one ";" and the anchors forbid anything around it, so
	        // "1;2;3" fails.
	        string pattern = "^\\d{1,3}(\\;\\d{1,3})?$";
	        if (!size.Contains(";") | (Operators.CompareString(size, "", false) == 0))
	        {
	            return false;
	        }
	        // Worked cases: "72;50" matches; "12;3456" contains ";" but fails the three-digit
	        // limit; "a;b" fails the digit classes.
	        if (Regex.IsMatch(size, pattern))
	        {
	            return true;
	        }
	        return false;
	    }

	    /// <summary>
	    /// Returns true for empty text, meaning no replacement character. Returns false if the text
	    /// contains any of : * ? " &lt; &gt; |.
	    /// </summary>
	    public bool RegexSpecialChar(string Number)
	    {
	        // The class lists the forbidden characters. The backslash before the colon only
	        // escapes it and adds no character of its own.
	        string pattern = "[\\:*?\"<>|]";
	        // A null string also compares equal to "" here, so null returns true before
	        // Regex.IsMatch could see it.
	        if (Operators.CompareString(Number, "", false) == 0)
	        {
	            return true;
	        }
	        // One forbidden character anywhere fails the text, so "a|b" is rejected. Length is not
	        // checked, so "ab" passes.
	        if (Regex.IsMatch(Number, pattern))
	        {
	            return false;
	        }
	        return true;
	    }

	    /// <summary>
	    /// Shared LostFocus handler for the three size boxes. It tells them apart by control Name,
	    /// so renaming a box breaks the match to its setting. An unmatched name compares against
	    /// 0x0.
	    /// </summary>
	    private void SizeFormat(object sender, EventArgs e)
		{
			// The cast expects a TextBox, and only the three size boxes are wired to this handler.
			if (RegexSize(((TextBox)sender).Text))
			{
				((TextBox)sender).BackColor = Color.White;
				// RegexSize has guaranteed exactly one ";", so Split gives two parts. For
				// "100;60", parts holds "100" and "60", giving Size(100, 60).
				string[] parts = ((TextBox)sender).Text.Split(';');
				// Both parts are at most three digits after RegexSize, so the range is 0 to 999
				// and ToInteger cannot overflow.
				Size size = new Size(Conversions.ToInteger(parts[0]), Conversions.ToInteger(parts[1]));
				// Stays 0x0 unless one of the three names below matches.
				Size size2 = default(Size);
				// Name comparisons are exact and case-sensitive.
				if (Operators.CompareString(((TextBox)sender).Name, "TB_HDPiconSize", false) == 0)
				{
					// Size equality compares Width and Height, so 100;60 against a saved 100x60
					// leaves Restart unchanged.
					size2 = MySettingsProperty.Settings.hdpiconsize;
				}
				else if (Operators.CompareString(((TextBox)sender).Name, "TB_SDPiconSize", false) == 0)
				{
					size2 = MySettingsProperty.Settings.sdpiconsize;
				}
				else if (Operators.CompareString(((TextBox)sender).Name, "TB_3DPiconSize", false) == 0)
				{
					size2 = MySettingsProperty.Settings.d3piconsize;
				}
				// This only ever sets Restart to true. Returning a size to its saved value does
				// not clear a restart flagged earlier.
				if (size != size2)
				{
					MyProject.Forms.FormOptions.Restart = true;
				}
				// TBErrorName holds one name only, that of the latest box to fail. A box clears
				// the error only if it is the one recorded, so fixing an earlier box leaves a
				// later box's error in place.
				if (Operators.CompareString(MyProject.Forms.FormOptions.TBErrorName, ((TextBox)sender).Name, false) == 0)
				{
					// Reached only after valid input, so TBError is cleared for the box that last
					// failed once that box is corrected.
					MyProject.Forms.FormOptions.TBError = false;
					MyProject.Forms.FormOptions.TBErrorName = "";
				}
			}
			else
			{
				((TextBox)sender).BackColor = Color.Red;
				// TBError stays true until the box named in TBErrorName passes its own check.
				MyProject.Forms.FormOptions.TBError = true;
				// A failure by this box replaces whatever name was stored before, including one
				// from TB_SpecialChar.
				MyProject.Forms.FormOptions.TBErrorName = ((TextBox)sender).Name;
				// Focus is returned to the failing box. Leaving it again raises LostFocus and
				// repeats the check.
				Interaction.MsgBox(MyProject.Forms.FormMain.Language.GetString("SizeFormatError"), MsgBoxStyle.Information, MyProject.Forms.FormMain.Language.GetString("FormatError"));
				((TextBox)sender).Focus();
			}
		}

		/// <summary>
		/// Validation runs here, on leaving the box. The restart check is in TextChanged.
		/// </summary>
		private void TB_SpecialChar_LostFocus(object sender, EventArgs e)
		{
			// The error handling matches SizeFormat but uses the "TB_SpecialChar" name in the
			// shared TBError and TBErrorName pair.
			if (RegexSpecialChar(((TextBox)sender).Text))
			{
				((TextBox)sender).BackColor = Color.White;
				// A valid entry here does not clear an error that a size box recorded.
				if (Operators.CompareString(MyProject.Forms.FormOptions.TBErrorName, ((TextBox)sender).Name, false) == 0)
				{
					MyProject.Forms.FormOptions.TBError = false;
					MyProject.Forms.FormOptions.TBErrorName = "";
				}
			}
			else
			{
				((TextBox)sender).BackColor = Color.Red;
				// Failure never touches Restart. TextChanged has already set it from the raw text.
				MyProject.Forms.FormOptions.TBError = true;
				MyProject.Forms.FormOptions.TBErrorName = ((TextBox)sender).Name;
				// MsgBox is modal, so focus returns to the box only after the message is closed.
				Interaction.MsgBox(MyProject.Forms.FormMain.Language.GetString("SpecialCharError"), MsgBoxStyle.Information, MyProject.Forms.FormMain.Language.GetString("SpecialCharFormatError"));
				((TextBox)sender).Focus();
			}
		}

	    /// <summary>
	    /// A left click replaces the default logo file on disk. A right click only shows the
	    /// built-in resource image in the preview and leaves the file untouched.
	    /// </summary>
	    private void P_DefaultPicon_Click(object sender, MouseEventArgs e)
        {
          // The file work only happens for a left click that ends with OK in the dialog.
          if (e.Button == MouseButtons.Left)
          {
            // fOpen is the form's single dialog, so the settings below stay on it between
            // openings.
            OpenFileDialog fOpen = this.F_Open;
            fOpen.Title = MyProject.Forms.FormMain.Language.GetString("ChooseImage");
            // The folder and the copy target below are both bouqueteditorpath plus the Picons
            // folder.
            fOpen.InitialDirectory = MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\";
            // Only .png files are offered, matching the fixed target name.
            fOpen.Filter = "Image|*.png";
            // Presetting the name means that accepting the default choice selects the target file
            // itself, which the check below skips.
            fOpen.FileName = "Default Picon.png";
            // Cancel leaves the file and the preview unchanged.
            if (fOpen.ShowDialog() == DialogResult.OK)
            {
              string defaultPicon = MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\Default Picon.png";
              // Copying a file onto itself would fail, so picking the target file itself is
              // skipped. The comparison is an exact, case-sensitive string match.
              if (Operators.CompareString(defaultPicon, fOpen.FileName, false) != 0)
              {
                // Overwrite is true, so any existing Default Picon.png is replaced.
                File.Copy(fOpen.FileName, defaultPicon, true);
                // Windows accepts "/" here as well as "\\", so this path names the same file as
                // the copy target.
                this.P_DefaultPicon.Image = MyProject.Forms.FormMain.OpenImage(MySettingsProperty.Settings.bouqueteditorpath + "/Picons/Default Picon.png");
              }
            }
          }
          else
          {
            // Middle and other buttons do nothing.
            if (e.Button != MouseButtons.Right)
              return;
            // The preview shows the built-in image while any copied file on disk is kept.
            this.P_DefaultPicon.Image = My.Resources.Resources.Default_Picon;
          }
        }

        /// <summary>
        /// Adapts the EventHandler signature of Click to the MouseEventArgs overload. It is
        /// attached before the restart check, so the colour changes first.
        /// </summary>
        [DebuggerStepThrough]
        private void P_Color_MouseClick(object sender, EventArgs e)
        {
            // The cast relies on Click being raised with MouseEventArgs, which a mouse click
            // provides. If Click is raised with plain EventArgs, this throws InvalidCastException.
            this.P_Color_Click(sender, (MouseEventArgs) e);
        }

        /// <summary>
        /// Attached on Click through P_DefaultPicon's setter. Exceptions from File.Copy or the
        /// dialog are not caught on this path and leave the handler.
        /// </summary>
        [DebuggerStepThrough]
        private void P_DefaultPicon_MouseClick(object sender, EventArgs e)
        {
            // Same cast as for P_Color. Only a mouse-raised Click can reach the file dialog.
            this.P_DefaultPicon_Click(sender, (MouseEventArgs) e);
        }
    }
}
