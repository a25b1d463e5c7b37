namespace BouquetEditorSuite
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class FormInfoBar : System.Windows.Forms.Form
	{

		// Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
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

		// Wird vom Windows Form-Designer benötigt.
		private System.ComponentModel.IContainer components;

		// Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
		// Das Bearbeiten ist mit dem Windows Form-Designer möglich.
		// Das Bearbeiten mit dem Code-Editor ist nicht möglich.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInfoBar));
			this.P_EventBar = new System.Windows.Forms.PictureBox();
			this.LB_DateTime = new System.Windows.Forms.Label();
			this.LB_NextLeft = new System.Windows.Forms.Label();
			this.LB_CurrentLeft = new System.Windows.Forms.Label();
			this.LB_ChannelName = new System.Windows.Forms.Label();
			this.LB_ChannelNumber = new System.Windows.Forms.Label();
			this.LB_NextEvent = new System.Windows.Forms.Label();
			this.LB_CurrentEvent = new System.Windows.Forms.Label();
			this.LB_NextEventTime = new System.Windows.Forms.Label();
			this.LB_CurrentEventTime = new System.Windows.Forms.Label();
			this.P_Picon = new System.Windows.Forms.PictureBox();
			this.P_Infobar = new System.Windows.Forms.PictureBox();
			this.EPGBrowser = new System.Windows.Forms.WebBrowser();
			((System.ComponentModel.ISupportInitialize)this.P_EventBar).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.P_Picon).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.P_Infobar).BeginInit();
			this.SuspendLayout();
			// 
			// P_EventBar
			// 
			this.P_EventBar.BackColor = System.Drawing.Color.Transparent;
			this.P_EventBar.Image = (System.Drawing.Image)resources.GetObject("P_EventBar.Image");
			this.P_EventBar.Location = new System.Drawing.Point(10, 50);
			this.P_EventBar.Name = "P_EventBar";
			this.P_EventBar.Size = new System.Drawing.Size(1118, 10);
			this.P_EventBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.P_EventBar.TabIndex = 23;
			this.P_EventBar.TabStop = false;
			// 
			// LB_DateTime
			// 
			this.LB_DateTime.BackColor = System.Drawing.Color.Transparent;
			this.LB_DateTime.Font = new System.Drawing.Font("Segoe Print", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LB_DateTime.ForeColor = System.Drawing.Color.White;
			this.LB_DateTime.Location = new System.Drawing.Point(896, 9);
			this.LB_DateTime.Name = "LB_DateTime";
			this.LB_DateTime.Size = new System.Drawing.Size(232, 43);
			this.LB_DateTime.TabIndex = 22;
			this.LB_DateTime.Text = "Date";
			this.LB_DateTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LB_NextLeft
			// 
			this.LB_NextLeft.BackColor = System.Drawing.Color.Transparent;
			this.LB_NextLeft.Font = new System.Drawing.Font("Segoe Print", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LB_NextLeft.Location = new System.Drawing.Point(927, 113);
			this.LB_NextLeft.Name = "LB_NextLeft";
			this.LB_NextLeft.Size = new System.Drawing.Size(200, 43);
			this.LB_NextLeft.TabIndex = 21;
			this.LB_NextLeft.Text = "( --- )";
			this.LB_NextLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LB_CurrentLeft
			// 
			this.LB_CurrentLeft.BackColor = System.Drawing.Color.Transparent;
			this.LB_CurrentLeft.Font = new System.Drawing.Font("Segoe Print", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LB_CurrentLeft.Location = new System.Drawing.Point(927, 65);
			this.LB_CurrentLeft.Name = "LB_CurrentLeft";
			this.LB_CurrentLeft.Size = new System.Drawing.Size(201, 43);
			this.LB_CurrentLeft.TabIndex = 20;
			this.LB_CurrentLeft.Text = "( --- )";
			this.LB_CurrentLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LB_ChannelName
			// 
			this.LB_ChannelName.BackColor = System.Drawing.Color.Transparent;
			this.LB_ChannelName.Font = new System.Drawing.Font("Segoe Print", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LB_ChannelName.ForeColor = System.Drawing.Color.White;
			this.LB_ChannelName.Location = new System.Drawing.Point(195, 8);
			this.LB_ChannelName.Name = "LB_ChannelName";
			this.LB_ChannelName.Size = new System.Drawing.Size(695, 43);
			this.LB_ChannelName.TabIndex = 19;
			this.LB_ChannelName.Text = "Channelname";
			this.LB_ChannelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LB_ChannelNumber
			// 
			this.LB_ChannelNumber.BackColor = System.Drawing.Color.Transparent;
			this.LB_ChannelNumber.Font = new System.Drawing.Font("Segoe Print", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LB_ChannelNumber.ForeColor = System.Drawing.Color.White;
			this.LB_ChannelNumber.Location = new System.Drawing.Point(63, 9);
			this.LB_ChannelNumber.Name = "LB_ChannelNumber";
			this.LB_ChannelNumber.Size = new System.Drawing.Size(56, 43);
			this.LB_ChannelNumber.TabIndex = 18;
			this.LB_ChannelNumber.Text = "-";
			this.LB_ChannelNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LB_NextEvent
			// 
			this.LB_NextEvent.BackColor = System.Drawing.Color.Transparent;
			this.LB_NextEvent.Font = new System.Drawing.Font("Segoe Print", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LB_NextEvent.Location = new System.Drawing.Point(425, 113);
			this.LB_NextEvent.Name = "LB_NextEvent";
			this.LB_NextEvent.Size = new System.Drawing.Size(496, 43);
			this.LB_NextEvent.TabIndex = 17;
			this.LB_NextEvent.Text = "No EPG Information";
			this.LB_NextEvent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LB_CurrentEvent
			// 
			this.LB_CurrentEvent.BackColor = System.Drawing.Color.Transparent;
			this.LB_CurrentEvent.Font = new System.Drawing.Font("Segoe Print", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LB_CurrentEvent.Location = new System.Drawing.Point(425, 65);
			this.LB_CurrentEvent.Name = "LB_CurrentEvent";
			this.LB_CurrentEvent.Size = new System.Drawing.Size(496, 43);
			this.LB_CurrentEvent.TabIndex = 16;
			this.LB_CurrentEvent.Text = "No EPG Information";
			this.LB_CurrentEvent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LB_NextEventTime
			// 
			this.LB_NextEventTime.BackColor = System.Drawing.Color.Transparent;
			this.LB_NextEventTime.Font = new System.Drawing.Font("Segoe Print", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LB_NextEventTime.Location = new System.Drawing.Point(195, 113);
			this.LB_NextEventTime.Name = "LB_NextEventTime";
			this.LB_NextEventTime.Size = new System.Drawing.Size(180, 43);
			this.LB_NextEventTime.TabIndex = 15;
			this.LB_NextEventTime.Text = "-- - --";
			this.LB_NextEventTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LB_CurrentEventTime
			// 
			this.LB_CurrentEventTime.BackColor = System.Drawing.Color.Transparent;
			this.LB_CurrentEventTime.Font = new System.Drawing.Font("Segoe Print", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LB_CurrentEventTime.Location = new System.Drawing.Point(195, 65);
			this.LB_CurrentEventTime.Name = "LB_CurrentEventTime";
			this.LB_CurrentEventTime.Size = new System.Drawing.Size(180, 43);
			this.LB_CurrentEventTime.TabIndex = 14;
			this.LB_CurrentEventTime.Text = "-- - --";
			this.LB_CurrentEventTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// P_Picon
			// 
			this.P_Picon.BackColor = System.Drawing.Color.Transparent;
			this.P_Picon.Location = new System.Drawing.Point(43, 83);
			this.P_Picon.Name = "P_Picon";
			this.P_Picon.Size = new System.Drawing.Size(100, 60);
			this.P_Picon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.P_Picon.TabIndex = 13;
			this.P_Picon.TabStop = false;
			// 
			// P_Infobar
			// 
			this.P_Infobar.BackColor = System.Drawing.Color.Transparent;
			this.P_Infobar.Image = (System.Drawing.Image)resources.GetObject("P_Infobar.Image");
			this.P_Infobar.Location = new System.Drawing.Point(0, 0);
			this.P_Infobar.Name = "P_Infobar";
			this.P_Infobar.Size = new System.Drawing.Size(1140, 160);
			this.P_Infobar.TabIndex = 12;
			this.P_Infobar.TabStop = false;
			// 
			// EPGBrowser
			// 
			this.EPGBrowser.Location = new System.Drawing.Point(768, 79);
			this.EPGBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.EPGBrowser.Name = "EPGBrowser";
			this.EPGBrowser.Size = new System.Drawing.Size(33, 29);
			this.EPGBrowser.TabIndex = 24;
			this.EPGBrowser.Visible = false;
			// 
			// FormInfoBar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(1140, 160);
			this.Controls.Add(this.EPGBrowser);
			this.Controls.Add(this.P_EventBar);
			this.Controls.Add(this.LB_DateTime);
			this.Controls.Add(this.LB_NextLeft);
			this.Controls.Add(this.LB_CurrentLeft);
			this.Controls.Add(this.LB_ChannelName);
			this.Controls.Add(this.LB_ChannelNumber);
			this.Controls.Add(this.LB_NextEvent);
			this.Controls.Add(this.LB_CurrentEvent);
			this.Controls.Add(this.LB_NextEventTime);
			this.Controls.Add(this.LB_CurrentEventTime);
			this.Controls.Add(this.P_Picon);
			this.Controls.Add(this.P_Infobar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormInfoBar";
			this.Opacity = 0D;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "FormInfoBar";
			this.TransparencyKey = System.Drawing.SystemColors.Control;
			((System.ComponentModel.ISupportInitialize)this.P_EventBar).EndInit();
			((System.ComponentModel.ISupportInitialize)this.P_Picon).EndInit();
			((System.ComponentModel.ISupportInitialize)this.P_Infobar).EndInit();
			this.ResumeLayout(false);

		}
		internal virtual System.Windows.Forms.PictureBox P_EventBar { get; set; }
		internal virtual System.Windows.Forms.Label LB_DateTime { get; set; }
		internal virtual System.Windows.Forms.Label LB_NextLeft { get; set; }
		internal virtual System.Windows.Forms.Label LB_CurrentLeft { get; set; }
		internal virtual System.Windows.Forms.Label LB_ChannelName { get; set; }
		internal virtual System.Windows.Forms.Label LB_ChannelNumber { get; set; }
		internal virtual System.Windows.Forms.Label LB_NextEvent { get; set; }
		internal virtual System.Windows.Forms.Label LB_CurrentEvent { get; set; }
		internal virtual System.Windows.Forms.Label LB_NextEventTime { get; set; }
		internal virtual System.Windows.Forms.Label LB_CurrentEventTime { get; set; }
		internal virtual System.Windows.Forms.PictureBox P_Picon { get; set; }
		internal virtual System.Windows.Forms.PictureBox P_Infobar { get; set; }

		private System.Windows.Forms.WebBrowser _EPGBrowser;
		internal virtual System.Windows.Forms.WebBrowser EPGBrowser
		{
			get
			{
				return _EPGBrowser;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.Windows.Forms.WebBrowserDocumentCompletedEventHandler value1 = EPGBrowser_DocumentCompleted;
				if (_EPGBrowser != null)
				{
					_EPGBrowser.DocumentCompleted -= value1;
				}
				_EPGBrowser = value;
				if (_EPGBrowser != null)
				{
					_EPGBrowser.DocumentCompleted += value1;
				}
			}
		}
	}
}
