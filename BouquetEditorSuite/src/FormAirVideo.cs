/*
 * Builds a live preview of a channel picon scaled into a video-sized frame, optionally layered
 * with a background and a template image, and on confirmation packs the chosen settings and
 * selected bouquet files into TypeList for the caller. The load handler runs UpdateLanguage first,
 * so the placeholder combo items, the index-0 thumbnail images and Language exist, then fills the
 * template and background lists from PNG folders and applies the saved settings. GetThumbnail
 * picks a random picon file from the folder named by Style and Type, and MakePicon redraws both
 * preview boxes from ThumbnailFile and the current control values. Most control handlers end in
 * MakePicon, and any handler that changes Style or Type calls GetThumbnail first so the preview
 * uses a matching picon.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
    public partial class FormAirVideo
    {

        public FormAirVideo()
        {
            // The load handler is attached before InitializeComponent, so it runs once the form is
            // first shown, after every control exists.
            Load += FormAirVideo_Load;
            Convert = false;
            // Types is kept parallel to L_Bouquets: entry n holds "TV" or "Radio" for list item n,
            // and B_Convert relies on this pairing.
            Types = new List<string>();
            FileList = new List<string>();
            TypeList = new List<string>();
            InitializeComponent();
        }

        public string Format;
        public string Style;
        public string Type;
        public string Extension;
        public string tmpPath;
        public bool Convert;
        public List<string> Types;
        private System.Resources.ResourceManager Language;
        public List<string> FileList;
        private Image Picon;
        private Image Template;
        private Image Background;
        private string Templatefile;
        private string Backgroundfile;
        public string ThumbnailFile;
        public List<string> TypeList;

        private void FormAirVideo_Load(object sender, EventArgs e)
        {

            try
            {
                CB_Templates.Items.Clear();
                L_Bouquets.Items.Clear();
                Types.Clear();
                
                UpdateLanguage();

                // Numbering starts at 1 because UpdateLanguage already put the placeholder image
                // at index 0 of the thumbnail list and the "no template" item at index 0 of the
                // combo.
                int i = 1;
                foreach (string f in System.IO.Directory.GetFiles(BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Templates", "*.png"))
                {
                    // A file named None is not listed; MakePicon loads None.png itself whenever
                    // index 0, the placeholder, is selected.
                    if (!CB_Templates.Items.Contains(Path.GetFileNameWithoutExtension(f)) & Path.GetFileNameWithoutExtension(f) != "None")
                    {
                        IL_TemplatesThumb.Images.Add(BouquetEditorSuite.My.MyProject.Forms.FormMain.OpenImage(f));
                        IL_Templates.Images.Add(BouquetEditorSuite.My.MyProject.Forms.FormMain.OpenImage(f));
                        CB_Templates.Items.Add(new ComboBoxIconItem(Path.GetFileNameWithoutExtension(f), i));
                        i += 1;
                    }
                }

                 i = 1;
                foreach (string f in System.IO.Directory.GetFiles(BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Backgrounds", "*.png"))
                {
                    if (!CB_Backgrounds.Items.Contains(Path.GetFileNameWithoutExtension(f)) & Path.GetFileNameWithoutExtension(f) != "None")
                    {
                        IL_BackgroundsThumb.Images.Add(BouquetEditorSuite.My.MyProject.Forms.FormMain.OpenImage(f));
                        IL_Backgrounds.Images.Add(BouquetEditorSuite.My.MyProject.Forms.FormMain.OpenImage(f));
                        CB_Backgrounds.Items.Add(new ComboBoxIconItem(Path.GetFileNameWithoutExtension(f), i));
                        i += 1;
                    }
                }

                // GetTempFileName creates an empty temporary file on disk and returns its path,
                // which is kept in tmpPath.
                tmpPath = Path.GetTempFileName();
                Format = BouquetEditorSuite.My.MySettingsProperty.Settings.videoformat;
                Style = BouquetEditorSuite.My.MySettingsProperty.Settings.mainpiconstyle;
                Type = BouquetEditorSuite.My.MySettingsProperty.Settings.mainpicontype;
                CD_Change.Color = BouquetEditorSuite.My.MySettingsProperty.Settings.piconbgcolor;
                P_Color.BackColor = CD_Change.Color;
                // The size text uses the "width;height" form that RegexSize checks and MakePicon
                // splits, for example "640;480".
                TB_Size.Text = BouquetEditorSuite.My.MySettingsProperty.Settings.videosize1.Width + ";" + BouquetEditorSuite.My.MySettingsProperty.Settings.videosize1.Height;
                // A thumbnail is chosen before any selection below is set, because each selection
                // raises a change event whose handler calls MakePicon, which reads ThumbnailFile.
                GetThumbnail();
                CB_Templates.SelectedIndex = 0;
                CB_Backgrounds.SelectedIndex = 0;
                // FindString does a prefix match and returns -1 when nothing matches, which leaves
                // the combo with no selection; a real change runs
                // CB_SourceStyle_SelectedIndexChanged, which resets Style and draws again.
                CB_SourceStyle.SelectedIndex = CB_SourceStyle.FindString(BouquetEditorSuite.My.MySettingsProperty.Settings.mainpiconstyle);
                if (Strings.StrComp(BouquetEditorSuite.My.MySettingsProperty.Settings.mainpicontype, "Name") == 0)
                {
                    CB_SourceType.SelectedIndex = CB_SourceStyle.FindString(Language.GetString("Name"));
                }
                else
                {
                    CB_SourceType.SelectedIndex = CB_SourceStyle.FindString(Language.GetString("Reference"));
                }
                // The saved type chooses the localized "Name" or "Reference" entry; if the setting
                // is neither, the selection made just above is kept.
                if (Strings.StrComp(BouquetEditorSuite.My.MySettingsProperty.Settings.mainpicontype, "Name") == 0)
                {
                    CB_SourceType.SelectedIndex = CB_SourceType.FindString(Language.GetString("Name"));
                }
                else if (Strings.StrComp(BouquetEditorSuite.My.MySettingsProperty.Settings.mainpicontype, "Reference") == 0)
                {
                    CB_SourceType.SelectedIndex = CB_SourceType.FindString(Language.GetString("Reference"));
                }
                // Selecting index 0 runs CB_Format_SelectedIndexChanged, which overwrites Format,
                // TB_Size and TB_Spacing with the 4:3 settings and draws the preview.
                CB_Format.SelectedIndex = 0;
                
                 // Node 0 of the main bouquet tree contributes TV bouquets and node 1 Radio
                 // bouquets, so two bouquets with the same name stay apart through their Types
                 // entry.
                 foreach (TreeNode g in BouquetEditorSuite.My.MyProject.Forms.FormMain.ViewBouquetList.Nodes[0].Nodes)
                {
                    L_Bouquets.Items.Add(g.Text);
                    Types.Add("TV");
                }
                foreach (TreeNode f in BouquetEditorSuite.My.MyProject.Forms.FormMain.ViewBouquetList.Nodes[1].Nodes)
                {
                    L_Bouquets.Items.Add(f.Text);
                    Types.Add("Radio");
                }

            }
            catch (Exception ex)
            {
                BouquetEditorSuite.My.MyProject.Forms.FormMain.ErrorLog("LoadOptionsError", ex.ToString());
                Interaction.MsgBox(Language.GetString("LoadOptionsError"), MsgBoxStyle.Critical, Language.GetString("Error"));
            }

        }

        /// <summary>
        /// Accepts one to three digits, a semicolon, then one to three digits: "640;480" passes,
        /// while "640" fails the semicolon test and "1920;1080" fails the pattern. Because a
        /// semicolon is required first, the optional group never matches empty.
        /// </summary>
        public bool RegexSize(string size)
        {
            string pattern = @"^\d{1,3}(\;\d{1,3})?$";

            if (!size.Contains(";") | size == "")
            {
                return false;
            }
            else if (System.Text.RegularExpressions.Regex.IsMatch(size, pattern))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds every list with localized text from the main form's ResourceManager; Language
        /// has to be assigned before the first GetString call below.
        /// </summary>
        public void UpdateLanguage()
        {
            CB_Templates.Items.Clear();
            CB_Backgrounds.Items.Clear();
            CB_SourceStyle.Items.Clear();
            CB_SourceType.Items.Clear();
            CB_Format.Items.Clear();

            Language = BouquetEditorSuite.My.MyProject.Forms.FormMain.Language;
            Text = Language.GetString("AirVideoExport");
            // These images sit at index 0 so that the ComboBoxIconItem entries created with image
            // index 0 draw them.
            IL_TemplatesThumb.Images.Add(My.Resources.Resources._Nothing);
            IL_BackgroundsThumb.Images.Add(My.Resources.Resources._Nothing);
            CB_Templates.Items.Add(new ComboBoxIconItem(Language.GetString("NoTemplate"), 0));
            CB_Backgrounds.Items.Add(new ComboBoxIconItem(Language.GetString("NoBackground"), 0));
            // The localized text of the chosen entry later becomes Style, which GetThumbnail uses
            // as a folder name.
            CB_SourceStyle.Items.Add(Language.GetString("HD"));
            CB_SourceStyle.Items.Add(Language.GetString("SD"));
            CB_SourceStyle.Items.Add(Language.GetString("3D"));
            CB_SourceType.Items.Add(Language.GetString("Name"));
            CB_SourceType.Items.Add(Language.GetString("Reference"));
            CB_Format.Items.Add(Language.GetString("4:3"));
            CB_Format.Items.Add(Language.GetString("16:9"));
            

            LB_Original.Text = Language.GetString("Original");
            LB_Edited.Text = Language.GetString("Edited");         
            GB_Choose.Text = Language.GetString("Choose");
            GB_Options.Text = Language.GetString("Options");
            LB_Source.Text = Language.GetString("Source");
            LB_Template.Text = Language.GetString("Template");
            LB_Color.Text = Language.GetString("Color");
            LB_Background.Text = Language.GetString("Background");
            LB_Bouquets.Text = Language.GetString("Bouquets");

            C_Aspect.Text = Language.GetString("AspectRatio");
            C_Directorys.Text = Language.GetString("AirVideoDirectorys");
            C_Background.Text = Language.GetString("ImageAsBachground");
            LB_Size.Text = Language.GetString("Size");
            LB_Format.Text = Language.GetString("Format");
            LB_Spacing.Text = Language.GetString("Spacing");
            B_Convert.Text = Language.GetString("Convert");

            TT_Details.SetToolTip(P_NextPicon, Language.GetString("RandomPicon"));
        }
        
        
        /// <summary>
        /// Looks in bouqueteditorpath\Picons\Style\Type\ and every subfolder for PNG files, then
        /// keeps one chosen at random in ThumbnailFile.
        /// </summary>
        public void GetThumbnail()
        {
            try
            {
                FileList.Clear();
     
                if (Directory.Exists(BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + Style + "\\" + Type + "\\"))
                {
                    FileList.AddRange(Directory.GetFiles(BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + Style + "\\" + Type + "\\", "*.png", SearchOption.AllDirectories));
                }

                Microsoft.VisualBasic.VBMath.Randomize();
                Random RND = new Random();
                // With an empty list, Next(0, 0) returns 0 and the test below sets ThumbnailFile
                // to an empty string, which sends MakePicon to the default picon.
                int RNDNumber = RND.Next(0, FileList.Count);
                if (FileList.Count > 0)
                    ThumbnailFile = FileList[RNDNumber];
                else
                    ThumbnailFile = "";
            }
            catch (Exception ex)
            {
                BouquetEditorSuite.My.MyProject.Forms.FormMain.ErrorLog("GetThumbnailError", ex.ToString());
                Interaction.MsgBox(Language.GetString("GetThumbnailError"), MsgBoxStyle.Critical, Language.GetString("Error"));
            }

        }
        
        /// <summary>
        /// Composes the preview: loads the picon, template and background, draws them into a new
        /// width-by-height bitmap, and shows the result beside the unmodified picon. Any failure,
        /// such as size text without a semicolon or spacing that is not a number, is logged and
        /// shown by the catch block.
        /// </summary>
        public void MakePicon()
        {

            try
            {
                if (File.Exists(ThumbnailFile))
                {
                    Picon = BouquetEditorSuite.My.MyProject.Forms.FormDetails.OpenImage(ThumbnailFile);
                }
                else
                {
                    Picon = BouquetEditorSuite.My.MyProject.Forms.FormDetails.OpenImage(BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Picons/Default Picon.png");
                }

                // Index 0 is the localized "no template" placeholder, so None.png from the
                // Templates folder is loaded in its place.
                if (CB_Templates.SelectedIndex > 0)
                {
                    Templatefile = CB_Templates.SelectedItem.ToString() + ".png";
                }
                else
                {
                    Templatefile = "None.png";
                }
                Template = BouquetEditorSuite.My.MyProject.Forms.FormDetails.OpenImage(BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Templates/" + Templatefile);

                if (CB_Backgrounds.SelectedIndex > 0)
                {
                    Backgroundfile = CB_Backgrounds.SelectedItem.ToString() + ".png";
                }
                else
                {
                    Backgroundfile = "None.png";
                }
                Background = BouquetEditorSuite.My.MyProject.Forms.FormDetails.OpenImage(BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Backgrounds/" + Backgroundfile);

                // "640;480" splits into "640" and "480"; missing or non-numeric parts throw here
                // and end in the catch block.
                string[] Dim = TB_Size.Text.Split(Conversions.ToChar(";"));
                int width = Conversions.ToInteger(Dim[0]);
                int height = Conversions.ToInteger(Dim[1]);

                // A 32-bit ARGB bitmap keeps transparency, so a transparent fill colour leaves the
                // frame see-through.
                Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
                Graphics g = Graphics.FromImage(bitmap);

                if (C_Aspect.Checked)
                {
                    // The spacing percentage is divided between two sides: with width 640, height
                    // 480 and spacing 5, TopSpacing = round(6.4 * 2.5) = 16 and BottomSpacing =
                    // round(4.8 * 2.5) = 12. TopSpacing is used as the left offset and
                    // BottomSpacing as the top offset.
                    int TopSpacing = Conversions.ToInteger(Math.Round(width / (double)100 * (Conversions.ToDouble(TB_Spacing.Text) / (double)2)));
                    int BottomSpacing = Conversions.ToInteger(Math.Round(height / (double)100 * (Conversions.ToDouble(TB_Spacing.Text) / (double)2)));

                    // The inner area leaves that margin on both sides: 640 - 32 = 608 wide and 480
                    // - 24 = 456 high.
                    int Width2 = (width - TopSpacing * 2);
                    int Height2 =  (height - BottomSpacing * 2);

                    int oldWidth = Picon.Width;
                    int oldHeight = Picon.Height;

                    float scaleFactor = 0;
                    float scaleFactor1 = 0;
                    float scaleFactor2 = 0;

                    scaleFactor1 = (float)Width2 / (float)oldWidth;
                    scaleFactor2 = (float)Height2 / (float)oldHeight;

                    // The smaller factor keeps the picon whole inside the inner area. A 220x132
                    // picon gives 608/220 = 2.76 and 456/132 = 3.45, so 2.76 wins and the picon
                    // becomes 608x365.
                    if (scaleFactor2 < scaleFactor1)
                        scaleFactor = scaleFactor2;
                    else
                        scaleFactor = scaleFactor1;

                    int newWidth = Conversions.ToInteger(Math.Round(oldWidth * scaleFactor));
                    int newHeight = Conversions.ToInteger(Math.Round(oldHeight * scaleFactor));

                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                    // Centers the scaled picon in the inner area: X = 0 and Y = round(91 / 2) =
                    // 46, then the margins shift it to (16, 58).
                    int X = Conversions.ToInteger(Math.Round((Width2 - newWidth) / (double)2));
                    int Y = Conversions.ToInteger(Math.Round((Height2 - newHeight) / (double)2));

                    // When checked, the background fills the whole frame. Otherwise the frame is
                    // filled with the chosen colour and the background is only drawn under the
                    // picon. Picon and then template are drawn last so they sit on top.
                    if (C_Background.Checked)
                    {
                        g.DrawImage(Background, 0, 0, width, height);
                        g.DrawImage(Picon, X + TopSpacing, Y + BottomSpacing, newWidth, newHeight);
                        g.DrawImage(Template, X + TopSpacing, Y + BottomSpacing, newWidth, newHeight);
                        g.Dispose();
                    }
                    else
                    {
                        g.FillRectangle(new SolidBrush(CD_Change.Color), new RectangleF(0, 0, width, height));
                        g.DrawImage(Background, X + TopSpacing, Y + BottomSpacing, newWidth, newHeight);                                   
                        g.DrawImage(Picon, X + TopSpacing, Y + BottomSpacing, newWidth, newHeight);
                        g.DrawImage(Template, X + TopSpacing, Y + BottomSpacing, newWidth, newHeight);
                        g.Dispose();
                    }
                }
                else
                {
                    // Without keeping the aspect ratio, picon, template and any inner background
                    // are stretched over the full inner area, for example 608x456 at (16, 12).
                    int TopSpacing = Conversions.ToInteger(Math.Round(width / (double)100 * (Conversions.ToDouble(TB_Spacing.Text) / (double)2)));
                    int BottomSpacing = Conversions.ToInteger(Math.Round(height / (double)100 * (Conversions.ToDouble(TB_Spacing.Text) / (double)2)));
                    int Width2 = width - TopSpacing * 2;
                    int Height2 = height - BottomSpacing * 2;

                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    if (C_Background.Checked)
                    {
                        g.DrawImage(Background, 0, 0, width, height);                       
                        g.DrawImage(Picon, TopSpacing, BottomSpacing, (int)Width2, (int)Height2);
                        g.DrawImage(Template, TopSpacing, BottomSpacing, (int)Width2, (int)Height2);
                        g.Dispose();
                    }
                    else
                    {
                        g.FillRectangle(new SolidBrush(CD_Change.Color), new RectangleF(0, 0, width, height));
                        g.DrawImage(Background, TopSpacing, BottomSpacing, (int)Width2, (int)Height2);
                        
                        g.DrawImage(Picon, TopSpacing, BottomSpacing, (int)Width2, (int)Height2);
                        g.DrawImage(Template, TopSpacing, BottomSpacing, (int)Width2, (int)Height2);
                        g.Dispose();
                    }
                }

                // The original picon is shown centered at its own size, while the composed frame
                // is zoomed to fit the 132x99 box.
                P_Original.Image = Picon;
                P_Edited.Image = bitmap;
      
            }
            catch (Exception ex)
            {
                BouquetEditorSuite.My.MyProject.Forms.FormMain.ErrorLog("MakePiconError", ex.ToString());
                Interaction.MsgBox(Language.GetString("MakePiconError"), MsgBoxStyle.Critical, Language.GetString("Error"));
            }  
        }

        private void CB_Backgrounds_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of background redraws the preview.
            MakePicon();
        }

        private void CB_Templates_SelectedIndexChanged(object sender, EventArgs e)
        {
            MakePicon();
        }

        private void CB_SourceStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Style takes the localized item text, and GetThumbnail must run before MakePicon so
            // the new folder supplies the picon.
            Style = Conversions.ToString(CB_SourceStyle.SelectedItem);
            GetThumbnail();
            MakePicon();
        }

        private void CB_SourceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(CB_SourceType.SelectedItem, Language.GetString("Name"), false)))
            {
                Type = "Name";
            }
            else if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(CB_SourceType.SelectedItem, Language.GetString("Reference"), false)))
            {
                Type = "Reference";
            }
            GetThumbnail();
            MakePicon();
        }

        private void CB_Format_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is 4:3 and uses videosize1 and videospacing1; any other index uses the 16:9
            // values. Setting the text from code does not raise LostFocus, so MakePicon is called
            // directly at the end.
            if (CB_Format.SelectedIndex == 0)
            {
                Format = Language.GetString("4:3");
                TB_Size.Text = BouquetEditorSuite.My.MySettingsProperty.Settings.videosize1.Width + ";" + BouquetEditorSuite.My.MySettingsProperty.Settings.videosize1.Height;
                TB_Spacing.Text = BouquetEditorSuite.My.MySettingsProperty.Settings.videospacing1;
            }
            else
            {
                Format = Language.GetString("16:9");
                TB_Size.Text = BouquetEditorSuite.My.MySettingsProperty.Settings.videosize2.Width + ";" + BouquetEditorSuite.My.MySettingsProperty.Settings.videosize2.Height;
                TB_Spacing.Text = BouquetEditorSuite.My.MySettingsProperty.Settings.videospacing2;
            }
            MakePicon();
        }

        private void C_Aspect_CheckedChanged(object sender, EventArgs e)
        {
            MakePicon();
        }

        private void C_Background_CheckedChanged(object sender, EventArgs e)
        {
            MakePicon();
        }

        private void C_Directorys_CheckedChanged(object sender, EventArgs e)
        {
            MakePicon();
        }

        private void TB_Size_LostFocus(object sender, EventArgs e)
        {
            // Valid text clears the red mark and redraws. Invalid text is marked red, reported,
            // and given focus again, so the old preview stays.
            if (RegexSize(((TextBox)sender).Text))
            {
                ((TextBox)sender).BackColor = System.Drawing.Color.White;
                MakePicon();
            }
            else
            {
                ((TextBox)sender).BackColor = System.Drawing.Color.Red;
                Interaction.MsgBox(Language.GetString("SizeFormatError"), MsgBoxStyle.Information, Language.GetString("FormatError"));
                ((TextBox)sender).Focus();
            }
        }

        private void TB_Spacing_LostFocus(object sender, EventArgs e)
        {
            // Spacing text is not checked here; text that cannot be converted makes MakePicon fail
            // into its own catch block.
            MakePicon();
        }

        private void P_NextPicon_Click(object sender, EventArgs e)
        {
            // Chooses another random picon from the same folder and redraws.
            GetThumbnail();
            MakePicon();
        }

        private void P_Color_ClickHandler(object sender, EventArgs e)
        {
            // The click is handled as MouseEventArgs so that P_Color_Click can tell the left and
            // right buttons apart.
            P_Color_Click(sender, (MouseEventArgs)e);
        }

        private void P_Color_Click(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (CD_Change.ShowDialog() == DialogResult.OK)
                {
                    // A transparent choice from the dialog is replaced by white, so only a right
                    // click gives a transparent fill.
                    if (CD_Change.Color == Color.Transparent)
                    {
                        P_Color.BackColor = Color.White;
                        CD_Change.Color = P_Color.BackColor;
                    }
                    else
                    {
                        P_Color.BackColor = CD_Change.Color;
                    }                  
                    MakePicon();
                }             
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right click makes the fill colour transparent, and MakePicon then fills the
                // frame with it.
                P_Color.BackColor = Color.Transparent;
                CD_Change.Color = Color.Transparent;
                MakePicon();
            }                    
        }

        /// <summary>
        /// The position of each entry in TypeList carries its meaning: 0 style, 1 "Reference" or
        /// "Name", 2 template, 3 ARGB colour, 4 background, 5 size, 6 format, 7 spacing, 8 to 10
        /// the aspect, background and folder flags as "true"/"false", 11 bouquet files, 12
        /// AirVideoType. The reader of TypeList depends on this order.
        /// </summary>
        private void B_Convert_Click(object sender, EventArgs e)
        {       

            TypeList.Clear();
            TypeList.Add(Conversions.ToString(CB_SourceStyle.SelectedItem));
            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(CB_SourceType.SelectedItem, Language.GetString("Reference"), false)))
            {
                TypeList.Add("Reference");
            }
            else
            {
                TypeList.Add("Name");
            }
            TypeList.Add(CB_Templates.SelectedItem.ToString());
            // The colour is stored as its ARGB integer: white gives -1, transparent gives
            // 16777215.
            TypeList.Add(Conversions.ToString(P_Color.BackColor.ToArgb()));
            TypeList.Add(CB_Backgrounds.SelectedItem.ToString());
            TypeList.Add(TB_Size.Text);
            TypeList.Add(Conversions.ToString(CB_Format.SelectedItem));
            TypeList.Add(TB_Spacing.Text);

            if (C_Aspect.Checked)
            {
                TypeList.Add("true");
            }
            else
            {
                TypeList.Add("false");
            }

            if (C_Background.Checked)
            {
                TypeList.Add("true");
            }
            else
            {
                TypeList.Add("false");
            }

            if (C_Directorys.Checked)
            {
                TypeList.Add("true");
            }
            else
            {
                TypeList.Add("false");
            }

            string BouquetFile = "";

            int i = 0;
            // Each selected bouquet is matched by name and by its Types entry against the
            // bouquetindex rows; every match adds its file followed by "|#", so two bouquets give
            // "fileA|#fileB|#" and an empty selection adds an empty string.
            for (i = 0; i <= L_Bouquets.SelectedItems.Count - 1; i += 1)
            {
                int j = 0;
                for (j = 0; j <= BouquetEditorSuite.My.MyProject.Forms.FormMain.ChannelData.Tables["bouquetindex"].Rows.Count - 1; j += 1)
                {
                    if (Operators.ConditionalCompareObjectEqual(BouquetEditorSuite.My.MyProject.Forms.FormMain.ChannelData.Tables["bouquetindex"].Rows[j]["name"].ToString(), L_Bouquets.SelectedItems[i], false) & Strings.StrComp(BouquetEditorSuite.My.MyProject.Forms.FormMain.ChannelData.Tables["bouquetindex"].Rows[j]["type"].ToString(), Types[L_Bouquets.SelectedIndices[i]]) == 0)
					{
                        BouquetFile += (BouquetEditorSuite.My.MyProject.Forms.FormMain.ChannelData.Tables["bouquetindex"].Rows[j]["file"].ToString() + "|#");
                    }
                }
            }
            TypeList.Add(BouquetFile);
            TypeList.Add(BouquetEditorSuite.My.MySettingsProperty.Settings.AirVideoType);
            // Convert and DialogResult OK tell the caller to use TypeList; Close then hides the
            // form.
            Convert = true;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();

        }
    }
}
