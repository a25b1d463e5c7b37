using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
	[DesignerGenerated()]
	public partial class FormSelect : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		[System.Runtime.CompilerServices.AccessedThroughProperty("B_Create")]
		private System.Windows.Forms.Button _B_Create;
		[System.Runtime.CompilerServices.AccessedThroughProperty("LB_SourceType")]
		private System.Windows.Forms.Label _LB_SourceType;
		[System.Runtime.CompilerServices.AccessedThroughProperty("CB_TargetType")]
		private System.Windows.Forms.ComboBox _CB_TargetType;
		[System.Runtime.CompilerServices.AccessedThroughProperty("CB_SourceType")]
		private System.Windows.Forms.ComboBox _CB_SourceType;
		[System.Runtime.CompilerServices.AccessedThroughProperty("LB_TargetType")]
		private System.Windows.Forms.Label _LB_TargetType;
		[System.Runtime.CompilerServices.AccessedThroughProperty("CB_TargetStyle")]
		private System.Windows.Forms.ComboBox _CB_TargetStyle;
		[System.Runtime.CompilerServices.AccessedThroughProperty("CB_SourceStyle")]
		private System.Windows.Forms.ComboBox _CB_SourceStyle;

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

		//Das ist für den Windows Form-Designer erforderlich.
		//Sie können dies mit dem Windows Form-Designer ändern.  
		//Verwenden Sie nicht den Code-Editor zum Ändern.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.B_Create = new System.Windows.Forms.Button();
			this.LB_SourceType = new System.Windows.Forms.Label();
			this.CB_TargetType = new System.Windows.Forms.ComboBox();
			this.CB_SourceType = new System.Windows.Forms.ComboBox();
			this.LB_TargetType = new System.Windows.Forms.Label();
			this.CB_TargetStyle = new System.Windows.Forms.ComboBox();
			this.CB_SourceStyle = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			//
			//B_Create
			//
			this.B_Create.Location = new System.Drawing.Point(104, 68);
			this.B_Create.Name = "B_Create";
			this.B_Create.Size = new System.Drawing.Size(75, 23);
			this.B_Create.TabIndex = 5;
			this.B_Create.Text = "Erstellen";
			this.B_Create.UseVisualStyleBackColor = true;
			//
			//LB_SourceType
			//
			this.LB_SourceType.Location = new System.Drawing.Point(6, 15);
			this.LB_SourceType.Name = "LB_SourceType";
			this.LB_SourceType.Size = new System.Drawing.Size(83, 13);
			this.LB_SourceType.TabIndex = 5;
			this.LB_SourceType.Text = "Source";
			this.LB_SourceType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//CB_TargetType
			//
			this.CB_TargetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CB_TargetType.FormattingEnabled = true;
			this.CB_TargetType.Location = new System.Drawing.Point(144, 37);
			this.CB_TargetType.Name = "CB_TargetType";
			this.CB_TargetType.Size = new System.Drawing.Size(121, 21);
			this.CB_TargetType.TabIndex = 4;
			//
			//CB_SourceType
			//
			this.CB_SourceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CB_SourceType.FormattingEnabled = true;
			this.CB_SourceType.Location = new System.Drawing.Point(144, 12);
			this.CB_SourceType.Name = "CB_SourceType";
			this.CB_SourceType.Size = new System.Drawing.Size(121, 21);
			this.CB_SourceType.TabIndex = 2;
			//
			//LB_TargetType
			//
			this.LB_TargetType.Location = new System.Drawing.Point(6, 40);
			this.LB_TargetType.Name = "LB_TargetType";
			this.LB_TargetType.Size = new System.Drawing.Size(83, 13);
			this.LB_TargetType.TabIndex = 6;
			this.LB_TargetType.Text = "Target";
			this.LB_TargetType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//CB_TargetStyle
			//
			this.CB_TargetStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CB_TargetStyle.FormattingEnabled = true;
			this.CB_TargetStyle.Location = new System.Drawing.Point(96, 37);
			this.CB_TargetStyle.Name = "CB_TargetStyle";
			this.CB_TargetStyle.Size = new System.Drawing.Size(42, 21);
			this.CB_TargetStyle.TabIndex = 3;
			//
			//CB_SourceStyle
			//
			this.CB_SourceStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CB_SourceStyle.FormattingEnabled = true;
			this.CB_SourceStyle.Location = new System.Drawing.Point(96, 12);
			this.CB_SourceStyle.Name = "CB_SourceStyle";
			this.CB_SourceStyle.Size = new System.Drawing.Size(42, 21);
			this.CB_SourceStyle.TabIndex = 1;
			//
			//FormSelect
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(277, 98);
			this.Controls.Add(this.LB_SourceType);
			this.Controls.Add(this.CB_TargetType);
			this.Controls.Add(this.CB_SourceType);
			this.Controls.Add(this.LB_TargetType);
			this.Controls.Add(this.CB_TargetStyle);
			this.Controls.Add(this.CB_SourceStyle);
			this.Controls.Add(this.B_Create);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSelect";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FormSelect";
			this.ResumeLayout(false);
		}

		internal virtual System.Windows.Forms.Button B_Create
		{
			get
			{
				return _B_Create;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value1 = B_Create_Click;
				if ((_B_Create != null))
				{
					_B_Create.Click -= value1;
				}
				_B_Create = value;
				if ((_B_Create != null))
				{
					_B_Create.Click += value1;
				}
			}
		}

		internal virtual System.Windows.Forms.Label LB_SourceType
		{
			get
			{
				return _LB_SourceType;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_LB_SourceType = value;
			}
		}

		internal virtual System.Windows.Forms.ComboBox CB_TargetType
		{
			get
			{
				return _CB_TargetType;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_CB_TargetType = value;
			}
		}

		internal virtual System.Windows.Forms.ComboBox CB_SourceType
		{
			get
			{
				return _CB_SourceType;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_CB_SourceType = value;
			}
		}

		internal virtual System.Windows.Forms.Label LB_TargetType
		{
			get
			{
				return _LB_TargetType;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_LB_TargetType = value;
			}
		}

		internal virtual System.Windows.Forms.ComboBox CB_TargetStyle
		{
			get
			{
				return _CB_TargetStyle;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_CB_TargetStyle = value;
			}
		}

		internal virtual System.Windows.Forms.ComboBox CB_SourceStyle
		{
			get
			{
				return _CB_SourceStyle;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_CB_SourceStyle = value;
			}
		}
	}
}
