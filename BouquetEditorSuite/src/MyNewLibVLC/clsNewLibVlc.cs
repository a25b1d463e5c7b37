/*
 * Declares the native entry points of tools\vlc\libvlc.dll that the MyNewLibVLC wrappers call.
 * Every handle crosses as an opaque IntPtr, which the wrappers store and later pass back to the
 * matching release function. Strings are marshalled as ANSI char pointers. None of these
 * declarations takes an error record, unlike those in clsOldLibVlc.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BouquetEditorSuite.MyNewLibVLC {
    internal class clsNewLibVlc {
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_audio_get_track_count")]
        public static extern int libvlc_audio_get_track_count(System.IntPtr player);
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_audio_get_volume")]
        public static extern int libvlc_audio_get_volume(System.IntPtr player);
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_audio_set_track")]
        public static extern void libvlc_audio_set_track(System.IntPtr player, int i_track);
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_audio_set_volume")]
        internal static extern void libvlc_audio_set_volume(System.IntPtr player, int i_volume);
        /// <summary>
        /// Takes a file-system path; VlcMedia uses it when the string holds no "://".
        /// </summary>
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_media_new_path")]
        public static extern System.IntPtr libvlc_media_new_path(System.IntPtr p_instance, [MarshalAs(UnmanagedType.LPStr)] string psz_mrl);
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_media_new_location")]
        public static extern System.IntPtr libvlc_media_new_location(System.IntPtr p_instance, [MarshalAs(UnmanagedType.LPStr)] string psz_mrl);
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_media_player_new_from_media")]
        public static extern System.IntPtr libvlc_media_player_new_from_media(System.IntPtr media);
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_media_player_play")]
        public static extern void libvlc_media_player_play(System.IntPtr player);
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_media_player_release")]
        public static extern void libvlc_media_player_release(System.IntPtr player);
        /// <summary>
        /// Binds video output to a window handle; VlcMediaPlayer.Drawable calls it before storing
        /// the handle.
        /// </summary>
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_media_player_set_hwnd")]
        public static extern void libvlc_media_player_set_hwnd(System.IntPtr player, System.IntPtr drawable);
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_media_player_stop")]
        public static extern void libvlc_media_player_stop(System.IntPtr player);
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_media_release")]
        public static extern void libvlc_media_release(System.IntPtr p_meta_desc);
        /// <summary>
        /// argc must match the number of strings in argv. VlcInstance passes args.Length, and each
        /// string is marshalled as an ANSI pointer in a native array.
        /// </summary>
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_new")]
        public static extern System.IntPtr libvlc_new(int argc, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPStr)] string[] argv);
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_release")]
        public static extern void libvlc_release(System.IntPtr instance);
    }
}
