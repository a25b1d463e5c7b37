/*
 * Shows a fixed-size credits dialog. When it loads, it takes the resource manager from the main
 * form reached through My.MyProject.Forms, sets the window and button captions from it, then fills
 * the rich text box with RTF from the application resources. The control properties hook their
 * event handlers as the designer code assigns the controls, so link clicks and the close button
 * work without separate wiring.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BouquetEditorSuite
{
    public class FormAbout : Form
    {
        private IContainer components;
        private RichTextBox _RTB_Credits;
        private Button _B_Close;
        private ResourceManager Language;

        public FormAbout()
        {
            Load += FormAbout_Load;
            InitializeComponent();
        }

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

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FormAbout));
            RTB_Credits = new RichTextBox();
            B_Close = new Button();
            SuspendLayout();
            //
            // RTB_Credits
            //
            RTB_Credits.BackColor = Color.LightGray;
            RTB_Credits.Location = new Point(12, 12);
            RTB_Credits.Name = "RTB_Credits";
            RTB_Credits.ScrollBars = RichTextBoxScrollBars.Vertical;
            RTB_Credits.Size = new Size(424, 385);
            RTB_Credits.TabIndex = 1;
            RTB_Credits.Text = "";
            //
            // B_Close
            //
            B_Close.Location = new Point(180, 403);
            B_Close.Name = "B_Close";
            B_Close.Size = new Size(87, 23);
            B_Close.TabIndex = 2;
            B_Close.Text = "Schliessen";
            B_Close.UseVisualStyleBackColor = true;
            //
            // FormAbout
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(448, 433);
            Controls.Add(RTB_Credits);
            Controls.Add(B_Close);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormAbout";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Informationen";
            ResumeLayout(false);
        }

        internal virtual RichTextBox RTB_Credits
        {
            get { return _RTB_Credits; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Unhooks the handler from the old control before swapping, so replacing the
                // control never leaves the old one calling Link_Clicked or the new one unhooked.
                if (_RTB_Credits != null)
                {
                    _RTB_Credits.LinkClicked -= Link_Clicked;
                }
                _RTB_Credits = value;
                if (_RTB_Credits != null)
                {
                    _RTB_Credits.LinkClicked += Link_Clicked;
                }
            }
        }

        internal virtual Button B_Close
        {
            get { return _B_Close; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_B_Close != null)
                {
                    _B_Close.Click -= B_Close_Click;
                }
                _B_Close = value;
                if (_B_Close != null)
                {
                    _B_Close.Click += B_Close_Click;
                }
            }
        }

        private void FormAbout_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            RTB_Credits.Rtf = My.Resources.Resources.about;
        }

        // ===== language =====
        public void UpdateLanguage()
        {
            // Reads the manager again on each call, so calling this after the main form changes
            // Language refreshes both captions.
            Language = My.MyProject.Forms.FormMain.Language;
            Text = Language.GetString("Credits");
            B_Close.Text = Language.GetString("Close");
        }

        // ===== internals =====
        private void B_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Link_Clicked(object sender, LinkClickedEventArgs e)
        {
            // Passes the link text unchanged to Process.Start, which opens it with the associated
            // program.
            System.Diagnostics.Process.Start(e.LinkText);
        }
    }
}
