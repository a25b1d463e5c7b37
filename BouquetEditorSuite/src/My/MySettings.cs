// The My.Settings class of the VB project: one user-scoped setting per name the program reads or
// writes, saved by Save() to user.config. Defaults follow the callers and the options pages.
using System.Collections.Specialized;
using System.Configuration;
using System.Drawing;

namespace BouquetEditorSuite.My
{
    internal sealed partial class MySettings : ApplicationSettingsBase
    {
        private static MySettings defaultInstance = (MySettings)Synchronized(new MySettings());

        public static MySettings Default
        {
            get { return defaultInstance; }
        }

        // Mono writes a setting that still holds its default as an empty value; assigning each value
        // again makes Save write it in full (and also writes collections changed in place).
        public override void Save()
        {
            // PropertyValues holds one SettingsPropertyValue per setting in the collection; each
            // one is handled the same way, whether or not it was changed.
            foreach (SettingsPropertyValue value in PropertyValues)
            {
                // The self-assignment goes through the SettingsPropertyValue setter, which marks
                // the value as changed (IsDirty), so the provider treats every value as new, not
                // only those the program assigned.
                value.PropertyValue = value.PropertyValue;
            }
            // The base class then passes all values to the settings provider, which writes
            // user.config; a failure there propagates to the caller of Save.
            base.Save();
        }

        // The data folder defaults to <My Documents>/BouquetEditorSuite.
        [UserScopedSetting, DefaultSettingValue("")]
        public string bouqueteditorpath
        {
            get
            {
                // An empty stored value stands for "not chosen yet"; the setting itself keeps the
                // empty string until something assigns a path.
                string path = (string)this["bouqueteditorpath"];
                // Example: stored "" gives the Personal folder plus "/BouquetEditorSuite", and
                // stored "D:/Data" is returned unchanged. The forward slash also works as a
                // separator on Windows, and callers such as LoadVolumeBar append further "/" parts
                // to this value.
                return path == "" ? System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "/BouquetEditorSuite" : path;
            }
            // The value is stored exactly as given, so assigning "" brings back the computed
            // default on the next read.
            set { this["bouqueteditorpath"] = value; }
        }

