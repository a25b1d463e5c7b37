/*
 * Imports picons into the local picon store, either from an FTP tree or from a local folder.
 * GetFiles walks a remote directory recursively: it downloads picon files, records symlinks as
 * rows in SymlinkSort, and logs each imported item. CountFiles walks the same kind of tree
 * beforehand to total the matching items into PiconCount. DeleteDirectory removes a remote tree
 * bottom-up. The recursive methods share path fields (PiconSubPath, SubImagePath, CheckPath); each
 * call extends them on entry and puts them back before returning. PiconImportLocal copies PNGs
 * from a local folder and writes an XML log.
 */
using System;
using System.Net.NetworkInformation;
using System.IO;
using System.Data;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.Threading;
using System.Text.RegularExpressions;
using System.Resources;
	namespace BouquetEditorSuite
	{
			
			public partial class FormMain : System.Windows.Forms.Form
			{
				
				public void GetFiles(BytesRoad.Net.Ftp.FtpItem file)
				{
					// Saves the caller's paths so both the normal exit and the catch can restore
					// them, because every recursive level appends to the same shared fields.
					string parentSubPath = PiconSubPath;
					string parentImagePath = SubImagePath;
					try
					{
						// This return happens before the shared paths are touched, so nothing
						// needs restoring here.
						if (!IsInsideFolder(SubImagePath, SubImagePath + file.Name))
						{
							return;
						}
						// Each level adds one segment with a trailing slash, e.g. PiconSubPath
						// "/p/" with folder "sd" becomes "/p/sd/". The listing below is taken from
						// the extended path.
						PiconSubPath = PiconSubPath + file.Name + "/";
						SubImagePath = SubImagePath + file.Name + "/";
						BytesRoad.Net.Ftp.FtpItem[] SubDirFile = FTPClient.GetDirectoryList(Conversions.ToInteger(My.MySettingsProperty.Settings.ftptimeout), PiconSubPath);
						foreach (BytesRoad.Net.Ftp.FtpItem subfile in SubDirFile)
						{
							if (subfile.ItemType == BytesRoad.Net.Ftp.FtpItemType.File)
							{

								// Replaces : * ? " < > | with the configured character, e.g.
								// "a:b.png" with "_" becomes "a_b.png". Backslash and slash are
								// left as they are.
								string Replace = Regex.Replace(subfile.Name, "[\\:*?\"<>|]", My.MySettingsProperty.Settings.replacechar);
								// The local folder is created only when the directory holds at
								// least one file, not for directories with only links or
								// subfolders.
								if (!Directory.Exists(SubImagePath))
								{
									Directory.CreateDirectory(SubImagePath);
								}
								if (Operators.CompareString(PiconType, "Name", false) == 0)
								{
									// Name mode skips any file name containing "1_0_". The
									// sanitized name must pass both target checks before anything
									// is downloaded.
									if (!subfile.Name.Contains("1_0_") && IsInsideFolder(SubImagePath, SubImagePath + Replace) && IsInsideFolder(imagepath, imagepath + Replace))
									{
										// i is the shared running counter, so numbering continues
										// across recursive levels.
										BW_PiconImport.ReportProgress(i, subfile.Name);
										if (subfile.Name.Contains("/") | subfile.Name.Contains(@"\"))
										{
											if (!Directory.Exists(Path.GetDirectoryName(imagepath + Replace)))
											{

												Directory.CreateDirectory(Path.GetDirectoryName(imagepath + Replace));
											}
										}
										// Fetches the remote file under its original name and
										// stores it under the sanitized name inside the mirrored
										// subfolder.
										FTPClient.GetFile(Conversions.ToInteger(My.MySettingsProperty.Settings.ftptimeout), SubImagePath + Replace, PiconSubPath + subfile.Name);
										// NewLogRow and LogData here are form members, so rows
										// accumulate in the form's log table.
										NewLogRow = LogData.Tables["log"].NewRow();
										NewLogRow["rowid"] = i;
										NewLogRow["date"] = System.DateTime.Now;
										NewLogRow["error"] = Language.GetString("PiconImported");
										NewLogRow["description"] = Language.GetString("PiconImportedDescription").Replace("%N", Replace);
										LogData.Tables["log"].Rows.Add(NewLogRow);
										// The counter is bumped after logging, so the rowid
										// matches the value just reported.
										i++;
									}

								}
								else if (Operators.CompareString(PiconType, "Reference", false) == 0)
								{
									// Reference mode keeps only names containing "1_0_" and saves
									// them flat into imagepath, so the remote subfolder structure
									// is not kept.
									if (subfile.Name.Contains("1_0_") && IsInsideFolder(imagepath, imagepath + Replace))
									{
										BW_PiconImport.ReportProgress(i, subfile.Name);
										FTPClient.GetFile(Conversions.ToInteger(My.MySettingsProperty.Settings.ftptimeout), imagepath + Replace, PiconSubPath + subfile.Name);
										NewLogRow = LogData.Tables["log"].NewRow();
										NewLogRow["rowid"] = i;
										NewLogRow["date"] = System.DateTime.Now;
										NewLogRow["error"] = Language.GetString("PiconImported");
										NewLogRow["description"] = Language.GetString("PiconImportedDescription").Replace("%N", Replace);
										LogData.Tables["log"].Rows.Add(NewLogRow);
										i++;
									}

								}
							}
							else if (subfile.ItemType == BytesRoad.Net.Ftp.FtpItemType.Link)
							{
								string SubFileName = subfile.Name;
								string SubFileLink = subfile.RefName;
								// Builds the lookup key with PiconPath stripped. For example,
								// style "S", type "Name", PiconPath "/p/", PiconSubPath "/p/a/"
								// and file "x.png" give "\S\Name\a/x.png".
								string Name = "\\" + PiconStyle + "\\" + PiconType + "\\" + PiconSubPath.Replace(PiconPath, "") + SubFileName;
								// Only the name has its single quotes doubled for the filter
								// expression; type and style are inserted as they are.
								SymlinkSort.Filter = "type='" + PiconType + "' AND style='" + PiconStyle + "' AND name='" + Name.Replace("'", "''") + "'";
								if (Operators.CompareString(PiconType, "Name", false) == 0)
								{
									if (!subfile.Name.Contains("1_0_"))
									{
										// For links in Name mode, neither the link name nor its
										// target may contain "1_0_".
										if (!subfile.Name.Contains("1_0_") & !subfile.RefName.Contains("1_0_"))
										{
											BW_PiconImport.ReportProgress(i, subfile.Name);
											// No matching row means the link is new: the filter is
											// cleared and a fresh row is added through Current.
											// Otherwise the matched row is overwritten with the
											// same fields, so re-importing updates the row instead
											// of adding a duplicate.
											if (SymlinkSort.Count == 0)
											{
												SymlinkSort.RemoveFilter();
												SymlinkSort.AddNew();
												((DataRowView)SymlinkSort.Current)["type"] = PiconType;
												((DataRowView)SymlinkSort.Current)["style"] = PiconStyle;
												((DataRowView)SymlinkSort.Current)["path"] = "Linux";
												((DataRowView)SymlinkSort.Current)["name"] = "\\" + PiconStyle + "\\" + PiconType + "\\" + PiconSubPath.Replace(PiconPath, "") + subfile.Name.Replace(PiconPath, "");
												((DataRowView)SymlinkSort.Current)["ref"] = "\\" + PiconStyle + "\\" + PiconType + "\\" + subfile.RefName.Replace(PiconPath, "");
												// EndEdit commits the pending row edit.
												SymlinkSort.EndEdit();
											}
											else
											{
												((DataRowView)SymlinkSort.Current)["type"] = PiconType;
												((DataRowView)SymlinkSort.Current)["style"] = PiconStyle;
												((DataRowView)SymlinkSort.Current)["path"] = "Linux";
												((DataRowView)SymlinkSort.Current)["name"] = "\\" + PiconStyle + "\\" + PiconType + "\\" + PiconSubPath.Replace(PiconPath, "") + subfile.Name.Replace(PiconPath, "");
												((DataRowView)SymlinkSort.Current)["ref"] = "\\" + PiconStyle + "\\" + PiconType + "\\" + subfile.RefName.Replace(PiconPath, "");
												SymlinkSort.EndEdit();
											}
											NewLogRow = LogData.Tables["log"].NewRow();
											NewLogRow["rowid"] = i;
											NewLogRow["date"] = System.DateTime.Now;
											NewLogRow["error"] = Language.GetString("SymlinkImported");
											// The log shows the raw link name, not a sanitized
											// one, because links are only recorded and never
											// downloaded.
											NewLogRow["description"] = Language.GetString("PiconImportedDescription").Replace("%N", SubFileName);
											LogData.Tables["log"].Rows.Add(NewLogRow);
											i++;
										}

									}

								}
								else if (Operators.CompareString(PiconType, "Reference", false) == 0)
								{
									// Reference-mode links need "1_0_" in both the link name and
									// its target.
									if (subfile.Name.Contains("1_0_") && subfile.Name.Contains("1_0_") & subfile.RefName.Contains("1_0_"))
									{
										BW_PiconImport.ReportProgress(i, subfile.Name);
										if (SymlinkSort.Count == 0)
										{
											SymlinkSort.RemoveFilter();
											SymlinkSort.AddNew();
											((DataRowView)SymlinkSort.Current)["type"] = PiconType;
											((DataRowView)SymlinkSort.Current)["style"] = PiconStyle;
											((DataRowView)SymlinkSort.Current)["path"] = "Linux";
											((DataRowView)SymlinkSort.Current)["name"] = "\\" + PiconStyle + "\\" + PiconType + "\\" + PiconSubPath.Replace(PiconPath, "") + subfile.Name.Replace(PiconPath, "");
											((DataRowView)SymlinkSort.Current)["ref"] = "\\" + PiconStyle + "\\" + PiconType + "\\" + subfile.RefName.Replace(PiconPath, "");
											SymlinkSort.EndEdit();
										}
										else
										{
											((DataRowView)SymlinkSort.Current)["type"] = PiconType;
											((DataRowView)SymlinkSort.Current)["style"] = PiconStyle;
											((DataRowView)SymlinkSort.Current)["path"] = "Linux";
											((DataRowView)SymlinkSort.Current)["name"] = "\\" + PiconStyle + "\\" + PiconType + "\\" + PiconSubPath.Replace(PiconPath, "") + subfile.Name.Replace(PiconPath, "");
											((DataRowView)SymlinkSort.Current)["ref"] = "\\" + PiconStyle + "\\" + PiconType + "\\" + subfile.RefName.Replace(PiconPath, "");
											SymlinkSort.EndEdit();
										}
										NewLogRow = LogData.Tables["log"].NewRow();
										NewLogRow["rowid"] = i;
										NewLogRow["date"] = System.DateTime.Now;
										NewLogRow["error"] = Language.GetString("SymlinkImported");
										NewLogRow["description"] = Language.GetString("PiconImportedDescription").Replace("%N", SubFileName);
										LogData.Tables["log"].Rows.Add(NewLogRow);
										i++;
									}
								}
							}
							
						}
						// A second listing is fetched after all files and links of this level are
						// handled, so subfolders are visited afterwards, depth first.
						foreach (BytesRoad.Net.Ftp.FtpItem subfile in FTPClient.GetDirectoryList(Conversions.ToInteger(My.MySettingsProperty.Settings.ftptimeout), PiconSubPath))
						{
							if (subfile.ItemType == BytesRoad.Net.Ftp.FtpItemType.Directory)
							{
								GetFiles(subfile);
							}
						}
						PiconSubPath = parentSubPath;
						SubImagePath = parentImagePath;
					}
					catch (Exception ex)
					{
						// An error in a subfolder is reported at that level only; the parent call
						// then continues with its remaining subfolders.
						PiconSubPath = parentSubPath;
						SubImagePath = parentImagePath;
						ErrorLog("ImportPiconError", ex.ToString());
						Interaction.MsgBox(Language.GetString("ImportPiconError"), Microsoft.VisualBasic.MsgBoxStyle.Critical, Language.GetString("Error"));
					}
				}
				/// <summary>
				/// Adds each matching file or link under the directory to PiconCount, recursing
				/// into subdirectories during the same listing pass. Its tests use
				/// StartsWith("1_0_") rather than Contains.
				/// </summary>
				public void CountFiles(BytesRoad.Net.Ftp.FtpItem file)
				{
					// The saved CheckPath is restored on success and on error, so sibling
					// directories are listed from the right base.
					string parentPath = CheckPath;
					try
					{
						CheckPath = CheckPath + file.Name + "/";
						BytesRoad.Net.Ftp.FtpItem[] DirFile = FTPClient.GetDirectoryList(Conversions.ToInteger(My.MySettingsProperty.Settings.ftptimeout), CheckPath);
						foreach (BytesRoad.Net.Ftp.FtpItem subfile in DirFile)
						{
							if (subfile.ItemType == BytesRoad.Net.Ftp.FtpItemType.File)
							{
								if (Operators.CompareString(PiconType, "Name", false) == 0)
								{
									if (!subfile.Name.StartsWith("1_0_"))
									{
										PiconCount++;
									}
								}
								else if (Operators.CompareString(PiconType, "Reference", false) == 0)
								{
									if (subfile.Name.StartsWith("1_0_"))
									{
										PiconCount++;
									}
								}
							}
							else if (subfile.ItemType == BytesRoad.Net.Ftp.FtpItemType.Link)
							{
								if (Operators.CompareString(PiconType, "Name", false) == 0)
								{
									// A Name-mode link counts only if neither its name nor its
									// target starts with "1_0_".
									if (!subfile.Name.StartsWith("1_0_") & !subfile.RefName.StartsWith("1_0_"))
									{
										PiconCount++;
									}
								}
								else if (Operators.CompareString(PiconType, "Reference", false) == 0)
								{
									if (subfile.Name.StartsWith("1_0_") & subfile.RefName.StartsWith("1_0_"))
									{
										PiconCount++;
									}
								}
							}
							if (subfile.ItemType == BytesRoad.Net.Ftp.FtpItemType.Directory)
							{
								CountFiles(subfile);
							}
						}
						CheckPath = parentPath;
					}
					catch (Exception ex)
					{
						CheckPath = parentPath;
						ErrorLog("CountFilesError", ex.ToString());
						Interaction.MsgBox(Language.GetString("CountFilesError"), Microsoft.VisualBasic.MsgBoxStyle.Critical, Language.GetString("Error"));
					}
				}
				/// <summary>
				/// Deletes the files and links in a remote directory, recurses into its
				/// subdirectories, then removes the emptied directory itself. It uses a fixed
				/// timeout of 1000 and has no catch, so an FTP error reaches the caller.
				/// </summary>
				public void DeleteDirectory(BytesRoad.Net.Ftp.FtpItem subfile)
				{
					string parentPath = CheckPath;
					CheckPath = CheckPath + subfile.Name + "/";
					BytesRoad.Net.Ftp.FtpItem[] DirFile = FTPClient.GetDirectoryList(1000, CheckPath);
					foreach (BytesRoad.Net.Ftp.FtpItem subsubfile in DirFile)
					{
						if (subsubfile.ItemType == BytesRoad.Net.Ftp.FtpItemType.File | subsubfile.ItemType == BytesRoad.Net.Ftp.FtpItemType.Link)
						{
							FTPClient.DeleteFile(1000, CheckPath + subsubfile.Name);
						}
						if (subsubfile.ItemType == BytesRoad.Net.Ftp.FtpItemType.Directory)
						{
							DeleteDirectory(subsubfile);
						}
					}
					// Runs only after all of the directory's contents have been removed.
					FTPClient.DeleteDirectory(1000, CheckPath);
					CheckPath = parentPath;
				}
				/// <summary>
				/// types[0] gives the style folder, types[1] the mode ("Name" or "Reference") and
				/// types[3] the source root.
				/// </summary>
				public void PiconImportLocal(List<string> types)
				{
					try
					{
						// Works on a cleared copy of FormLog's data, so the form's own log table
						// is left unchanged. This i is local and hides the field used by GetFiles.
						DataSet LogData = My.MyProject.Forms.FormLog.LogData.Copy();
						int i = 1;
						int presymcount = 0;
						int symcount = 0;

						LogData.Clear();
						// Files matching "*_*_*.png" are counted as reference picons. Name mode
						// reports all PNGs minus these, e.g. 10 PNGs with 4 matches gives 6.
						presymcount = Directory.GetFiles(types[3], "*_*_*.png", SearchOption.AllDirectories).Length;
						if (Operators.CompareString(types[1], "Name", false) == 0)
						{
							symcount = Directory.GetFiles(types[3], "*.png", SearchOption.AllDirectories).Length - presymcount;
						}
						else
						{
							symcount = presymcount;
						}
						// The first report sends the expected total with progress value 0.
						BW_PiconImport.ReportProgress(0, symcount);
						foreach (string subdirfile in Directory.GetFiles(types[3], "*.png", SearchOption.AllDirectories))
						{
							// Mirrors the source layout under the store. For example, root
							// "C:\in", file "C:\in\a\x.png", style "S" and mode "Name" map to
							// bouqueteditorpath\Picons\S\Name\a\x.png.
							string subparent = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + subdirfile.Replace(types[3], "");

							// Skips files already at their destination, such as when the source
							// root is the store itself.
							if (Operators.CompareString(subdirfile, subparent, false) != 0 && File.Exists(subdirfile))
							{
								if (Operators.CompareString(types[1], "Name", false) == 0)
								{
									if (!Path.GetFileName(subdirfile).StartsWith("1_0_"))
									{
										if (!Directory.Exists(Path.GetDirectoryName(subparent)))
										{
											Directory.CreateDirectory(Path.GetDirectoryName(subparent));
										}
										BW_PiconImport.ReportProgress(i, subdirfile.Replace(types[3] + "\\", ""));
										// Existing destination files are overwritten.
										File.Copy(subdirfile, subparent, true);
										// i is incremented before logging, so each rowid is one
										// higher than the value just reported.
										i++;
										DataRow NewLogRow = LogData.Tables["log"].NewRow();
										NewLogRow["rowid"] = i;
										NewLogRow["date"] = System.DateTime.Now;
										NewLogRow["error"] = Language.GetString("PiconImported");
										NewLogRow["description"] = Language.GetString("PiconImportedDescription").Replace("%N", subdirfile.Replace(types[3] + "\\", ""));
										LogData.Tables["log"].Rows.Add(NewLogRow);
									}
								}
								else if (Operators.CompareString(types[1], "Reference", false) == 0)
								{
									if (Path.GetFileName(subdirfile).StartsWith("1_0_"))
									{
										if (!Directory.Exists(Path.GetDirectoryName(subparent)))
										{
											Directory.CreateDirectory(Path.GetDirectoryName(subparent));
										}
										BW_PiconImport.ReportProgress(i, subdirfile.Replace(types[3] + "\\", ""));
										File.Copy(subdirfile, subparent, true);
										i++;
										DataRow NewLogRow = LogData.Tables["log"].NewRow();
										NewLogRow["rowid"] = i;
										NewLogRow["date"] = System.DateTime.Now;
										NewLogRow["error"] = Language.GetString("PiconImported");
										NewLogRow["description"] = Language.GetString("PiconImportedDescription").Replace("%N", subdirfile.Replace(types[3] + "\\", ""));
										LogData.Tables["log"].Rows.Add(NewLogRow);
									}
								}
							}
							// The 10 ms pause runs for every PNG, including skipped ones, so 1000
							// files add at least 10 seconds.
							Thread.Sleep(10);
						}
						var logpath = My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/ImportLocalPiconsLog.xml";
						if (File.Exists(logpath))
						{
							// Any previous log is deleted first, so the file holds only this run.
							File.Delete(logpath);
						}
						LogData.WriteXml(logpath);
					}
					catch (Exception ex)
					{
						ErrorLog("ImportPiconError", ex.ToString());
						Interaction.MsgBox(Language.GetString("ImportPiconError"), Microsoft.VisualBasic.MsgBoxStyle.Critical, Language.GetString("Error"));
						var logpath = My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/ImportLocalPiconsLog.xml";
						if (File.Exists(logpath))
						{
							File.Delete(logpath);
						}
						// The catch writes the form's LogData field, because the local copy is not
						// in scope here.
						this.LogData.WriteXml(logpath);
					}
				}
			}
	}
