/*
 * Shows a volume overlay: a borderless window, hidden from the taskbar, that starts at zero
 * opacity and draws a stretched bar image over a background strip, with a mute icon created
 * hidden. The Silver back colour matches the transparency key, so uncovered parts of the 400x64
 * client area are see-through. When the form loads, LoadVolumeBar runs after pending messages are
 * handled.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BouquetEditorSuite
{
    [DesignerGenerated]
    public partial class FormVolumeBar : Form
    {
        //Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The disposing flag is false when called from a finalizer, and then managed
                // components must not be touched; components stays null if the designer added
                // none.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // Placed in finally so the base form is released even if disposing the components
                // throws.
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer
        private IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVolumeBar));
            P_Mute = new PictureBox();
            P_VolumeBar = new PictureBox();
            P_VolumeBarBG = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)P_Mute).BeginInit();
            ((System.ComponentModel.ISupportInitialize)P_VolumeBar).BeginInit();
            ((System.ComponentModel.ISupportInitialize)P_VolumeBarBG).BeginInit();
            SuspendLayout();
            //
            //P_Mute
            //
            P_Mute.Image = (Image)resources.GetObject("P_Mute.Image");
            P_Mute.Location = new Point(0, 0);
            P_Mute.Name = "P_Mute";
            P_Mute.Size = new Size(64, 64);
            P_Mute.TabIndex = 26;
            P_Mute.TabStop = false;
            P_Mute.Visible = false;
            //
            //P_VolumeBar
            //
            P_VolumeBar.BackColor = Color.Transparent;
            P_VolumeBar.Image = (Image)resources.GetObject("P_VolumeBar.Image");
            P_VolumeBar.Location = new Point(10, 9);
            P_VolumeBar.Name = "P_VolumeBar";
            P_VolumeBar.Size = new Size(380, 8);
            P_VolumeBar.SizeMode = PictureBoxSizeMode.StretchImage;
            P_VolumeBar.TabIndex = 25;
            P_VolumeBar.TabStop = false;
            //
            //P_VolumeBarBG
            //
            P_VolumeBarBG.Image = (Image)resources.GetObject("P_VolumeBarBG.Image");
            P_VolumeBarBG.Location = new Point(0, 0);
            P_VolumeBarBG.Name = "P_VolumeBarBG";
            P_VolumeBarBG.Size = new Size(400, 28);
            P_VolumeBarBG.TabIndex = 24;
            P_VolumeBarBG.TabStop = false;
            //
            //FormVolumeBar
            //
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Silver;
            ClientSize = new Size(400, 64);
            Controls.Add(P_Mute);
            Controls.Add(P_VolumeBar);
            Controls.Add(P_VolumeBarBG);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormVolumeBar";
            Opacity = 0.0;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TransparencyKey = Color.Silver;
            ((System.ComponentModel.ISupportInitialize)P_Mute).EndInit();
            ((System.ComponentModel.ISupportInitialize)P_VolumeBar).EndInit();
            ((System.ComponentModel.ISupportInitialize)P_VolumeBarBG).EndInit();
            ResumeLayout(false);
        }

        internal virtual PictureBox P_Mute
        {
            get
            {
                return _P_Mute;
            }

            // Synchronized locks on the form instance, so concurrent assignments to this property
            // run one at a time.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _P_Mute = value;
            }
        }

        internal virtual PictureBox P_VolumeBar
        {
            get
            {
                return _P_VolumeBar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _P_VolumeBar = value;
            }
        }

        internal virtual PictureBox P_VolumeBarBG
        {
            get
            {
                return _P_VolumeBarBG;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _P_VolumeBarBG = value;
            }
        }

        private PictureBox _P_Mute;

        private PictureBox _P_VolumeBar;

        private PictureBox _P_VolumeBarBG;

        public Size MaxSize;

        public string MaxOpacity;

        public string SkinType;

        public string HDSize;

        public string SDSize;

        public FormVolumeBar()
        {
            // Wired in the constructor, so the handler runs the first time the form is shown.
            Load += FormVolumeBar_Load;
            InitializeComponent();
        }

        private void FormVolumeBar_Load(object sender, EventArgs e)
        {
            // Lets queued window messages be handled before LoadVolumeBar runs.
            Application.DoEvents();
            LoadVolumeBar();
        }
    }
}
