using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.IO;
using System.Resources;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
	public partial class FormDetails : Form
	{
		public void ChangePicon(string style, string type)
		{
			try
			{
				string namefile = BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + "\\Picons\\" + style + "\\Name\\" + Regex.Replace(TB_Name.Text, @"[\:*?""<>|]", BouquetEditorSuite.My.MySettings.Default.replacechar) + ".png";
				string reffile = BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + "\\Picons\\" + style + "\\Reference\\" + TB_Reference.Text + ".png";

				Size size = new Size();
				if (style == "SD")
				{
					size = BouquetEditorSuite.My.MySettings.Default.sdpiconsize;
				}
				else if (style == "HD")
				{
					size = BouquetEditorSuite.My.MySettings.Default.hdpiconsize;
				}
				else if (style == "3D")
				{
					size = BouquetEditorSuite.My.MySettings.Default.d3piconsize;
				}

				if (type == "Name")
				{
					if (System.IO.File.Exists(namefile))
					{
						if (System.IO.File.Exists(reffile))
						{
							System.IO.File.Delete(reffile);
						}

						My.MyProject.Forms.FormMain.SymlinkSort.RemoveFilter();
						My.MyProject.Forms.FormMain.SymlinkSort.Filter = "type='Reference' AND style='" + style + "' AND name='" + reffile.Replace(BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + "\\Picons", "") + "'";
						if (My.MyProject.Forms.FormMain.SymlinkSort.Count == 1)
						{
							My.MyProject.Forms.FormMain.SymlinkSort.RemoveCurrent();
							My.MyProject.Forms.FormMain.SymlinkSort.EndEdit();
							My.MyProject.Forms.FormMain.SymlinkData.WriteXml(BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + "\\Picons\\symlinks.xml");
						}

						System.IO.File.Copy(namefile, reffile, true);
					}
					else
					{
						My.MyProject.Forms.FormMain.SymlinkSort.RemoveFilter();
						My.MyProject.Forms.FormMain.SymlinkSort.Filter = "type='Name' AND style='" + style + "' AND name='" + namefile.Replace(BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + "\\Picons", "").Replace("'", "''") + "'";
						if (My.MyProject.Forms.FormMain.SymlinkSort.Count == 1)
						{
							string link = BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + "/picons" + NewLateBinding.LateIndexGet(My.MyProject.Forms.FormMain.SymlinkSort[0], new object[] { "ref" }, null);
							My.MyProject.Forms.FormMain.SymlinkSort.RemoveFilter();
							My.MyProject.Forms.FormMain.SymlinkSort.Filter = "type='Reference' AND style='" + style + "' AND name='" + reffile.Replace(BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + "\\Picons", "") + "'";
							if (My.MyProject.Forms.FormMain.SymlinkSort.Count == 1)
							{
								My.MyProject.Forms.FormMain.SymlinkSort.RemoveCurrent();
								My.MyProject.Forms.FormMain.SymlinkSort.EndEdit();
								My.MyProject.Forms.FormMain.SymlinkData.WriteXml(BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + "\\Picons\\symlinks.xml");
							}

							if (System.IO.File.Exists(link))
							{	
								System.IO.File.Copy(link, reffile, true);
							}
							else
							{
								Interaction.MsgBox(Language.GetString("FileNotFound"), Microsoft.VisualBasic.MsgBoxStyle.OkOnly, null);
								return;
							}
						}
						else
						{
							Interaction.MsgBox(Language.GetString("FileNotFound"), Microsoft.VisualBasic.MsgBoxStyle.OkOnly, null);
							return;
						}
					}

					CheckPicons(style, "Reference", TB_Reference.Text, size, "");
					ViewImage(style, "Reference", TB_Reference.Text, false);
					if (BouquetEditorSuite.My.MySettings.Default.mainpiconstyle == style & BouquetEditorSuite.My.MySettings.Default.mainpicontype == type)
					{
						My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_ShowPicon"].Value = OpenImage(reffile);
					}
				}
				else if (type == "Reference")
				{
					if (System.IO.File.Exists(reffile))
					{
						if (System.IO.File.Exists(namefile))
						{
							System.IO.File.Delete(namefile);
						}

						if (TB_Name.Text.Contains("/"))
						{
							if (!System.IO.Directory.Exists(Path.GetDirectoryName(namefile)))
							{
								System.IO.Directory.CreateDirectory(Path.GetDirectoryName(namefile));
							}
						}

						My.MyProject.Forms.FormMain.SymlinkSort.RemoveFilter();
						My.MyProject.Forms.FormMain.SymlinkSort.Filter = "type='Name' AND style='" + style + "' AND name='" + namefile.Replace(BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + "\\Picons", "").Replace("'", "''") + "'";
						if (My.MyProject.Forms.FormMain.SymlinkSort.Count == 1)
						{
							My.MyProject.Forms.FormMain.SymlinkSort.RemoveCurrent();
							My.MyProject.Forms.FormMain.SymlinkSort.EndEdit();
							My.MyProject.Forms.FormMain.SymlinkData.WriteXml(BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + "\\Picons\\symlinks.xml");
						}

						System.IO.File.Copy(reffile, namefile, true);
					}
					else
					{
						My.MyProject.Forms.FormMain.SymlinkSort.RemoveFilter();
						My.MyProject.Forms.FormMain.SymlinkSort.Filter = "type='Reference' AND style='" + style + "' AND name='" + reffile.Replace(BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + "\\Picons", "") + "'";
						if (My.MyProject.Forms.FormMain.SymlinkSort.Count == 1)
						{
							string link = BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + "/picons" + NewLateBinding.LateIndexGet(My.MyProject.Forms.FormMain.SymlinkSort[0], new object[] { "ref" }, null);
							My.MyProject.Forms.FormMain.SymlinkSort.RemoveFilter();
							My.MyProject.Forms.FormMain.SymlinkSort.Filter = "type='Name' AND style='" + style + "' AND name='" + namefile.Replace(BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + "\\Picons", "").Replace("'", "''") + "'";
							if (My.MyProject.Forms.FormMain.SymlinkSort.Count == 1)
							{
								My.MyProject.Forms.FormMain.SymlinkSort.RemoveCurrent();
								My.MyProject.Forms.FormMain.SymlinkSort.EndEdit();
								My.MyProject.Forms.FormMain.SymlinkData.WriteXml(BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + "\\Picons\\symlinks.xml");
							}

							if (System.IO.File.Exists(link))
							{
								System.IO.File.Copy(link, namefile, true);
							}
							else
							{
								Interaction.MsgBox(Language.GetString("FileNotFound"), Microsoft.VisualBasic.MsgBoxStyle.OkOnly, null);
								return;
							}
						}
						else
						{
							Interaction.MsgBox(Language.GetString("FileNotFound"), Microsoft.VisualBasic.MsgBoxStyle.OkOnly, null);
							return;
						}
					}

					CheckPicons(style, "Name", TB_Name.Text, size, "");
					ViewImage(style, "Name", TB_Name.Text, false);
					if (BouquetEditorSuite.My.MySettings.Default.mainpiconstyle == style & BouquetEditorSuite.My.MySettings.Default.mainpicontype == type)
					{
						My.MyProject.Forms.FormMain.ViewService.Rows[RowIndex].Cells["DGV_ShowPicon"].Value = OpenImage(namefile);
					}
				}
			}
			catch (Exception ex)
			{
				My.MyProject.Forms.FormMain.ErrorLog("ChangePiconError", ex.ToString());
				Interaction.MsgBox(Language.GetString("ChangePiconError"), Microsoft.VisualBasic.MsgBoxStyle.Critical, Language.GetString("Error"));
			}
		}

		private void P_ToName_Click(object sender, EventArgs e)
		{
			ChangePicon(Conversions.ToString(this.P_PiconReference.Tag), "Reference");
		}

		private void P_ToReference_Click(object sender, EventArgs e)
		{
			ChangePicon(Conversions.ToString(this.P_PiconName.Tag), "Name");
		}

		private void P_HDNameCheck_Click(object sender, MouseEventArgs e)
		{
			AddImageFile(e, "Name", "HD", TB_Name.Text);
		}

		private void P_SDNameCheck_Click(object sender, MouseEventArgs e)
		{
			AddImageFile(e, "Name", "SD", TB_Name.Text);
		}

		private void P_3DNameCheck_Click(object sender, MouseEventArgs e)
		{
			AddImageFile(e, "Name", "3D", TB_Name.Text);
		}

		private void P_HDReferenceCheck_Click(object sender, MouseEventArgs e)
		{
			AddImageFile(e, "Reference", "HD", TB_Reference.Text);
		}

		private void P_SDReferenceCheck_Click(object sender, MouseEventArgs e)
		{
			AddImageFile(e, "Reference", "SD", TB_Reference.Text);
		}

		private void P_3DReferenceCheck_Click(object sender, MouseEventArgs e)
		{
			AddImageFile(e, "Reference", "3D", TB_Reference.Text);
		}

		private void MI_Add_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = F_Open;
			ofd.Title = Language.GetString("ChooseImage");
			ofd.InitialDirectory = BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + "\\Picons\\";
			ofd.Filter = "Image|*.png";
			ofd.FileName = "";
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				AddImage(ofd.FileName, this.PiconStyle, this.PiconType, false);
			}
			ofd = null;
		}

		private void MI_AddLink_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = F_Open;
			ofd.Title = Language.GetString("ChooseImage");
			ofd.InitialDirectory = BouquetEditorSuite.My.MySettings.Default.bouqueteditorpath + "\\Picons\\";
			ofd.Filter = "Image|*.png";
			ofd.FileName = "";
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				AddImage(ofd.FileName, PiconStyle, PiconType, true);
			}
			ofd = null;
		}

		private void MI_Delete_Click(object sender, EventArgs e)
		{
			string row = string.Empty;
			if (Operators.CompareString(PiconType, "Name", false) == 0)
			{
				row = TB_Name.Text;
			}
			else if (Operators.CompareString(PiconType, "Reference", false) == 0)
			{
				row = TB_Reference.Text;
			}

			DeleteImage(row, PiconStyle, PiconType);
		}

		private void CB_PMT_CheckedChanged(object sender, EventArgs e)
		{
			if (this.CB_PMT.Checked)
			{
				if (!this.TP_Details.TabPages.Contains(this.TP_PIDs))
				{
					this.TP_Details.TabPages.Add(this.TP_PIDs);
				}
			}
			else
			{
				this.TP_Details.TabPages.Remove(this.TP_PIDs);
			}
		}

		private void P_PiconName_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{ 
				e.Effect = DragDropEffects.None;
			}
		}

		private void P_PiconName_DragDrop(object sender, DragEventArgs e)
		{
			var data = (string[]) e.Data.GetData(DataFormats.FileDrop);
			if (data.Length > 0)
			{
				var picon = OpenImage(data[0]);
				if (picon.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png))
				{
					if (Conversions.ToBoolean(NewLateBinding.LateGet(NewLateBinding.LateGet(sender, null, "name", new object[0], null, null, null), null, "contains", new object[] { "Name" }, null, null, null)))
					{
						AddImage(data[0], Conversions.ToString(NewLateBinding.LateGet(sender, null, "tag", new object[0], null, null, null)), "Name", false);
					}
					else
					{
						AddImage(data[0], Conversions.ToString(NewLateBinding.LateGet(sender, null, "tag", new object[0], null, null, null)), "Reference", false);
					}
				}
				else
				{
					Interaction.MsgBox(Language.GetString("AddImageError"), MsgBoxStyle.Critical, Language.GetString("Error"));
				}
			}
		}
	}
}
