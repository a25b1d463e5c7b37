using System;
using System.Windows.Forms;

namespace BouquetEditorSuite
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FormFormat : global::System.Windows.Forms.Form
    {
        private global::System.ComponentModel.IContainer components;
        [System.Runtime.CompilerServices.AccessedThroughProperty("LB_Format")]
        private global::System.Windows.Forms.Label _LB_Format;
        [System.Runtime.CompilerServices.AccessedThroughProperty("C_Format")]
        private global::System.Windows.Forms.ComboBox _C_Format;
        [System.Runtime.CompilerServices.AccessedThroughProperty("B_Save")]
        private global::System.Windows.Forms.Button _B_Save;
        private global::System.Resources.ResourceManager Language;
        public FormFormat()
        {
            Load += new EventHandler(FormFormat_Load);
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
            LB_Format = new Label();
            C_Format = new ComboBox();
            B_Save = new Button();
            SuspendLayout();
            // 
            // LB_Format
            // 
            LB_Format.Location = new System.Drawing.Point(6, 15);
            LB_Format.Name = "LB_Format";
            LB_Format.Size = new System.Drawing.Size(70, 13);
            LB_Format.TabIndex = 5;
            LB_Format.Text = "Format";
            LB_Format.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // C_Format
            // 
            C_Format.DropDownStyle = ComboBoxStyle.DropDownList;
            C_Format.FormattingEnabled = true;
            C_Format.Location = new System.Drawing.Point(82, 12);
            C_Format.Name = "C_Format";
            C_Format.Size = new System.Drawing.Size(121, 21);
            C_Format.TabIndex = 1;
            // 
            // B_Save
            // 
            B_Save.Location = new System.Drawing.Point(73, 41);
            B_Save.Name = "B_Save";
            B_Save.Size = new System.Drawing.Size(75, 23);
            B_Save.TabIndex = 2;
            B_Save.Text = "Speichern";
            B_Save.UseVisualStyleBackColor = true;
            // 
            // FormFormat
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(216, 71);
            Controls.Add(LB_Format);
            Controls.Add(C_Format);
            Controls.Add(B_Save);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormFormat";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Format";
            ResumeLayout(false);

        }

        internal virtual Label LB_Format
        {
            get
            {
                return _LB_Format;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _LB_Format = value;
            }
        }

        internal virtual ComboBox C_Format
        {
            get
            {
                return _C_Format;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _C_Format = value;
            }
        }

        internal virtual Button B_Save
        {
            get
            {
                return _B_Save;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = B_Save_Click;
                if (_B_Save != null)
                {
                    _B_Save.Click -= eventHandler;
                }

                _B_Save = value;
                if (_B_Save != null)
                {
                    _B_Save.Click += eventHandler;
                }
            }
        }
    }
}
