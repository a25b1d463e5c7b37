namespace BouquetEditorSuite
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Microsoft.VisualBasic.CompilerServices;

    [DesignerGenerated]
    public partial class FormConvert : Form
    {
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormConvert));
            this.P_Color = new PictureBox();
            this.LB_Color = new Label();
            this.LB_Target = new Label();
            this.P_NextPicon = new PictureBox();
            this.GB_BlackLine = new GroupBox();
            this.LB_Edited = new Label();
            this.LB_Original = new Label();
            this.CB_SourceStyle = new ComboBox();
            this.LB_Source = new Label();
            this.CB_Format = new ComboBox();
            this.LB_Format = new Label();
            this.CB_ColorDepth = new ComboBox();
            this.LB_ColorDepth = new Label();
            this.P_Original = new PictureBox();
            this.LB_Size = new Label();
            this.LB_Template = new Label();
            this.TB_Size = new TextBox();
            this.P_Edited = new PictureBox();
            this.B_Convert = new Button();
            this.CD_Change = new ColorDialog();
            this.TT_Details = new ToolTip(this.components);
            this.LB_Background = new Label();
            this.CB_SourceType = new ComboBox();
            this.CB_TargetStyle = new ComboBox();
            this.C_Aspect = new CheckBox();
            this.GB_Choose = new GroupBox();
            this.GB_Options = new GroupBox();
            this.C_Background = new CheckBox();
            this.LB_Spacing = new Label();
            this.TB_Spacing = new TextBox();
            this.CB_Templates = new ComboIcon();
            this.IL_TemplatesThumb = new ImageList(this.components);
            this.CB_Backgrounds = new ComboIcon();
            this.IL_BackgroundsThumb = new ImageList(this.components);
            this.IL_Templates = new ImageList(this.components);
            this.IL_Backgrounds = new ImageList(this.components);
            ((ISupportInitialize)this.P_Color).BeginInit();
            ((ISupportInitialize)this.P_NextPicon).BeginInit();
            ((ISupportInitialize)this.P_Original).BeginInit();
            ((ISupportInitialize)this.P_Edited).BeginInit();
            this.GB_Choose.SuspendLayout();
            this.GB_Options.SuspendLayout();
            this.SuspendLayout();
            // 
            // P_Color
            // 
            this.P_Color.BorderStyle = BorderStyle.FixedSingle;
            this.P_Color.Location = new Point(109, 47);
            this.P_Color.Name = "P_Color";
            this.P_Color.Size = new Size(26, 24);
            this.P_Color.TabIndex = 66;
            this.P_Color.TabStop = false;
            // 
            // LB_Color
            // 
            this.LB_Color.Location = new Point(25, 53);
            this.LB_Color.Name = "LB_Color";
            this.LB_Color.Size = new Size(74, 13);
            this.LB_Color.TabIndex = 65;
            this.LB_Color.Text = "Farbe";
            this.LB_Color.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LB_Target
            // 
            this.LB_Target.Location = new Point(24, 49);
            this.LB_Target.Name = "LB_Target";
            this.LB_Target.Size = new Size(74, 13);
            this.LB_Target.TabIndex = 63;
            this.LB_Target.Text = "Target";
            this.LB_Target.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // P_NextPicon
            // 
            this.P_NextPicon.Image = (Image)resources.GetObject("P_NextPicon.Image");
            this.P_NextPicon.Location = new Point(149, 68);
            this.P_NextPicon.Name = "P_NextPicon";
            this.P_NextPicon.Size = new Size(16, 16);
            this.P_NextPicon.SizeMode = PictureBoxSizeMode.AutoSize;
            this.P_NextPicon.TabIndex = 62;
            this.P_NextPicon.TabStop = false;
            // 
            // GB_BlackLine
            // 
            this.GB_BlackLine.BackColor = Color.Black;
            this.GB_BlackLine.Location = new Point(9, 133);
            this.GB_BlackLine.Name = "GB_BlackLine";
            this.GB_BlackLine.Size = new Size(300, 2);
            this.GB_BlackLine.TabIndex = 60;
            this.GB_BlackLine.TabStop = false;
            // 
            // LB_Edited
            // 
            this.LB_Edited.Location = new Point(190, 6);
            this.LB_Edited.Name = "LB_Edited";
            this.LB_Edited.Size = new Size(103, 13);
            this.LB_Edited.TabIndex = 59;
            this.LB_Edited.Text = "Bearbeitet";
            this.LB_Edited.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LB_Original
            // 
            this.LB_Original.Location = new Point(22, 6);
            this.LB_Original.Name = "LB_Original";
            this.LB_Original.Size = new Size(103, 13);
            this.LB_Original.TabIndex = 58;
            this.LB_Original.Text = "Original";
            this.LB_Original.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // CB_SourceStyle
            // 
            this.CB_SourceStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CB_SourceStyle.FormattingEnabled = true;
            this.CB_SourceStyle.Location = new Point(108, 19);
            this.CB_SourceStyle.Name = "CB_SourceStyle";
            this.CB_SourceStyle.Size = new Size(50, 21);
            this.CB_SourceStyle.TabIndex = 1;
            // 
            // LB_Source
            // 
            this.LB_Source.Location = new Point(24, 22);
            this.LB_Source.Name = "LB_Source";
            this.LB_Source.Size = new Size(74, 13);
            this.LB_Source.TabIndex = 56;
            this.LB_Source.Text = "Source";
            this.LB_Source.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // CB_Format
            // 
            this.CB_Format.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CB_Format.FormattingEnabled = true;
            this.CB_Format.Location = new Point(108, 129);
            this.CB_Format.Name = "CB_Format";
            this.CB_Format.Size = new Size(88, 21);
            this.CB_Format.TabIndex = 8;
            // 
            // LB_Format
            // 
            this.LB_Format.Location = new Point(24, 132);
            this.LB_Format.Name = "LB_Format";
            this.LB_Format.Size = new Size(74, 13);
            this.LB_Format.TabIndex = 54;
            this.LB_Format.Text = "Format";
            this.LB_Format.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // CB_ColorDepth
            // 
            this.CB_ColorDepth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CB_ColorDepth.FormattingEnabled = true;
            this.CB_ColorDepth.Location = new Point(108, 157);
            this.CB_ColorDepth.Name = "CB_ColorDepth";
            this.CB_ColorDepth.Size = new Size(130, 21);
            this.CB_ColorDepth.TabIndex = 9;
            // 
            // LB_ColorDepth
            // 
            this.LB_ColorDepth.Location = new Point(24, 160);
            this.LB_ColorDepth.Name = "LB_ColorDepth";
            this.LB_ColorDepth.Size = new Size(74, 13);
            this.LB_ColorDepth.TabIndex = 52;
            this.LB_ColorDepth.Text = "Farbtiefe";
            this.LB_ColorDepth.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // P_Original
            // 
            this.P_Original.BorderStyle = BorderStyle.FixedSingle;
            this.P_Original.Location = new Point(10, 24);
            this.P_Original.Name = "P_Original";
            this.P_Original.Size = new Size(132, 99);
            this.P_Original.SizeMode = PictureBoxSizeMode.CenterImage;
            this.P_Original.TabIndex = 51;
            this.P_Original.TabStop = false;
            // 
            // LB_Size
            // 
            this.LB_Size.Location = new Point(24, 107);
            this.LB_Size.Name = "LB_Size";
            this.LB_Size.Size = new Size(74, 13);
            this.LB_Size.TabIndex = 50;
            this.LB_Size.Text = "Grösse";
            this.LB_Size.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LB_Template
            // 
            this.LB_Template.Location = new Point(25, 23);
            this.LB_Template.Name = "LB_Template";
            this.LB_Template.Size = new Size(74, 13);
            this.LB_Template.TabIndex = 49;
            this.LB_Template.Text = "Template";
            this.LB_Template.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // TB_Size
            // 
            this.TB_Size.Location = new Point(108, 104);
            this.TB_Size.Name = "TB_Size";
            this.TB_Size.Size = new Size(60, 20);
            this.TB_Size.TabIndex = 6;
            this.TB_Size.Text = "100;60";
            // 
            // P_Edited
            // 
            this.P_Edited.BorderStyle = BorderStyle.FixedSingle;
            this.P_Edited.Location = new Point(174, 24);
            this.P_Edited.Name = "P_Edited";
            this.P_Edited.Size = new Size(132, 99);
            this.P_Edited.SizeMode = PictureBoxSizeMode.CenterImage;
            this.P_Edited.TabIndex = 46;
            this.P_Edited.TabStop = false;
            // 
            // B_Convert
            // 
            this.B_Convert.Location = new Point(113, 474);
            this.B_Convert.Name = "B_Convert";
            this.B_Convert.Size = new Size(109, 23);
            this.B_Convert.TabIndex = 12;
            this.B_Convert.Text = "Erstellen";
            this.B_Convert.UseVisualStyleBackColor = true;
            // 
            // LB_Background
            // 
            this.LB_Background.Location = new Point(25, 80);
            this.LB_Background.Name = "LB_Background";
            this.LB_Background.Size = new Size(74, 13);
            this.LB_Background.TabIndex = 67;
            this.LB_Background.Text = "Bild";
            this.LB_Background.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // CB_SourceType
            // 
            this.CB_SourceType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CB_SourceType.FormattingEnabled = true;
            this.CB_SourceType.Location = new Point(169, 33);
            this.CB_SourceType.Name = "CB_SourceType";
            this.CB_SourceType.Size = new Size(98, 21);
            this.CB_SourceType.TabIndex = 2;
            // 
            // CB_TargetStyle
            // 
            this.CB_TargetStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CB_TargetStyle.FormattingEnabled = true;
            this.CB_TargetStyle.Location = new Point(108, 46);
            this.CB_TargetStyle.Name = "CB_TargetStyle";
            this.CB_TargetStyle.Size = new Size(50, 21);
            this.CB_TargetStyle.TabIndex = 3;
            // 
            // C_Aspect
            // 
            this.C_Aspect.AutoSize = true;
            this.C_Aspect.Location = new Point(78, 190);
            this.C_Aspect.Name = "C_Aspect";
            this.C_Aspect.Size = new Size(160, 17);
            this.C_Aspect.TabIndex = 10;
            this.C_Aspect.Text = "Seitenverhältnis Beibehalten";
            this.C_Aspect.UseVisualStyleBackColor = true;
            // 
            // GB_Choose
            // 
            this.GB_Choose.Controls.Add(this.CB_SourceStyle);
            this.GB_Choose.Controls.Add(this.LB_Source);
            this.GB_Choose.Controls.Add(this.CB_SourceType);
            this.GB_Choose.Controls.Add(this.CB_TargetStyle);
            this.GB_Choose.Controls.Add(this.LB_Target);
            this.GB_Choose.Location = new Point(9, 148);
            this.GB_Choose.Name = "GB_Choose";
            this.GB_Choose.Size = new Size(300, 80);
            this.GB_Choose.TabIndex = 72;
            this.GB_Choose.TabStop = false;
            this.GB_Choose.Text = "Auswahl";
            // 
            // GB_Options
            // 
            this.GB_Options.Controls.Add(this.C_Background);
            this.GB_Options.Controls.Add(this.LB_Spacing);
            this.GB_Options.Controls.Add(this.TB_Spacing);
            this.GB_Options.Controls.Add(this.CB_Templates);
            this.GB_Options.Controls.Add(this.LB_Template);
            this.GB_Options.Controls.Add(this.C_Aspect);
            this.GB_Options.Controls.Add(this.CB_Format);
            this.GB_Options.Controls.Add(this.CB_Backgrounds);
            this.GB_Options.Controls.Add(this.TB_Size);
            this.GB_Options.Controls.Add(this.LB_Background);
            this.GB_Options.Controls.Add(this.LB_Size);
            this.GB_Options.Controls.Add(this.P_Color);
            this.GB_Options.Controls.Add(this.LB_ColorDepth);
            this.GB_Options.Controls.Add(this.LB_Color);
            this.GB_Options.Controls.Add(this.CB_ColorDepth);
            this.GB_Options.Controls.Add(this.LB_Format);
            this.GB_Options.Location = new Point(9, 234);
            this.GB_Options.Name = "GB_Options";
            this.GB_Options.Size = new Size(300, 232);
            this.GB_Options.TabIndex = 73;
            this.GB_Options.TabStop = false;
            this.GB_Options.Text = "Einstellungen";
            // 
            // C_Background
            // 
            this.C_Background.AutoSize = true;
            this.C_Background.Location = new Point(78, 207);
            this.C_Background.Name = "C_Background";
            this.C_Background.Size = new Size(164, 17);
            this.C_Background.TabIndex = 11;
            this.C_Background.Text = "Bild als Hintergrund benutzen";
            this.C_Background.UseVisualStyleBackColor = true;
            // 
            // LB_Spacing
            // 
            this.LB_Spacing.AutoSize = true;
            this.LB_Spacing.Location = new Point(215, 107);
            this.LB_Spacing.Name = "LB_Spacing";
            this.LB_Spacing.Size = new Size(57, 13);
            this.LB_Spacing.TabIndex = 81;
            this.LB_Spacing.Text = "% Abstand";
            // 
            // TB_Spacing
            // 
            this.TB_Spacing.Location = new Point(190, 104);
            this.TB_Spacing.Name = "TB_Spacing";
            this.TB_Spacing.Size = new Size(23, 20);
            this.TB_Spacing.TabIndex = 7;
            this.TB_Spacing.Text = "0";
            this.TB_Spacing.TextAlign = HorizontalAlignment.Right;
            // 
            // CB_Templates
            // 
            this.CB_Templates.DrawMode = DrawMode.OwnerDrawFixed;
            this.CB_Templates.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CB_Templates.FormattingEnabled = true;
            this.CB_Templates.ImageList = this.IL_TemplatesThumb;
            this.CB_Templates.Location = new Point(109, 20);
            this.CB_Templates.Name = "CB_Templates";
            this.CB_Templates.Size = new Size(158, 21);
            this.CB_Templates.TabIndex = 4;
            // 
            // IL_TemplatesThumb
            // 
            this.IL_TemplatesThumb.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.IL_TemplatesThumb.ImageSize = new Size(16, 16);
            this.IL_TemplatesThumb.TransparentColor = Color.Transparent;
            // 
            // CB_Backgrounds
            // 
            this.CB_Backgrounds.DrawMode = DrawMode.OwnerDrawFixed;
            this.CB_Backgrounds.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CB_Backgrounds.FormattingEnabled = true;
            this.CB_Backgrounds.ImageList = this.IL_BackgroundsThumb;
            this.CB_Backgrounds.Location = new Point(108, 77);
            this.CB_Backgrounds.Name = "CB_Backgrounds";
            this.CB_Backgrounds.Size = new Size(159, 21);
            this.CB_Backgrounds.TabIndex = 5;
            // 
            // IL_BackgroundsThumb
            // 
            this.IL_BackgroundsThumb.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.IL_BackgroundsThumb.ImageSize = new Size(16, 16);
            this.IL_BackgroundsThumb.TransparentColor = Color.Transparent;
            // 
            // IL_Templates
            // 
            this.IL_Templates.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.IL_Templates.ImageSize = new Size(132, 99);
            this.IL_Templates.TransparentColor = Color.Transparent;
            // 
            // IL_Backgrounds
            // 
            this.IL_Backgrounds.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.IL_Backgrounds.ImageSize = new Size(132, 99);
            this.IL_Backgrounds.TransparentColor = Color.Transparent;
            // 
            // FormConvert
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(318, 505);
            this.Controls.Add(this.GB_Options);
            this.Controls.Add(this.GB_Choose);
            this.Controls.Add(this.P_NextPicon);
            this.Controls.Add(this.GB_BlackLine);
            this.Controls.Add(this.LB_Edited);
            this.Controls.Add(this.LB_Original);
            this.Controls.Add(this.P_Original);
            this.Controls.Add(this.P_Edited);
            this.Controls.Add(this.B_Convert);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConvert";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Picons konvertieren";
            ((ISupportInitialize)this.P_Color).EndInit();
            ((ISupportInitialize)this.P_NextPicon).EndInit();
            ((ISupportInitialize)this.P_Original).EndInit();
            ((ISupportInitialize)this.P_Edited).EndInit();
            this.GB_Choose.ResumeLayout(false);
            this.GB_Options.ResumeLayout(false);
            this.GB_Options.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
