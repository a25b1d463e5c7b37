/*
 * Uploads the selected channels' picon images from the local Picons folder to a receiver over FTP
 * and creates symbolic links on it by sending ln commands over a telnet session that is opened
 * alongside. PiconUpload walks the selected rows of either the service grid or the bouquet grid.
 * For each row it builds a channel name and a service reference, finds the matching local PNG, and
 * checks SymlinkSort for an entry that marks the file as a link. It then either uploads the file
 * or sends ln -fs commands, creating remote subfolders when the name contains "/". Every outcome
 * is reported through BW_PiconUpload and added as a row to the "log" table of LogData, which is
 * written to ExportBoxPiconsLog.xml at the end, on success and on failure alike.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
	public partial class FormMain
	{
		/// <summary>
		/// types[0] is the style folder, types[1] is "Name" or "Reference" and picks how files are
		/// named, and types[2] equal to "Service" selects ViewService, while any other value
		/// selects ViewBouquet. Fewer than three entries throw inside the try, so that case ends in
		/// the catch block like any other failure.
		/// </summary>
		public void PiconUpload(System.Collections.Generic.List<string> types)
		{
			try
			{
				CheckPath = PiconPath;
				// Clearing the DataSet empties every table in it, so the log written at the end
				// holds only this run's rows.
				LogData.Clear();
				// The first report sends the text "Connect" with percentage 0, before any
				// connection is attempted.
				BW_PiconUpload.ReportProgress(0, "Connect");
				FTPClient = new BytesRoad.Net.Ftp.FtpClient();
				FTPClient.PassiveMode = FTPMode;
				// The timeout setting and FTPPort go through Conversions.ToInteger, so a
				// non-numeric value throws and is handled by the catch block.
				FTPClient.Connect(Conversions.ToInteger(BouquetEditorSuite.My.MySettingsProperty.Settings.ftptimeout), FTPIP, Conversions.ToInteger(FTPPort));
				FTPClient.Login(Conversions.ToInteger(BouquetEditorSuite.My.MySettingsProperty.Settings.ftptimeout), FTPUserName, FTPPassword);
				// The encoding is set after login and applies to the directory listings and file
				// names used below.
				FTPClient.UsedEncoding = System.Text.Encoding.Default;
				// Any Telnetlog.txt left from an earlier run is deleted before the telnet session
				// is opened.
				if (System.IO.File.Exists(BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/Telnetlog.txt"))
					System.IO.File.Delete(BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/Telnetlog.txt");
				TelnetConnect(FTPIP, Conversions.ToInteger(TelnetPort));
				// The telnet login always sends the user name, and sends the password only when
				// SendPassword is set.
				SendCommand(TelnetUserName, "username");
				if (SendPassword)
					SendCommand(TelnetPassword, "password");
				// If the FTP connection did not come up, no rows are processed and the code goes
				// straight to closing TelnetLog and writing the log file.
				if (FTPClient.IsConnected)
				{
					if (Operators.CompareString(types[2], "Service", false) == 0)
					{
						// Before any per-file report, the count of selected rows is sent as text
						// with percentage 0.
						BW_PiconUpload.ReportProgress(0, Conversions.ToString(ViewService.SelectedRows.Count));
						foreach (System.Windows.Forms.DataGridViewRow Row in ViewService.SelectedRows)
						{
							// In the service grid any types[1] other than "Name" takes the
							// reference-named branch below.
							if (Operators.CompareString(types[1], "Name", false) == 0)
							{
								string Name = Conversions.ToString(Row.Cells["DGV_Name"].Value);
								if (BouquetEditorSuite.My.MySettingsProperty.Settings.tolowername == true)
									Name = Name.ToLower();
								// In the C# string the pattern is [\:*?"<>|], where \: is an
								// escaped colon, so only : * ? " < > | are replaced. A backslash
								// and "/" are kept, and a "/" in a name later becomes a subfolder.
								string ConvertedName = System.Text.RegularExpressions.Regex.Replace(Name, "[\\:*?\"<>|]", BouquetEditorSuite.My.MySettingsProperty.Settings.replacechar);
								// The local file is looked up under Picons\style\Name by the
								// sanitized channel name, for example Picons\s\Name\news.png for a
								// channel named "news".
								string Path = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + ConvertedName + ".png";
								// The five ID cells are joined with ":" and split again into a
								// five-part array for MakeReference. Null cells concatenate as
								// empty strings, so the array still has five parts.
								string[] List = Strings.Split(Conversions.ToString((Row.Cells["DGV_ServiceType"].Value + ":" + Row.Cells["DGV_ServiceID"].Value + ":" + Row.Cells["DGV_TransponderID"].Value + ":" + Row.Cells["DGV_NetworkID"].Value + ":" + Row.Cells["DGV_Namespace"].Value)), ":");
								string reference = MakeReference(List);
								// Only rows whose local PNG exists are uploaded or linked, and the
								// rest get a PiconNotFound log row.
								if (System.IO.File.Exists(Path))
								{
									SymlinkSort.RemoveFilter();
									// RowFilter needs a quote inside a string literal doubled, so
									// "o'neil" becomes "o''neil". The name column is matched
									// against the path relative to Picons, such as
									// "\style\Name\file.png".
									SymlinkSort.Filter = "type='" + types[1] + "' AND style='" + types[0] + "' AND name='" + Path.Replace(BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons", "").Replace("'", "''") + "'";
									// LocalTempPath is the remote folder the file or link lands
									// in. It starts at PiconPath and grows by one segment per
									// subfolder.
									string LocalTempPath = PiconPath;
									// A name such as "hd/sky/news" splits into three parts. The
									// loop handles "hd" and "sky", leaving LocalTempPath as
									// PiconPath + "hd/sky/" and Name as "news".
									if (Name.Contains("/"))
									{
										string[] Dir = Name.Split('/');
										int DirExist = 0;
										int Level = 0;
										// The bound Dir.Length - 2 visits every segment except the
										// last, which is the file name itself.
										for (Level = 0; Level <= Conversions.ToInteger((Dir.Length - 2)); Level++)
										{
											DirExist = 0;
											// The remote folder is listed once per level, so each
											// row with subfolders costs one listing per level.
											BytesRoad.Net.Ftp.FtpItem[] Dircheck = FTPClient.GetDirectoryList(Conversions.ToInteger(BouquetEditorSuite.My.MySettingsProperty.Settings.ftptimeout), LocalTempPath);
											int Index;
											for (Index = 0; Index < Dircheck.Length; Index++)
											{
												BytesRoad.Net.Ftp.FtpItem dircheck = Dircheck[Index];
												// CompareString with false compares binary, so the
												// match is case-sensitive, and "HD" does not match
												// an existing "hd".
												if (Operators.CompareString(dircheck.Name, Dir[Level], false) == 0)
												{
													DirExist = 1;
													break;
												}
											}
											// The segment is appended before the create call so
											// CreateDirectory receives the full path. The "/" is
											// added afterwards so the next listing and the next
											// segment start inside it.
											LocalTempPath = LocalTempPath + Dir[Level];
											if (DirExist == 0)
												FTPClient.CreateDirectory(Conversions.ToInteger(BouquetEditorSuite.My.MySettingsProperty.Settings.ftptimeout), LocalTempPath);
											LocalTempPath = LocalTempPath + "/";
										}
										Name = Dir[Dir.Length - 1];
									}
									// With no SymlinkSort entry for this file, the real PNG is
									// uploaded. Otherwise only links are made and nothing is
									// transferred.
									if (SymlinkSort.Count == 0)
									{
										// When symlinktype is set, a link named after the service
										// reference is also made in PiconPath and points at the
										// name file.
										if (BouquetEditorSuite.My.MySettingsProperty.Settings.symlinktype == true && System.IO.File.Exists(BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + ConvertedName + ".png"))
										{
											// ln -s accepts a target that does not yet exist, so
											// this link may be created before PutFile, and -f
											// replaces any existing file of that name. Each path
											// is single-quoted after EscapeShellQuotes.
											SendCommand("ln -fs '" + EscapeShellQuotes(LocalTempPath + Name + ".png") + "' '" + EscapeShellQuotes(PiconPath + reference + ".png") + "'", "link");
										}
										BW_PiconUpload.ReportProgress(i + 1, Conversions.ToString(Name + ".png"));
										// The first path is the remote file in LocalTempPath,
										// built from the last name segment, and the second is the
										// local file found above.
										FTPClient.PutFile(Conversions.ToInteger(BouquetEditorSuite.My.MySettingsProperty.Settings.ftptimeout), LocalTempPath + Name + ".png", Path);
										// The log row is added only after PutFile returns, so a
										// failed transfer throws into the catch block without a
										// PiconExported row.
										NewLogRow = LogData.Tables["log"].NewRow();
										NewLogRow["rowid"] = i;
										NewLogRow["date"] = DateTime.Now;
										NewLogRow["error"] = Language.GetString("PiconExported");
										NewLogRow["description"] = Language.GetString("PiconExportedDescription").Replace("%N", Name + ".png");
										LogData.Tables["log"].Rows.Add(NewLogRow);
									}
									else
									{
										// A SymlinkSort match means the file is represented on the
										// box as a link from its "ref" entry.
										BW_PiconUpload.ReportProgress(i + 1, Conversions.ToString(Name + ".png"));
										// With PiconPath "/p/" and a ref of "\s\Name\a.png", this
										// gives "/p//s/Name/a.png". The Replace below strips
										// "/s/Name/" to leave "/p/a.png".
										string TempPath = PiconPath + Conversions.ToString(((System.Data.DataRowView)SymlinkSort[0]).Row["ref"]).Replace("\\", "/");
										// The link target is the ref file in PiconPath, and the
										// link name is this channel's file in LocalTempPath.
										SendCommand("ln -fs '" + EscapeShellQuotes(TempPath.Replace("/" + types[0] + "/" + types[1] + "/", "")) + "' '" + EscapeShellQuotes(LocalTempPath + Name + ".png") + "'", "link");
										if (BouquetEditorSuite.My.MySettingsProperty.Settings.symlinktype == true)
										{
											// Path is rebuilt from ConvertedName, the same value
											// as before, and the existence check repeats before
											// the reference link is added.
											Path = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + ConvertedName + ".png";
											if (System.IO.File.Exists(Path))
											{
												SendCommand("ln -fs '" + EscapeShellQuotes(LocalTempPath + Name + ".png") + "' '" + EscapeShellQuotes(PiconPath + reference + ".png") + "'", "link");
												NewLogRow = LogData.Tables["log"].NewRow();
												NewLogRow["rowid"] = i;
												NewLogRow["date"] = DateTime.Now;
												NewLogRow["error"] = Language.GetString("SymlinkExported");
												NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", Name + ".png");
												LogData.Tables["log"].Rows.Add(NewLogRow);
											}
										}
									}
								}
								else
								{
									// The progress text is still sent for missing files so the
									// progress count stays in step with the selected rows.
									BW_PiconUpload.ReportProgress(i + 1, Name + ".png");
									NewLogRow = LogData.Tables["log"].NewRow();
									NewLogRow["rowid"] = i;
									NewLogRow["date"] = DateTime.Now;
									NewLogRow["error"] = Language.GetString("PiconNotFound");
									NewLogRow["description"] = Language.GetString("PiconNotFoundDescription").Replace("%N", Name + ".png");
									LogData.Tables["log"].Rows.Add(NewLogRow);
								}
							}
							else
							{
								// Here files are named by service reference. The channel name is
								// still read because it decides the remote subfolders and the name
								// of the optional name link.
								string Name = Conversions.ToString(Row.Cells["DGV_Name"].Value);
								if (BouquetEditorSuite.My.MySettingsProperty.Settings.tolowername == true)
									Name = Name.ToLower();
								string ConvertedName = System.Text.RegularExpressions.Regex.Replace(Name, "[\\:*?\"<>|]", BouquetEditorSuite.My.MySettingsProperty.Settings.replacechar);
								string[] List = Strings.Split(Conversions.ToString((Row.Cells["DGV_ServiceType"].Value + ":" + Row.Cells["DGV_ServiceID"].Value + ":" + Row.Cells["DGV_TransponderID"].Value + ":" + Row.Cells["DGV_NetworkID"].Value + ":" + Row.Cells["DGV_Namespace"].Value)), ":");
								string reference = MakeReference(List);
								// The local file is Picons\style\type\reference.png, so the name
								// is irrelevant to finding it.
								string Path = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + reference + ".png";
								if (System.IO.File.Exists(Path))
								{
									SymlinkSort.RemoveFilter();
									SymlinkSort.Filter = "type='" + types[1] + "' AND style='" + types[0] + "' AND name='" + Path.Replace(BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons", "") + "'";
									string LocalTempPath = PiconPath;
									// Subfolders are still created from the channel name even
									// though the uploaded file goes to PiconPath itself. They hold
									// only the name link made when symlinktype is set.
									if (Name.Contains("/"))
									{
										string[] Dir = Name.Split('/');
										int DirExist = 0;
										int Level = 0;
										for (Level = 0; Level <= Conversions.ToInteger((Dir.Length - 2)); Level++)
										{
											DirExist = 0;
											BytesRoad.Net.Ftp.FtpItem[] Dircheck = FTPClient.GetDirectoryList(Conversions.ToInteger(BouquetEditorSuite.My.MySettingsProperty.Settings.ftptimeout), LocalTempPath);
											int Index;
											for (Index = 0; Index < Dircheck.Length; Index++)
											{
												BytesRoad.Net.Ftp.FtpItem dircheck = Dircheck[Index];
												if (Operators.CompareString(dircheck.Name, Dir[Level], false) == 0)
												{
													DirExist = 1;
													break;
												}
											}
											LocalTempPath = LocalTempPath + Dir[Level];
											if (DirExist == 0)
												FTPClient.CreateDirectory(Conversions.ToInteger(BouquetEditorSuite.My.MySettingsProperty.Settings.ftptimeout), LocalTempPath);
											LocalTempPath = LocalTempPath + "/";
										}
										Name = Dir[Dir.Length - 1];
									}
									if (SymlinkSort.Count == 0)
									{
										BW_PiconUpload.ReportProgress(i + 1, Conversions.ToString(reference + ".png"));
										// The reference-named file is uploaded to PiconPath, not
										// LocalTempPath, and any subfolder created above holds
										// only the name link.
										FTPClient.PutFile(Conversions.ToInteger(BouquetEditorSuite.My.MySettingsProperty.Settings.ftptimeout), PiconPath + reference + ".png", Path);
										if (BouquetEditorSuite.My.MySettingsProperty.Settings.symlinktype == true && System.IO.File.Exists(BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + reference + ".png"))
										{
											// The link name is the channel's last name segment in
											// LocalTempPath, and it points at the reference file
											// in PiconPath.
											SendCommand("ln -fs '" + EscapeShellQuotes(PiconPath + reference + ".png") + "' '" + EscapeShellQuotes(LocalTempPath + Name + ".png") + "'", "link");
										}
										NewLogRow = LogData.Tables["log"].NewRow();
										NewLogRow["rowid"] = i;
										NewLogRow["date"] = DateTime.Now;
										NewLogRow["error"] = Language.GetString("PiconExported");
										NewLogRow["description"] = Language.GetString("PiconExportedDescription").Replace("%N", reference + ".png");
										LogData.Tables["log"].Rows.Add(NewLogRow);
									}
									else
									{
										BW_PiconUpload.ReportProgress(i + 1, Conversions.ToString(reference + ".png"));
										// Both the "ref" and "name" columns of the matched entry
										// are turned into remote paths the same way. The ref path
										// is used as the link target and the name path as the link
										// name.
										string Temppath = PiconPath + Conversions.ToString(((System.Data.DataRowView)SymlinkSort[0]).Row["ref"]).Replace("\\", "/");
										string Temppath2 = PiconPath + Conversions.ToString(((System.Data.DataRowView)SymlinkSort[0]).Row["name"]).Replace("\\", "/");
										SendCommand("ln -fs '" + EscapeShellQuotes(Temppath.Replace("/" + types[0] + "/" + types[1] + "/", "")) + "' '" + EscapeShellQuotes(Temppath2.Replace("/" + types[0] + "/" + types[1] + "/", "")) + "'", "link");
										if (BouquetEditorSuite.My.MySettingsProperty.Settings.symlinktype == true)
										{
											Path = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + reference + ".png";
											if (System.IO.File.Exists(Path))
											{
												SendCommand("ln -fs '" + EscapeShellQuotes(PiconPath + reference + ".png") + "' '" + EscapeShellQuotes(LocalTempPath + Name + ".png") + "'", "link");
												NewLogRow = LogData.Tables["log"].NewRow();
												NewLogRow["rowid"] = i;
												NewLogRow["date"] = DateTime.Now;
												NewLogRow["error"] = Language.GetString("SymlinkExported");
												NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", reference + ".png");
												LogData.Tables["log"].Rows.Add(NewLogRow);
											}
										}
									}
								}
								else
								{
									BW_PiconUpload.ReportProgress(i + 1, Conversions.ToString(reference + ".png"));
									NewLogRow = LogData.Tables["log"].NewRow();
									NewLogRow["rowid"] = i;
									NewLogRow["date"] = DateTime.Now;
									NewLogRow["error"] = Language.GetString("PiconNotFound");
									NewLogRow["description"] = Language.GetString("PiconNotFoundDescription").Replace("%N", reference + ".png");
									LogData.Tables["log"].Rows.Add(NewLogRow);
								}
							}
						}
					}
					else
					{
						// The bouquet grid is processed with its own column names and can also
						// link the bouquet name to the channel picon.
						BW_PiconUpload.ReportProgress(0, Conversions.ToString(ViewBouquet.SelectedRows.Count));
						foreach (System.Windows.Forms.DataGridViewRow Row in ViewBouquet.SelectedRows)
						{
							// Any types[1] other than "Name" or "Reference" matches neither
							// branch, so that row is skipped with no progress report and no log
							// row.
							if (Operators.CompareString(types[1], "Name", false) == 0)
							{
								string Name = Conversions.ToString(Row.Cells["DGV_BouquetChannelName"].Value);
								// The bouquet name is lowercased together with the channel name so
								// the two can be compared and linked consistently.
								string Bouq = Conversions.ToString(Row.Cells["DGV_BouquetName"].Value);
								if (BouquetEditorSuite.My.MySettingsProperty.Settings.tolowername == true)
								{
									Name = Name.ToLower();
									Bouq = Bouq.ToLower();
								}
								string ConvertedName = System.Text.RegularExpressions.Regex.Replace(Name, "[\\:*?\"<>|]", BouquetEditorSuite.My.MySettingsProperty.Settings.replacechar);
								// ConvertedBou is used only for the comparison with ConvertedName
								// further down.
								string ConvertedBou = System.Text.RegularExpressions.Regex.Replace(Bouq, "[\\:*?\"<>|]", BouquetEditorSuite.My.MySettingsProperty.Settings.replacechar);
								// This repeats the ConvertedName replacement inline, so Path is
								// the same as in the service branch.
								string Path = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + System.Text.RegularExpressions.Regex.Replace(Name, "[\\:*?\"<>|]", BouquetEditorSuite.My.MySettingsProperty.Settings.replacechar) + ".png";
								string[] List = Strings.Split(Conversions.ToString((Row.Cells["DGV_BouquetServiceType"].Value + ":" + Row.Cells["DGV_BouquetServiceID"].Value + ":" + Row.Cells["DGV_BouquetTransponderID"].Value + ":" + Row.Cells["DGV_BouquetNetworkID"].Value + ":" + Row.Cells["DGV_BouquetNamespace"].Value)), ":");
								string reference = MakeReference(List);
								string LocalTempPath = PiconPath;
								// Unlike the service branch, subfolders are created before the
								// local file check, so they are made on the box even when the PNG
								// is missing.
								if (Name.Contains("/"))
								{
									string[] dir = Name.Split('/');
									int DirExist = 0;
									int Level = 0;
									for (Level = 0; Level <= Conversions.ToInteger((dir.Length - 2)); Level++)
									{
										DirExist = 0;
										BytesRoad.Net.Ftp.FtpItem[] currentFolders = FTPClient.GetDirectoryList(Conversions.ToInteger(BouquetEditorSuite.My.MySettingsProperty.Settings.ftptimeout), LocalTempPath);
										int Index;
										for (Index = 0; Index < currentFolders.Length; Index++)
										{
											BytesRoad.Net.Ftp.FtpItem folder = currentFolders[Index];
											if (Operators.CompareString(folder.Name, dir[Level], false) == 0)
											{
												DirExist = 1;
												break;
											}
										}
										LocalTempPath = LocalTempPath + dir[Level];
										if (DirExist == 0)
											FTPClient.CreateDirectory(Conversions.ToInteger(BouquetEditorSuite.My.MySettingsProperty.Settings.ftptimeout), LocalTempPath);
										LocalTempPath = LocalTempPath + "/";
									}
									Name = dir[dir.Length - 1];
								}
								if (System.IO.File.Exists(Path))
								{
									SymlinkSort.RemoveFilter();
									SymlinkSort.Filter = "type='" + types[1] + "' AND style='" + types[0] + "' AND name='" + Path.Replace(BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons", "").Replace("'", "''") + "'";
									// An empty filter result leads to an upload, and a match leads
									// to links only, as in the service branch.
									if (SymlinkSort.Count == 0)
									{
										BW_PiconUpload.ReportProgress(i + 1, Conversions.ToString(Name + ".png"));
										FTPClient.PutFile(Conversions.ToInteger(BouquetEditorSuite.My.MySettingsProperty.Settings.ftptimeout), LocalTempPath + Name + ".png", Path);
										NewLogRow = LogData.Tables["log"].NewRow();
										NewLogRow["rowid"] = i;
										NewLogRow["date"] = DateTime.Now;
										NewLogRow["error"] = Language.GetString("PiconExported");
										NewLogRow["description"] = Language.GetString("PiconExportedDescription").Replace("%N", Name + ".png");
										LogData.Tables["log"].Rows.Add(NewLogRow);
										// The bouquet link is made only when the sanitized bouquet
										// and channel names differ. It uses the unsanitized Bouq
										// as the link name, in the same folder as the uploaded
										// file.
										if (BouquetEditorSuite.My.MySettingsProperty.Settings.renamedbouquetlink == true && Operators.CompareString(ConvertedBou, ConvertedName, false) != 0)
										{
											SendCommand("ln -fs '" + EscapeShellQuotes(LocalTempPath + Name + ".png") + "' '" + EscapeShellQuotes(LocalTempPath + Bouq + ".png") + "'", "link");
											NewLogRow = LogData.Tables["log"].NewRow();
											NewLogRow["rowid"] = i;
											NewLogRow["date"] = DateTime.Now;
											NewLogRow["error"] = Language.GetString("SymlinkExported");
											NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", Bouq + ".png");
											LogData.Tables["log"].Rows.Add(NewLogRow);
										}
										// With symlinktype set, a reference-named link in
										// PiconPath also points at the uploaded name file.
										if (BouquetEditorSuite.My.MySettingsProperty.Settings.symlinktype == true)
										{
											Path = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + ConvertedName + ".png";
											if (System.IO.File.Exists(Path))
											{
												SendCommand("ln -fs '" + EscapeShellQuotes(LocalTempPath + Name + ".png") + "' '" + EscapeShellQuotes(PiconPath + reference + ".png") + "'", "link");
												NewLogRow = LogData.Tables["log"].NewRow();
												NewLogRow["rowid"] = i;
												NewLogRow["date"] = DateTime.Now;
												NewLogRow["error"] = Language.GetString("SymlinkExported");
												NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", reference + ".png");
												LogData.Tables["log"].Rows.Add(NewLogRow);
											}
										}
									}
									else
									{
										// In this branch the ln to the ref file is sent even when
										// symlinktype is off. The SymlinkExported row is added
										// whether or not the extra links were made.
										BW_PiconUpload.ReportProgress(i + 1, Conversions.ToString(Name + ".png"));
										string Temppath = PiconPath + Conversions.ToString(((System.Data.DataRowView)SymlinkSort[0]).Row["ref"]).Replace("\\", "/");
										SendCommand("ln -fs '" + EscapeShellQuotes(Temppath.Replace("/" + types[0] + "/" + types[1] + "/", "")) + "' '" + EscapeShellQuotes(LocalTempPath + Name + ".png") + "'", "link");
										if (BouquetEditorSuite.My.MySettingsProperty.Settings.symlinktype == true)
										{
											Path = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + ConvertedName + ".png";
											if (System.IO.File.Exists(Path))
											{
												SendCommand("ln -fs '" + EscapeShellQuotes(LocalTempPath + Name + ".png") + "' '" + EscapeShellQuotes(PiconPath + reference + ".png") + "'", "link");
												// The bouquet link here depends only on the names
												// differing, not on the renamedbouquetlink setting.
												if (Operators.CompareString(ConvertedBou, ConvertedName, false) != 0)
													SendCommand("ln -fs '" + EscapeShellQuotes(LocalTempPath + Name + ".png") + "' '" + EscapeShellQuotes(LocalTempPath + Bouq + ".png") + "'", "link");
											}
										}
										NewLogRow = LogData.Tables["log"].NewRow();
										NewLogRow["rowid"] = i;
										NewLogRow["date"] = DateTime.Now;
										NewLogRow["error"] = Language.GetString("SymlinkExported");
										NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", reference + ".png");
										LogData.Tables["log"].Rows.Add(NewLogRow);
									}
								}
								else
								{
									// The progress shows the name file while the log description
									// names reference.png.
									BW_PiconUpload.ReportProgress(i + 1, Conversions.ToString(Name + ".png"));
									NewLogRow = LogData.Tables["log"].NewRow();
									NewLogRow["rowid"] = i;
									NewLogRow["date"] = DateTime.Now;
									NewLogRow["error"] = Language.GetString("PiconNotFound");
									NewLogRow["description"] = Language.GetString("PiconNotFoundDescription").Replace("%N", reference + ".png");
									LogData.Tables["log"].Rows.Add(NewLogRow);
								}
							}
							else if (Operators.CompareString(types[1], "Reference", false) == 0)
							{
								string Name = Conversions.ToString(Row.Cells["DGV_BouquetChannelName"].Value);
								string Bouq = Conversions.ToString(Row.Cells["DGV_BouquetName"].Value);
								if (BouquetEditorSuite.My.MySettingsProperty.Settings.tolowername == true)
								{
									Name = Name.ToLower();
									Bouq = Bouq.ToLower();
								}
								string ConvertedName = System.Text.RegularExpressions.Regex.Replace(Name, "[\\:*?\"<>|]", BouquetEditorSuite.My.MySettingsProperty.Settings.replacechar);
								string ConvertedBou = System.Text.RegularExpressions.Regex.Replace(Bouq, "[\\:*?\"<>|]", BouquetEditorSuite.My.MySettingsProperty.Settings.replacechar);
								string[] List = Strings.Split(Conversions.ToString((Row.Cells["DGV_BouquetServiceType"].Value + ":" + Row.Cells["DGV_BouquetServiceID"].Value + ":" + Row.Cells["DGV_BouquetTransponderID"].Value + ":" + Row.Cells["DGV_BouquetNetworkID"].Value + ":" + Row.Cells["DGV_BouquetNamespace"].Value)), ":");
								string reference = MakeReference(List);
								// The local file is looked up by reference, so a missing reference
								// PNG makes this row a PiconNotFound even if a name-based file
								// exists.
								string Path = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + reference + ".png";
								if (System.IO.File.Exists(Path))
								{
									SymlinkSort.RemoveFilter();
									SymlinkSort.Filter = "type='" + types[1] + "' AND style='" + types[0] + "' AND name='" + Path.Replace(BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons", "") + "'";
									string LocalTempPath = PiconPath;
									// Subfolders are created only when symlinktype is set.
									// Otherwise LocalTempPath stays at PiconPath and Name keeps
									// any "/" it contains.
									if (BouquetEditorSuite.My.MySettingsProperty.Settings.symlinktype == true)
									{
										if (Name.Contains("/"))
										{
											string[] dir = Name.Split('/');
											int DirExist = 0;
											int Level = 0;
											for (Level = 0; Level <= Conversions.ToInteger((dir.Length - 2)); Level++)
											{
												DirExist = 0;
												BytesRoad.Net.Ftp.FtpItem[] currentFolders = FTPClient.GetDirectoryList(Conversions.ToInteger(BouquetEditorSuite.My.MySettingsProperty.Settings.ftptimeout), LocalTempPath);
												int Index;
												for (Index = 0; Index < currentFolders.Length; Index++)
												{
													BytesRoad.Net.Ftp.FtpItem folder = currentFolders[Index];
													if (Operators.CompareString(folder.Name, dir[Level], false) == 0)
													{
														DirExist = 1;
														break;
													}
												}
												LocalTempPath = LocalTempPath + dir[Level];
												if (DirExist == 0)
													FTPClient.CreateDirectory(Conversions.ToInteger(BouquetEditorSuite.My.MySettingsProperty.Settings.ftptimeout), LocalTempPath);
												LocalTempPath = LocalTempPath + "/";
											}
											Name = dir[dir.Length - 1];
										}
									}
									if (SymlinkSort.Count == 0)
									{
										BW_PiconUpload.ReportProgress(i + 1, Conversions.ToString(reference + ".png"));
										// The reference-named file always goes to PiconPath,
										// whatever subfolders the channel name implies.
										FTPClient.PutFile(Conversions.ToInteger(BouquetEditorSuite.My.MySettingsProperty.Settings.ftptimeout), PiconPath + reference + ".png", Path);
										NewLogRow = LogData.Tables["log"].NewRow();
										NewLogRow["rowid"] = i;
										NewLogRow["date"] = DateTime.Now;
										NewLogRow["error"] = Language.GetString("PiconExported");
										NewLogRow["description"] = Language.GetString("PiconExportedDescription").Replace("%N", reference + ".png");
										LogData.Tables["log"].Rows.Add(NewLogRow);
										if (BouquetEditorSuite.My.MySettingsProperty.Settings.renamedbouquetlink == true && Operators.CompareString(ConvertedBou, ConvertedName, false) != 0)
										{
											// The bouquet name link is placed in LocalTempPath,
											// which is a subfolder only when one was created
											// above, and points at reference.png in PiconPath.
											SendCommand("ln -fs '" + EscapeShellQuotes(PiconPath + reference + ".png") + "' '" + EscapeShellQuotes(LocalTempPath + Bouq + ".png") + "'", "link");
											NewLogRow = LogData.Tables["log"].NewRow();
											NewLogRow["rowid"] = i;
											NewLogRow["date"] = DateTime.Now;
											NewLogRow["error"] = Language.GetString("SymlinkExported");
											NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", Bouq + ".png");
											LogData.Tables["log"].Rows.Add(NewLogRow);
										}
										if (BouquetEditorSuite.My.MySettingsProperty.Settings.symlinktype == true)
										{
											// The existence check repeats on the same reference
											// path before the name link is added.
											Path = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + reference + ".png";
											if (System.IO.File.Exists(Path))
											{
												// The name link is placed in LocalTempPath and
												// points at the uploaded reference file in
												// PiconPath.
												SendCommand("ln -fs '" + EscapeShellQuotes(PiconPath + reference + ".png") + "' '" + EscapeShellQuotes(LocalTempPath + Name + ".png") + "'", "link");
												NewLogRow = LogData.Tables["log"].NewRow();
												NewLogRow["rowid"] = i;
												NewLogRow["date"] = DateTime.Now;
												NewLogRow["error"] = Language.GetString("SymlinkExported");
												NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", Name + ".png");
												LogData.Tables["log"].Rows.Add(NewLogRow);
											}
										}
									}
									else
									{
										BW_PiconUpload.ReportProgress(i + 1, Conversions.ToString(reference + ".png"));
										string Temppath = PiconPath + Conversions.ToString(((System.Data.DataRowView)SymlinkSort[0]).Row["ref"]).Replace("\\", "/");
										string Temppath2 = PiconPath + Conversions.ToString(((System.Data.DataRowView)SymlinkSort[0]).Row["name"]).Replace("\\", "/");
										// As in the service branch, the "ref" entry is the link
										// target and the "name" entry is the link name, both with
										// the "/style/type/" part removed.
										SendCommand("ln -fs '" + EscapeShellQuotes(Temppath.Replace("/" + types[0] + "/" + types[1] + "/", "")) + "' '" + EscapeShellQuotes(Temppath2.Replace("/" + types[0] + "/" + types[1] + "/", "")) + "'", "link");
										if (BouquetEditorSuite.My.MySettingsProperty.Settings.symlinktype == true)
										{
											Path = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + reference + ".png";
											if (System.IO.File.Exists(Path))
											{
												SendCommand("ln -fs '" + EscapeShellQuotes(PiconPath + reference + ".png") + "' '" + EscapeShellQuotes(LocalTempPath + Name + ".png") + "'", "link");
											}
										}
										// This row is logged for every matched file, even when
										// symlinktype is off and only the first link was sent.
										NewLogRow = LogData.Tables["log"].NewRow();
										NewLogRow["rowid"] = i;
										NewLogRow["date"] = DateTime.Now;
										NewLogRow["error"] = Language.GetString("SymlinkExported");
										NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", reference + ".png");
										LogData.Tables["log"].Rows.Add(NewLogRow);
									}
								}
								else
								{
									// A missing reference PNG is logged under its reference name.
									BW_PiconUpload.ReportProgress(i + 1, Conversions.ToString(reference + ".png"));
									NewLogRow = LogData.Tables["log"].NewRow();
									NewLogRow["rowid"] = i;
									NewLogRow["date"] = DateTime.Now;
									NewLogRow["error"] = Language.GetString("PiconNotFound");
									NewLogRow["description"] = Language.GetString("PiconNotFoundDescription").Replace("%N", reference + ".png");
									LogData.Tables["log"].Rows.Add(NewLogRow);
								}
							}
						}
					}
					// Both sessions are closed only in the connected path, after every selected
					// row has been handled.
					FTPClient.Disconnect(Conversions.ToInteger(BouquetEditorSuite.My.MySettingsProperty.Settings.ftptimeout));
					Telnet.Disconnect(false);
				}
				// TelnetLog is closed whether or not the FTP connection came up.
				TelnetLog.Close();
				// Any earlier XML log is deleted first, so the file holds only this run's rows.
				string logpath = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/ExportBoxPiconsLog.xml";
				if (System.IO.File.Exists(logpath))
					System.IO.File.Delete(logpath);
				LogData.WriteXml(logpath);
			}
			catch (Exception ex)
			{
				// The full exception text goes to ErrorLog, while the user sees only the localized
				// message.
				ErrorLog("ExportPiconError", ex.ToString());
				Interaction.MsgBox(Language.GetString("ExportPiconError"), MsgBoxStyle.Critical, Language.GetString("Error"));
				// The catch writes the same log file as the success path, so a partial run still
				// leaves ExportBoxPiconsLog.xml behind.
				string path = BouquetEditorSuite.My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/ExportBoxPiconsLog.xml";
				if (System.IO.File.Exists(path))
					System.IO.File.Delete(path);
				LogData.WriteXml(path);
				TelnetLog.Close();
			}
		}

		/// <summary>
		/// Each ' becomes '\'' so the value can sit inside single quotes in the ln commands: the
		/// quote closes, an escaped quote follows, and the quote reopens. For example, o'neil is
		/// sent as 'o'\''neil'.
		/// </summary>
		private static string EscapeShellQuotes(string value)
		{
			return value.Replace("'", "'\\''");
		}
	}
}
