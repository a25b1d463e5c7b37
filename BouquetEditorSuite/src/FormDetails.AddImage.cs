using System;
using System.Drawing;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using IO = System.IO;

namespace BouquetEditorSuite
{
    public partial class FormDetails : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stores filename as the picon of the current channel under
        /// bouqueteditorpath\Picons\&lt;style&gt;\&lt;type&gt;\. It is either copied as a PNG or,
        /// when link is set, recorded as a row in the symlink table saved to symlinks.xml. style is
        /// expected to be SD, HD or 3D and type Name or Reference. Any other type, or a filename
        /// that does not exist, does nothing. Every exception is logged and shown in a message box
        /// instead of being thrown.
        /// </summary>
        public void AddImage(string filename, string style, string type, bool link = false)
        {
            string moveto;
            // thesize stays 0×0 when style is not SD, HD or 3D, and is passed to CheckPicons that
            // way.
            Size thesize = default(Size);
            try
            {
                moveto = string.Empty;
                switch (style)
                {
                    case "SD":
                        {
                            thesize = My.MySettingsProperty.Settings.sdpiconsize;
                            break;
                        }

                    case "HD":
                        {
                            thesize = My.MySettingsProperty.Settings.hdpiconsize;
                            break;
                        }

                    case "3D":
                        {
                            thesize = My.MySettingsProperty.Settings.d3piconsize;
                            break;
                        }
                }

                if (IO.File.Exists(filename))
                {
                    switch (type)
                    {
                        case "Name":
                            {
                                // The pattern replaces : * ? " < > | but keeps backslashes. With
                                // replacechar "_", the name "A:B\C" gives
                                // ...\Picons\HD\Name\A_B\C.png, which is a file inside a
                                // subfolder.
                                moveto = My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons\" + style + @"\" + type + @"\" + Regex.Replace(TB_Name.Text, @"[\:*?""<>|]", My.MySettingsProperty.Settings.replacechar) + ".png";
                                My.MyProject.Forms.FormMain.SymlinkSort.RemoveFilter();
                                // This filter uses PiconType and PiconStyle, not the type and
                                // style arguments. The name is relative to the Picons folder and
                                // starts with a backslash, e.g. \HD\Name\A_B.png. Single quotes
                                // are doubled for the filter syntax.
                                My.MyProject.Forms.FormMain.SymlinkSort.Filter = "type='" + PiconType + "' AND style='" + PiconStyle + "' AND name='" + moveto.Replace(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons", "").Replace("'", "''") + "'";
                                // An entry is removed only when exactly one row matches; with
                                // several matches all are kept.
                                if (My.MyProject.Forms.FormMain.SymlinkSort.Count == 1)
                                {
                                    My.MyProject.Forms.FormMain.SymlinkSort.RemoveCurrent();
                                    My.MyProject.Forms.FormMain.SymlinkSort.EndEdit();
                                }

                                // The table is saved right after the removal, so symlinks.xml
                                // reflects it even if a later step throws.
                                My.MyProject.Forms.FormMain.SymlinkData.WriteXml(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons\symlinks.xml");
                                // Any existing file at the target is deleted first. ViewImage
                                // shows a real file before it looks at symlink entries, so a
                                // leftover file would hide a new link.
                                if (IO.File.Exists(moveto))
                                    IO.File.Delete(moveto);
                                // This is only needed for names containing a backslash; the copy
                                // branch below creates the folder in any case.
                                if (TB_Name.Text.Contains(@"\") && !IO.Directory.Exists(IO.Path.GetDirectoryName(moveto)))
                                    IO.Directory.CreateDirectory(IO.Path.GetDirectoryName(moveto));

                                if (link)
                                {
                                    My.MyProject.Forms.FormMain.SymlinkSort.RemoveFilter();
                                    // Here the filter uses the type and style arguments. With no
                                    // match a new row is added; otherwise the fields of the row at
                                    // Current are overwritten.
                                    My.MyProject.Forms.FormMain.SymlinkSort.Filter = "type='" + type + "' AND style='" + style + "' AND name='" + moveto.Replace(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons", "").Replace("'", "''") + "'";
                                    if (My.MyProject.Forms.FormMain.SymlinkSort.Count == 0)
                                    {
                                        // AddNew makes the new row Current so the calls below fill
                                        // it; EndEdit then commits it to the table.
                                        My.MyProject.Forms.FormMain.SymlinkSort.AddNew();
                                        // Late binding sets the named column on the Current row
                                        // view, the same as Current["type"] = type.
                                        NewLateBinding.LateIndexSetComplex(My.MyProject.Forms.FormMain.SymlinkSort.Current, new object[] { 
                                                    "type",
                                                    type
                                                }, null, false, true);
                                        NewLateBinding.LateIndexSetComplex(My.MyProject.Forms.FormMain.SymlinkSort.Current, new object[] { 
                                                    "style",
                                                    style
                                                }, null, false, true);
                                        NewLateBinding.LateIndexSetComplex(My.MyProject.Forms.FormMain.SymlinkSort.Current, new object[] { 
                                                    "path",
                                                    "Windows"
                                                }, null, false, true);
                                        // Both name and ref are stored relative to the Picons
                                        // folder with a leading backslash. This is the form the
                                        // filters compare against, and ViewImage appends ref to
                                        // bouqueteditorpath\Picons to find the image.
                                        NewLateBinding.LateIndexSetComplex(My.MyProject.Forms.FormMain.SymlinkSort.Current, new object[] { 
                                                    "name",
                                                    @"\" + moveto.Replace(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons\", "")
                                                }, null, false, true);
                                        NewLateBinding.LateIndexSetComplex(My.MyProject.Forms.FormMain.SymlinkSort.Current, new object[] { 
                                                    "ref",
                                                    @"\" + filename.Replace(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons\", "")
                                                }, null, false, true);
                                        My.MyProject.Forms.FormMain.SymlinkSort.EndEdit();
                                    }
                                    else
                                    {
                                        NewLateBinding.LateIndexSetComplex(My.MyProject.Forms.FormMain.SymlinkSort.Current, new object[] { 
                                                    "type",
                                                    type
                                                }, null, false, true);
                                        NewLateBinding.LateIndexSetComplex(My.MyProject.Forms.FormMain.SymlinkSort.Current, new object[] { 
                                                    "style",
                                                    style
                                                }, null, false, true);
                                        NewLateBinding.LateIndexSetComplex(My.MyProject.Forms.FormMain.SymlinkSort.Current, new object[] { 
                                                    "path",
                                                    "Windows"
                                                }, null, false, true);
                                        NewLateBinding.LateIndexSetComplex(My.MyProject.Forms.FormMain.SymlinkSort.Current, new object[] { 
                                                    "name",
                                                    @"\" + moveto.Replace(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons\", "")
                                                }, null, false, true);
                                        NewLateBinding.LateIndexSetComplex(My.MyProject.Forms.FormMain.SymlinkSort.Current, new object[] { 
                                                    "ref",
                                                    @"\" + filename.Replace(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons\", "")
                                                }, null, false, true);
                                        My.MyProject.Forms.FormMain.SymlinkSort.EndEdit();
                                    }

                                    // The table is saved again so the new or changed entry is on
                                    // disk.
                                    My.MyProject.Forms.FormMain.SymlinkData.WriteXml(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons\symlinks.xml");
                                }
                                else
                                {
                                    if (!IO.Directory.Exists(IO.Path.GetDirectoryName(moveto)))
                                    {
                                        IO.Directory.CreateDirectory(IO.Path.GetDirectoryName(moveto));
                                    }

                                    IO.File.Copy(filename, moveto, true);
                                }

                                // CheckPicons receives the raw TB_Name.Text. ViewImage applies the
                                // same character replacement as above, so it finds the file
                                // written here.
                                CheckPicons(style, "Name", TB_Name.Text, thesize);
                                ViewImage(style, "Name", TB_Name.Text);
                                break;
                            }

                        case "Reference":
                            {
                                // The reference text is used as typed, without the character
                                // replacement applied to names.
                                moveto = My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons\" + style + @"\" + type + @"\" + TB_Reference.Text + ".png";
                                My.MyProject.Forms.FormMain.SymlinkSort.RemoveFilter();
                                My.MyProject.Forms.FormMain.SymlinkSort.Filter = "type='" + PiconType + "' AND style='" + PiconStyle + "' AND name='" + moveto.Replace(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons", "").Replace("'", "''") + "'";
                                if (My.MyProject.Forms.FormMain.SymlinkSort.Count == 1)
                                {
                                    My.MyProject.Forms.FormMain.SymlinkSort.RemoveCurrent();
                                    My.MyProject.Forms.FormMain.SymlinkSort.EndEdit();
                                }

                                My.MyProject.Forms.FormMain.SymlinkData.WriteXml(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons\symlinks.xml");
                                if (IO.File.Exists(moveto))
                                    IO.File.Delete(moveto);
                                if (link)
                                {
                                    My.MyProject.Forms.FormMain.SymlinkSort.RemoveFilter();
                                    My.MyProject.Forms.FormMain.SymlinkSort.Filter = "type='" + type + "' AND style='" + style + "' AND name='" + moveto.Replace(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons", "").Replace("'", "''") + "'";
                                    if (My.MyProject.Forms.FormMain.SymlinkSort.Count == 0)
                                    {
                                        My.MyProject.Forms.FormMain.SymlinkSort.AddNew();
                                        NewLateBinding.LateIndexSetComplex(My.MyProject.Forms.FormMain.SymlinkSort.Current, new object[] { 
                                                    "type",
                                                    type
                                                }, null, false, true);
                                        NewLateBinding.LateIndexSetComplex(My.MyProject.Forms.FormMain.SymlinkSort.Current, new object[] { 
                                                    "style",
                                                    style
                                                }, null, false, true);
                                        NewLateBinding.LateIndexSetComplex(My.MyProject.Forms.FormMain.SymlinkSort.Current, new object[] { 
                                                    "path",
                                                    "Windows"
                                                }, null, false, true);
                                        NewLateBinding.LateIndexSetComplex(My.MyProject.Forms.FormMain.SymlinkSort.Current, new object[] { 
                                                    "name",
                                                    @"\" + moveto.Replace(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons\", "")
                                                }, null, false, true);
                                        NewLateBinding.LateIndexSetComplex(My.MyProject.Forms.FormMain.SymlinkSort.Current, new object[] { 
                                                    "ref",
                                                    @"\" + filename.Replace(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons\", "")
                                                }, null, false, true);
                                        My.MyProject.Forms.FormMain.SymlinkSort.EndEdit();
                                    }
                                    else
                                    {
                                        NewLateBinding.LateIndexSetComplex(My.MyProject.Forms.FormMain.SymlinkSort.Current, new object[] { 
                                                    "type",
                                                    type
                                                }, null, false, true);
                                        NewLateBinding.LateIndexSetComplex(My.MyProject.Forms.FormMain.SymlinkSort.Current, new object[] { 
                                                    "style",
                                                    style
                                                }, null, false, true);
                                        NewLateBinding.LateIndexSetComplex(My.MyProject.Forms.FormMain.SymlinkSort.Current, new object[] { 
                                                    "path",
                                                    "Windows"
                                                }, null, false, true);
                                        NewLateBinding.LateIndexSetComplex(My.MyProject.Forms.FormMain.SymlinkSort.Current, new object[] { 
                                                    "name",
                                                    @"\" + moveto.Replace(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons\", "")
                                                }, null, false, true);
                                        NewLateBinding.LateIndexSetComplex(My.MyProject.Forms.FormMain.SymlinkSort.Current, new object[] { 
                                                    "ref",
                                                    @"\" + filename.Replace(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons\", "")
                                                }, null, false, true);
                                        My.MyProject.Forms.FormMain.SymlinkSort.EndEdit();
                                    }

                                    My.MyProject.Forms.FormMain.SymlinkData.WriteXml(My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons\symlinks.xml");
                                }
                                else
                                {
                                    moveto = My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons\" + style + @"\" + type + @"\" + TB_Reference.Text + ".png";
                                    if (IO.File.Exists(moveto))
                                    {
                                        IO.File.Delete(moveto);
                                    }

                                    if (!IO.Directory.Exists(IO.Path.GetDirectoryName(moveto)))
                                    {
                                        IO.Directory.CreateDirectory(IO.Path.GetDirectoryName(moveto));
                                    }

                                    IO.File.Copy(filename, moveto, true);
                                }

                                CheckPicons(style, "Reference", TB_Reference.Text, thesize);
                                ViewImage(style, "Reference", TB_Reference.Text);
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                // ProjectData records the exception in the VB runtime's error state and clears it
                // once the error has been logged and shown.
                ProjectData.SetProjectError(ex);
                My.MyProject.Forms.FormMain.ErrorLog("AddImageError", ex.ToString());
                Interaction.MsgBox(Language.GetString("AddImageError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Shows the picon for style and type in P_PiconName or P_PiconReference. It marks that
        /// style with a bullet in its P_&lt;style&gt;&lt;type&gt;Select box and clears the other
        /// two styles. Lookup order is a real file, then a single symlink entry whose target
        /// exists, then Default Picon.png. The Select control is found by name, so a style other
        /// than HD, SD or 3D yields no control and the resulting exception ends in the catch.
        /// </summary>
        public void ViewImage(string style, string type, string filename, bool click = false)
        {
            try
            {
                // This is the same replacement AddImage uses for names, so the file written there
                // is found.
                string moveto1 = My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons\" + style + @"\" + type + @"\" + Regex.Replace(filename, @"[\:*?""<>|]", My.MySettingsProperty.Settings.replacechar) + ".png";
                // This matches the form of the symlink name column: relative to Picons with a
                // leading backslash, e.g. \HD\Name\A_B.png.
                string moveto2 = @"\" + style + @"\" + type + @"\" + Regex.Replace(filename, @"[\:*?""<>|]", My.MySettingsProperty.Settings.replacechar) + ".png";
                if (IO.File.Exists(moveto1))
                {
                    switch (type)
                    {
                        case "Name":
                            {
                                P_PiconName.Image = OpenImage(moveto1);
                                P_PiconName.Tag = style;
                                ((System.Windows.Forms.PictureBox)Controls["P_" + style + type + "Select"]).Image = My.Resources.Resources.Bullet;
                                string[] styles = "HD,SD,3D".Split(',');
                                int nSty = 0;
                                // The last index of styles is 3 - 1 = 2, so the loop visits HD, SD
                                // and 3D.
                                int nStyTo = checked((int)Math.Round(unchecked((double)styles.Length - 1d)));
                                for (int nSty0 = nSty; nSty0 <= nStyTo; nSty0 = checked(nSty0 + 1))
                                {
                                    // The comparison is binary, so matching the current style is
                                    // case-sensitive.
                                    if (Operators.CompareString(styles[nSty0], style, false) != 0)
                                    {
                                        ((System.Windows.Forms.PictureBox)Controls["P_" + styles[nSty0] + type + "Select"]).Image = (Image)null;
                                    }
                                }

                                // A real file takes precedence, so any link marker left from an
                                // earlier view is cleared.
                                P_LinkName.Image = (Image)null;
                                TT_Details.SetToolTip(P_LinkName, "");
                                break;
                            }

                        case "Reference":
                            {
                                P_PiconReference.Image = OpenImage(moveto1);
                                P_PiconReference.Tag = style;
                                ((System.Windows.Forms.PictureBox)Controls["P_" + style + type + "Select"]).Image = My.Resources.Resources.Bullet;
                                string[] styles = "HD,SD,3D".Split(',');
                                int nSty = 0;
                                int nStyTo = checked((int)Math.Round(unchecked((double)styles.Length - 1d)));
                                for (int nSty0 = nSty; nSty0 <= nStyTo; nSty0 = checked(nSty0 + 1))
                                {
                                    if (Operators.CompareString(styles[nSty0], style, false) != 0)
                                    {
                                        ((System.Windows.Forms.PictureBox)Controls["P_" + styles[nSty0] + type + "Select"]).Image = (Image)null;
                                    }
                                }

                                P_LinkReference.Image = (Image)null;
                                TT_Details.SetToolTip(P_LinkReference, "");
                                break;
                            }
                    }
                }
                else
                {
                    string[] styles = "HD,SD,3D".Split(',');
                    My.MyProject.Forms.FormMain.SymlinkSort.RemoveFilter();
                    // Single quotes in the name are doubled for the filter syntax.
                    My.MyProject.Forms.FormMain.SymlinkSort.Filter = "type='" + type + "' AND style='" + style + "' AND name='" + Regex.Replace(moveto2, @"'", "''") + "'";
                    // Zero matching entries and several matching entries both fall through to the
                    // default picon below.
                    if (My.MyProject.Forms.FormMain.SymlinkSort.Count == 1)
                    {
                        // ref begins with a backslash, so appending it to ...\Picons gives a full
                        // path.
                        moveto1 = My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons\" + Conversions.ToString(NewLateBinding.LateGet(My.MyProject.Forms.FormMain.SymlinkSort[0], null, "row", new object[] { "ref" }, null, null, null));
                        if (Operators.CompareString(type, "Name", false) == 0)
                        {
                            // The link marker and tooltip are set before the target is checked. If
                            // the target file is missing, the branch below clears them again.
                            P_LinkName.Image = My.Resources.Resources.Link;
                            // The tooltip reads column 4 by position, not by name, so it depends
                            // on the column order of the symlink table.
                            TT_Details.SetToolTip(P_LinkName, Language.GetString("LinkedTo") + ": " + My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons" + Conversions.ToString(NewLateBinding.LateGet(My.MyProject.Forms.FormMain.SymlinkSort[0], null, "row", new object[] { 4 }, null, null, null)));
                        }
                        else
                        {
                            P_LinkReference.Image = My.Resources.Resources.Link;
                            TT_Details.SetToolTip(P_LinkReference, Language.GetString("LinkedTo") + ": " + My.MySettingsProperty.Settings.bouqueteditorpath + @"\Picons" + Conversions.ToString(NewLateBinding.LateGet(My.MyProject.Forms.FormMain.SymlinkSort[0], null, "row", new object[] { 4 }, null, null, null)));
                        }

                        if (IO.File.Exists(moveto1))
                        {
                            if (Operators.CompareString(type, "Name", false) == 0)
                            {
                                P_PiconName.Image = OpenImage(moveto1);
                                P_PiconName.Tag = style;
                                ((System.Windows.Forms.PictureBox)Controls["P_" + style + type + "Select"]).Image = My.Resources.Resources.Bullet;
                                int nSty = 0;
                                int nStyTo = checked((int)Math.Round(unchecked((double)styles.Length - 1d)));
                                for (int nSty0 = nSty; nSty0 <= nStyTo; nSty0 = checked(nSty0 + 1))
                                {
                                    if (Operators.CompareString(styles[nSty0], style, false) != 0)
                                    {
                                        ((System.Windows.Forms.PictureBox)Controls["P_" + styles[nSty0] + type + "Select"]).Image = (Image)null;
                                    }
                                }
                            }
                            else if (Operators.CompareString(type, "Reference", false) == 0)
                            {
                                P_PiconReference.Image = OpenImage(moveto1);
                                P_PiconReference.Tag = style;
                                ((System.Windows.Forms.PictureBox)Controls["P_" + style + type + "Select"]).Image = My.Resources.Resources.Bullet;
                                int nSty = 0;
                                int nStyTo = checked((int)Math.Round(unchecked((double)styles.Length - 1d)));
                                for (int nSty0 = nSty; nSty0 <= nStyTo; nSty0 = checked(nSty0 + 1))
                                {
                                    if (Operators.CompareString(styles[nSty0], style, false) != 0)
                                    {
                                        ((System.Windows.Forms.PictureBox)Controls["P_" + styles[nSty0] + type + "Select"]).Image = (Image)null;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (Operators.CompareString(type, "Name", false) == 0)
                            {
                                // This default is shown when the symlink entry's target file does
                                // not exist.
                                P_PiconName.Image = OpenImage(My.MySettingsProperty.Settings.bouqueteditorpath + @"/Picons/Default Picon.png");
                                P_PiconName.Tag = style;
                                ((System.Windows.Forms.PictureBox)Controls["P_" + style + type + "Select"]).Image = My.Resources.Resources.Bullet;
                                int nSty = 0;
                                int nStyTo = checked((int)Math.Round(unchecked((double)styles.Length - 1d)));
                                for (int nSty0 = nSty; nSty0 <= nStyTo; nSty0 = checked(nSty0 + 1))
                                {
                                    if (Operators.CompareString(styles[nSty0], style, false) != 0)
                                    {
                                        ((System.Windows.Forms.PictureBox)Controls["P_" + styles[nSty0] + type + "Select"]).Image = (Image)null;
                                    }
                                }

                                P_LinkName.Image = (Image)null;
                                TT_Details.SetToolTip(P_LinkName, "");
                            }
                            else if (Operators.CompareString(type, "Reference", false) == 0)
                            {
                                P_PiconReference.Image = OpenImage(My.MySettingsProperty.Settings.bouqueteditorpath + @"/Picons/Default Picon.png");
                                P_PiconReference.Tag = style;
                                ((System.Windows.Forms.PictureBox)Controls["P_" + style + type + "Select"]).Image = My.Resources.Resources.Bullet;
                                int nSty = 0;
                                int nStyTo = checked((int)Math.Round(unchecked((double)styles.Length - 1d)));
                                for (int nSty0 = nSty; nSty0 <= nStyTo; nSty0 = checked(nSty0 + 1))
                                {
                                    if (Operators.CompareString(styles[nSty0], style, false) != 0)
                                    {
                                        ((System.Windows.Forms.PictureBox)Controls["P_" + styles[nSty0] + type + "Select"]).Image = (Image)null;
                                    }
                                }

                                P_LinkReference.Image = (Image)null;
                                TT_Details.SetToolTip(P_LinkReference, "");
                            }
                        }
                    }
                    else if (Operators.CompareString(type, "Name", false) == 0)
                    {
                        P_PiconName.Image = OpenImage(My.MySettingsProperty.Settings.bouqueteditorpath + @"/Picons/Default Picon.png");
                        P_PiconName.Tag = style;
                        ((System.Windows.Forms.PictureBox)Controls["P_" + style + type + "Select"]).Image = My.Resources.Resources.Bullet;
                        int nSty = 0;
                        int nStyTo = checked((int)Math.Round(unchecked((double)styles.Length - 1d)));
                        for (int nSty0 = nSty; nSty0 <= nStyTo; nSty0 = checked(nSty0 + 1))
                        {
                            if (Operators.CompareString(styles[nSty0], style, false) != 0)
                            {
                                ((System.Windows.Forms.PictureBox)Controls["P_" + styles[nSty0] + type + "Select"]).Image = (Image)null;
                            }
                        }

                        P_LinkName.Image = (Image)null;
                        TT_Details.SetToolTip(P_LinkName, "");
                    }
                    else if (Operators.CompareString(type, "Reference", false) == 0)
                    {
                        P_PiconReference.Image = OpenImage(My.MySettingsProperty.Settings.bouqueteditorpath + @"/Picons/Default Picon.png");
                        P_PiconReference.Tag = style;
                        ((System.Windows.Forms.PictureBox)Controls["P_" + style + type + "Select"]).Image = My.Resources.Resources.Bullet;
                        int nSty = 0;
                        int nStyTo = checked((int)Math.Round(unchecked((double)styles.Length - 1d)));
                        for (int nSty0 = nSty; nSty0 <= nStyTo; nSty0 = checked(nSty0 + 1))
                        {
                            if (Operators.CompareString(styles[nSty0], style, false) != 0)
                            {
                                ((System.Windows.Forms.PictureBox)Controls["P_" + styles[nSty0] + type + "Select"]).Image = (Image)null;
                            }
                        }

                        P_LinkReference.Image = (Image)null;
                        TT_Details.SetToolTip(P_LinkReference, "");
                    }
                }
            }
            catch (Exception ex)
            {
                // As in AddImage, the error is logged under its own key and shown; nothing is
                // rethrown.
                ProjectData.SetProjectError(ex);
                My.MyProject.Forms.FormMain.ErrorLog("ViewImageError", ex.ToString());
                Interaction.MsgBox(Language.GetString("ViewImageError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                ProjectData.ClearProjectError();
            }
        }
    }
}
