/*
 * Builds a borderless, initially invisible info-bar overlay from a skin XML file and fills it with
 * channel and programme-guide data fetched over HTTP from the receiver, copying the event title,
 * remaining time and progress bar into FormEPGBar. On Load, LoadInfobar must run before LoadData,
 * because it sets the control layout and MaxSize, the full event-bar width that every progress
 * calculation scales against. LoadData takes one of two paths by FormMain.BoxType: for "E2" it
 * parses two XML replies and keeps the current event's start and duration in fields; otherwise it
 * loads an HTML page into the hidden EPGBrowser, whose DocumentCompleted handler fills EPGDetails.
 * UpdateInfobar reads those fields or that list to refresh the remaining minutes and bar width,
 * and calls LoadData again once the current event has ended.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BouquetEditorSuite.My;

namespace BouquetEditorSuite
{
	public partial class FormInfoBar : Form
	{

		/// <summary>
		/// Load is hooked here and EPGDetails is created before InitializeComponent, so the list
		/// exists before the designer property setter attaches EPGBrowser_DocumentCompleted, which
		/// appends to it.
		/// </summary>
		public FormInfoBar()
		{
			Load += FormInfoBar_Load;
			EPGDetails = new List<string>();
			InitializeComponent();
		}

		/// <summary>
		/// Read as text from the opacity attribute of skin/main; it is public so other forms can
		/// read it.
		/// </summary>
		public string MaxOpacity;
		/// <summary>
		/// Width in pixels of a fully filled event bar, taken from the first value of the EventBar
		/// size attribute; every progress width is a fraction of it.
		/// </summary>
		string MaxSize;
		/// <summary>
		/// Start and length of the current event in Unix seconds, set only on the "E2" path;
		/// UpdateInfobar treats their sum as the moment to reload.
		/// </summary>
		int CurrentTimeStamp;
		int CurrentDuration;
		/// <summary>
		/// Seconds left in the current event, measured against the receiver's own
		/// e2eventcurrenttime reply.
		/// </summary>
		int CurrentRemain;
		int NextTimeStamp;
		int NextDuration;
		/// <summary>
		/// Holds the full duration of the next event, since that event has not started yet.
		/// </summary>
		int NextRemain;
		/// <summary>
		/// Reused in UpdateInfobar: first the current Unix time, then the seconds remaining in the
		/// current event.
		/// </summary>
		int TimestampNow;
		/// <summary>
		/// Either "HD" or "SD"; it names the skin subfolder from which all images are loaded.
		/// </summary>
		public string SkinType;
		/// <summary>
		/// Widths read from the InfoBar size of each skin file; SDSize is only set when the SD
		/// fallback is taken.
		/// </summary>
		public string HDSize;
		public string SDSize;
		/// <summary>
		/// Positions and styles every control from the skin file in a fixed sequence; any missing
		/// node or attribute throws a NullReferenceException that ends the run at that point,
		/// leaving controls already handled with skin values and the rest with designer defaults.
		/// </summary>
		public void LoadInfobar()
		{
			try
			{
				var SkinInfobarXml = new System.Xml.XmlDocument();
				// With no resolver, DTDs and external entities named in the skin file are not
				// fetched.
				SkinInfobarXml.XmlResolver = null;
				String[] Height;
				SkinInfobarXml.Load(MySettingsProperty.Settings.bouqueteditorpath + @"/Skins/" + MySettingsProperty.Settings.infobarskin + @"/HD/skin.xml");
				SkinType = "HD";
				System.Xml.XmlNode Node = default(System.Xml.XmlNode);
				// Size attributes are "width;height" strings split on ';', so "1140;160" gives
				// Height[0] = "1140" and Height[1] = "160".
				Node = SkinInfobarXml.SelectSingleNode("skin/image[@name='InfoBar']");
				string Size = Node.Attributes.GetNamedItem("size").InnerText;
				Height = Size.Split(';');
				HDSize = Height[0];
				// Falls back to SD when the stream window is narrower than the HD info bar, e.g. a
				// width of 1000 against "1140". The SD document then replaces the HD one in the
				// same XmlDocument, so every later lookup reads SD values.
				if (MyProject.Forms.FormStream.Width < Conversions.ToDouble(Height[0]))
				{
					SkinInfobarXml.Load(MySettingsProperty.Settings.bouqueteditorpath + @"/Skins/" + MySettingsProperty.Settings.infobarskin + @"/SD/skin.xml");
					SkinType = "SD";
					Node = SkinInfobarXml.SelectSingleNode("skin/image[@name='InfoBar']");
					string SD = Node.Attributes.GetNamedItem("size").InnerText;
					Height = SD.Split(';');
					SDSize = Height[0];
				}
				Node = SkinInfobarXml.SelectSingleNode("skin/main");
				MaxOpacity = Node.Attributes.GetNamedItem("opacity").InnerText;
				Node = SkinInfobarXml.SelectSingleNode("skin/image[@name='InfoBar']");
				// Image paths combine the skin folder, SkinType and the image attribute, so an HD
				// skin and an SD skin can name different files.
				P_Infobar.Image = System.Drawing.Image.FromFile(MySettingsProperty.Settings.bouqueteditorpath + @"/Skins/" + MySettingsProperty.Settings.infobarskin + @"/" + SkinType + @"/" + Node.Attributes.GetNamedItem("image").InnerText);
				string Loc = Node.Attributes.GetNamedItem("size").InnerText;
				Height = Loc.Split(';');
				// The form and its background picture take the same size; an attribute without a
				// ';' has no Height[1] and throws, which the catch reports.
				this.Size = new Size(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				P_Infobar.Size = new Size(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				// Reparenting onto the background picture lets the transparent BackColor show the
				// info-bar image behind each control, and makes skin locations relative to that
				// picture.
				P_EventBar.Parent = P_Infobar;
				Node = SkinInfobarXml.SelectSingleNode("skin/image[@name='EventBar']");
				string Event1 = Node.Attributes.GetNamedItem("size").InnerText;
				Height = Event1.Split(';');
				// MaxSize is captured from the skin before LoadData shrinks P_EventBar, so it
				// keeps the full width.
				MaxSize = Height[0];
				P_EventBar.Image = System.Drawing.Image.FromFile(MySettingsProperty.Settings.bouqueteditorpath + @"/Skins/" + MySettingsProperty.Settings.infobarskin + @"/" + SkinType + @"/" + Node.Attributes.GetNamedItem("image").InnerText);
				string Event2 = Node.Attributes.GetNamedItem("location").InnerText;
				Height = Event2.Split(';');
				P_EventBar.Location = new Point(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				string Event3 = Node.Attributes.GetNamedItem("size").InnerText;
				Height = Event3.Split(';');
				P_EventBar.Size = new Size(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				LB_ChannelNumber.Parent = P_Infobar;
				// Label nodes give their box in maxsize, because their size attribute holds the
				// font size in points.
				Node = SkinInfobarXml.SelectSingleNode("skin/label[@name='ChannelNumber']");
				string Cnum1 = Node.Attributes.GetNamedItem("location").InnerText;
				Height = Cnum1.Split(';');
				LB_ChannelNumber.Location = new Point(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				string Cnum2 = Node.Attributes.GetNamedItem("maxsize").InnerText;
				Height = Cnum2.Split(';');
				LB_ChannelNumber.Size = new Size(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				// The type attribute is cast straight to FontStyle, so "1" means Bold and "0"
				// Regular; color must be a named colour, as Color.FromName parses names, not
				// numeric values.
				LB_ChannelNumber.Font = new System.Drawing.Font(Node.Attributes.GetNamedItem("font").InnerText, Conversions.ToSingle(Node.Attributes.GetNamedItem("size").InnerText), (System.Drawing.FontStyle)Conversions.ToInteger(Node.Attributes.GetNamedItem("type").InnerText), GraphicsUnit.Point);
				LB_ChannelNumber.ForeColor = System.Drawing.Color.FromName(Node.Attributes.GetNamedItem("color").InnerText);
				LB_ChannelName.Parent = P_Infobar;
				Node = SkinInfobarXml.SelectSingleNode("skin/label[@name='ChannelName']");
				string CName1 = Node.Attributes.GetNamedItem("location").InnerText;
				Height = CName1.Split(';');
				LB_ChannelName.Location = new Point(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				string CName2 = Node.Attributes.GetNamedItem("maxsize").InnerText;
				Height = CName2.Split(';');
				LB_ChannelName.Size = new Size(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				LB_ChannelName.Font = new System.Drawing.Font(Node.Attributes.GetNamedItem("font").InnerText, Conversions.ToSingle(Node.Attributes.GetNamedItem("size").InnerText), (System.Drawing.FontStyle)Conversions.ToInteger(Node.Attributes.GetNamedItem("type").InnerText), GraphicsUnit.Point);
				LB_ChannelName.ForeColor = System.Drawing.Color.FromName(Node.Attributes.GetNamedItem("color").InnerText);
				LB_DateTime.Parent = P_Infobar;
				Node = SkinInfobarXml.SelectSingleNode("skin/label[@name='DateTime']");
				string DateTime1 = Node.Attributes.GetNamedItem("location").InnerText;
				Height = DateTime1.Split(';');
				LB_DateTime.Location = new Point(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				string DateTime2 = Node.Attributes.GetNamedItem("maxsize").InnerText;
				Height = DateTime2.Split(';');
				LB_DateTime.Size = new Size(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				LB_DateTime.Font = new System.Drawing.Font(Node.Attributes.GetNamedItem("font").InnerText, Conversions.ToSingle(Node.Attributes.GetNamedItem("size").InnerText), (System.Drawing.FontStyle)Conversions.ToInteger(Node.Attributes.GetNamedItem("type").InnerText), GraphicsUnit.Point);
				LB_DateTime.ForeColor = System.Drawing.Color.FromName(Node.Attributes.GetNamedItem("color").InnerText);
				// The picon node has no font or color attributes, only location and size.
				P_Picon.Parent = P_Infobar;
				Node = SkinInfobarXml.SelectSingleNode("skin/image[@name='Picon']");
				string Picon1 = Node.Attributes.GetNamedItem("location").InnerText;
				Height = Picon1.Split(';');
				P_Picon.Location = new Point(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				string Picon2 = Node.Attributes.GetNamedItem("size").InnerText;
				Height = Picon2.Split(';');
				P_Picon.Size = new Size(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				LB_CurrentEventTime.Parent = P_Infobar;
				Node = SkinInfobarXml.SelectSingleNode("skin/label[@name='CurrentEventTime']");
				string CurrentTime1 = Node.Attributes.GetNamedItem("location").InnerText;
				Height = CurrentTime1.Split(';');
				LB_CurrentEventTime.Location = new Point(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				string CurrentTime2 = Node.Attributes.GetNamedItem("maxsize").InnerText;
				Height = CurrentTime2.Split(';');
				LB_CurrentEventTime.Size = new Size(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				LB_CurrentEventTime.Font = new System.Drawing.Font(Node.Attributes.GetNamedItem("font").InnerText, Conversions.ToSingle(Node.Attributes.GetNamedItem("size").InnerText), (System.Drawing.FontStyle)Conversions.ToInteger(Node.Attributes.GetNamedItem("type").InnerText), GraphicsUnit.Point);
				LB_CurrentEventTime.ForeColor = System.Drawing.Color.FromName(Node.Attributes.GetNamedItem("color").InnerText);
				LB_CurrentEvent.Parent = P_Infobar;
				Node = SkinInfobarXml.SelectSingleNode("skin/label[@name='CurrentEvent']");
				string CurrentEvent1 = Node.Attributes.GetNamedItem("location").InnerText;
				Height = CurrentEvent1.Split(';');
				LB_CurrentEvent.Location = new Point(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				string CurrentEvent2 = Node.Attributes.GetNamedItem("maxsize").InnerText;
				Height = CurrentEvent2.Split(';');
				LB_CurrentEvent.Size = new Size(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				LB_CurrentEvent.Font = new System.Drawing.Font(Node.Attributes.GetNamedItem("font").InnerText, Conversions.ToSingle(Node.Attributes.GetNamedItem("size").InnerText), (System.Drawing.FontStyle)Conversions.ToInteger(Node.Attributes.GetNamedItem("type").InnerText), GraphicsUnit.Point);
				LB_CurrentEvent.ForeColor = System.Drawing.Color.FromName(Node.Attributes.GetNamedItem("color").InnerText);
				LB_CurrentLeft.Parent = P_Infobar;
				Node = SkinInfobarXml.SelectSingleNode("skin/label[@name='CurrentEventLeft']");
				string CurrentLeft1 = Node.Attributes.GetNamedItem("location").InnerText;
				Height = CurrentLeft1.Split(';');
				LB_CurrentLeft.Location = new Point(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				string CurrentLeft2 = Node.Attributes.GetNamedItem("maxsize").InnerText;
				Height = CurrentLeft2.Split(';');
				LB_CurrentLeft.Size = new Size(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				LB_CurrentLeft.Font = new System.Drawing.Font(Node.Attributes.GetNamedItem("font").InnerText, Conversions.ToSingle(Node.Attributes.GetNamedItem("size").InnerText), (System.Drawing.FontStyle)Conversions.ToInteger(Node.Attributes.GetNamedItem("type").InnerText), GraphicsUnit.Point);
				LB_CurrentLeft.ForeColor = System.Drawing.Color.FromName(Node.Attributes.GetNamedItem("color").InnerText);
				LB_NextEventTime.Parent = P_Infobar;
				Node = SkinInfobarXml.SelectSingleNode("skin/label[@name='NextEventTime']");
				string NextTime1 = Node.Attributes.GetNamedItem("location").InnerText;
				Height = NextTime1.Split(';');
				LB_NextEventTime.Location = new Point(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				string NextTime2 = Node.Attributes.GetNamedItem("maxsize").InnerText;
				Height = NextTime2.Split(';');
				LB_NextEventTime.Size = new Size(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				LB_NextEventTime.Font = new System.Drawing.Font(Node.Attributes.GetNamedItem("font").InnerText, Conversions.ToSingle(Node.Attributes.GetNamedItem("size").InnerText), (System.Drawing.FontStyle)Conversions.ToInteger(Node.Attributes.GetNamedItem("type").InnerText), GraphicsUnit.Point);
				LB_NextEventTime.ForeColor = System.Drawing.Color.FromName(Node.Attributes.GetNamedItem("color").InnerText);
				LB_NextEvent.Parent = P_Infobar;
				Node = SkinInfobarXml.SelectSingleNode("skin/label[@name='NextEvent']");
				string NextEvent1 = Node.Attributes.GetNamedItem("location").InnerText;
				Height = NextEvent1.Split(';');
				LB_NextEvent.Location = new Point(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				string NextEvent2 = Node.Attributes.GetNamedItem("maxsize").InnerText;
				Height = NextEvent2.Split(';');
				LB_NextEvent.Size = new Size(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				LB_NextEvent.Font = new System.Drawing.Font(Node.Attributes.GetNamedItem("font").InnerText, Conversions.ToSingle(Node.Attributes.GetNamedItem("size").InnerText), (System.Drawing.FontStyle)Conversions.ToInteger(Node.Attributes.GetNamedItem("type").InnerText), GraphicsUnit.Point);
				LB_NextEvent.ForeColor = System.Drawing.Color.FromName(Node.Attributes.GetNamedItem("color").InnerText);
				LB_NextLeft.Parent = P_Infobar;
				Node = SkinInfobarXml.SelectSingleNode("skin/label[@name='NextEventLeft']");
				string NextLeft1 = Node.Attributes.GetNamedItem("location").InnerText;
				Height = NextLeft1.Split(';');
				LB_NextLeft.Location = new Point(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				string NextLeft2 = Node.Attributes.GetNamedItem("maxsize").InnerText;
				Height = NextLeft2.Split(';');
				LB_NextLeft.Size = new Size(Conversions.ToInteger(Height[0]), Conversions.ToInteger(Height[1]));
				LB_NextLeft.Font = new System.Drawing.Font(Node.Attributes.GetNamedItem("font").InnerText, Conversions.ToSingle(Node.Attributes.GetNamedItem("size").InnerText), (System.Drawing.FontStyle)Conversions.ToInteger(Node.Attributes.GetNamedItem("type").InnerText), GraphicsUnit.Point);
				LB_NextLeft.ForeColor = System.Drawing.Color.FromName(Node.Attributes.GetNamedItem("color").InnerText);
			}
			catch (Exception ex)
			{
				// Every failure in skin loading is logged under InfoBarSkinError and shown in a
				// critical message box with localized text.
				MyProject.Forms.FormMain.ErrorLog("InfoBarSkinError", ex.ToString());
				Interaction.MsgBox(MyProject.Forms.FormMain.Language.GetString("InfoBarSkinError"), MsgBoxStyle.Critical, MyProject.Forms.FormMain.Language.GetString("Error"));
			}
		}

		/// <summary>
		/// Fetches the current and next event for FormStream's channel and writes them into this
		/// form and FormEPGBar. Each inner branch has its own catch that quietly shows the no-guide
		/// placeholders without logging; only errors outside those reach the outer log and message
		/// box.
		/// </summary>
		public void LoadData()
		{
			try
			{
				// CompareString with false is a case-sensitive binary comparison, so only exactly
				// "E2" takes the XML path.
				if (Operators.CompareString(MyProject.Forms.FormMain.BoxType, "E2", false) == 0)
				{
					try
					{
						var co = new CertificateOverride();
						// ServicePointManager holds one process-wide callback, so this setting
						// affects every later HTTPS request in the program, not only this one.
						ServicePointManager.ServerCertificateValidationCallback = co.RemoteCertificateValidationCallback;
						// The stream reference is turned into the sRef query by replacing every
						// '_' with ':' and appending one ':', so "A_B_C" becomes "A:B:C:".
						HttpWebRequest request = (HttpWebRequest)WebRequest.Create(MyProject.Forms.FormMain.httpType + @"://" + MyProject.Forms.FormMain.HTTPIP + @":" + MyProject.Forms.FormMain.HTTPPort + @"/web/epgservicenow?sRef=" + MyProject.Forms.FormStream.Reference.Replace("_", ":") + ":");
						// HTTPAuth is compared as a number; a value of 1 sends the FTP user name
						// and password as HTTP credentials, and a non-numeric value throws into
						// the catch.
						if (Conversions.ToDouble(MyProject.Forms.FormMain.HTTPAuth) == 1)
						{
							request.Credentials = new NetworkCredential(MyProject.Forms.FormMain.FTPUserName, MyProject.Forms.FormMain.FTPPassword);
						}
						// HttpWebRequest.Timeout is in milliseconds, so the ftptimeout setting is
						// read as milliseconds here.
						request.Timeout = Conversions.ToInteger(MySettingsProperty.Settings.ftptimeout);
						Stream dataStream = request.GetResponse().GetResponseStream();
						var reader = new StreamReader(dataStream, System.Text.Encoding.UTF8);
						var EPGinfo = new System.Xml.XmlDocument();
						EPGinfo.XmlResolver = null;
						EPGinfo.LoadXml(reader.ReadToEnd());
						reader.Close();
						string Picon;
						// Picon files are named after the channel name when mainpicontype is
						// "Name", otherwise after the raw stream reference; a missing file shows
						// FormMain.NoImage.
						if (Operators.CompareString(MySettingsProperty.Settings.mainpicontype, "Name", false) == 0)
						{
							Picon = MySettingsProperty.Settings.bouqueteditorpath + "/Picons/" + MySettingsProperty.Settings.mainpiconstyle + "/" + MySettingsProperty.Settings.mainpicontype + "/" + MyProject.Forms.FormStream.ChannelName + ".png";
							if (File.Exists(Picon))
							{
								P_Picon.Image = MyProject.Forms.FormMain.OpenImage(Picon);
							}
							else
							{
								P_Picon.Image = MyProject.Forms.FormMain.NoImage;
							}
						}
						else
						{
							Picon = MySettingsProperty.Settings.bouqueteditorpath + "/Picons/" + MySettingsProperty.Settings.mainpiconstyle + "/" + MySettingsProperty.Settings.mainpicontype + "/" + MyProject.Forms.FormStream.Reference + ".png";
							if (File.Exists(Picon))
							{
								P_Picon.Image = MyProject.Forms.FormMain.OpenImage(Picon);
							}
							else
							{
								P_Picon.Image = MyProject.Forms.FormMain.NoImage;
							}
						}
						LB_ChannelName.Text = MyProject.Forms.FormStream.ChannelName;
						// Empty e2eventstart text goes to the placeholder branch. A text of "None"
						// also enters this branch; its integer conversion below then throws and
						// the catch shows placeholders. A reply without the element gives a null
						// Item(0) and also lands in the catch.
						if (Operators.CompareString(EPGinfo.GetElementsByTagName("e2eventstart").Item(0).InnerText, "", false) != 0 || Operators.CompareString(EPGinfo.GetElementsByTagName("e2eventstart").Item(0).InnerText, "None", false) == 0)
						{
							CurrentDuration = Conversions.ToInteger(EPGinfo.GetElementsByTagName("e2eventduration").Item(0).InnerText);
							CurrentTimeStamp = Conversions.ToInteger(EPGinfo.GetElementsByTagName("e2eventstart").Item(0).InnerText);
							// Example: start 1000 and duration 1800 give an end of 2800; a
							// receiver time of 2000 leaves CurrentRemain = 800 seconds.
							int CurrentEnd = checked(CurrentTimeStamp + CurrentDuration);
							CurrentRemain = checked((int)Math.Round(CurrentEnd - Conversions.ToDouble(EPGinfo.GetElementsByTagName("e2eventcurrenttime").Item(0).InnerText)));
							LB_CurrentEventTime.Text = GetDateFromTimestamp(CurrentTimeStamp).ToString("HH:mm") + " - " + GetDateFromTimestamp(CurrentEnd).ToString("HH:mm");
							LB_CurrentEvent.Text = EPGinfo.GetElementsByTagName("e2eventtitle").Item(0).InnerText;
							// Math.Round rounds halves to even, so 800 s gives 13 min, 90 s gives
							// 2 and 150 s also gives 2.
							int LeftMin = checked((int)Math.Round(Math.Round(CurrentRemain / 60d)));
							// Val("0") is 0, so under 30 seconds left, or an event already past
							// its end, shows "( <1min )".
							if (LeftMin <= Conversion.Val("0"))
							{
								LB_CurrentLeft.Text = "( <1min )";
							}
							else
							{
								LB_CurrentLeft.Text = "( +" + Conversions.ToString(LeftMin) + "min )";
							}
							// Width is MaxSize / duration * elapsed: MaxSize 1118, duration 1800
							// and 1000 s elapsed give 621.1, which the integer conversion rounds
							// to 621.
							string barwidth = Conversions.ToString(Conversions.ToDouble(MaxSize) / CurrentDuration * checked(CurrentDuration - CurrentRemain));
							int bwidth = Conversions.ToInteger(barwidth);
							var barsize = new Size(bwidth, P_EventBar.Size.Height);
							P_EventBar.Size = barsize;
							// FormEPGBar receives the size computed against this form's MaxSize
							// and bar height; UpdateInfobar later recomputes it against
							// FormEPGBar's own MaxSize and height.
							MyProject.Forms.FormEPGBar.LB_EventRemain.Text = LB_CurrentLeft.Text;
							MyProject.Forms.FormEPGBar.P_EventBar.Size = barsize;
							MyProject.Forms.FormEPGBar.LB_EventName.Text = EPGinfo.GetElementsByTagName("e2eventtitle").Item(0).InnerText;
							MyProject.Forms.FormEPGBar.LB_EventDescription.Text = EPGinfo.GetElementsByTagName("e2eventdescriptionextended").Item(0).InnerText;
							//NextEvent load
							request = (HttpWebRequest)WebRequest.Create(MyProject.Forms.FormMain.httpType + @"://" + MyProject.Forms.FormMain.HTTPIP + @":" + MyProject.Forms.FormMain.HTTPPort + @"/web/epgservicenext?sRef=" + MyProject.Forms.FormStream.Reference.Replace("_", ":") + ":");
							if (Conversions.ToDouble(MyProject.Forms.FormMain.HTTPAuth) == 1)
							{
								request.Credentials = new NetworkCredential(MyProject.Forms.FormMain.FTPUserName, MyProject.Forms.FormMain.FTPPassword);
							}
							request.Timeout = Conversions.ToInteger(MySettingsProperty.Settings.ftptimeout);
							dataStream = request.GetResponse().GetResponseStream();
							reader = new StreamReader(dataStream, System.Text.Encoding.UTF8);
							EPGinfo.LoadXml(reader.ReadToEnd());
							reader.Close();
							NextDuration = Conversions.ToInteger(EPGinfo.GetElementsByTagName("e2eventduration").Item(0).InnerText);
							NextRemain = Conversions.ToInteger(EPGinfo.GetElementsByTagName("e2eventduration").Item(0).InnerText);
							NextTimeStamp = Conversions.ToInteger(EPGinfo.GetElementsByTagName("e2eventstart").Item(0).InnerText);
							int NextEnd = checked(NextTimeStamp + NextDuration);
							LB_NextEventTime.Text = GetDateFromTimestamp(NextTimeStamp).ToString("HH:mm") + " - " + GetDateFromTimestamp(NextEnd).ToString("HH:mm");
							LB_NextEvent.Text = EPGinfo.GetElementsByTagName("e2eventtitle").Item(0).InnerText;
							// Shows the whole length of the next event, e.g. 3600 s becomes "(
							// 60min )".
							int NextLeftMin = checked((int)Math.Round(Math.Round(NextDuration / 60d)));
							LB_NextLeft.Text = "( " + Conversions.ToString(NextLeftMin) + "min )";
							LB_DateTime.Text = System.DateTime.Now.ToString("dd.MM.yyyy - HH:mm");
						}
						else
						{
							// With no current event, both bars collapse to zero width and every
							// label falls back to localized NoEPG text or dashes.
							LB_DateTime.Text = System.DateTime.Now.ToString("dd.MM.yyyy - HH:mm");
							LB_CurrentEventTime.Text = "-- - --";
							LB_CurrentEvent.Text = MyProject.Forms.FormMain.Language.GetString("NoEPG");
							LB_CurrentLeft.Text = "( --- )";
							LB_NextEventTime.Text = "-- - --";
							LB_NextEvent.Text = MyProject.Forms.FormMain.Language.GetString("NoEPG");
							MyProject.Forms.FormEPGBar.LB_EventName.Text = LB_CurrentEvent.Text;
							MyProject.Forms.FormEPGBar.LB_EventDescription.Text = MyProject.Forms.FormMain.Language.GetString("NoEPG");
							MyProject.Forms.FormEPGBar.LB_EventRemain.Text = "( --- )";
							MyProject.Forms.FormEPGBar.P_EventBar.Size = new Size(0, MyProject.Forms.FormEPGBar.P_EventBar.Size.Height);
							LB_NextLeft.Text = "( --- )";
							P_EventBar.Size = new Size(0, 0);
						}
						// FormStream's update timer is switched on only when this branch completes
						// without an exception; the catch leaves it as it was.
						MyProject.Forms.FormStream.TI_Update.Enabled = true;
					}
					catch (Exception ex)
					{
						LB_DateTime.Text = System.DateTime.Now.ToString("dd.MM.yyyy - HH:mm");
						LB_CurrentEventTime.Text = "-- - --";
						LB_CurrentEvent.Text = MyProject.Forms.FormMain.Language.GetString("NoEPG");
						LB_CurrentLeft.Text = "( --- )";
						LB_NextEventTime.Text = "-- - --";
						LB_NextEvent.Text = MyProject.Forms.FormMain.Language.GetString("NoEPG");
						MyProject.Forms.FormEPGBar.LB_EventName.Text = LB_CurrentEvent.Text;
						MyProject.Forms.FormEPGBar.LB_EventRemain.Text = "( --- )";
						MyProject.Forms.FormEPGBar.LB_EventDescription.Text = MyProject.Forms.FormMain.Language.GetString("NoEPG");
						MyProject.Forms.FormEPGBar.P_EventBar.Size = new Size(0, MyProject.Forms.FormEPGBar.P_EventBar.Size.Height);
						LB_NextLeft.Text = "( --- )";
						P_EventBar.Size = new Size(0, 0);
					}
				}
				else
				{
					try
					{
						CertificateOverride co = new CertificateOverride();
						ServicePointManager.ServerCertificateValidationCallback = co.RemoteCertificateValidationCallback;
						// This path reads an HTML page from /cgi-bin/channelinfo instead of XML.
						HttpWebRequest request = (HttpWebRequest)WebRequest.Create(MyProject.Forms.FormMain.httpType + @"://" + MyProject.Forms.FormMain.HTTPIP + @":" + MyProject.Forms.FormMain.HTTPPort + @"/cgi-bin/channelinfo");
						if (Conversions.ToDouble(MyProject.Forms.FormMain.HTTPAuth) == 1)
						{
							request.Credentials = new NetworkCredential(MyProject.Forms.FormMain.FTPUserName, MyProject.Forms.FormMain.FTPPassword);
						}
						request.Timeout = Conversions.ToInteger(MySettingsProperty.Settings.ftptimeout);
						Stream dataStream = request.GetResponse().GetResponseStream();
						var reader = new StreamReader(dataStream, System.Text.Encoding.UTF8);
						// The page is written to a temporary file so the hidden WebBrowser can
						// parse it into a DOM by navigating to a local path.
						string tmpfile = System.IO.Path.GetTempFileName();
						var sw = new StreamWriter(tmpfile, false, System.Text.Encoding.UTF8);
						sw.Write(reader.ReadToEnd());
						sw.Close();
						reader.Close();
						// Cleared first because DocumentCompleted only appends, so entries from a
						// previous channel would otherwise shift every index.
						EPGDetails.Clear();
						EPGBrowser.Navigate(tmpfile);
						// DoEvents pumps the message loop so DocumentCompleted can fire on this UI
						// thread; other UI events, including timers, can run re-entrantly while
						// waiting.
						while (EPGBrowser.ReadyState != WebBrowserReadyState.Complete)
						{
							System.Windows.Forms.Application.DoEvents();
						}
						if (Operators.CompareString(MySettingsProperty.Settings.mainpicontype, "Name", false) == 0)
						{
							P_Picon.Image = MyProject.Forms.FormMain.OpenImage(MySettingsProperty.Settings.bouqueteditorpath + "/Picons/" + MySettingsProperty.Settings.mainpiconstyle + "/" + MySettingsProperty.Settings.mainpicontype + "/" + MyProject.Forms.FormStream.ChannelName + ".png");
						}
						else
						{
							P_Picon.Image = MyProject.Forms.FormMain.OpenImage(MySettingsProperty.Settings.bouqueteditorpath + "/Picons/" + MySettingsProperty.Settings.mainpiconstyle + "/" + MySettingsProperty.Settings.mainpicontype + "/" + MyProject.Forms.FormStream.Reference + ".png");
						}
						LB_ChannelName.Text = MyProject.Forms.FormStream.ChannelName;
						LB_DateTime.Text = System.DateTime.Now.ToString("dd.MM.yyyy - HH:mm");
						// The code reads EPGDetails as [0] current start, [1] title, [2]
						// description, [3] current end and next start, [4] next title, [Count-2]
						// current length in minutes and [Count-1] next length. With three or four
						// entries, reading [3] or [4] throws and the catch shows placeholders.
						if (EPGDetails.Count > 2)
						{
							// Both values are parsed from "HH:mm" text, so they share today's date
							// and whole minutes: an end of "21:15" at 20:47 leaves 28 minutes. An
							// end past midnight, such as "00:10" at 23:50, gives a negative span.
							var CurrentEventEnd = System.DateTime.Parse(EPGDetails[3]);
							var Now = System.DateTime.Parse(System.DateTime.Now.ToString("HH:mm"));
							var CurrentLeftSpan = CurrentEventEnd.Subtract(Now);
							// The next event's end is the current end plus its length: 21:15 plus
							// "45" gives 22:00.
							CurrentEventEnd = CurrentEventEnd.AddMinutes(Conversions.ToDouble(EPGDetails[checked(EPGDetails.Count - 1)]));
							LB_CurrentEventTime.Text = EPGDetails[0] + " - " + EPGDetails[3];
							LB_CurrentEvent.Text = EPGDetails[1];
							MyProject.Forms.FormEPGBar.LB_EventName.Text = EPGDetails[1];
							MyProject.Forms.FormEPGBar.LB_EventDescription.Text = EPGDetails[2];
							if (checked(CurrentLeftSpan.Minutes + CurrentLeftSpan.Hours * 60) <= 0)
							{
								LB_CurrentLeft.Text = "( <1min )";
							}
							else
							{
								LB_CurrentLeft.Text = "( +" + Conversions.ToString(checked(CurrentLeftSpan.Minutes + CurrentLeftSpan.Hours * 60)) + "min )";
							}
							// Width is MaxSize / length * elapsed minutes: MaxSize 1118, length 60
							// and 28 minutes left give 1118 / 60 * 32 = 596.3, which rounds to
							// 596.
							string barwidth = Conversions.ToString(checked(Conversions.ToDouble(MaxSize) / Conversions.ToDouble(EPGDetails[EPGDetails.Count - 2]) * (Conversions.ToDouble(EPGDetails[EPGDetails.Count - 2]) - (CurrentLeftSpan.Minutes + CurrentLeftSpan.Hours * 60))));
							int bwidth = Conversions.ToInteger(barwidth);
							var barsize = new Size(bwidth, P_EventBar.Size.Height);
							P_EventBar.Size = barsize;
							MyProject.Forms.FormEPGBar.P_EventBar.Size = barsize;
							MyProject.Forms.FormEPGBar.LB_EventRemain.Text = LB_CurrentLeft.Text;
							LB_NextEventTime.Text = EPGDetails[3] + " - " + CurrentEventEnd.ToString("HH:mm");
							LB_NextEvent.Text = EPGDetails[4];
							LB_NextLeft.Text = "( " + EPGDetails[checked(EPGDetails.Count - 1)] + "min )";
							// The temporary page file is deleted only after its entries have been
							// used on this path.
							System.IO.File.Delete(tmpfile);
						}
						else
						{
							LB_DateTime.Text = System.DateTime.Now.ToString("dd.MM.yyyy - HH:mm");
							LB_CurrentEventTime.Text = "-- - --";
							LB_CurrentEvent.Text = MyProject.Forms.FormMain.Language.GetString("NoEPG");
							LB_CurrentLeft.Text = "( --- )";
							LB_NextEventTime.Text = "-- - --";
							LB_NextEvent.Text = MyProject.Forms.FormMain.Language.GetString("NoEPG");
							MyProject.Forms.FormEPGBar.LB_EventName.Text = LB_CurrentEvent.Text;
							MyProject.Forms.FormEPGBar.LB_EventDescription.Text = MyProject.Forms.FormMain.Language.GetString("NoEPG");
							MyProject.Forms.FormEPGBar.LB_EventRemain.Text = "( --- )";
							MyProject.Forms.FormEPGBar.P_EventBar.Size = new Size(0, MyProject.Forms.FormEPGBar.P_EventBar.Size.Height);
							LB_NextLeft.Text = "( --- )";
							P_EventBar.Size = new Size(0, 0);
						}
						MyProject.Forms.FormStream.TI_Update.Enabled = true;
					}
					catch (Exception ex)
					{
						LB_DateTime.Text = System.DateTime.Now.ToString("dd.MM.yyyy - HH:mm");
						LB_CurrentEventTime.Text = "-- - --";
						LB_CurrentEvent.Text = MyProject.Forms.FormMain.Language.GetString("NoEPG");
						LB_CurrentLeft.Text = "( --- )";
						LB_NextEventTime.Text = "-- - --";
						LB_NextEvent.Text = MyProject.Forms.FormMain.Language.GetString("NoEPG");
						MyProject.Forms.FormEPGBar.LB_EventName.Text = LB_CurrentEvent.Text;
						MyProject.Forms.FormEPGBar.LB_EventDescription.Text = MyProject.Forms.FormMain.Language.GetString("NoEPG");
						MyProject.Forms.FormEPGBar.LB_EventRemain.Text = "( --- )";
						MyProject.Forms.FormEPGBar.P_EventBar.Size = new Size(0, MyProject.Forms.FormEPGBar.P_EventBar.Size.Height);
						LB_NextLeft.Text = "( --- )";
						P_EventBar.Size = new Size(0, 0);
					}
				}
			}
			catch (Exception ex)
			{
				MyProject.Forms.FormMain.ErrorLog("InfoBarDataError", ex.ToString());
				Interaction.MsgBox(MyProject.Forms.FormMain.Language.GetString("InfoBarDataError"), MsgBoxStyle.Critical, MyProject.Forms.FormMain.Language.GetString("Error"));
			}
		}
		/// <summary>
		/// Refreshes the remaining time, both progress bars and the clock from local time without a
		/// network call, and calls LoadData only once the stored current event has ended. When
		/// infobareventchange is set, it also enables FormStream's fade-in timer so the new event
		/// is shown.
		/// </summary>
		public void UpdateInfobar()
		{
			try
			{
				string barwidth;
				if (Operators.CompareString(MyProject.Forms.FormMain.BoxType, "E2", false) == 0)
				{
					// The local clock is converted to Unix seconds, so remaining time now follows
					// the PC clock rather than the receiver's time used in LoadData.
					TimestampNow = GetTimestamp(System.DateTime.Now);
					// With start 1000 and duration 1800, any time after 2800 triggers a reload; at
					// exactly 2800 the bar is still updated.
					if (TimestampNow > checked(CurrentTimeStamp + CurrentDuration))
					{
						LoadData();
						if (MySettingsProperty.Settings.infobareventchange)
						{
							MyProject.Forms.FormStream.Ti_InfoBarFadeIn.Enabled = true;
						}
					}
					else
					{
						TimestampNow = checked(CurrentTimeStamp + CurrentDuration - TimestampNow);
						int LeftMin = checked((int)Math.Round(Math.Round(TimestampNow / 60d)));
						if (LeftMin <= Conversion.Val("0"))
						{
							LB_CurrentLeft.Text = "( <1min )";
						}
						else
						{
							LB_CurrentLeft.Text = "( +" + Conversions.ToString(LeftMin) + "min )";
						}
						barwidth = Conversions.ToString(Conversions.ToDouble(MaxSize) / CurrentDuration * checked(CurrentDuration - TimestampNow));
						int bwidth = Conversions.ToInteger(barwidth);
						var barsize = new Size(bwidth, P_EventBar.Size.Height);
						P_EventBar.Size = barsize;
						// FormEPGBar's bar is scaled by its own MaxSize, so the two bars can
						// differ in full width but show the same fraction.
						barwidth = Conversions.ToString(Conversions.ToDouble(MyProject.Forms.FormEPGBar.MaxSize) / CurrentDuration * checked(CurrentDuration - TimestampNow));
						int bwidth2 = Conversions.ToInteger(barwidth);
						var barsize2 = new Size(bwidth2, MyProject.Forms.FormEPGBar.P_EventBar.Size.Height);
						MyProject.Forms.FormEPGBar.P_EventBar.Size = barsize2;
						MyProject.Forms.FormEPGBar.LB_EventRemain.Text = LB_CurrentLeft.Text;
						LB_DateTime.Text = System.DateTime.Now.ToString("dd.MM.yyyy - HH:mm");
					}
				}
				else
				{
					// At least four entries are needed because [3] is read; with fewer, nothing is
					// refreshed.
					if (EPGDetails.Count <= 3)
					{
						return;
					}
					var CurrentEventEnd = System.DateTime.Parse(EPGDetails[3]);
					var Now = System.DateTime.Parse(System.DateTime.Now.ToString("HH:mm"));
					var CurrentLeftSpan = CurrentEventEnd.Subtract(Now);
					// Only the Minutes component is tested: a span of -5 minutes reloads, while
					// exactly -1 hour has Minutes 0 and goes to the else branch, which then shows
					// "( <1min )".
					if (CurrentLeftSpan.Minutes < 0)
					{
						LoadData();
						if (MySettingsProperty.Settings.infobareventchange)
						{
							MyProject.Forms.FormStream.Ti_InfoBarFadeIn.Enabled = true;
						}
					}
					else
					{
						if (checked(CurrentLeftSpan.Minutes + CurrentLeftSpan.Hours * 60) <= 0)
						{
							LB_CurrentLeft.Text = "( <1min )";
						}
						else
						{
							LB_CurrentLeft.Text = "( +" + Conversions.ToString(checked(CurrentLeftSpan.Minutes + CurrentLeftSpan.Hours * 60)) + "min )";
						}
						// Same formula as in LoadData, recomputed with the current minute so the
						// bar grows as the event runs.
						barwidth = Conversions.ToString(checked(Conversions.ToDouble(MaxSize) / Conversions.ToDouble(EPGDetails[EPGDetails.Count - 2]) * (Conversions.ToDouble(EPGDetails[EPGDetails.Count - 2]) - (CurrentLeftSpan.Minutes + CurrentLeftSpan.Hours * 60))));
						int bwidth = Conversions.ToInteger(barwidth);
						var barsize = new Size(bwidth, P_EventBar.Size.Height);
						P_EventBar.Size = barsize;
						barwidth = Conversions.ToString(checked(Conversions.ToDouble(MyProject.Forms.FormEPGBar.MaxSize) / Conversions.ToDouble(EPGDetails[EPGDetails.Count - 2]) * (Conversions.ToDouble(EPGDetails[EPGDetails.Count - 2]) - (CurrentLeftSpan.Minutes + CurrentLeftSpan.Hours * 60))));
						int bwidth2 = Conversions.ToInteger(barwidth);
						var barsize2 = new Size(bwidth2, MyProject.Forms.FormEPGBar.P_EventBar.Size.Height);
						MyProject.Forms.FormEPGBar.P_EventBar.Size = barsize2;
						MyProject.Forms.FormEPGBar.LB_EventRemain.Text = LB_CurrentLeft.Text;
						LB_DateTime.Text = System.DateTime.Now.ToString("dd.MM.yyyy - HH:mm");
					}
				}
			}
			catch (Exception ex)
			{
				MyProject.Forms.FormMain.ErrorLog("InfoBarDataUpdateError", ex.ToString());
				Interaction.MsgBox(MyProject.Forms.FormMain.Language.GetString("InfoBarDataUpdateError"), MsgBoxStyle.Critical, MyProject.Forms.FormMain.Language.GetString("Error"));
			}
		}
		/// <summary>
		/// Adds the seconds to 1970-01-01 and then the local UTC offset for that instant, giving
		/// local wall time; with a +1 h offset, 3600 gives 02:00 on that day. Zero returns the
		/// epoch without the offset.
		/// </summary>
		public System.DateTime GetDateFromTimestamp(int unixTimestamp)
		{
			var start = new System.DateTime(1970, 1, 1, 0, 0, 0);
			var TZ = TimeZone.CurrentTimeZone;
			if (unixTimestamp == 0)
			{
				return start;
			}
			System.DateTime result = start.Add(new TimeSpan(0, 0, unixTimestamp));
			result = result.Add(TZ.GetUtcOffset(result));
			return result;
		}
		/// <summary>
		/// Same epoch arithmetic without any offset, so the result is UTC wall time in an
		/// unspecified DateTimeKind; zero returns the epoch.
		/// </summary>
		public System.DateTime GetTimeFromTimestamp(int unixTimestamp)
		{
			var start = new System.DateTime(1970, 1, 1, 0, 0, 0);
			if (unixTimestamp == 0)
			{
				return start;
			}
			System.DateTime result = start.Add(new TimeSpan(0, 0, unixTimestamp));
			return result;
		}
		/// <summary>
		/// ToUniversalTime treats local and unspecified values as local time before subtracting the
		/// epoch. The absolute value makes dates before 1970 positive, and seconds beyond the int
		/// range throw an OverflowException from the checked cast.
		/// </summary>
		public static int GetTimestamp(System.DateTime FromDateTime)
		{
			var epoch = new System.DateTime(1970, 1, 1, 0, 0, 0);
			FromDateTime = FromDateTime.ToUniversalTime();
			TimeSpan toNow = FromDateTime.Subtract(epoch);
			return checked((int)Math.Round(Math.Abs(toNow.TotalSeconds)));
		}
		/// <summary>
		/// Filled only by EPGBrowser_DocumentCompleted and cleared by LoadData before each
		/// navigation; UpdateInfobar reads it on non-"E2" boxes.
		/// </summary>
		private List<string> EPGDetails;
		/// <summary>
		/// Appends every span text in document order, then each td text ending in ")" with all
		/// parentheses removed, so "(45)" becomes "45". This is why the event lengths sit at the
		/// end of the list.
		/// </summary>
		private void EPGBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			foreach (HtmlElement span in EPGBrowser.Document.GetElementsByTagName("span"))
				EPGDetails.Add(span.InnerText);

			foreach (HtmlElement td in EPGBrowser.Document.GetElementsByTagName("td"))
			{
				if (td.InnerText.EndsWith(")"))
				{
					EPGDetails.Add(td.InnerText.Replace("(", "").Replace(")", ""));
				}
			}
		}
		/// <summary>
		/// DoEvents lets pending messages such as painting run before the blocking skin and network
		/// work, and the skin must load before the data because MaxSize and the label layout come
		/// from it.
		/// </summary>
		private void FormInfoBar_Load(object sender, EventArgs e)
		{
			System.Windows.Forms.Application.DoEvents();
			LoadInfobar();
			LoadData();
		}
	}
}
