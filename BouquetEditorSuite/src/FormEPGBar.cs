/*
 * Shows a borderless, fully transparent form (opacity 0, with gray as the transparency key) that
 * draws a skinned EPG bar: a background picture carrying an event bar image and three labels. When
 * the form loads, LoadEPGBar reads the skin.xml of the configured info bar skin from the HD
 * folder. It switches to the SD skin when the stream window is narrower than the HD bar. It then
 * applies images, sizes, positions, fonts and colours from that one document to the
 * designer-created controls. The skin values it keeps are stored in public string fields, and any
 * failure is logged through FormMain and reported in a localized message box.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Xml;
using System.Text;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace BouquetEditorSuite
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class FormEPGBar : System.Windows.Forms.Form
    {
        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The try/finally makes base.Dispose run even if disposing the component container
            // throws.
            try
            {
                // When disposing is false the call comes from the finalizer, so managed objects
                // are left alone; components stays null when the designer created no
                // container-owned components.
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

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEPGBar));
            this._P_EPGBar = new System.Windows.Forms.PictureBox();
            this._LB_EventDescription = new System.Windows.Forms.Label();
            this._LB_EventRemain = new System.Windows.Forms.Label();
            this._P_EventBar = new System.Windows.Forms.PictureBox();
            this._LB_EventName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._P_EPGBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._P_EventBar)).BeginInit();
            this.SuspendLayout();
            // 
            // P_EPGBar
            // 
            this._P_EPGBar.Image = ((System.Drawing.Image)(resources.GetObject("P_EPGBar.Image")));
            this._P_EPGBar.Location = new System.Drawing.Point(0, 0);
            this._P_EPGBar.Name = "P_EPGBar";
            this._P_EPGBar.Size = new System.Drawing.Size(1140, 160);
            this._P_EPGBar.TabIndex = 0;
            this._P_EPGBar.TabStop = false;
            this._P_EPGBar.Click += new System.EventHandler(this.P_EPGBar_Click);
            // 
            // LB_EventDescription
            // 
            this._LB_EventDescription.BackColor = System.Drawing.Color.Transparent;
            this._LB_EventDescription.Font = new System.Drawing.Font("Segoe Print", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._LB_EventDescription.Location = new System.Drawing.Point(12, 64);
            this._LB_EventDescription.Name = "LB_EventDescription";
            this._LB_EventDescription.Size = new System.Drawing.Size(1116, 87);
            this._LB_EventDescription.TabIndex = 2;
            this._LB_EventDescription.Text = "Event Description";
            // 
            // LB_EventRemain
            // 
            this._LB_EventRemain.BackColor = System.Drawing.Color.Transparent;
            this._LB_EventRemain.Font = new System.Drawing.Font("Segoe Print", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._LB_EventRemain.ForeColor = System.Drawing.Color.White;
            this._LB_EventRemain.Location = new System.Drawing.Point(902, 6);
            this._LB_EventRemain.Name = "LB_EventRemain";
            this._LB_EventRemain.Size = new System.Drawing.Size(226, 42);
            this._LB_EventRemain.TabIndex = 16;
            this._LB_EventRemain.Text = "Dauer";
            this._LB_EventRemain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // P_EventBar
            // 
            this._P_EventBar.BackColor = System.Drawing.Color.Transparent;
            this._P_EventBar.Image = ((System.Drawing.Image)(resources.GetObject("P_EventBar.Image")));
            this._P_EventBar.Location = new System.Drawing.Point(9, 50);
            this._P_EventBar.Name = "P_EventBar";
            this._P_EventBar.Size = new System.Drawing.Size(1120, 8);
            this._P_EventBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this._P_EventBar.TabIndex = 15;
            this._P_EventBar.TabStop = false;
            // 
            // LB_EventName
            // 
            this._LB_EventName.BackColor = System.Drawing.Color.Transparent;
            this._LB_EventName.Font = new System.Drawing.Font("Segoe Print", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._LB_EventName.ForeColor = System.Drawing.Color.White;
            this._LB_EventName.Location = new System.Drawing.Point(12, 6);
            this._LB_EventName.Name = "LB_EventName";
            this._LB_EventName.Size = new System.Drawing.Size(844, 42);
            this._LB_EventName.TabIndex = 14;
            this._LB_EventName.Text = "Sendungsname";
            this._LB_EventName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormEPGBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(1140, 160);
            this.Controls.Add(this._LB_EventRemain);
            this.Controls.Add(this._P_EventBar);
            this.Controls.Add(this._LB_EventName);
            this.Controls.Add(this._LB_EventDescription);
            this.Controls.Add(this._P_EPGBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormEPGBar";
            this.Opacity = 0.0;
            this.ShowInTaskbar = false;
            this.Text = "FormEPGBar";
            this.TransparencyKey = System.Drawing.Color.Gray;
            ((System.ComponentModel.ISupportInitialize)(this._P_EPGBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._P_EventBar)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Wraps the backing field so that replacing the picture box moves the Click subscription
        /// to the new instance.
        /// </summary>
        internal virtual PictureBox P_EPGBar
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _P_EPGBar;
            }

            // Synchronized locks on the form instance, so two concurrent sets cannot interleave
            // their unhook and hook steps.
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The handler is unhooked from the old control before the swap and hooked onto the
                // new one, so the old box stops raising P_EPGBar_Click; a null on either side
                // skips that step.
                EventHandler value2 = this.P_EPGBar_Click;
                if (this._P_EPGBar != null)
                {
                    this._P_EPGBar.Click -= value2;
                }
                this._P_EPGBar = value;
                if (this._P_EPGBar != null)
                {
                    this._P_EPGBar.Click += value2;
                }
            }
        }

        private PictureBox _P_EPGBar;
        /// <summary>
        /// Plain pass-through with no event wiring, like the other label and event bar properties
        /// below.
        /// </summary>
        internal virtual Label LB_EventDescription
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _LB_EventDescription;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _LB_EventDescription = value;
            }
        }

        private Label _LB_EventDescription;
        internal virtual Label LB_EventRemain
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _LB_EventRemain;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _LB_EventRemain = value;
            }
        }

        private Label _LB_EventRemain;
        internal virtual PictureBox P_EventBar
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _P_EventBar;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _P_EventBar = value;
            }
        }

        private PictureBox _P_EventBar;
        internal virtual Label LB_EventName
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _LB_EventName;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _LB_EventName = value;
            }
        }

        private Label _LB_EventName;
        public FormEPGBar()
        {
            // The Load handler only runs when the form is first shown, after InitializeComponent
            // has created every control LoadEPGBar touches.
            Load += FormEPGBar_Load;
            InitializeComponent();
        }

        private void FormEPGBar_Load(object sender, System.EventArgs e)
        {
            // Pending window messages are processed before the skin is read and applied.
            Application.DoEvents();
            LoadEPGBar();
        }

        /// <summary>
        /// These are filled by LoadEPGBar as raw strings from the skin XML and stay null until it
        /// reaches them. SDSize is set only when the SD skin is chosen.
        /// </summary>
        public string MaxSize;
        public string MaxOpacity;
        public string SkinType;
        public string HDSize;
        public string SDSize;
        public void LoadEPGBar()
        {
            try
            {
                var xmlDoc = new System.Xml.XmlDocument();
                // The HD skin is always read first, because its bar width decides whether the SD
                // file replaces it.
                xmlDoc.Load(My.MySettingsProperty.Settings.bouqueteditorpath + "/Skins/" + My.MySettingsProperty.Settings.infobarskin + "/HD/skin.xml");
                SkinType = "HD";
                System.Xml.XmlNode xmlNode = xmlDoc.SelectSingleNode("skin/image[@name='EPGBar']");
                // The size attribute holds "width;height", split on ';'. For example "1140;160"
                // gives Split[0] = "1140".
                string Zaehler = xmlNode.Attributes.GetNamedItem("size").InnerText;
                string[] Teiler = new string[1];
                Teiler[0] = ";";
                string[] Split = Zaehler.Split(Teiler, StringSplitOptions.None);
                HDSize = Split[0];
                // For example, a stream window 1024 wide is narrower than 1140, so the SD file is
                // loaded into the same XmlDocument. Every query after this reads that SD file.
                if (My.MyProject.Forms.FormStream.Width < Conversions.ToDouble(Split[0]))
                {
                    xmlDoc.Load(My.MySettingsProperty.Settings.bouqueteditorpath + "/Skins/" + My.MySettingsProperty.Settings.infobarskin + "/SD/skin.xml");
                    SkinType = "SD";
                    xmlNode = xmlDoc.SelectSingleNode("skin/image[@name='EPGBar']");
                    string Zaehler2 = xmlNode.Attributes.GetNamedItem("size").InnerText;
                    Teiler = new string[1];
                    Teiler[0] = ";";
                    string[] Split2 = Zaehler2.Split(Teiler, StringSplitOptions.None);
                    SDSize = Split2[0];
                }
                // Opacity comes from whichever skin was loaded, and it is only stored here. The
                // form's own Opacity stays at the designer value of 0.
                xmlNode = xmlDoc.SelectSingleNode("skin/main");
                MaxOpacity = xmlNode.Attributes.GetNamedItem("opacity").InnerText;
                xmlNode = xmlDoc.SelectSingleNode("skin/image[@name='EPGBar']");
                // Image names in the skin are relative to the chosen HD or SD folder.
                P_EPGBar.Image = Image.FromFile(My.MySettingsProperty.Settings.bouqueteditorpath + "/Skins/" + My.MySettingsProperty.Settings.infobarskin + "/" + SkinType + "/" + xmlNode.Attributes.GetNamedItem("image").InnerText);
                string Zaehler3 = xmlNode.Attributes.GetNamedItem("size").InnerText;
                Teiler = new string[1];
                Teiler[0] = ";";
                string[] Split3 = Zaehler3.Split(Teiler, StringSplitOptions.None);
                // The form and its background picture get the same size from the skin. Both parts
                // are indexed, so a value without ';' throws and ends up in the catch block.
                Size = new System.Drawing.Size(Conversions.ToInteger(Split3[0]), Conversions.ToInteger(Split3[1]));
                P_EPGBar.Size = new System.Drawing.Size(Conversions.ToInteger(Split3[0]), Conversions.ToInteger(Split3[1]));
                // With the picture box as parent, the event bar's location is relative to the
                // picture, and a transparent background shows the picture rather than the gray
                // form.
                P_EventBar.Parent = P_EPGBar;
                xmlNode = xmlDoc.SelectSingleNode("skin/image[@name='EPGEventBar']");
                P_EventBar.Image = Image.FromFile(My.MySettingsProperty.Settings.bouqueteditorpath + "/Skins/" + My.MySettingsProperty.Settings.infobarskin + "/" + SkinType + "/" + xmlNode.Attributes.GetNamedItem("image").InnerText);
                string Zaehler4 = xmlNode.Attributes.GetNamedItem("location").InnerText;
                Teiler = new string[1];
                Teiler[0] = ";";
                string[] Split4 = Zaehler4.Split(Teiler, StringSplitOptions.None);
                // The location attribute uses the same "x;y" form, for example "9;50" gives
                // Point(9, 50).
                P_EventBar.Location = new System.Drawing.Point(Conversions.ToInteger(Split4[0]), Conversions.ToInteger(Split4[1]));
                string Zaehler5 = xmlNode.Attributes.GetNamedItem("size").InnerText;
                Teiler = new string[1];
                Teiler[0] = ";";
                string[] Split5 = Zaehler5.Split(Teiler, StringSplitOptions.None);
                P_EventBar.Size = new System.Drawing.Size(Conversions.ToInteger(Split5[0]), Conversions.ToInteger(Split5[1]));
                // Keeps the event bar's skin width as a string.
                MaxSize = Split5[0];
                // The label is reparented onto the picture box for the same reason as the event
                // bar, so its transparent background shows the skin image.
                LB_EventName.Parent = P_EPGBar;
                xmlNode = xmlDoc.SelectSingleNode("skin/label[@name='EPGEventName']");
                string Zaehler6 = xmlNode.Attributes.GetNamedItem("location").InnerText;
                Teiler = new string[1];
                Teiler[0] = ";";
                string[] Split6 = Zaehler6.Split(Teiler, StringSplitOptions.None);
                LB_EventName.Location = new System.Drawing.Point(Conversions.ToInteger(Split6[0]), Conversions.ToInteger(Split6[1]));
                // Labels take their box size from "maxsize", because "size" on label nodes is the
                // font size.
                string Zaehler7 = xmlNode.Attributes.GetNamedItem("maxsize").InnerText;
                Teiler = new string[1];
                Teiler[0] = ";";
                string[] Split7 = Zaehler7.Split(Teiler, StringSplitOptions.None);
                LB_EventName.Size = new System.Drawing.Size(Conversions.ToInteger(Split7[0]), Conversions.ToInteger(Split7[1]));
                // font is the family name, size is the point size parsed as a single, and type is
                // an integer cast to FontStyle flags. For example 1 is Bold and 3 is Bold |
                // Italic.
                LB_EventName.Font = new System.Drawing.Font(xmlNode.Attributes.GetNamedItem("font").InnerText, Conversions.ToSingle(xmlNode.Attributes.GetNamedItem("size").InnerText), (System.Drawing.FontStyle)Conversions.ToInteger(xmlNode.Attributes.GetNamedItem("type").InnerText), System.Drawing.GraphicsUnit.Point);
                // color is read as a colour name such as "White".
                LB_EventName.ForeColor = Color.FromName(xmlNode.Attributes.GetNamedItem("color").InnerText);
                // Same pattern as the event name label, read from the EPGEventRemain node.
                LB_EventRemain.Parent = P_EPGBar;
                xmlNode = xmlDoc.SelectSingleNode("skin/label[@name='EPGEventRemain']");
                string Zaehler8 = xmlNode.Attributes.GetNamedItem("location").InnerText;
                Teiler = new string[1];
                Teiler[0] = ";";
                string[] Split8 = Zaehler8.Split(Teiler, StringSplitOptions.None);
                LB_EventRemain.Location = new System.Drawing.Point(Conversions.ToInteger(Split8[0]), Conversions.ToInteger(Split8[1]));
                string Zaehler9 = xmlNode.Attributes.GetNamedItem("maxsize").InnerText;
                Teiler = new string[1];
                Teiler[0] = ";";
                string[] Split9 = Zaehler9.Split(Teiler, StringSplitOptions.None);
                LB_EventRemain.Size = new System.Drawing.Size(Conversions.ToInteger(Split9[0]), Conversions.ToInteger(Split9[1]));
                LB_EventRemain.Font = new System.Drawing.Font(xmlNode.Attributes.GetNamedItem("font").InnerText, Conversions.ToSingle(xmlNode.Attributes.GetNamedItem("size").InnerText), (System.Drawing.FontStyle)Conversions.ToInteger(xmlNode.Attributes.GetNamedItem("type").InnerText), System.Drawing.GraphicsUnit.Point);
                LB_EventRemain.ForeColor = Color.FromName(xmlNode.Attributes.GetNamedItem("color").InnerText);
                // Same pattern again, read from the EPGEventDescription node.
                LB_EventDescription.Parent = P_EPGBar;
                xmlNode = xmlDoc.SelectSingleNode("skin/label[@name='EPGEventDescription']");
                string Zaehler10 = xmlNode.Attributes.GetNamedItem("location").InnerText;
                Teiler = new string[1];
                Teiler[0] = ";";
                string[] Split10 = Zaehler10.Split(Teiler, StringSplitOptions.None);
                LB_EventDescription.Location = new System.Drawing.Point(Conversions.ToInteger(Split10[0]), Conversions.ToInteger(Split10[1]));
                string Zaehler11 = xmlNode.Attributes.GetNamedItem("maxsize").InnerText;
                Teiler = new string[1];
                Teiler[0] = ";";
                string[] Split11 = Zaehler11.Split(Teiler, StringSplitOptions.None);
                LB_EventDescription.Size = new System.Drawing.Size(Conversions.ToInteger(Split11[0]), Conversions.ToInteger(Split11[1]));
                LB_EventDescription.Font = new System.Drawing.Font(xmlNode.Attributes.GetNamedItem("font").InnerText, Conversions.ToSingle(xmlNode.Attributes.GetNamedItem("size").InnerText), (System.Drawing.FontStyle)Conversions.ToInteger(xmlNode.Attributes.GetNamedItem("type").InnerText), System.Drawing.GraphicsUnit.Point);
                LB_EventDescription.ForeColor = Color.FromName(xmlNode.Attributes.GetNamedItem("color").InnerText);
            }
            catch (System.Exception e)
            {
                // Any missing node, attribute or file, or an unparsable number, ends the loading
                // at that step. Controls set before the failure keep their skin values, and the
                // rest keep their designer defaults.
                ProjectData.SetProjectError(e);
                Exception ex = e;
                // The full exception text goes to FormMain's error log under the EPGBarSkinError
                // key before the user sees the localized message.
                My.MyProject.Forms.FormMain.ErrorLog("EPGBarSkinError", ex.ToString());
                {
                    Interaction.MsgBox(My.MyProject.Forms.FormMain.Language.GetString("EPGBarSkinError"), MsgBoxStyle.Critical, My.MyProject.Forms.FormMain.Language.GetString("Error"));
                    ProjectData.ClearProjectError();
                }

            }
        }

        private void P_EPGBar_Click(object sender, System.EventArgs e)
        {
        }
    }
}
