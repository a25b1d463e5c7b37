/*
 * Reads VLC's install directory from the local machine registry, choosing the key by
 * OS.GetOSType(), and returns an empty string when the key is missing.
 */
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;

namespace BouquetEditorSuite.MyLibVLC
{
    public class VlcHelpers
    {
        public static string QueryVlcInstallPath
        {
            get
            {
                RegistryKey regKey;
                if (OS.GetOSType() == OS.OSType.Is32Bit)
                {
                    regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\VideoLAN\VLC");
                }
                else
                {
                    // Every OS type other than Is32Bit reads the Wow6432Node path.
                    regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\VideoLAN\VLC");
                }
                if (regKey is null)
                {
                    return "";
                }
                else
                {
                    // If InstallDir is absent, the default passed to GetValue also yields an empty
                    // string.
                    return Conversions.ToString(regKey.GetValue("InstallDir", ""));
                }
            }
        }
    }
}
