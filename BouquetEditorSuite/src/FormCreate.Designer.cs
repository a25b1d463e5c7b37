namespace BouquetEditorSuite
{
    public partial class FormCreate
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.B_Rename = new System.Windows.Forms.Button();
            this.LB_Rename = new System.Windows.Forms.Label();
            this.TB_Rename = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // B_Rename
            // 
            this.B_Rename.Location = new System.Drawing.Point(80, 41);
            this.B_Rename.Name = "B_Rename";
            this.B_Rename.Size = new System.Drawing.Size(100, 23);
            this.B_Rename.TabIndex = 2;
            this.B_Rename.Text = "Umbenennen";
            this.B_Rename.UseVisualStyleBackColor = true;
            // 
            // LB_Rename
            // 
            this.LB_Rename.AutoSize = true;
            this.LB_Rename.Location = new System.Drawing.Point(12, 15);
            this.LB_Rename.Name = "LB_Rename";
            this.LB_Rename.Size = new System.Drawing.Size(38, 13);
            this.LB_Rename.TabIndex = 1;
            this.LB_Rename.Text = "Name:";
            // 
            // TB_Rename
            // 
            this.TB_Rename.Location = new System.Drawing.Point(66, 12);
            this.TB_Rename.Name = "TB_Rename";
            this.TB_Rename.Size = new System.Drawing.Size(177, 20);
            this.TB_Rename.TabIndex = 1;
            // 
            // FormCreate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(255, 72);
            this.Controls.Add(this.TB_Rename);
            this.Controls.Add(this.LB_Rename);
            this.Controls.Add(this.B_Rename);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCreate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormRename";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button _B_Rename;
        internal virtual System.Windows.Forms.Button B_Rename
        {
            get { return _B_Rename; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = new System.EventHandler(this.B_Rename_Click);
                if (_B_Rename != null)
                    _B_Rename.Click -= handler;
                _B_Rename = value;
                if (_B_Rename != null)
                    _B_Rename.Click += handler;
            }
        }
        private System.Windows.Forms.Label _LB_Rename;
        internal virtual System.Windows.Forms.Label LB_Rename
        {
            get { return _LB_Rename; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _LB_Rename = value;
            }
        }
        private System.Windows.Forms.TextBox _TB_Rename;
        internal virtual System.Windows.Forms.TextBox TB_Rename
        {
            get { return _TB_Rename; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TB_Rename = value;
            }
        }
    }
}
