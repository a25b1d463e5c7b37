using Microsoft.VisualBasic.CompilerServices;

using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace BouquetEditorSuite
{
    public partial class FormDetails : Form
    {
        public void DeleteImage(string filename, string style, string type)
        {
            string piconfile;

            try
            {
                piconfile = My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + style + "\\" + type + "\\" + Regex.Replace(filename, @"[\:*?""<>|]", My.MySettingsProperty.Settings.replacechar) + ".png";

                My.MyProject.Forms.FormMain.SymlinkSort.RemoveFilter();
                My.MyProject.Forms.FormMain.SymlinkSort.Filter = "type='" + PiconType + "' AND style='" + PiconStyle + "' AND name='" + piconfile.Replace(My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons", "").Replace("'", "''") + "'";

                if (My.MyProject.Forms.FormMain.SymlinkSort.Count == 1)
                {
                    My.MyProject.Forms.FormMain.SymlinkSort.RemoveCurrent();
                    My.MyProject.Forms.FormMain.SymlinkSort.EndEdit();

                    My.MyProject.Forms.FormMain.SymlinkData.WriteXml(My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\symlinks.xml");

                    CheckAllPicons();
                    ViewImage(style, type, TB_Name.Text, false);
                }

                if (File.Exists(piconfile))
                    File.Delete(piconfile);

                CheckAllPicons();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception error;
                error = ex;

                My.MyProject.Forms.FormMain.ErrorLog("DeleteImageError", error.ToString());
                Interaction.MsgBox(Language.GetString("DeleteImageError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                ProjectData.ClearProjectError();
            }
        }

        public void CheckPicons(string style, string type, string filename, Size size, string linkname = "")
        {
            Size newpiconsize = default(Size);
            string piconfilename;
            Image buffer;
            Bitmap bufferbitmap;
            int i, loopTo, j, loopTo1;

            try
            {
                if (!string.IsNullOrEmpty(linkname))
                {
                    piconfilename = My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons" + linkname;
                }
                else
                {
                    piconfilename = My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + style + "\\" + type + "\\" + Regex.Replace(filename, @"[\:*?""<>|]", My.MySettingsProperty.Settings.replacechar) + ".png";
                }

                if (File.Exists(piconfilename))
                {
                    buffer = OpenImage(piconfilename);
                    bufferbitmap = (Bitmap)OpenImage(piconfilename);

                    ((PictureBox)Controls["P_" + style + type + "Check"]).Image = My.Resources.Resources.OK;
                    TT_Details.SetToolTip((Control)((PictureBox)Controls["P_" + style + type + "Check"]), style + " Picon: OK");

                    if ((My.MySettingsProperty.Settings.mainpiconstyle ?? "") == (style ?? "") & (My.MySettingsProperty.Settings.mainpicontype ?? "") == (type ?? ""))
                    {
                        if (!string.IsNullOrEmpty(linkname))
                        {
                            My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Picon"].Value = 5;
                            My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Picon"].Style.BackColor = Color.Yellow;
                            My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Picon"].Style.ForeColor = Color.Yellow;
                            My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Picon"].Style.SelectionBackColor = Color.Yellow;
                            My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_ShowPicon"].Value = OpenImage(piconfilename);

                            loopTo = My.MyProject.Forms.FormMain.ChannelData.Tables["bouquet"].Rows.Count - 1;
                            for (i = 0; i <= loopTo; i++)
                            {
                                if (Operators.ConditionalCompareObjectEqual(My.MyProject.Forms.FormMain.ChannelData.Tables["bouquet"].Rows[i]["name"].ToString(), My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Name"].Value, false))
                                {
                                    if (Operators.ConditionalCompareObjectEqual(My.MyProject.Forms.FormMain.ChannelData.Tables["bouquet"].Rows[i]["serviceid"].ToString(), My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_ServiceID"].Value, false))
                                    {
                                        My.MyProject.Forms.FormMain.ChannelData.Tables["bouquet"].Rows[i]["piconfile"] = My.MyProject.Forms.FormMain.ImageToByteArray(piconfilename);
                                        My.MyProject.Forms.FormMain.ChannelData.Tables["bouquet"].Rows[i]["piconexist"] = 5;
                                    }
                                }
                            }
                        }
                        else
                        {
                            My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Picon"].Value = 1;
                            My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Picon"].Style.BackColor = Color.Green;
                            My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Picon"].Style.ForeColor = Color.Green;
                            My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Picon"].Style.SelectionBackColor = Color.Green;
                            My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_ShowPicon"].Value = OpenImage(piconfilename);

                            loopTo1 = My.MyProject.Forms.FormMain.ChannelData.Tables["bouquet"].Rows.Count - 1;
                            for (j = 0; j <= loopTo1; j++)
                            {
                                if (Operators.ConditionalCompareObjectEqual(My.MyProject.Forms.FormMain.ChannelData.Tables["bouquet"].Rows[j]["name"].ToString(), My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Name"].Value, false))
                                {
                                    if (Operators.ConditionalCompareObjectEqual(My.MyProject.Forms.FormMain.ChannelData.Tables["bouquet"].Rows[j]["serviceid"].ToString(), My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_ServiceID"].Value, false))
                                    {
                                        My.MyProject.Forms.FormMain.ChannelData.Tables["bouquet"].Rows[j]["piconfile"] = My.MyProject.Forms.FormMain.ImageToByteArray(piconfilename);
                                        My.MyProject.Forms.FormMain.ChannelData.Tables["bouquet"].Rows[j]["piconexist"] = 1;
                                    }
                                }
                            }
                        }
                    }

                    if (buffer.PixelFormat != System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
                    {
                        if (bufferbitmap.GetPixel(0, 0).A == Conversion.Val("0") | bufferbitmap.GetPixel(bufferbitmap.Width - 1, bufferbitmap.Height - 1).A == Conversion.Val("0"))
                        {
                            ((PictureBox)Controls["P_" + style + type + "Check"]).Image = My.Resources.Resources.ErrorTransparent;
                            TT_Details.SetToolTip((Control)((PictureBox)Controls["P_" + style + type + "Check"]), style + " Picon: UnknowColorDepth");
                        }
                        else
                        {
                            ((PictureBox)Controls["P_" + style + type + "Check"]).Image = My.Resources.Resources._Error;
                            TT_Details.SetToolTip((Control)((PictureBox)Controls["P_" + style + type + "Check"]), style + " Picon: BadColorDepth");
                        }
                    }

                    if (buffer.Size.Equals(size) == false)
                    {
                        ((PictureBox)Controls["P_" + style + type + "Check"]).Image = My.Resources.Resources._Error;
                        TT_Details.SetToolTip((Control)((PictureBox)Controls["P_" + style + type + "Check"]), style + " Picon: BadSize");
                    }
                }
                else
                {
                    My.MyProject.Forms.FormMain.SymlinkSort.RemoveFilter();
                    My.MyProject.Forms.FormMain.SymlinkSort.Filter = "type='" + type + "' AND style='" + style + "' AND name='" + "\\" + style + "\\" + type + "\\" + Path.GetFileNameWithoutExtension(piconfilename).Replace("'", "''") + ".png" + "'";

                    if (My.MyProject.Forms.FormMain.SymlinkSort.Count > 0)
                    {
                        switch (Conversions.ToString(((DataRowView)My.MyProject.Forms.FormMain.SymlinkSort[0]).Row["ref"]).Split('\\')[1])
                        {
                            case "SD":
                                {
                                    newpiconsize = My.MySettingsProperty.Settings.sdpiconsize;
                                    break;
                                }

                            case "HD":
                                {
                                    newpiconsize = My.MySettingsProperty.Settings.hdpiconsize;
                                    break;
                                }

                            case "3D":
                                {
                                    newpiconsize = My.MySettingsProperty.Settings.d3piconsize;
                                    break;
                                }
                        }

                        CheckPicons(style, type, "", newpiconsize, Conversions.ToString(((DataRowView)My.MyProject.Forms.FormMain.SymlinkSort[0]).Row["ref"]));
                    }
                    else
                    {
                        ((PictureBox)Controls["P_" + style + type + "Select"]).Image = null;
                        ((PictureBox)Controls["P_" + style + type + "Check"]).Image = My.Resources.Resources._Error;
                        TT_Details.SetToolTip((Control)((PictureBox)Controls["P_" + style + type + "Check"]), style + " Picon: NoPicon");

                        if ((My.MySettingsProperty.Settings.mainpiconstyle ?? "") == (style ?? "") & (My.MySettingsProperty.Settings.mainpicontype ?? "") == (type ?? ""))
                        {
                            My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Picon"].Value = 0;
                            My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Picon"].Style.BackColor = Color.Red;
                            My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Picon"].Style.ForeColor = Color.Red;
                            My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Picon"].Style.SelectionBackColor = Color.Red;
                            My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_ShowPicon"].Value = My.MyProject.Forms.FormMain.NoPicon;
                            int k, loopTo2;

                            loopTo2 = My.MyProject.Forms.FormMain.ChannelData.Tables["bouquet"].Rows.Count - 1;
                            for (k = 0; k <= loopTo2; k++)
                            {
                                if (Operators.ConditionalCompareObjectEqual(My.MyProject.Forms.FormMain.ChannelData.Tables["bouquet"].Rows[k]["name"].ToString(), My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_Name"].Value, false))
                                {
                                    if (Operators.ConditionalCompareObjectEqual(My.MyProject.Forms.FormMain.ChannelData.Tables["bouquet"].Rows[k]["serviceid"].ToString(), My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_ServiceID"].Value, false))
                                    {
                                        My.MyProject.Forms.FormMain.ChannelData.Tables["bouquet"].Rows[k]["piconfile"] = null;
                                        My.MyProject.Forms.FormMain.ChannelData.Tables["bouquet"].Rows[k]["piconexist"] = 0;
                                        My.MyProject.Forms.FormMain.ChannelData.Tables["bouquet"].Rows[k]["piconfile"] = My.MyProject.Forms.FormMain.NoPicon;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception error;
                error = ex;

                My.MyProject.Forms.FormMain.ErrorLog("CheckPiconError", error.ToString());
                Interaction.MsgBox(Language.GetString("CheckPiconError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                ProjectData.ClearProjectError();
            }
        }

        public void CheckAllPicons()
        {
            CheckPicons("HD", "Name", TB_Name.Text, My.MySettingsProperty.Settings.hdpiconsize);
            CheckPicons("HD", "Reference", TB_Reference.Text, My.MySettingsProperty.Settings.hdpiconsize);
            CheckPicons("SD", "Name", TB_Name.Text, My.MySettingsProperty.Settings.sdpiconsize);
            CheckPicons("SD", "Reference", TB_Reference.Text, My.MySettingsProperty.Settings.sdpiconsize);
            CheckPicons("3D", "Name", TB_Name.Text, My.MySettingsProperty.Settings.d3piconsize);
            CheckPicons("3D", "Reference", TB_Reference.Text, My.MySettingsProperty.Settings.d3piconsize);
            ViewImage(My.MySettingsProperty.Settings.mainpiconstyle, "Name", TB_Name.Text, false);
            ViewImage(My.MySettingsProperty.Settings.mainpiconstyle, "Reference", TB_Reference.Text, false);
        }
    }
}