        /// <summary>
        /// Each property below reads and writes the indexer under a key equal to its own name.
        /// ApplicationSettingsBase finds settings by property name, so a key that differs from the
        /// name would fail at run time.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string languagefile { get { return (string)this["languagefile"]; } set { this["languagefile"] = value; } }
        /// <summary>
        /// The default is a one-character string; the type is string, not char, so callers get a
        /// string back.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("_")]
        public string replacechar { get { return (string)this["replacechar"]; } set { this["replacechar"] = value; } }
        [UserScopedSetting, DefaultSettingValue("HD")]
        public string mainpiconstyle { get { return (string)this["mainpiconstyle"]; } set { this["mainpiconstyle"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Reference")]
        public string mainpicontype { get { return (string)this["mainpicontype"]; } set { this["mainpicontype"] = value; } }
        [UserScopedSetting, DefaultSettingValue("E2")]
        public string mainservice { get { return (string)this["mainservice"]; } set { this["mainservice"] = value; } }
        /// <summary>
        /// The list is kept as a single comma-separated string; any reader must split it, for
        /// example "1,2,25" gives three entries.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1,2,25")]
        public string servicetypes { get { return (string)this["servicetypes"]; } set { this["servicetypes"] = value; } }
        /// <summary>
        /// Numbers such as this timeout are stored as text, so a value in user.config that is not a
        /// number only fails where a caller converts it.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("10000")]
        public string ftptimeout { get { return (string)this["ftptimeout"]; } set { this["ftptimeout"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Default")]
        public string lastprofile { get { return (string)this["lastprofile"]; } set { this["lastprofile"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string lastservicefile { get { return (string)this["lastservicefile"]; } set { this["lastservicefile"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string lastsourcefile { get { return (string)this["lastsourcefile"]; } set { this["lastsourcefile"] = value; } }
        /// <summary>
        /// A time of day kept as text in hours and minutes; nothing here checks its format.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("03:00")]
        public string epgtime { get { return (string)this["epgtime"]; } set { this["epgtime"] = value; } }
        [UserScopedSetting, DefaultSettingValue("1")]
        public string epginterval { get { return (string)this["epginterval"]; } set { this["epginterval"] = value; } }
        [UserScopedSetting, DefaultSettingValue("standby")]
        public string afterrefresh { get { return (string)this["afterrefresh"]; } set { this["afterrefresh"] = value; } }
        [UserScopedSetting, DefaultSettingValue("/tools/pngquant.exe")]
        public string pngquant { get { return (string)this["pngquant"]; } set { this["pngquant"] = value; } }
        /// <summary>
        /// LoadVolumeBar builds the skin folder as bouqueteditorpath + "/Skins/" + this value +
        /// "/". With the default it first loads &lt;data folder&gt;/Skins/Default/HD/skin.xml and
        /// switches to the SD folder when the player window is narrower than the HD background.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Default")]
        public string infobarskin { get { return (string)this["infobarskin"]; } set { this["infobarskin"] = value; } }
        [UserScopedSetting, DefaultSettingValue("4:3")]
        public string videoformat { get { return (string)this["videoformat"]; } set { this["videoformat"] = value; } }
        [UserScopedSetting, DefaultSettingValue("5")]
        public string videospacing1 { get { return (string)this["videospacing1"]; } set { this["videospacing1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("5")]
        public string videospacing2 { get { return (string)this["videospacing2"]; } set { this["videospacing2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string videolist { get { return (string)this["videolist"]; } set { this["videolist"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string videofiles { get { return (string)this["videofiles"]; } set { this["videofiles"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string vlc { get { return (string)this["vlc"]; } set { this["vlc"] = value; } }
        [UserScopedSetting, DefaultSettingValue("1")]
        public string AirVideoType { get { return (string)this["AirVideoType"]; } set { this["AirVideoType"] = value; } }
        /// <summary>
        /// Bool settings declare their defaults as the strings "True" and "False". The settings
        /// serializer turns them into bool, and the cast in the getter relies on the property type
        /// being bool.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool formeffect { get { return (bool)this["formeffect"]; } set { this["formeffect"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool isxp { get { return (bool)this["isxp"]; } set { this["isxp"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool restart { get { return (bool)this["restart"]; } set { this["restart"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool autoload { get { return (bool)this["autoload"]; } set { this["autoload"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool epgrefresh { get { return (bool)this["epgrefresh"]; } set { this["epgrefresh"] = value; } }
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool autoselectrow { get { return (bool)this["autoselectrow"]; } set { this["autoselectrow"] = value; } }
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool autoshowdetails { get { return (bool)this["autoshowdetails"]; } set { this["autoshowdetails"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool channelfilter { get { return (bool)this["channelfilter"]; } set { this["channelfilter"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool transparenterror { get { return (bool)this["transparenterror"]; } set { this["transparenterror"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool symlinktype { get { return (bool)this["symlinktype"]; } set { this["symlinktype"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool tolowername { get { return (bool)this["tolowername"]; } set { this["tolowername"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool renamedbouquetlink { get { return (bool)this["renamedbouquetlink"]; } set { this["renamedbouquetlink"] = value; } }
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool infobareventchange { get { return (bool)this["infobareventchange"]; } set { this["infobareventchange"] = value; } }
        // Options pages (FormOGeneral, FormOService, FormOPicons, FormOStream, FormOScreenshots, FormOAirVideo).
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool autosave { get { return (bool)this["autosave"]; } set { this["autosave"] = value; } }
        /// <summary>
        /// Kept as a string like the other numeric values; the getter does not check the range.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("7")]
        public string listdelete { get { return (string)this["listdelete"]; } set { this["listdelete"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool autoreload { get { return (bool)this["autoreload"]; } set { this["autoreload"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool hardreset { get { return (bool)this["hardreset"]; } set { this["hardreset"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool zapping { get { return (bool)this["zapping"]; } set { this["zapping"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool dynamicfilter { get { return (bool)this["dynamicfilter"]; } set { this["dynamicfilter"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool loadlist { get { return (bool)this["loadlist"]; } set { this["loadlist"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool exportpiconsinside { get { return (bool)this["exportpiconsinside"]; } set { this["exportpiconsinside"] = value; } }
        /// <summary>
        /// A string setting whose default is the word "none"; the getter returns whatever text was
        /// last stored.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("none")]
        public string deinterlace { get { return (string)this["deinterlace"]; } set { this["deinterlace"] = value; } }
        [UserScopedSetting, DefaultSettingValue("none")]
        public string visualization { get { return (string)this["visualization"]; } set { this["visualization"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool reconnect { get { return (bool)this["reconnect"]; } set { this["reconnect"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool savestream { get { return (bool)this["savestream"]; } set { this["savestream"] = value; } }
        /// <summary>
        /// The default of 5 matches the designer's 5000 ms for TI_InfoBarShow. FormStream_Load
        /// replaces that interval with the FormOStream delay text times 1000, for example 5 gives
        /// 5000 ms.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("5")]
        public string infobardelay { get { return (string)this["infobardelay"]; } set { this["infobardelay"] = value; } }
        [UserScopedSetting, DefaultSettingValue("jpg")]
        public string screenshotformat { get { return (string)this["screenshotformat"]; } set { this["screenshotformat"] = value; } }
        [UserScopedSetting, DefaultSettingValue("720")]
        public string screenshotresolution { get { return (string)this["screenshotresolution"]; } set { this["screenshotresolution"] = value; } }
        [UserScopedSetting, DefaultSettingValue("all")]
        public string screenshottype { get { return (string)this["screenshottype"]; } set { this["screenshottype"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool savescreenshot { get { return (bool)this["savescreenshot"]; } set { this["savescreenshot"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool deletevideofiles { get { return (bool)this["deletevideofiles"]; } set { this["deletevideofiles"] = value; } }
        /// <summary>
        /// The Size type converter parses the default text as "width, height", so this one gives
        /// 100 by 60. A stored value in another form fails when the property is read.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("100, 60")]
        public Size sdpiconsize { get { return (Size)this["sdpiconsize"]; } set { this["sdpiconsize"] = value; } }
        /// <summary>
        /// Gives 220 by 132, the same default as d3piconsize; the two settings are stored
        /// separately and can differ once assigned.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("220, 132")]
        public Size hdpiconsize { get { return (Size)this["hdpiconsize"]; } set { this["hdpiconsize"] = value; } }
        [UserScopedSetting, DefaultSettingValue("220, 132")]
        public Size d3piconsize { get { return (Size)this["d3piconsize"]; } set { this["d3piconsize"] = value; } }
        [UserScopedSetting, DefaultSettingValue("100, 60")]
        public Size thumbnailsize1 { get { return (Size)this["thumbnailsize1"]; } set { this["thumbnailsize1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("72, 50")]
        public Size thumbnailsize2 { get { return (Size)this["thumbnailsize2"]; } set { this["thumbnailsize2"] = value; } }
        /// <summary>
        /// Gives 640 by 480; videosize2 keeps the same height at a greater width.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("640, 480")]
        public Size videosize1 { get { return (Size)this["videosize1"]; } set { this["videosize1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("854, 480")]
        public Size videosize2 { get { return (Size)this["videosize2"]; } set { this["videosize2"] = value; } }
        /// <summary>
        /// The Color converter reads the default as a named color, so it is read back as the named
        /// color Black, not as an ARGB value.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Black")]
        public Color piconbgcolor { get { return (Color)this["piconbgcolor"]; } set { this["piconbgcolor"] = value; } }
        // Each networkprofiles entry holds the '†'-separated fields FormMain.LoadProfil reads.
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Default†127.0.0.1†21†root†dreambox†1†127.0.0.1†80†0†0†23†root†dreambox†0†0†0†E2†E2A†/etc/enigma2/†/etc/enigma2/†F†/var/etc/picon/†/etc/tuxbox/</string>\r\n</ArrayOfString>")]
        public StringCollection networkprofiles { get { return (StringCollection)this["networkprofiles"]; } set { this["networkprofiles"] = value; } }
        /// <summary>
        /// The default is an empty ArrayOfString, so the collection starts empty, not null, and
        /// callers can add to it without creating it first.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public StringCollection showservicecells { get { return (StringCollection)this["showservicecells"]; } set { this["showservicecells"] = value; } }
        /// <summary>
        /// Items added to the returned collection change the stored object itself. They reach
        /// user.config on the next Save because Save reassigns every value.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public StringCollection showbouquetcells { get { return (StringCollection)this["showbouquetcells"]; } set { this["showbouquetcells"] = value; } }
    }
}
