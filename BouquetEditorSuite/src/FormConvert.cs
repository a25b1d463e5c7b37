/*
 * Runs a dialog that previews a picon conversion and collects its settings: source style and type,
 * target style, template, background, fill colour, size, spacing, format and colour depth. On load
 * it fills localized combo entries, reads template and background PNGs from the editor folder,
 * then sets default selections. Those selections fire change handlers that pick a random sample
 * picon (GetThumbnail) and draw a preview (MakePicon). Most option handlers redraw by calling
 * MakePicon, which reads the current control values and the shared fields ThumbnailFile, picon,
 * template and background. The convert button packs the choices into TypeList in a fixed order,
 * sets Convert and closes with OK, leaving the result in public fields. Event handlers are
 * attached inside the control property setters, so wiring happens as InitializeComponent assigns
 * each control.
 */
namespace BouquetEditorSuite
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;

    public partial class FormConvert : Form
    {
        /// <summary>
        /// Load is subscribed and both lists are created before InitializeComponent runs. Convert
        /// starts false and only B_Convert_Click sets it true, so closing the dialog any other way
        /// leaves it false.
        /// </summary>
        public FormConvert()
        {
            Load += new EventHandler(FormConvert_Load);
            this.Convert = false;
            this.FileList = new List<string>();
            this.TypeList = new List<string>();
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds TypeList as a positional record of 13 entries: 0 source style text, 1 source
        /// type, 2 target style text, 3 type again, 4 template name, 5 fill colour as ARGB integer
        /// text, 6 background name, 7 size text, 8 format text, 9 ColorDepth, 10 aspect flag, 11
        /// background flag, 12 spacing text. Anything reading the list depends on these positions,
        /// so inserting or reordering an entry shifts every later index.
        /// </summary>
        private void B_Convert_Click(object sender, EventArgs e)
        {
            // Cleared first so that pressing the button again replaces the record instead of
            // appending a second one after it.
            this.TypeList.Clear();
            this.TypeList.Add(Conversions.ToString(this.CB_SourceStyle.SelectedItem));
            // The combo holds localized text, so the selection is compared with the localized
            // "Reference" string and mapped back to the neutral keyword. Any other selection,
            // including none, is stored as "Name".
            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(this.CB_SourceType.SelectedItem, this.Language.GetString("Reference"), false)))
            {
                this.TypeList.Add("Reference");
            }
            else
            {
                this.TypeList.Add("Name");
            }
            this.TypeList.Add(Conversions.ToString(this.CB_TargetStyle.SelectedItem));
            // Entry 3 is also decided from CB_SourceType, so it always equals entry 1.
            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(this.CB_SourceType.SelectedItem, this.Language.GetString("Reference"), false)))
            {
                this.TypeList.Add("Reference");
            }
            else
            {
                this.TypeList.Add("Name");
            }
            // Position 0 is the "no template" entry added by UpdateLanguage, so it and an empty
            // selection (-1) both store None.png. Any other entry stores the item's ToString text
            // as it stands.
            if (this.CB_Templates.SelectedIndex > 0)
            {
                this.TypeList.Add(this.CB_Templates.SelectedItem.ToString());
            }
            else
            {
                this.TypeList.Add("None.png");
            }
            // ToArgb packs alpha, red, green and blue into one signed int, so opaque white becomes
            // -1 and the stored text can be negative.
            this.TypeList.Add(Conversions.ToString(this.CD_Change.Color.ToArgb()));
            if (this.CB_Backgrounds.SelectedIndex > 0)
            {
                this.TypeList.Add(this.CB_Backgrounds.SelectedItem.ToString());
            }
            else
            {
                this.TypeList.Add("None.png");
            }
            // Size and spacing are copied as raw text. Only TB_Size is checked, by RegexSize when
            // it loses focus, so these entries hold whatever the boxes contain.
            this.TypeList.Add(this.TB_Size.Text);
            this.TypeList.Add(Conversions.ToString(this.CB_Format.SelectedItem));
            this.TypeList.Add(this.ColorDepth.ToString());
            this.TypeList.Add(this.C_Aspect.Checked.ToString());
            this.TypeList.Add(this.C_Background.Checked.ToString());
            this.TypeList.Add(this.TB_Spacing.Text);
            // Setting DialogResult before Close is what makes the dialog report OK to whoever
            // showed it modally.
            this.Convert = true;
            this.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// The handler only redraws, because MakePicon reads C_Aspect.Checked itself. The same
        /// holds for the background checkbox and for the template and background combos below.
        /// </summary>
        private void C_Aspect_CheckedChanged(object sender, EventArgs e)
        {
            this.MakePicon();
        }

        private void C_Background_CheckedChanged(object sender, EventArgs e)
        {
            this.MakePicon();
        }

        private void CB_Backgrounds_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.MakePicon();
        }

        /// <summary>
        /// Maps the combo position to a palette size: positions 0 to 5 give 256, 128, 64, 32, 16
        /// and 8, in the same order as the labels UpdateLanguage adds. Any other index, such as -1
        /// after the items are cleared, leaves ColorDepth unchanged. The value goes into TypeList
        /// entry 9; MakePicon redraws afterwards but does not read it.
        /// </summary>
        private void CB_ColorDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CB_ColorDepth.SelectedIndex == 0)
            {
                this.ColorDepth = 256;
            }
            else if (this.CB_ColorDepth.SelectedIndex == 1)
            {
                this.ColorDepth = 128;
            }
            else if (this.CB_ColorDepth.SelectedIndex == 2)
            {
                this.ColorDepth = 0x40;
            }
            else if (this.CB_ColorDepth.SelectedIndex == 3)
            {
                this.ColorDepth = 0x20;
            }
            else if (this.CB_ColorDepth.SelectedIndex == 4)
            {
                this.ColorDepth = 0x10;
            }
            else if (this.CB_ColorDepth.SelectedIndex == 5)
            {
                this.ColorDepth = 8;
            }
            this.MakePicon();
        }

        /// <summary>
        /// Only position 0 is handled, and it sets PNG format and extension. UpdateLanguage adds
        /// only that one entry. Unlike the other handlers this one does not redraw, since MakePicon
        /// does not read Format.
        /// </summary>
        private void CB_Format_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CB_Format.SelectedIndex == 0)
            {
                this.Format = ImageFormat.Png;
                this.Extension = ".png";
            }
        }

        /// <summary>
        /// Style takes the selected item's text. The matching saved size is written into TB_Size as
        /// "W;H" only when that text is exactly HD, SD or 3D; otherwise the box keeps its text.
        /// TB_Size must be set before MakePicon reads it, and GetThumbnail must run first because
        /// Style is part of the folder it searches.
        /// </summary>
        private void CB_SourceStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Style = Conversions.ToString(this.CB_SourceStyle.SelectedItem);
            if (Operators.CompareString(this.Style, "HD", false) == 0)
            {
                this.TB_Size.Text = Conversions.ToString(BouquetEditorSuite.My.MySettings.Default.hdpiconsize.Width) + ";" + Conversions.ToString(BouquetEditorSuite.My.MySettings.Default.hdpiconsize.Height);
            }
            else if (Operators.CompareString(this.Style, "SD", false) == 0)
            {
                this.TB_Size.Text = Conversions.ToString(BouquetEditorSuite.My.MySettings.Default.sdpiconsize.Width) + ";" + Conversions.ToString(BouquetEditorSuite.My.MySettings.Default.sdpiconsize.Height);
            }
            else if (Operators.CompareString(this.Style, "3D", false) == 0)
            {
                this.TB_Size.Text = Conversions.ToString(BouquetEditorSuite.My.MySettings.Default.d3piconsize.Width) + ";" + Conversions.ToString(BouquetEditorSuite.My.MySettings.Default.d3piconsize.Height);
            }
            this.GetThumbnail();
            this.MakePicon();
        }

        /// <summary>
        /// Translates the localized selection back to the neutral folder name Name or Reference. A
        /// selection that matches neither leaves Type as it was. A new sample is then drawn from
        /// that folder and the preview is redrawn.
        /// </summary>
        private void CB_SourceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(this.CB_SourceType.SelectedItem, this.Language.GetString("Name"), false)))
            {
                this.Type = "Name";
            }
            else if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(this.CB_SourceType.SelectedItem, this.Language.GetString("Reference"), false)))
            {
                this.Type = "Reference";
            }
            this.GetThumbnail();
            this.MakePicon();
        }

        private void CB_Templates_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.MakePicon();
        }

        /// <summary>
        /// Fills FileList with every PNG below bouqueteditorpath\Picons\Style\Type\, subfolders
        /// included, and picks one at random as ThumbnailFile. Style and Type must be set before
        /// calling. A missing folder leaves FileList empty and ThumbnailFile "", which MakePicon
        /// treats as absent and replaces with Default Picon.png.
        /// </summary>
        public void GetThumbnail()
        {
            try
            {
                // Cleared so that files from the previous style or type are no longer candidates.
                this.FileList.Clear();
                if (Directory.Exists(BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + @"\Picons\" + this.Style + @"\" + this.Type + @"\"))
                {
                    this.FileList.AddRange(Directory.GetFiles(BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + @"\Picons\" + this.Style + @"\" + this.Type + @"\", "*.png", SearchOption.AllDirectories));
                }
                VBMath.Randomize();
                Random random = new Random();
                // The upper bound of Next is exclusive: with 5 files the index is 0 to 4. With no
                // files, Next(0, 0) returns 0, and the count check below keeps that index from
                // being used.
                int index = random.Next(0, this.FileList.Count);
                if (this.FileList.Count > 0)
                {
                    this.ThumbnailFile = this.FileList[index];
                }
                else
                {
                    this.ThumbnailFile = "";
                }
            }
            catch (Exception exception)
            {
                // If the search throws, ThumbnailFile keeps its previous value, because it is
                // assigned only after the search succeeds. The error is written through
                // FormMain.ErrorLog and shown as a message box instead of propagating to the
                // caller.
                ProjectData.SetProjectError(exception);
                BouquetEditorSuite.My.MyProject.Forms.FormMain.ErrorLog("GetThumbnailError", exception.ToString());
                Interaction.MsgBox(this.Language.GetString("GetThumbnailError"), MsgBoxStyle.Critical, this.Language.GetString("Error"));
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// The order of steps matters. UpdateLanguage rebuilds the item lists, the folders are
        /// read, the state fields are set, and only then are selections made. Setting SelectedIndex
        /// raises handlers that call GetThumbnail and MakePicon, which need Style, Type, the colour
        /// and the images already in place. Any exception skips the remaining steps and shows
        /// LoadOptionsError.
        /// </summary>
        private void FormConvert_Load(object sender, EventArgs e)
        {
            try
            {
                CB_Templates.Items.Clear();
                UpdateLanguage();

                // The image index starts at 1 because UpdateLanguage already put a placeholder
                // thumbnail at 0 for the "no template" item. The first template file therefore
                // gets image index 1, next to that placeholder.
                int i = 1;
                var templateFiles = Directory.GetFiles(BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + @"/Templates", @"*.png");
                foreach (string file in templateFiles)
                {
                    // Files named None are skipped because position 0 already stands for "no
                    // template", and MakePicon loads None.png for it by name. Each file is opened
                    // twice, once per image list. The designer sizes the thumbnail list at 16x16
                    // and the other at 132x99, and an ImageList stores its images at its
                    // ImageSize.
                    if (!CB_Templates.Items.Contains(Path.GetFileNameWithoutExtension(file)) && Path.GetFileNameWithoutExtension(file) != "None")
                    {
                        IL_TemplatesThumb.Images.Add(BouquetEditorSuite.My.MyProject.Forms.FormMain.OpenImage(file));
                        IL_Templates.Images.Add(BouquetEditorSuite.My.MyProject.Forms.FormMain.OpenImage(file));
                        CB_Templates.Items.Add(new ComboBoxIconItem(Path.GetFileNameWithoutExtension(file), i));
                        ++i;
                    }
                }

                // Backgrounds follow the same scheme. The counter restarts because they use
                // separate image lists, whose index 0 is also the placeholder.
                i = 1;
                var backgroundFiles = Directory.GetFiles(BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + @"/Backgrounds", @"*.png");
                foreach (string file in backgroundFiles)
                {
                    if (!CB_Backgrounds.Items.Contains(Path.GetFileNameWithoutExtension(file)) && Path.GetFileNameWithoutExtension(file) != "None")
                    {
                        IL_BackgroundsThumb.Images.Add(BouquetEditorSuite.My.MyProject.Forms.FormMain.OpenImage(file));
                        IL_Backgrounds.Images.Add(BouquetEditorSuite.My.MyProject.Forms.FormMain.OpenImage(file));
                        CB_Backgrounds.Items.Add(new ComboBoxIconItem(Path.GetFileNameWithoutExtension(file), i));
                        ++i;
                    }
                }

                this.ColorDepth = 256;
                // Path.GetTempFileName creates an empty file in the user's temp folder and returns
                // its path. That path is kept in the public tmpPath field.
                this.tmpPath = Path.GetTempFileName();
                this.Format = ImageFormat.Png;
                this.Extension = ".png";
                // Style and Type come from the settings here and must be set before GetThumbnail,
                // which builds its folder path from them.
                this.Style = BouquetEditorSuite.My.MySettings.Default.mainpiconstyle;
                this.Type = BouquetEditorSuite.My.MySettings.Default.mainpicontype;
                this.CD_Change.Color = BouquetEditorSuite.My.MySettings.Default.piconbgcolor;
                this.GetThumbnail();
                // Moving from no selection to position 0 raises SelectedIndexChanged and so
                // MakePicon. The preview is therefore drawn several times during load, at first
                // with the designer size text "100;60".
                this.CB_Templates.SelectedIndex = 0;
                this.CB_Backgrounds.SelectedIndex = 0;
                // FindString returns the first item whose text starts with the stored style, or
                // -1. With -1 nothing is selected, and the size preset and new sample in
                // CB_SourceStyle_SelectedIndexChanged do not run.
                this.CB_SourceStyle.SelectedIndex = this.CB_SourceStyle.FindString(BouquetEditorSuite.My.MySettings.Default.mainpiconstyle);
                if (Operators.CompareString(BouquetEditorSuite.My.MySettings.Default.mainpicontype, "Name", false) == 0)
                {
                    this.CB_SourceType.SelectedIndex = this.CB_SourceStyle.FindString(this.Language.GetString("Name"));
                }
                else
                {
                    this.CB_SourceType.SelectedIndex = this.CB_SourceStyle.FindString(this.Language.GetString("Reference"));
                }
                this.CB_TargetStyle.SelectedIndex = 0;
                // Position 0 makes ColorDepth 256 through its handler and redraws.
                this.CB_ColorDepth.SelectedIndex = 0;
                // Selects the source type entry whose text starts with the localized Name or
                // Reference word. A stored type that is neither leaves the earlier assignment in
                // place.
                if (Operators.CompareString(BouquetEditorSuite.My.MySettings.Default.mainpicontype, "Name", false) == 0)
                {
                    this.CB_SourceType.SelectedIndex = this.CB_SourceType.FindString(this.Language.GetString("Name"));
                }
                else if (Operators.CompareString(BouquetEditorSuite.My.MySettings.Default.mainpicontype, "Reference", false) == 0)
                {
                    this.CB_SourceType.SelectedIndex = this.CB_SourceType.FindString(this.Language.GetString("Reference"));
                }
                // Position 0 is the single PNG entry; its handler sets Format and Extension again.
                this.CB_Format.SelectedIndex = 0;
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                BouquetEditorSuite.My.MyProject.Forms.FormMain.ErrorLog("LoadOptionsError", exception.ToString());
                Interaction.MsgBox(this.Language.GetString("LoadOptionsError"), MsgBoxStyle.Critical, this.Language.GetString("Error"));
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Loads three images into the shared fields: the sample picon or Default Picon.png, the
        /// template, and the background. It parses TB_Size "W;H" into a 32-bit ARGB canvas and
        /// paints bottom to top: the fill colour (only when C_Background is unchecked), the
        /// background stretched to the full canvas, the picon, then the template. Any failure (a
        /// missing file, size text without two numbers, non-numeric spacing) is caught, logged and
        /// shown as MakePiconError, and both picture boxes keep their previous images.
        /// </summary>
        public void MakePicon()
        {
            try
            {
                if (File.Exists(this.ThumbnailFile))
                {
                    picon = BouquetEditorSuite.My.MyProject.Forms.FormDetails.OpenImage(this.ThumbnailFile);
                }
                else
                {
                    picon = BouquetEditorSuite.My.MyProject.Forms.FormDetails.OpenImage(BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + @"/Picons/Default Picon.png");
                }
                // Position 0 ("no template") still loads a file, None.png, so a template image is
                // always drawn. The background below follows the same rule.
                if (this.CB_Templates.SelectedIndex > 0)
                {
                    this.Templatefile = this.CB_Templates.SelectedItem.ToString() + ".png";
                }
                else
                {
                    this.Templatefile = "None.png";
                }
                this.template = BouquetEditorSuite.My.MyProject.Forms.FormDetails.OpenImage(BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + @"/Templates/" + this.Templatefile);
                if (this.CB_Backgrounds.SelectedIndex > 0)
                {
                    this.Backgroundfile = this.CB_Backgrounds.SelectedItem.ToString() + ".png";
                }
                else
                {
                    this.Backgroundfile = "None.png";
                }
                background = BouquetEditorSuite.My.MyProject.Forms.FormDetails.OpenImage(BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + @"/Backgrounds/" + this.Backgroundfile);
                // "100;60" gives 100 and 60. Text without a semicolon yields one part, so
                // sizeParts[1] throws and control lands in the catch. Non-numeric parts make
                // ToInteger throw the same way.
                string[] sizeParts = this.TB_Size.Text.Split(new char[] { ';' });
                int targetWidth = Conversions.ToInteger(sizeParts[0]);
                int targetHeight = Conversions.ToInteger(sizeParts[1]);
                Bitmap image = new Bitmap(targetWidth, targetHeight, PixelFormat.Format32bppArgb);
                Graphics graphics = Graphics.FromImage(image);
                // Scales the picon by one factor so it fits the area inside the margins, then
                // centres it there. Spacing is a percentage of each side, split between both
                // edges. Example: width 100 and spacing 10 give marginX = round(1 × 5) = 5, and
                // height 60 gives marginY = 3, so the area is 90x54. A 200x200 picon gives scaleX
                // 0.45 and scaleY 0.27. The smaller factor wins, so the picon becomes 54x54 with
                // offsetX (90-54)/2 = 18 and offsetY 0, and is drawn at (23, 3).
                if (this.C_Aspect.Checked)
                {
                    // Math.Round rounds halves to even by default, so width 100 with spacing 5
                    // gives 2.5, which rounds to a margin of 2.
                    int marginX = (int)Math.Round((double)((targetWidth / 100.0) * (Conversions.ToDouble(this.TB_Spacing.Text) / 2.0)));
                    int marginY = (int)Math.Round((double)((targetHeight / 100.0) * (Conversions.ToDouble(this.TB_Spacing.Text) / 2.0)));
                    int areaWidth = targetWidth - (marginX * 2);
                    int areaHeight = targetHeight - (marginY * 2);
                    int width = this.picon.Width;
                    int height = this.picon.Height;
                    float scale = 0f;
                    float scaleX = 0f;
                    float scaleY = 0f;
                    scaleX = ((float)areaWidth) / ((float)width);
                    scaleY = ((float)areaHeight) / ((float)height);
                    // Taking the smaller factor keeps the whole picon inside the area on both
                    // axes. When the factors are equal, scaleX is used.
                    if (scaleY < scaleX)
                    {
                        scale = scaleY;
                    }
                    else
                    {
                        scale = scaleX;
                    }
                    int scaledWidth = (int)Math.Round((double)(width * scale));
                    int scaledHeight = (int)Math.Round((double)(height * scale));
                    graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    int offsetX = (int)Math.Round((double)((areaWidth - scaledWidth) / 2.0));
                    int offsetY = (int)Math.Round((double)((areaHeight - scaledHeight) / 2.0));
                    // With the checkbox set, the template is drawn into the same rectangle as the
                    // fitted picon, so it follows the picon's size and position. Without it, a
                    // colour fill goes down first and the template covers the whole canvas. A new
                    // 32bppArgb bitmap starts fully transparent, so transparent parts of a
                    // background stay transparent when no fill is drawn.
                    if (this.C_Background.Checked)
                    {
                        graphics.DrawImage(this.background, 0, 0, targetWidth, targetHeight);
                        graphics.DrawImage(this.picon, (int)(offsetX + marginX), (int)(offsetY + marginY), scaledWidth, scaledHeight);
                        graphics.DrawImage(this.template, (int)(offsetX + marginX), (int)(offsetY + marginY), scaledWidth, scaledHeight);
                        graphics.Dispose();
                    }
                    else
                    {
                        // The fill colour comes from CD_Change. After a right-click on P_Color it
                        // is Color.Transparent, so the fill leaves the canvas transparent.
                        graphics.FillRectangle(new SolidBrush(this.CD_Change.Color), new RectangleF(0f, 0f, (float)targetWidth, (float)targetHeight));
                        graphics.DrawImage(this.background, 0, 0, targetWidth, targetHeight);
                        graphics.DrawImage(this.picon, (int)(offsetX + marginX), (int)(offsetY + marginY), scaledWidth, scaledHeight);
                        graphics.DrawImage(this.template, 0, 0, targetWidth, targetHeight);
                        graphics.Dispose();
                    }
                }
                else
                {
                    // Without aspect, the picon is stretched into the inset rectangle whatever its
                    // ratio. With size 100;60 and spacing 10, it is drawn at (5, 3) with size
                    // 90x54.
                    graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    int marginX = (int)Math.Round((double)((targetWidth / 100.0) * (Conversions.ToDouble(this.TB_Spacing.Text) / 2.0)));
                    int marginY = (int)Math.Round((double)((targetHeight / 100.0) * (Conversions.ToDouble(this.TB_Spacing.Text) / 2.0)));
                    int width = targetWidth - (marginX * 2);
                    int height = targetHeight - (marginY * 2);
                    if (this.C_Background.Checked)
                    {
                        graphics.DrawImage(this.background, 0, 0, targetWidth, targetHeight);
                        graphics.DrawImage(this.picon, marginX, marginY, width, height);
                        graphics.DrawImage(this.template, marginX, marginY, width, height);
                        graphics.Dispose();
                    }
                    else
                    {
                        graphics.FillRectangle(new SolidBrush(this.CD_Change.Color), new RectangleF(0f, 0f, (float)targetWidth, (float)targetHeight));
                        graphics.DrawImage(this.background, 0, 0, targetWidth, targetHeight);
                        graphics.DrawImage(this.picon, marginX, marginY, width, height);
                        graphics.DrawImage(this.template, 0, 0, targetWidth, targetHeight);
                        graphics.Dispose();
                    }
                }
                // The boxes are updated only after drawing succeeds. P_Original shows the source
                // picon centred at its own size, because its SizeMode is CenterImage.
                this.P_Original.Image = this.picon;
                this.P_Edited.Image = image;
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                BouquetEditorSuite.My.MyProject.Forms.FormMain.ErrorLog("MakePiconError", exception.ToString());
                Interaction.MsgBox(this.Language.GetString("MakePiconError"), MsgBoxStyle.Critical, this.Language.GetString("Error"));
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// A left click opens the colour dialog. On OK the chosen colour is shown in P_Color and
        /// used as the fill, and a Transparent result is replaced by white in both places. A right
        /// click resets both to transparent, so no visible fill is drawn. Other buttons do nothing.
        /// This method is reached through P_Color_Clicked.
        /// </summary>
        private void P_Color_Click(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.CD_Change.ShowDialog() == DialogResult.OK)
                {
                    if (this.CD_Change.Color == Color.Transparent)
                    {
                        this.P_Color.BackColor = Color.White;
                        this.CD_Change.Color = this.P_Color.BackColor;
                    }
                    else
                    {
                        this.P_Color.BackColor = this.CD_Change.Color;
                    }
                    this.MakePicon();
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                this.P_Color.BackColor = Color.Transparent;
                this.CD_Change.Color = Color.Transparent;
                this.MakePicon();
            }
        }

        /// <summary>
        /// The Click wiring in the P_Color property delivers plain EventArgs, which are cast here
        /// so that P_Color_Click can read which mouse button was pressed.
        /// </summary>
        private void P_Color_Clicked(object sender, EventArgs e)
        {
            this.P_Color_Click(sender, (MouseEventArgs)e);
        }

        /// <summary>
        /// Draws a new random sample from the current style and type folder and redraws the
        /// preview. Consecutive clicks can pick the same file.
        /// </summary>
        private void P_NextPicon_Click(object sender, EventArgs e)
        {
            this.GetThumbnail();
            this.MakePicon();
        }

        /// <summary>
        /// Returns true only for "W;H" with each side 1 to 3 digits: "220;132" passes, while
        /// "1000;60", "100", "100;" and "" fail. Because a semicolon is required first, the
        /// optional group in the pattern is effectively mandatory.
        /// </summary>
        public bool RegexSize(string size)
        {
            if ((!size.Contains(";") | (Operators.CompareString(size, "", false) == 0)) == true)
            {
                return false;
            }
            if (Regex.IsMatch(size, @"^\d{1,3}(\;\d{1,3})?$"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A valid size turns the box white and redraws. An invalid one turns it red, shows
        /// SizeFormatError and puts focus back in the box so it can be corrected.
        /// </summary>
        private void TB_Size_LostFocus(object sender, EventArgs e)
        {
            if (this.RegexSize(((TextBox)sender).Text))
            {
                ((TextBox)sender).BackColor = Color.White;
                this.MakePicon();
            }
            else
            {
                ((TextBox)sender).BackColor = Color.Red;
                Interaction.MsgBox(this.Language.GetString("SizeFormatError"), MsgBoxStyle.Information, this.Language.GetString("FormatError"));
                ((TextBox)sender).Focus();
            }
        }

        private void TB_Spacing_LostFocus(object sender, EventArgs e)
        {
            this.MakePicon();
        }

        /// <summary>
        /// Rebuilds all seven combo boxes with text from FormMain's current language resources.
        /// Other methods depend on the item order: CB_ColorDepth positions map to 256 down to 8,
        /// position 0 of CB_Templates and CB_Backgrounds means "none" in MakePicon and
        /// B_Convert_Click, and CB_Format has the one PNG entry its handler expects. Clearing items
        /// drops the selection, so the caller must select again afterwards, as FormConvert_Load
        /// does.
        /// </summary>
        public void UpdateLanguage()
        {
            CB_Templates.Items.Clear();
            CB_Backgrounds.Items.Clear();
            CB_SourceStyle.Items.Clear();
            CB_SourceType.Items.Clear();
            CB_TargetStyle.Items.Clear();
            CB_Format.Items.Clear();
            CB_ColorDepth.Items.Clear();
            this.Language = BouquetEditorSuite.My.MyProject.Forms.FormMain.Language;
            this.Text = this.Language.GetString("ConvertPicons");

            {
                // These placeholder thumbnails sit at image index 0, matching the "none" items
                // that are added with image index 0.
                IL_TemplatesThumb.Images.Add(BouquetEditorSuite.My.Resources.Resources._Nothing);
                IL_BackgroundsThumb.Images.Add(BouquetEditorSuite.My.Resources.Resources._Nothing);
                CB_Templates.Items.Add(new ComboBoxIconItem(this.Language.GetString("NoTemplate"), 0));
                CB_Backgrounds.Items.Add(new ComboBoxIconItem(this.Language.GetString("NoBackground"), 0));
                this.CB_SourceStyle.Items.Add(this.Language.GetString("HD"));
                this.CB_SourceStyle.Items.Add(this.Language.GetString("SD"));
                this.CB_SourceStyle.Items.Add(this.Language.GetString("3D"));
                this.CB_SourceType.Items.Add(this.Language.GetString("Name"));
                this.CB_SourceType.Items.Add(this.Language.GetString("Reference"));
                this.CB_TargetStyle.Items.Add(this.Language.GetString("HD"));
                this.CB_TargetStyle.Items.Add(this.Language.GetString("SD"));
                this.CB_TargetStyle.Items.Add(this.Language.GetString("3D"));
                this.CB_Format.Items.Add(this.Language.GetString("PNG"));
            }

            // The counts in these labels must stay in the same order as the mapping in
            // CB_ColorDepth_SelectedIndexChanged. Reordering them without changing that mapping
            // would store the wrong palette size.
            this.CB_ColorDepth.Items.Add(this.Language.GetString("8Bit") + " - 256 " + this.Language.GetString("Colors"));
            this.CB_ColorDepth.Items.Add(this.Language.GetString("8Bit") + " - 128 " + this.Language.GetString("Colors"));
            this.CB_ColorDepth.Items.Add(this.Language.GetString("8Bit") + " - 64 " + this.Language.GetString("Colors"));
            this.CB_ColorDepth.Items.Add(this.Language.GetString("8Bit") + " - 32 " + this.Language.GetString("Colors"));
            this.CB_ColorDepth.Items.Add(this.Language.GetString("8Bit") + " - 16 " + this.Language.GetString("Colors"));
            this.CB_ColorDepth.Items.Add(this.Language.GetString("8Bit") + " - 8 " + this.Language.GetString("Colors"));
            this.LB_Original.Text = this.Language.GetString("Original");
            this.LB_Edited.Text = this.Language.GetString("Edited");
            this.GB_Choose.Text = this.Language.GetString("Choose");
            this.GB_Options.Text = this.Language.GetString("Options");
            this.LB_Source.Text = this.Language.GetString("Source");
            this.LB_Target.Text = this.Language.GetString("Target");
            this.LB_Template.Text = this.Language.GetString("Template");
            this.LB_Color.Text = this.Language.GetString("Color");
            this.LB_Background.Text = this.Language.GetString("Background");
            this.C_Aspect.Text = this.Language.GetString("AspectRatio");
            this.C_Background.Text = this.Language.GetString("ImageAsBachground");
            this.LB_Size.Text = this.Language.GetString("Size");
            this.LB_Format.Text = this.Language.GetString("Format");
            this.LB_ColorDepth.Text = this.Language.GetString("ColorDepth");
            this.LB_Spacing.Text = this.Language.GetString("Spacing");
            this.B_Convert.Text = this.Language.GetString("Convert");
            // Puts a tooltip on the small arrow picture, whose click draws a new random sample.
            this.TT_Details.SetToolTip(this.P_NextPicon, this.Language.GetString("RandomPicon"));
        }

        /// <summary>
        /// Container created by InitializeComponent and disposed in Dispose. The tooltip and the
        /// four image lists are registered with it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Backing fields for the control properties below. The attribute names the property that
        /// wraps each field, and those setters attach the event handlers.
        /// </summary>
        [AccessedThroughProperty("P_Color")]
        private PictureBox _P_Color;
        [AccessedThroughProperty("LB_Color")]
        private Label _LB_Color;
        [AccessedThroughProperty("LB_Target")]
        private Label _LB_Target;
        [AccessedThroughProperty("P_NextPicon")]
        private PictureBox _P_NextPicon;
        [AccessedThroughProperty("GB_BlackLine")]
        private GroupBox _GB_BlackLine;
        [AccessedThroughProperty("LB_Edited")]
        private Label _LB_Edited;
        [AccessedThroughProperty("LB_Original")]
        private Label _LB_Original;
        [AccessedThroughProperty("CB_SourceStyle")]
        private ComboBox _CB_SourceStyle;
        [AccessedThroughProperty("LB_Source")]
        private Label _LB_Source;
        [AccessedThroughProperty("CB_Format")]
        private ComboBox _CB_Format;
        [AccessedThroughProperty("LB_Format")]
        private Label _LB_Format;
        [AccessedThroughProperty("CB_ColorDepth")]
        private ComboBox _CB_ColorDepth;
        [AccessedThroughProperty("LB_ColorDepth")]
        private Label _LB_ColorDepth;
        [AccessedThroughProperty("P_Original")]
        private PictureBox _P_Original;
        [AccessedThroughProperty("LB_Size")]
        private Label _LB_Size;
        [AccessedThroughProperty("LB_Template")]
        private Label _LB_Template;
        [AccessedThroughProperty("TB_Size")]
        private TextBox _TB_Size;
        [AccessedThroughProperty("P_Edited")]
        private PictureBox _P_Edited;
        [AccessedThroughProperty("B_Convert")]
        private Button _B_Convert;
        [AccessedThroughProperty("CD_Change")]
        private ColorDialog _CD_Change;
        [AccessedThroughProperty("TT_Details")]
        private ToolTip _TT_Details;
        [AccessedThroughProperty("LB_Background")]
        private Label _LB_Background;
        [AccessedThroughProperty("CB_Backgrounds")]
        private ComboIcon _CB_Backgrounds;
        [AccessedThroughProperty("CB_SourceType")]
        private ComboBox _CB_SourceType;
        [AccessedThroughProperty("CB_TargetStyle")]
        private ComboBox _CB_TargetStyle;
        [AccessedThroughProperty("C_Aspect")]
        private CheckBox _C_Aspect;
        [AccessedThroughProperty("GB_Choose")]
        private GroupBox _GB_Choose;
        [AccessedThroughProperty("GB_Options")]
        private GroupBox _GB_Options;
        [AccessedThroughProperty("CB_Templates")]
        private ComboIcon _CB_Templates;
        [AccessedThroughProperty("IL_Templates")]
        private ImageList _IL_Templates;
        [AccessedThroughProperty("IL_Backgrounds")]
        private ImageList _IL_Backgrounds;
        [AccessedThroughProperty("IL_TemplatesThumb")]
        private ImageList _IL_TemplatesThumb;
        [AccessedThroughProperty("IL_BackgroundsThumb")]
        private ImageList _IL_BackgroundsThumb;
        [AccessedThroughProperty("LB_Spacing")]
        private Label _LB_Spacing;
        [AccessedThroughProperty("TB_Spacing")]
        private TextBox _TB_Spacing;
        [AccessedThroughProperty("C_Background")]
        private CheckBox _C_Background;

        /// <summary>
        /// Detaching uses a freshly built delegate, which works because delegates for the same
        /// method on the same object compare equal. Reassigning the control therefore moves the
        /// Click handler instead of adding a second one. The Synchronized setter locks on the form
        /// instance while it runs.
        /// </summary>
        internal virtual PictureBox P_Color
        {
            get
            {
                return this._P_Color;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.P_Color_Clicked);
                if (this._P_Color != null)
                {
                    this._P_Color.Click -= handler;
                }
                this._P_Color = value;
                if (this._P_Color != null)
                {
                    this._P_Color.Click += handler;
                }
            }
        }

        /// <summary>
        /// Controls without handlers, such as labels, group boxes and the preview pictures, have
        /// plain setters that only store the reference.
        /// </summary>
        internal virtual Label LB_Color
        {
            get
            {
                return this._LB_Color;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LB_Color = value;
            }
        }

        internal virtual Label LB_Target
        {
            get
            {
                return this._LB_Target;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LB_Target = value;
            }
        }

        /// <summary>
        /// Clicking this picture calls P_NextPicon_Click, which picks another random sample and
        /// redraws.
        /// </summary>
        internal virtual PictureBox P_NextPicon
        {
            get
            {
                return this._P_NextPicon;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.P_NextPicon_Click);
                if (this._P_NextPicon != null)
                {
                    this._P_NextPicon.Click -= handler;
                }
                this._P_NextPicon = value;
                if (this._P_NextPicon != null)
                {
                    this._P_NextPicon.Click += handler;
                }
            }
        }

        internal virtual GroupBox GB_BlackLine
        {
            get
            {
                return this._GB_BlackLine;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._GB_BlackLine = value;
            }
        }

        internal virtual Label LB_Edited
        {
            get
            {
                return this._LB_Edited;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LB_Edited = value;
            }
        }

        internal virtual Label LB_Original
        {
            get
            {
                return this._LB_Original;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LB_Original = value;
            }
        }

        /// <summary>
        /// SelectedIndexChanged here applies the saved size for the chosen style, picks a new
        /// sample and redraws.
        /// </summary>
        internal virtual ComboBox CB_SourceStyle
        {
            get
            {
                return this._CB_SourceStyle;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.CB_SourceStyle_SelectedIndexChanged);
                if (this._CB_SourceStyle != null)
                {
                    this._CB_SourceStyle.SelectedIndexChanged -= handler;
                }
                this._CB_SourceStyle = value;
                if (this._CB_SourceStyle != null)
                {
                    this._CB_SourceStyle.SelectedIndexChanged += handler;
                }
            }
        }

        internal virtual Label LB_Source
        {
            get
            {
                return this._LB_Source;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LB_Source = value;
            }
        }

        internal virtual ComboBox CB_Format
        {
            get
            {
                return this._CB_Format;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.CB_Format_SelectedIndexChanged);
                if (this._CB_Format != null)
                {
                    this._CB_Format.SelectedIndexChanged -= handler;
                }
                this._CB_Format = value;
                if (this._CB_Format != null)
                {
                    this._CB_Format.SelectedIndexChanged += handler;
                }
            }
        }

        internal virtual Label LB_Format
        {
            get
            {
                return this._LB_Format;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LB_Format = value;
            }
        }

        /// <summary>
        /// SelectedIndexChanged here updates ColorDepth from the selected position and redraws.
        /// </summary>
        internal virtual ComboBox CB_ColorDepth
        {
            get
            {
                return this._CB_ColorDepth;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.CB_ColorDepth_SelectedIndexChanged);
                if (this._CB_ColorDepth != null)
                {
                    this._CB_ColorDepth.SelectedIndexChanged -= handler;
                }
                this._CB_ColorDepth = value;
                if (this._CB_ColorDepth != null)
                {
                    this._CB_ColorDepth.SelectedIndexChanged += handler;
                }
            }
        }

        internal virtual Label LB_ColorDepth
        {
            get
            {
                return this._LB_ColorDepth;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LB_ColorDepth = value;
            }
        }

        internal virtual PictureBox P_Original
        {
            get
            {
                return this._P_Original;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._P_Original = value;
            }
        }

        internal virtual Label LB_Size
        {
            get
            {
                return this._LB_Size;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LB_Size = value;
            }
        }

        internal virtual Label LB_Template
        {
            get
            {
                return this._LB_Template;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LB_Template = value;
            }
        }

        /// <summary>
        /// LostFocus rather than a text change event is hooked, so validation and redrawing run
        /// once the user leaves the box, not on every keystroke.
        /// </summary>
        internal virtual TextBox TB_Size
        {
            get
            {
                return this._TB_Size;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.TB_Size_LostFocus);
                if (this._TB_Size != null)
                {
                    this._TB_Size.LostFocus -= handler;
                }
                this._TB_Size = value;
                if (this._TB_Size != null)
                {
                    this._TB_Size.LostFocus += handler;
                }
            }
        }

        internal virtual PictureBox P_Edited
        {
            get
            {
                return this._P_Edited;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._P_Edited = value;
            }
        }

        /// <summary>
        /// Click runs B_Convert_Click, which fills TypeList and closes the dialog with OK.
        /// </summary>
        internal virtual Button B_Convert
        {
            get
            {
                return this._B_Convert;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.B_Convert_Click);
                if (this._B_Convert != null)
                {
                    this._B_Convert.Click -= handler;
                }
                this._B_Convert = value;
                if (this._B_Convert != null)
                {
                    this._B_Convert.Click += handler;
                }
            }
        }

        internal virtual ColorDialog CD_Change
        {
            get
            {
                return this._CD_Change;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._CD_Change = value;
            }
        }

        internal virtual ToolTip TT_Details
        {
            get
            {
                return this._TT_Details;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._TT_Details = value;
            }
        }

        internal virtual Label LB_Background
        {
            get
            {
                return this._LB_Background;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LB_Background = value;
            }
        }

        /// <summary>
        /// SelectedIndexChanged redraws the preview with the newly chosen background.
        /// </summary>
        internal virtual ComboIcon CB_Backgrounds
        {
            get
            {
                return this._CB_Backgrounds;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.CB_Backgrounds_SelectedIndexChanged);
                if (this._CB_Backgrounds != null)
                {
                    this._CB_Backgrounds.SelectedIndexChanged -= handler;
                }
                this._CB_Backgrounds = value;
                if (this._CB_Backgrounds != null)
                {
                    this._CB_Backgrounds.SelectedIndexChanged += handler;
                }
            }
        }

        internal virtual ComboBox CB_SourceType
        {
            get
            {
                return this._CB_SourceType;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._CB_SourceType = value;
            }
        }

        internal virtual ComboBox CB_TargetStyle
        {
            get
            {
                return this._CB_TargetStyle;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._CB_TargetStyle = value;
            }
        }

        internal virtual CheckBox C_Aspect
        {
            get
            {
                return this._C_Aspect;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.C_Aspect_CheckedChanged);
                if (this._C_Aspect != null)
                {
                    this._C_Aspect.CheckedChanged -= handler;
                }
                this._C_Aspect = value;
                if (this._C_Aspect != null)
                {
                    this._C_Aspect.CheckedChanged += handler;
                }
            }
        }

        internal virtual GroupBox GB_Choose
        {
            get
            {
                return this._GB_Choose;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._GB_Choose = value;
            }
        }

        internal virtual GroupBox GB_Options
        {
            get
            {
                return this._GB_Options;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._GB_Options = value;
            }
        }

        /// <summary>
        /// SelectedIndexChanged redraws the preview with the newly chosen template.
        /// </summary>
        internal virtual ComboIcon CB_Templates
        {
            get
            {
                return this._CB_Templates;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.CB_Templates_SelectedIndexChanged);
                if (this._CB_Templates != null)
                {
                    this._CB_Templates.SelectedIndexChanged -= handler;
                }
                this._CB_Templates = value;
                if (this._CB_Templates != null)
                {
                    this._CB_Templates.SelectedIndexChanged += handler;
                }
            }
        }

        internal virtual ImageList IL_Templates
        {
            get
            {
                return this._IL_Templates;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._IL_Templates = value;
            }
        }

        internal virtual ImageList IL_Backgrounds
        {
            get
            {
                return this._IL_Backgrounds;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._IL_Backgrounds = value;
            }
        }

        internal virtual ImageList IL_TemplatesThumb
        {
            get
            {
                return this._IL_TemplatesThumb;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._IL_TemplatesThumb = value;
            }
        }

        internal virtual ImageList IL_BackgroundsThumb
        {
            get
            {
                return this._IL_BackgroundsThumb;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._IL_BackgroundsThumb = value;
            }
        }

        internal virtual Label LB_Spacing
        {
            get
            {
                return this._LB_Spacing;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LB_Spacing = value;
            }
        }

        /// <summary>
        /// Like TB_Size, spacing redraws only on LostFocus, but its handler does no format check.
        /// </summary>
        internal virtual TextBox TB_Spacing
        {
            get
            {
                return this._TB_Spacing;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.TB_Spacing_LostFocus);
                if (this._TB_Spacing != null)
                {
                    this._TB_Spacing.LostFocus -= handler;
                }
                this._TB_Spacing = value;
                if (this._TB_Spacing != null)
                {
                    this._TB_Spacing.LostFocus += handler;
                }
            }
        }

        /// <summary>
        /// CheckedChanged switches MakePicon between the template following the picon and the
        /// template over a colour fill.
        /// </summary>
        internal virtual CheckBox C_Background
        {
            get
            {
                return this._C_Background;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.C_Background_CheckedChanged);
                if (this._C_Background != null)
                {
                    this._C_Background.CheckedChanged -= handler;
                }
                this._C_Background = value;
                if (this._C_Background != null)
                {
                    this._C_Background.CheckedChanged += handler;
                }
            }
        }

        /// <summary>
        /// Palette size from 256 down to 8, set by CB_ColorDepth_SelectedIndexChanged and written
        /// to TypeList entry 9.
        /// </summary>
        public int ColorDepth;
        /// <summary>
        /// Format and Extension are set at load and by the format handler. With the current single
        /// item they are PNG and ".png".
        /// </summary>
        public ImageFormat Format;
        /// <summary>
        /// Source style text, used as a folder name by GetThumbnail.
        /// </summary>
        public string Style;
        /// <summary>
        /// Neutral "Name" or "Reference", used as the folder below the style in GetThumbnail.
        /// </summary>
        public string Type;
        public string Extension;
        /// <summary>
        /// Path of the empty temp file created during load.
        /// </summary>
        public string tmpPath;
        /// <summary>
        /// True only after the convert button was pressed.
        /// </summary>
        public bool Convert;
        /// <summary>
        /// Resource manager taken from FormMain in UpdateLanguage. It is null until that runs, and
        /// every GetString call here depends on it.
        /// </summary>
        private System.Resources.ResourceManager Language;
        /// <summary>
        /// Candidate sample picons found by the last GetThumbnail call.
        /// </summary>
        public List<string> FileList;
        /// <summary>
        /// The three images loaded by the last MakePicon call. The picon is also what P_Original
        /// displays.
        /// </summary>
        private Image picon;
        private Image template;
        private Image background;
        /// <summary>
        /// File names, relative to the Templates and Backgrounds folders, that MakePicon last
        /// loaded; "None.png" for the "none" entries.
        /// </summary>
        private string Templatefile;
        private string Backgroundfile;
        /// <summary>
        /// Path of the current sample picon. "" means none was found, and MakePicon then uses
        /// Default Picon.png.
        /// </summary>
        public string ThumbnailFile;
        /// <summary>
        /// Result record filled by B_Convert_Click, with the 13 positions listed there.
        /// </summary>
        public List<string> TypeList;
    }
}
