/*
 * Uploads picon images from the local Picons folder to a receiver over FTP, creates symbolic links
 * on it by sending `ln -fs` commands over telnet, and records every outcome in LogData, which is
 * then written out as XML. PiconExportBox first builds a service-type filter, opens the FTP and
 * telnet sessions and empties the remote picon folder. It then walks either the filtered service
 * rows of CheckSort or the bouquet rows of CheckBouquetSort, and for each row picks the picon
 * stored under its name or under its reference. When no local image exists, it looks for exactly
 * one matching entry in SymlinkSort and uploads the image that entry points to instead.
 * ShellEscape prepares every path placed inside the single-quoted shell arguments, and progress
 * goes out through BW_PiconExport.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Resources;
namespace BouquetEditorSuite
{
	public partial class FormMain : Form
	{

		/// <summary>
		/// Makes a value usable inside a single-quoted shell argument by replacing each single
		/// quote with the four characters '\'' , which close the quote, add an escaped quote and
		/// reopen it. For example, bbc's becomes bbc'\''s, so the argument 'bbc'\''s.png' reaches
		/// the shell as bbc's.png. Other characters are left as they are, because in a POSIX shell
		/// only a single quote ends a single-quoted string.
		/// </summary>
		private static string ShellEscape(string value)
		{
			// A null value becomes an empty string instead of throwing on Replace, so the quoted
			// argument simply comes out empty.
			if (value == null)
				return "";
			return value.Replace("'", "'\\''");
		}

		/// <summary>
		/// types[0] is the style folder and types[1] the naming mode. In the service list, "Name"
		/// selects name-based files and any other value takes the reference branch; in the bouquet
		/// list only "Name" and "Reference" are handled. types[2] equal to "Service" exports the
		/// service list; any other value exports bouquets. The list needs at least three entries.
		/// Results go only to LogData, the XML log and the receiver.
		/// </summary>
		public void PiconExportBox(List<string> types)
		{
			// Everything runs inside one try, so an exception from FTP, telnet, a settings
			// conversion or a missing types entry stops the export at that point, and the catch
			// still saves the log rows gathered so far.
			try {
				string ServiceFilter = "";
				// ServiceTypes and LogData are form-level state; clearing them first keeps this
				// run's filter terms and log rows from piling onto those of an earlier export.
				ServiceTypes.Clear();
				LogData.Clear();
				// Splitting always yields at least one element, so an empty servicetypes setting
				// produces one empty type and the filter servicetype=''.
				string[] TypeList = My.MySettingsProperty.Settings.servicetypes.Split(',');
				int TypeIndex = 0;
				int TypeLast = checked(TypeList.Length - 1);
				while (TypeIndex <= TypeLast) {
					// Each configured type becomes a quoted DataView filter term; the setting 1,25
					// yields servicetype='1' and servicetype='25'.
					ServiceTypes.Add("servicetype='" + TypeList[TypeIndex] + "'");
					checked { ++TypeIndex; }
				}
				int FilterIndex = 0;
				int FilterLast = checked(ServiceTypes.Count - 1);
				while (FilterIndex <= FilterLast) {
					// Adds " OR " after every term except the last, so 1,25 ends as
					// servicetype='1' OR servicetype='25' with no trailing OR to break the filter
					// syntax.
					if (FilterIndex != checked(ServiceTypes.Count - 1)) {
						ServiceFilter += ServiceTypes[FilterIndex] + " OR ";
					}
					else {
						ServiceFilter += ServiceTypes[FilterIndex];
					}
					checked { ++FilterIndex; }
				}

				CheckPath = PiconPath;
				// Phase names such as "Connect" and later "Delete" are sent as the user state with
				// progress 0, before any row numbers are reported.
				BW_PiconExport.ReportProgress(0, "Connect");
				// A new client is created for every export and stored in the FTPClient field. The
				// passive setting is applied before connecting. ftptimeout goes through
				// Convert.ToInt32 on each call, so a setting that does not convert throws and ends
				// up in the catch.
				FTPClient = new BytesRoad.Net.Ftp.FtpClient();
				FTPClient.PassiveMode = FTPMode;
				FTPClient.Connect(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), FTPIP, Convert.ToInt32(FTPPort));
				FTPClient.Login(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), FTPUserName, FTPPassword);
				// The encoding is set only after Login, so it applies to the listings, names and
				// transfers that follow.
				FTPClient.UsedEncoding = Encoding.Default;
				// Removes a Telnetlog.txt left by an earlier run before the telnet session opens.
				// These log paths mix '/' with the backslashes used elsewhere, which Windows
				// accepts.
				if (File.Exists(My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/Telnetlog.txt"))
					File.Delete(My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/Telnetlog.txt");
				// Telnet uses the FTP host address with its own port. The username is always sent;
				// the password is sent only when SendPassword is true.
				TelnetConnect(FTPIP, Convert.ToInt32(TelnetPort));
				SendCommand(TelnetUserName, "username");
				if (SendPassword == true)
					SendCommand(TelnetPassword, "password");
				BW_PiconExport.ReportProgress(0, "Delete");
				// All remote work, including both disconnect calls at the end of this block,
				// happens only when the client reports a connection. Otherwise the method goes
				// straight to writing the log, which is empty after the Clear above.
				if (FTPClient.IsConnected) {
					// Lists the remote picon folder so that everything in it is removed before
					// uploading, leaving only what this run exports. Names are joined as PiconPath
					// + name with no separator added, so PiconPath has to end with '/'.
					var items = FTPClient.GetDirectoryList(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), PiconPath);
					foreach (var itm in items) {
						// Files and links are removed with a literal timeout of 1000 rather than
						// the ftptimeout setting. The non-short-circuit | evaluates both
						// comparisons, which changes nothing here.
						if (itm.ItemType == BytesRoad.Net.Ftp.FtpItemType.File | itm.ItemType == BytesRoad.Net.Ftp.FtpItemType.Link) {
							FTPClient.DeleteFile(1000, PiconPath + itm.Name);
						}
						// Subfolders, such as those created for names containing '/', are handed
						// to DeleteDirectory rather than DeleteFile.
						if (itm.ItemType == BytesRoad.Net.Ftp.FtpItemType.Directory) {
							DeleteDirectory(itm);
						}
					}
					if (types[2] == "Service") {

						{
							// Clears any earlier filter on CheckSort before applying the OR
							// filter, so the loop sees only rows whose servicetype is in the
							// configured list.
							var withBlock = CheckSort;
							withBlock.RemoveFilter();
							withBlock.Filter = ServiceFilter;
						}
						// The filtered row count is sent as text with progress 0; each row
						// afterwards reports I + 1, so row progress runs from 1 up to that count.
						BW_PiconExport.ReportProgress(0, CheckSort.Count.ToString());

						// With no matching rows loopTo is -1, and the loop body never runs.
						var loopTo = checked(CheckSort.Count - 1);
						for (int I = 0; I <= loopTo; I++) {
							// Name mode: the local image is found by channel name. Any other
							// types[1] value in the service list falls to the reference branch
							// further down.
							if (types[1] == "Name") {

								string Name = Convert.ToString(((DataRowView)CheckSort[I]).Row["name"]);
								// The pattern's character class holds colon, asterisk, question
								// mark, double quote, angle brackets and pipe; the backslash in it
								// only escapes the colon. Each match is replaced with replacechar.
								// '/' is kept, so a name like news/bbc maps to a subfolder of the
								// local style folder.
								string CorName = System.Text.RegularExpressions.Regex.Replace(Name, "[\\:*?\"<>|]", My.MySettingsProperty.Settings.replacechar);
								// Both the raw name, used for the remote paths, and the cleaned
								// name, used for the local file, are lowercased, so they stay in
								// step.
								if (My.MySettingsProperty.Settings.tolowername) {
									Name = Name.ToLower();
									CorName = CorName.ToLower();
								}
								// Local source path:
								// bouqueteditorpath\Picons\<style>\<mode>\<cleaned name>.png.
								string FilePath = My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + CorName + ".png";
								// Joins servicetype, serviceid, transponderid, networkid and
								// namespace with ':' and splits them again into parts for
								// MakeReference, whose result names the reference-style file and
								// link.
								string unid = ((DataRowView)CheckSort[I]).Row["servicetype"] + ":" + ((DataRowView)CheckSort[I]).Row["serviceid"] + ":" + ((DataRowView)CheckSort[I]).Row["transponderid"] + ":" + ((DataRowView)CheckSort[I]).Row["networkid"] + ":" + ((DataRowView)CheckSort[I]).Row["namespace"];
								string[] Cunid = unid.Split(':');
								string reference = MakeReference(Cunid);
								// CurrentPath starts at the remote picon folder and grows as the
								// folders of a name containing '/' are walked.
								string CurrentPath = PiconPath;
								if (File.Exists(FilePath)) {
									// A name containing '/' is treated as a folder path on the
									// receiver: every segment but the last becomes a directory.
									if ((Name.Contains("/"))) {
										string[] Path = Name.Split('/');
										int Exists = 0;
										// The loop stops at Length - 2 so that the last segment,
										// the file name, is skipped. For example, news/bbc one
										// splits into news and bbc one, J runs only for 0, the
										// code makes PiconPath + news if needed, and CurrentPath
										// becomes PiconPath + news/.
										var NewLoopTo = checked(Path.Length - 2);
										for (int J = 0; J <= NewLoopTo; J++) {
											Exists = 0;
											{
												// Each level is checked by listing the current
												// remote folder and matching the segment exactly. An
												// entry of any type with that name counts as
												// present, and CreateDirectory is called only when
												// nothing matched.
												var items1 = FTPClient.GetDirectoryList(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), CurrentPath);
												foreach (var itm in items1) {
													if (itm.Name == Path[J]) {
														Exists = 1;
														break;
													}
												}
											}
											CurrentPath = CurrentPath + Path[J];
											if (Exists == 0) {
												FTPClient.CreateDirectory(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), CurrentPath);
											}
											CurrentPath = CurrentPath + "/";
										}
										// After the walk Name holds only the last segment, so the
										// upload and the links use CurrentPath plus that file
										// name.
										Name = Path[Path.Length - 1];
									}
									BW_PiconExport.ReportProgress(checked(I + 1), Name + ".png");
									// The remote file is named from the raw, possibly lowercased
									// name, not from the cleaned local name, so characters
									// replaced locally still appear on the receiver.
									FTPClient.PutFile(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), CurrentPath + Name + ".png", FilePath);
									// Each outcome adds one log row holding the loop index, the
									// time, a localized status and a localized description whose
									// %N is replaced with the file name.
									NewLogRow = LogData.Tables["log"].NewRow();
									NewLogRow["rowid"] = I;
									NewLogRow["date"] = DateTime.Now;
									NewLogRow["error"] = Language.GetString("PiconExported");
									NewLogRow["description"] = Language.GetString("PiconExportedDescription").Replace("%N", Name + ".png");
									LogData.Tables["log"].Rows.Add(NewLogRow);
									// With symlinktype on, a link named by the reference is made
									// in PiconPath and points at the name file just uploaded.
									// SymLinkPath is the same path as FilePath, which already
									// passed its existence check.
									if (My.MySettingsProperty.Settings.symlinktype == true) {
										string SymLinkPath = My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + CorName + ".png";
										if (File.Exists(SymLinkPath)) {
											// `ln -fs target link` replaces an existing link of
											// that name. Both paths are escaped and single-quoted,
											// with the .png suffix added outside ShellEscape but
											// inside the quotes.
											SendCommand("ln -fs '" + ShellEscape(CurrentPath + Name) + ".png' '" + ShellEscape(PiconPath + reference) + ".png'", "link");
											NewLogRow = LogData.Tables["log"].NewRow();
											NewLogRow["rowid"] = I;
											NewLogRow["date"] = DateTime.Now;
											NewLogRow["error"] = Language.GetString("SymlinkExported");
											NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", reference + ".png");
											LogData.Tables["log"].Rows.Add(NewLogRow);
										}
									}
								}
								else {
									// No local image: SymlinkSort is filtered for an entry with
									// this mode and style whose name is the local path below the
									// Picons folder. For example, C:\BE\Picons\Dark\Name\bbc.png
									// gives the name \Dark\Name\bbc.png, with any single quote
									// doubled as DataView filter syntax needs.
									SymlinkSort.RemoveFilter();
									SymlinkSort.Filter = "type='" + types[1] + "' AND style='" + types[0] + "' AND name='" + FilePath.Replace(My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons", "").Replace("'", "''") + "'";
									// Only exactly one match is used; zero or several matches are
									// logged as PiconNotFound.
									if (SymlinkSort.Count == 1) {
										BW_PiconExport.ReportProgress(checked(I + 1), Name + ".png");
										// Ref is the local path of the image the entry points to:
										// its ref column, cleaned with the same character
										// replacement, appended to the Picons folder.
										string Ref = My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons" + System.Text.RegularExpressions.Regex.Replace(Convert.ToString(((DataRowView)SymlinkSort[0]).Row["ref"]), "[\\:*?\"<>|]", My.MySettingsProperty.Settings.replacechar);
										if (File.Exists(Ref)) {
											if ((Name.Contains("/"))) {
												string[] Path = Name.Split('/');
												int Exists = 0;
												var NewLoopTo1 = checked(Path.Length - 2);
												for (int J = 0; J <= NewLoopTo1; J++) {
													Exists = 0;
													{
														var items1 = FTPClient.GetDirectoryList(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), CurrentPath);
														foreach (var itm in items1) {
															if (itm.Name == Path[J]) {
																Exists = 1;
																break;
															}
														}
													}
													CurrentPath = CurrentPath + Path[J];
													if (Exists == 0) {
														FTPClient.CreateDirectory(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), CurrentPath);
													}
													CurrentPath = CurrentPath + "/";
												}
												Name = Path[Path.Length - 1];
											}
											// Maps the ref column onto the receiver by prefixing
											// PiconPath and turning backslashes into '/'. For
											// example, PiconPath /picon/ and ref
											// \Dark\Name\bbc.png give /picon//Dark/Name/bbc.png.
											string SymLinkPath = PiconPath + Convert.ToString(((DataRowView)SymlinkSort[0]).Row["ref"]).Replace("\\", "/");

											// Removing /<style>/<mode>/ drops the local style
											// folders, so in the example above the referenced
											// image is uploaded to /picon/bbc.png.
											FTPClient.PutFile(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), SymLinkPath.Replace("/" + types[0] + "/" + types[1] + "/", ""), Ref);

											NewLogRow = LogData.Tables["log"].NewRow();
											NewLogRow["rowid"] = I;
											NewLogRow["date"] = DateTime.Now;
											NewLogRow["error"] = Language.GetString("PiconExported");
											// Removing PiconPath + /<style>/<mode>/ leaves just
											// the file name for the log text; in the example that
											// is bbc.png.
											NewLogRow["description"] = Language.GetString("PiconExportedDescription").Replace("%N", SymLinkPath.Replace(PiconPath + "/" + types[0] + "/" + types[1] + "/", ""));
											LogData.Tables["log"].Rows.Add(NewLogRow);
											// The uploaded shared image is the link target, and
											// CurrentPath + Name + .png is the link, so this row's
											// name resolves to the shared picon.
											SendCommand("ln -fs '" + ShellEscape(SymLinkPath.Replace("/" + types[0] + "/" + types[1] + "/", "")) + "' '" + ShellEscape(CurrentPath + Name) + ".png'", "link");
											NewLogRow = LogData.Tables["log"].NewRow();
											NewLogRow["rowid"] = I;
											NewLogRow["date"] = DateTime.Now;
											NewLogRow["error"] = Language.GetString("SymlinkExported");
											NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", Name + ".png");
											LogData.Tables["log"].Rows.Add(NewLogRow);
											if (My.MySettingsProperty.Settings.symlinktype == true) {
												string SymLinkNewPath = My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + CorName + ".png";
												if (File.Exists(SymLinkNewPath)) {
													SendCommand("ln -fs '" + ShellEscape(CurrentPath + Name) + ".png' '" + ShellEscape(PiconPath + reference) + ".png'", "link");
													NewLogRow = LogData.Tables["log"].NewRow();
													NewLogRow["rowid"] = I;
													NewLogRow["date"] = DateTime.Now;
													NewLogRow["error"] = Language.GetString("SymlinkExported");
													NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", reference + ".png");
													LogData.Tables["log"].Rows.Add(NewLogRow);
												}
											}
										}
										else {
											// The referenced image is missing locally too. The row
											// is still reported, so the progress count stays in
											// step with the loop.
											BW_PiconExport.ReportProgress(checked(I + 1), Name + ".png");
											NewLogRow = LogData.Tables["log"].NewRow();
											NewLogRow["rowid"] = I;
											NewLogRow["date"] = DateTime.Now;
											NewLogRow["error"] = Language.GetString("PiconNotFound");
											NewLogRow["description"] = Language.GetString("PiconNotFoundDescription").Replace("%N", Name + ".png");
											LogData.Tables["log"].Rows.Add(NewLogRow);
										}
									}
									else {
										// No single SymlinkSort entry matched; the row is reported
										// and logged as PiconNotFound under its name.
										BW_PiconExport.ReportProgress(checked(I + 1), Name + ".png");
										NewLogRow = LogData.Tables["log"].NewRow();
										NewLogRow["rowid"] = I;
										NewLogRow["date"] = DateTime.Now;
										NewLogRow["error"] = Language.GetString("PiconNotFound");
										NewLogRow["description"] = Language.GetString("PiconNotFoundDescription").Replace("%N", Name + ".png");
										LogData.Tables["log"].Rows.Add(NewLogRow);
									}
								}
							}
							else {
								// Reference mode for services: the local file is named by the
								// MakeReference result instead of by the channel name.
								string Name = Convert.ToString(((DataRowView)CheckSort[I]).Row["name"]);
								string CorName = System.Text.RegularExpressions.Regex.Replace(Name, "[\\:*?\"<>|]", My.MySettingsProperty.Settings.replacechar);
								if (My.MySettingsProperty.Settings.tolowername) {
									Name = Name.ToLower();
									CorName = CorName.ToLower();
								}
								string unid = ((DataRowView)CheckSort[I]).Row["servicetype"] + ":" + ((DataRowView)CheckSort[I]).Row["serviceid"] + ":" + ((DataRowView)CheckSort[I]).Row["transponderid"] + ":" + ((DataRowView)CheckSort[I]).Row["networkid"] + ":" + ((DataRowView)CheckSort[I]).Row["namespace"];
								string[] Cunid = unid.Split(':');
								string reference = MakeReference(Cunid);
								// Local source path:
								// bouqueteditorpath\Picons\<style>\<mode>\<reference>.png.
								string FilePath = My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + reference + ".png";
								string CurrentPath = PiconPath;
								if (File.Exists(FilePath)) {
									// Folders for a name containing '/' are created only when
									// symlinktype is on, because in this mode the name is used
									// only for the link. & on two bools evaluates both sides and
									// acts as AND.
									if ((My.MySettingsProperty.Settings.symlinktype & Name.Contains("/"))) {
										string[] Path = Name.Split('/');
										int Exists = 0;
										var NewLoopTo1 = checked(Path.Length - 2);
										for (int J = 0; J <= NewLoopTo1; J++) {
											Exists = 0;
											var items1 = FTPClient.GetDirectoryList(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), CurrentPath);
											foreach (var itm in items1) {
												if (itm.Name == Path[J]) {
													Exists = 1;
													break;
												}
											}
											CurrentPath = CurrentPath + Path[J];
											if (Exists == 0) {
												FTPClient.CreateDirectory(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), CurrentPath);
											}
											CurrentPath = CurrentPath + "/";
										}
										Name = Path[Path.Length - 1];
									}
									BW_PiconExport.ReportProgress(checked(I + 1), reference + ".png");
									// The image always goes to PiconPath + reference + .png, never
									// into subfolders; CurrentPath only places the name link.
									FTPClient.PutFile(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), PiconPath + reference + ".png", FilePath);
									NewLogRow = LogData.Tables["log"].NewRow();
									NewLogRow["rowid"] = I;
									NewLogRow["date"] = DateTime.Now;
									NewLogRow["error"] = Language.GetString("PiconExported");
									NewLogRow["description"] = Language.GetString("PiconExportedDescription").Replace("%N", reference + ".png");
									LogData.Tables["log"].Rows.Add(NewLogRow);
									if (My.MySettingsProperty.Settings.symlinktype == true) {
										string SymLinkPath = My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + reference + ".png";
										if (File.Exists(SymLinkPath)) {
											// The direction is reversed from name mode: the link
											// carries the channel name and points at the reference
											// file.
											SendCommand("ln -fs '" + ShellEscape(PiconPath + reference) + ".png' '" + ShellEscape(CurrentPath + Name) + ".png'", "link");
											NewLogRow = LogData.Tables["log"].NewRow();
											NewLogRow["rowid"] = I;
											NewLogRow["date"] = DateTime.Now;
											NewLogRow["error"] = Language.GetString("SymlinkExported");
											NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", Name + ".png");
											LogData.Tables["log"].Rows.Add(NewLogRow);
										}
									}
								}
								else {
									SymlinkSort.RemoveFilter();
									// Same SymlinkSort lookup as in name mode, keyed here on the
									// reference-based local path.
									SymlinkSort.Filter = "type='" + types[1] + "' AND style='" + types[0] + "' AND name='" + FilePath.Replace(My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons", "").Replace("'", "''") + "'";
									if (SymlinkSort.Count == 1) {
										BW_PiconExport.ReportProgress(checked(I + 1), reference + ".png");
										string Ref = My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons" + System.Text.RegularExpressions.Regex.Replace(Convert.ToString(((DataRowView)SymlinkSort[0]).Row["ref"]), "[\\:*?\"<>|]", My.MySettingsProperty.Settings.replacechar);
										if (File.Exists(Ref)) {
											if ((My.MySettingsProperty.Settings.symlinktype & Name.Contains("/"))) {
												string[] Path = Name.Split('/');
												int Exists = 0;
												var NewLoopTo1 = checked(Path.Length - 2);
												for (int J = 0; J <= NewLoopTo1; J++) {
													Exists = 0;
													var items1 = FTPClient.GetDirectoryList(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), CurrentPath);
													foreach (var itm in items1) {
														if (itm.Name == Path[J]) {
															Exists = 1;
															break;
														}
													}
													CurrentPath = CurrentPath + Path[J];
													if (Exists == 0) {
														FTPClient.CreateDirectory(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), CurrentPath);
													}
													CurrentPath = CurrentPath + "/";
												}
												Name = Path[Path.Length - 1];
											}
											// Same ref-to-remote mapping as in name mode; the
											// shared image lands directly in PiconPath after the
											// style folders are dropped.
											string SymLinkPath = PiconPath + Convert.ToString(((DataRowView)SymlinkSort[0]).Row["ref"]).Replace("\\", "/");

											FTPClient.PutFile(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), SymLinkPath.Replace("/" + types[0] + "/" + types[1] + "/", ""), Ref);

											NewLogRow = LogData.Tables["log"].NewRow();
											NewLogRow["rowid"] = I;
											NewLogRow["date"] = DateTime.Now;
											NewLogRow["error"] = Language.GetString("PiconExported");
											NewLogRow["description"] = Language.GetString("PiconExportedDescription").Replace("%N", SymLinkPath.Replace(PiconPath + "/" + types[0] + "/" + types[1] + "/", ""));
											LogData.Tables["log"].Rows.Add(NewLogRow);
											// The link named by this row's reference points at the
											// shared image just uploaded.
											SendCommand("ln -fs '" + ShellEscape(SymLinkPath.Replace("/" + types[0] + "/" + types[1] + "/", "")) + "' '" + ShellEscape(PiconPath + reference) + ".png'", "link");
											NewLogRow = LogData.Tables["log"].NewRow();
											NewLogRow["rowid"] = I;
											NewLogRow["date"] = DateTime.Now;
											NewLogRow["error"] = Language.GetString("SymlinkExported");
											NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", reference + ".png");
											LogData.Tables["log"].Rows.Add(NewLogRow);
											if (My.MySettingsProperty.Settings.symlinktype == true) {
												string SymLinkNewPath = My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + reference + ".png";
												if (File.Exists(SymLinkNewPath)) {
													// The name link points at PiconPath + reference +
													// .png, which is itself the link made just above, so
													// the chain runs name, then reference, then the
													// shared image.
													SendCommand("ln -fs '" + ShellEscape(PiconPath + reference) + ".png' '" + ShellEscape(CurrentPath + Name) + ".png'", "link");
													NewLogRow = LogData.Tables["log"].NewRow();
													NewLogRow["rowid"] = I;
													NewLogRow["date"] = DateTime.Now;
													NewLogRow["error"] = Language.GetString("SymlinkExported");
													NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", Name + ".png");
													LogData.Tables["log"].Rows.Add(NewLogRow);
												}
											}
										}
										else {
											// Progress, log row and %N all use the reference name
											// in this mode.
											BW_PiconExport.ReportProgress(checked(I + 1), reference + ".png");
											NewLogRow = LogData.Tables["log"].NewRow();
											NewLogRow["rowid"] = I;
											NewLogRow["date"] = DateTime.Now;
											NewLogRow["error"] = Language.GetString("PiconNotFound");
											NewLogRow["description"] = Language.GetString("PiconNotFoundDescription").Replace("%N", reference + ".png");
											LogData.Tables["log"].Rows.Add(NewLogRow);
										}
									}
									else {
										// No single matching entry, so the reference file is
										// logged as PiconNotFound.
										BW_PiconExport.ReportProgress(checked(I + 1), reference + ".png");
										NewLogRow = LogData.Tables["log"].NewRow();
										NewLogRow["rowid"] = I;
										NewLogRow["date"] = DateTime.Now;
										NewLogRow["error"] = Language.GetString("PiconNotFound");
										NewLogRow["description"] = Language.GetString("PiconNotFoundDescription").Replace("%N", reference + ".png");
										LogData.Tables["log"].Rows.Add(NewLogRow);
									}
								}
							}
						}
					}
					else {

						{
							// Bouquet rows are limited to those whose flags column equals the
							// string '0'; any filter set earlier is removed first.
							var withBlock = CheckBouquetSort;
							withBlock.RemoveFilter();
							withBlock.Filter = "flags='0'";
						}
						// Reports the bouquet row count the same way as the service branch.
						BW_PiconExport.ReportProgress(0, CheckBouquetSort.Count.ToString());

						var loopTo = checked(CheckBouquetSort.Count - 1);
						for (int I = 0; I <= loopTo; I++) {
							if (types[1] == "Name") {
								// Reads both the entry's name and its channelname. Here they are
								// lowercased before cleaning, so CorName and CorChName come from
								// the lowered text.
								string Name = Convert.ToString(((DataRowView)CheckBouquetSort[I]).Row["name"]);
								string ChName = Convert.ToString(((DataRowView)CheckBouquetSort[I]).Row["channelname"]);
								if (My.MySettingsProperty.Settings.tolowername) {
									Name = Name.ToLower();
									ChName = ChName.ToLower();
								}
								string CorName = System.Text.RegularExpressions.Regex.Replace(Name, "[\\:*?\"<>|]", My.MySettingsProperty.Settings.replacechar);
								string CorChName = System.Text.RegularExpressions.Regex.Replace(ChName, "[\\:*?\"<>|]", My.MySettingsProperty.Settings.replacechar);
								// The inline replacement yields the same value as CorName.
								string FilePath = My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + System.Text.RegularExpressions.Regex.Replace(Name, "[\\:*?\"<>|]", My.MySettingsProperty.Settings.replacechar) + ".png";
								string unid = ((DataRowView)CheckBouquetSort[I]).Row["servicetype"] + ":" + ((DataRowView)CheckBouquetSort[I]).Row["serviceid"] + ":" + ((DataRowView)CheckBouquetSort[I]).Row["transponderid"] + ":" + ((DataRowView)CheckBouquetSort[I]).Row["networkid"] + ":" + ((DataRowView)CheckBouquetSort[I]).Row["namespace"];
								string[] Cunid = unid.Split(':');
								string reference = MakeReference(Cunid);
								string CurrentPath = PiconPath;
								if (File.Exists(FilePath)) {
									if ((Name.Contains("/"))) {
										string[] Path = Name.Split('/');
										int Exists = 0;
										var NewLoopTo = checked(Path.Length - 2);
										for (int J = 0; J <= NewLoopTo; J++) {
											Exists = 0;
											var items1 = FTPClient.GetDirectoryList(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), CurrentPath);
											foreach (var itm in items1) {
												if (itm.Name == Path[J]) {
													Exists = 1;
													break;
												}
											}
											CurrentPath = CurrentPath + Path[J];
											if (Exists == 0) {
												FTPClient.CreateDirectory(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), CurrentPath);
											}
											CurrentPath = CurrentPath + "/";
										}
										Name = Path[Path.Length - 1];
									}
									BW_PiconExport.ReportProgress(checked(I + 1), Name + ".png");
									// Same upload as in the service branch: the raw name goes into
									// the remote path, under the folders created above.
									FTPClient.PutFile(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), CurrentPath + Name + ".png", FilePath);
									NewLogRow = LogData.Tables["log"].NewRow();
									NewLogRow["rowid"] = I;
									NewLogRow["date"] = DateTime.Now;
									NewLogRow["error"] = Language.GetString("PiconExported");
									NewLogRow["description"] = Language.GetString("PiconExportedDescription").Replace("%N", Name + ".png");
									LogData.Tables["log"].Rows.Add(NewLogRow);
									// With renamedbouquetlink on and cleaned names that differ, a
									// link under the channel name is made in the same folder,
									// pointing at the name image. For example, name bbc one hd and
									// channelname bbc one give bbc one.png pointing at bbc one
									// hd.png. Names that differ only in replaced characters, or
									// only in case when tolowername is on, get no link.
									if (My.MySettingsProperty.Settings.renamedbouquetlink == true & CorChName != CorName) {
										SendCommand("ln -fs '" + ShellEscape(CurrentPath + Name) + ".png' '" + ShellEscape(CurrentPath + ChName) + ".png'", "link");
										NewLogRow = LogData.Tables["log"].NewRow();
										NewLogRow["rowid"] = I;
										NewLogRow["date"] = DateTime.Now;
										NewLogRow["error"] = Language.GetString("SymlinkExported");
										NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", ChName + ".png");
										LogData.Tables["log"].Rows.Add(NewLogRow);
									}
									if (My.MySettingsProperty.Settings.symlinktype == true) {
										string SymLinkPath = My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + CorName + ".png";
										if (File.Exists(SymLinkPath)) {
											// Adds the reference-named link in PiconPath pointing
											// at the uploaded name file, as in the service branch.
											SendCommand("ln -fs '" + ShellEscape(CurrentPath + Name) + ".png' '" + ShellEscape(PiconPath + reference) + ".png'", "link");
											NewLogRow = LogData.Tables["log"].NewRow();
											NewLogRow["rowid"] = I;
											NewLogRow["date"] = DateTime.Now;
											NewLogRow["error"] = Language.GetString("SymlinkExported");
											NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", reference + ".png");
											LogData.Tables["log"].Rows.Add(NewLogRow);
										}
									}
								}
								else {
									SymlinkSort.RemoveFilter();
									// Looks up a SymlinkSort entry for the missing name-based
									// local file.
									SymlinkSort.Filter = "type='" + types[1] + "' AND style='" + types[0] + "' AND name='" + FilePath.Replace(My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons", "").Replace("'", "''") + "'";
									if (SymlinkSort.Count == 1) {
										BW_PiconExport.ReportProgress(checked(I + 1), Name + ".png");
										string Ref = My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons" + System.Text.RegularExpressions.Regex.Replace(Convert.ToString(((DataRowView)SymlinkSort[0]).Row["ref"]), "[\\:*?\"<>|]", My.MySettingsProperty.Settings.replacechar);
										if (File.Exists(Ref)) {
											if ((Name.Contains("/"))) {
												string[] Path = Name.Split('/');
												int Exists = 0;
												var NewLoopTo1 = checked(Path.Length - 2);
												for (int J = 0; J <= NewLoopTo1; J++) {
													Exists = 0;
													var items1 = FTPClient.GetDirectoryList(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), CurrentPath);
													foreach (var itm in items1) {
														if (itm.Name == Path[J]) {
															Exists = 1;
															break;
														}
													}
													CurrentPath = CurrentPath + Path[J];
													if (Exists == 0) {
														FTPClient.CreateDirectory(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), CurrentPath);
													}
													CurrentPath = CurrentPath + "/";
												}
												Name = Path[Path.Length - 1];
											}
											string SymLinkPath = PiconPath + Convert.ToString(((DataRowView)SymlinkSort[0]).Row["ref"]).Replace("\\", "/");

											// The shared image is uploaded to PiconPath with the
											// style folders dropped, as in the service branch.
											FTPClient.PutFile(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), SymLinkPath.Replace("/" + types[0] + "/" + types[1] + "/", ""), Ref);

											NewLogRow = LogData.Tables["log"].NewRow();
											NewLogRow["rowid"] = I;
											NewLogRow["date"] = DateTime.Now;
											NewLogRow["error"] = Language.GetString("PiconExported");
											NewLogRow["description"] = Language.GetString("PiconExportedDescription").Replace("%N", SymLinkPath.Replace(PiconPath + "/" + types[0] + "/" + types[1] + "/", ""));
											LogData.Tables["log"].Rows.Add(NewLogRow);
											// Links the channel name in its folder to the
											// referenced image uploaded just above.
											SendCommand("ln -fs '" + ShellEscape(SymLinkPath.Replace("/" + types[0] + "/" + types[1] + "/", "")) + "' '" + ShellEscape(CurrentPath + Name) + ".png'", "link");
											NewLogRow = LogData.Tables["log"].NewRow();
											NewLogRow["rowid"] = I;
											NewLogRow["date"] = DateTime.Now;
											NewLogRow["error"] = Language.GetString("SymlinkExported");
											NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", Name + ".png");
											LogData.Tables["log"].Rows.Add(NewLogRow);
											if (My.MySettingsProperty.Settings.renamedbouquetlink == true & CorChName != CorName) {
												// The channel-name link points at the name link made
												// just above, so it resolves through that link to
												// the shared image.
												SendCommand("ln -fs '" + ShellEscape(CurrentPath + Name) + ".png' '" + ShellEscape(CurrentPath + ChName) + ".png'", "link");
												NewLogRow = LogData.Tables["log"].NewRow();
												NewLogRow["rowid"] = I;
												NewLogRow["date"] = DateTime.Now;
												NewLogRow["error"] = Language.GetString("SymlinkExported");
												NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", ChName + ".png");
												LogData.Tables["log"].Rows.Add(NewLogRow);
											}
											if (My.MySettingsProperty.Settings.symlinktype == true) {
												string SymLinkNewPath = My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + CorName + ".png";
												if (File.Exists(SymLinkNewPath)) {
													SendCommand("ln -fs '" + ShellEscape(CurrentPath + Name) + ".png' '" + ShellEscape(PiconPath + reference) + ".png'", "link");
													NewLogRow = LogData.Tables["log"].NewRow();
													NewLogRow["rowid"] = I;
													NewLogRow["date"] = DateTime.Now;
													NewLogRow["error"] = Language.GetString("SymlinkExported");
													NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", Name + ".png");
													LogData.Tables["log"].Rows.Add(NewLogRow);
												}
											}
										}
										else {
											// In the bouquet branch, progress names the entry by
											// Name while the PiconNotFound log row names it by
											// reference.
											BW_PiconExport.ReportProgress(checked(I + 1), Name + ".png");
											NewLogRow = LogData.Tables["log"].NewRow();
											NewLogRow["rowid"] = I;
											NewLogRow["date"] = DateTime.Now;
											NewLogRow["error"] = Language.GetString("PiconNotFound");
											NewLogRow["description"] = Language.GetString("PiconNotFoundDescription").Replace("%N", reference + ".png");
											LogData.Tables["log"].Rows.Add(NewLogRow);
										}
									}
									else {
										// No single SymlinkSort entry matched this name-based
										// path, so the row is logged as PiconNotFound.
										BW_PiconExport.ReportProgress(checked(I + 1), Name + ".png");
										NewLogRow = LogData.Tables["log"].NewRow();
										NewLogRow["rowid"] = I;
										NewLogRow["date"] = DateTime.Now;
										NewLogRow["error"] = Language.GetString("PiconNotFound");
										NewLogRow["description"] = Language.GetString("PiconNotFoundDescription").Replace("%N", reference + ".png");
										LogData.Tables["log"].Rows.Add(NewLogRow);
									}
								}
							}
							else if (types[1] == "Reference") {
								string Name = Convert.ToString(((DataRowView)CheckBouquetSort[I]).Row["name"]);
								string ChName = Convert.ToString(((DataRowView)CheckBouquetSort[I]).Row["channelname"]);
								if (My.MySettingsProperty.Settings.tolowername) {
									Name = Name.ToLower();
									ChName = ChName.ToLower();
								}
								string CorName = System.Text.RegularExpressions.Regex.Replace(Name, "[\\:*?\"<>|]", My.MySettingsProperty.Settings.replacechar);
								string CorChName = System.Text.RegularExpressions.Regex.Replace(ChName, "[\\:*?\"<>|]", My.MySettingsProperty.Settings.replacechar);
								string unid = ((DataRowView)CheckBouquetSort[I]).Row["servicetype"] + ":" + ((DataRowView)CheckBouquetSort[I]).Row["serviceid"] + ":" + ((DataRowView)CheckBouquetSort[I]).Row["transponderid"] + ":" + ((DataRowView)CheckBouquetSort[I]).Row["networkid"] + ":" + ((DataRowView)CheckBouquetSort[I]).Row["namespace"];
								string[] Cunid = unid.Split(':');
								string reference = MakeReference(Cunid);
								string FilePath = My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons\\" + types[0] + "\\" + types[1] + "\\" + reference + ".png";
								string CurrentPath = PiconPath;
								if (File.Exists(FilePath)) {
									// As with services, folders for a name containing '/' are
									// created only when symlinktype is on.
									if ((My.MySettingsProperty.Settings.symlinktype & Name.Contains("/"))) {
										string[] Path = Name.Split('/');
										int Exists = 0;
										var NewLoopTo = checked(Path.Length - 2);
										for (int J = 0; J <= NewLoopTo; J++) {
											Exists = 0;
											var items1 = FTPClient.GetDirectoryList(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), CurrentPath);
											foreach (var itm in items1) {
												if (itm.Name == Path[J]) {
													Exists = 1;
													break;
												}
											}
											CurrentPath = CurrentPath + Path[J];
											if (Exists == 0) {
												FTPClient.CreateDirectory(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), CurrentPath);
											}
											CurrentPath = CurrentPath + "/";
										}
										Name = Path[Path.Length - 1];
									}
									BW_PiconExport.ReportProgress(checked(I + 1), reference + ".png");
									// The reference image goes straight into PiconPath. With
									// symlinktype on, the name link below points at it from
									// CurrentPath.
									FTPClient.PutFile(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), PiconPath + reference + ".png", FilePath);
									NewLogRow = LogData.Tables["log"].NewRow();
									NewLogRow["rowid"] = I;
									NewLogRow["date"] = DateTime.Now;
									NewLogRow["error"] = Language.GetString("PiconExported");
									NewLogRow["description"] = Language.GetString("PiconExportedDescription").Replace("%N", reference + ".png");
									LogData.Tables["log"].Rows.Add(NewLogRow);
									if (My.MySettingsProperty.Settings.symlinktype == true) {
										// In this branch the link is made with no further local
										// existence check, pointing the name path at the reference
										// file just uploaded.
										SendCommand("ln -fs '" + ShellEscape(PiconPath + reference) + ".png' '" + ShellEscape(CurrentPath + Name) + ".png'", "link");
										NewLogRow = LogData.Tables["log"].NewRow();
										NewLogRow["rowid"] = I;
										NewLogRow["date"] = DateTime.Now;
										NewLogRow["error"] = Language.GetString("SymlinkExported");
										NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", Name + ".png");
										LogData.Tables["log"].Rows.Add(NewLogRow);
									}
								}
								else {
									SymlinkSort.RemoveFilter();
									// Looks up a SymlinkSort entry for the missing reference-based
									// local file.
									SymlinkSort.Filter = "type='" + types[1] + "' AND style='" + types[0] + "' AND name='" + FilePath.Replace(My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons", "").Replace("'", "''") + "'";
									if (SymlinkSort.Count == 1) {
										BW_PiconExport.ReportProgress(checked(I + 1), reference + ".png");
										string Ref = My.MySettingsProperty.Settings.bouqueteditorpath + "\\Picons" + System.Text.RegularExpressions.Regex.Replace(Convert.ToString(((DataRowView)SymlinkSort[0]).Row["ref"]), "[\\:*?\"<>|]", My.MySettingsProperty.Settings.replacechar);
										if (File.Exists(Ref)) {
											// Folders are needed when either link option may place
											// a name under CurrentPath.
											if (((My.MySettingsProperty.Settings.renamedbouquetlink | My.MySettingsProperty.Settings.symlinktype) & Name.Contains("/"))) {
												string[] Path = Name.Split('/');
												int Exists = 0;
												var NewLoopTo1 = checked(Path.Length - 2);
												for (int J = 0; J <= NewLoopTo1; J++) {
													Exists = 0;
													var items1 = FTPClient.GetDirectoryList(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), CurrentPath);
													foreach (var itm in items1) {
														if (itm.Name == Path[J]) {
															Exists = 1;
															break;
														}
													}
													CurrentPath = CurrentPath + Path[J];
													if (Exists == 0) {
														FTPClient.CreateDirectory(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), CurrentPath);
													}
													CurrentPath = CurrentPath + "/";
												}
												Name = Path[Path.Length - 1];
											}
											string SymLinkPath = PiconPath + Convert.ToString(((DataRowView)SymlinkSort[0]).Row["ref"]).Replace("\\", "/");

											// Uploads the shared image to PiconPath with the style
											// folders dropped, the same mapping as above.
											FTPClient.PutFile(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout), SymLinkPath.Replace("/" + types[0] + "/" + types[1] + "/", ""), Ref);

											NewLogRow = LogData.Tables["log"].NewRow();
											NewLogRow["rowid"] = I;
											NewLogRow["date"] = DateTime.Now;
											NewLogRow["error"] = Language.GetString("PiconExported");
											NewLogRow["description"] = Language.GetString("PiconExportedDescription").Replace("%N", SymLinkPath.Replace(PiconPath + "/" + types[0] + "/" + types[1] + "/", ""));
											LogData.Tables["log"].Rows.Add(NewLogRow);
											// Makes the reference link in PiconPath point at the
											// shared image, so the links below can target
											// PiconPath + reference + .png.
											SendCommand("ln -fs '" + ShellEscape(SymLinkPath.Replace("/" + types[0] + "/" + types[1] + "/", "")) + "' '" + ShellEscape(PiconPath + reference) + ".png'", "link");
											NewLogRow = LogData.Tables["log"].NewRow();
											NewLogRow["rowid"] = I;
											NewLogRow["date"] = DateTime.Now;
											NewLogRow["error"] = Language.GetString("SymlinkExported");
											NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", reference + ".png");
											LogData.Tables["log"].Rows.Add(NewLogRow);
											// The channel-name link goes in CurrentPath, the same
											// folder as the name link made below.
											if (My.MySettingsProperty.Settings.renamedbouquetlink == true & CorChName != CorName) {
												// Rename link in reference mode. The bouquet name
												// points at PiconPath + reference + ".png".
												SendCommand("ln -fs '" + ShellEscape(PiconPath + reference) + ".png' '" + ShellEscape(CurrentPath + ChName) + ".png'", "link");
												NewLogRow = LogData.Tables["log"].NewRow();
												NewLogRow["rowid"] = I;
												NewLogRow["date"] = DateTime.Now;
												NewLogRow["error"] = Language.GetString("SymlinkExported");
												NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", ChName + ".png");
												LogData.Tables["log"].Rows.Add(NewLogRow);
											}
											if (My.MySettingsProperty.Settings.symlinktype == true) {
												// The name link also targets the reference link,
												// giving name, then reference, then the shared
												// image.
												SendCommand("ln -fs '" + ShellEscape(PiconPath + reference) + ".png' '" + ShellEscape(CurrentPath + Name) + ".png'", "link");
												NewLogRow = LogData.Tables["log"].NewRow();
												NewLogRow["rowid"] = I;
												NewLogRow["date"] = DateTime.Now;
												NewLogRow["error"] = Language.GetString("SymlinkExported");
												NewLogRow["description"] = Language.GetString("SymlinkExportedDescription").Replace("%N", Name + ".png");
												LogData.Tables["log"].Rows.Add(NewLogRow);
											}
										}
										else {
											// The referenced image is missing locally; the row is
											// logged as PiconNotFound under its reference.
											BW_PiconExport.ReportProgress(checked(I + 1), reference + ".png");
											NewLogRow = LogData.Tables["log"].NewRow();
											NewLogRow["rowid"] = I;
											NewLogRow["date"] = DateTime.Now;
											NewLogRow["error"] = Language.GetString("PiconNotFound");
											NewLogRow["description"] = Language.GetString("PiconNotFoundDescription").Replace("%N", reference + ".png");
											LogData.Tables["log"].Rows.Add(NewLogRow);
										}
									}
									else {
										// No single matching entry; the row is still reported, so
										// the progress count stays in step.
										BW_PiconExport.ReportProgress(checked(I + 1), reference + ".png");
										NewLogRow = LogData.Tables["log"].NewRow();
										NewLogRow["rowid"] = I;
										NewLogRow["date"] = DateTime.Now;
										NewLogRow["error"] = Language.GetString("PiconNotFound");
										NewLogRow["description"] = Language.GetString("PiconNotFoundDescription").Replace("%N", reference + ".png");
										LogData.Tables["log"].Rows.Add(NewLogRow);
									}
								}
							}
						}
					}
					// Both sessions are closed only after every row is processed, inside the
					// connected branch.
					FTPClient.Disconnect(Convert.ToInt32(My.MySettingsProperty.Settings.ftptimeout));
					Telnet.Disconnect(false);
				}
				// The log always goes to Logs/ExportBoxPiconsLog.xml, and the previous run's file
				// is deleted before writing.
				string LogPath = My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/ExportBoxPiconsLog.xml";
				if (File.Exists(LogPath)) File.Delete(LogPath);
				LogData.WriteXml(LogPath);
			}
			catch (Exception ex) {
				// On any failure, the full exception text goes to ErrorLog and a localized message
				// box is shown.
				ErrorLog("ExportPiconError", ex.ToString());
				MessageBox.Show(Language.GetString("ExportPiconError"), Language.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				// The rows gathered up to the failure are still saved to the same XML file, so the
				// log shows how far the export got. An exception from WriteXml here leaves the
				// method.
				string LogPath = My.MySettingsProperty.Settings.bouqueteditorpath + "/Logs/ExportBoxPiconsLog.xml";
				if (File.Exists(LogPath)) File.Delete(LogPath);
				LogData.WriteXml(LogPath);
			}
		}
	}
}
