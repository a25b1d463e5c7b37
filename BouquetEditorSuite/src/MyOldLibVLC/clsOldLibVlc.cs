/*
 * Declares the older libvlc.dll entry points used by MyOldLibVLC, loaded from tools\vlc like the
 * newer set. Most calls take a libvlc_exception_t by reference, which the library fills when it
 * fails. Callers first prepare the record with libvlc_exception_init, then test it with
 * libvlc_exception_raised and read libvlc_exception_get_message. The three release functions take
 * no record. Handles are opaque IntPtr values, and strings are ANSI char pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace BouquetEditorSuite.MyOldLibVLC {
    internal class clsOldLibVlc {
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_audio_get_track_count")]
        public static extern int libvlc_audio_get_track_count(System.IntPtr player, ref libvlc_exception_t ex);
        /// <summary>
        /// The first argument is an instance handle, not a player; VlcMediaPlayer.getVolume and
        /// setVolume pass VlcInstance.Handle.
        /// </summary>
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_audio_get_volume")]
        public static extern int libvlc_audio_get_volume(System.IntPtr instance, ref libvlc_exception_t p_exception);
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_audio_set_track")]
        public static extern void libvlc_audio_set_track(System.IntPtr player, int i_track, ref libvlc_exception_t ex);
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_audio_set_volume")]
        internal static extern void libvlc_audio_set_volume(System.IntPtr instance, int i_volume, ref libvlc_exception_t p_exception);
        /// <summary>
        /// One constructor serves both local paths and addresses, unlike the newer set's separate
        /// path and location calls.
        /// </summary>
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_media_new")]
        public static extern System.IntPtr libvlc_media_new(System.IntPtr p_instance, [MarshalAs(UnmanagedType.LPStr)] string psz_mrl, ref libvlc_exception_t p_e);
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_media_player_new_from_media")]
        public static extern System.IntPtr libvlc_media_player_new_from_media(System.IntPtr media, ref libvlc_exception_t ex);
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_media_player_play")]
        public static extern void libvlc_media_player_play(System.IntPtr player, ref libvlc_exception_t ex);
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_media_player_release")]
        public static extern void libvlc_media_player_release(System.IntPtr player);
        /// <summary>
        /// The returned buffer belongs to the library, so it is read as a pointer and copied, not
        /// freed by the runtime.
        /// </summary>
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_exception_get_message")]
        public static extern System.IntPtr libvlc_exception_get_message(ref libvlc_exception_t p_exception);
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_exception_init")]
        public static extern void libvlc_exception_init(ref libvlc_exception_t p_exception);
        /// <summary>
        /// Returns nonzero when the record holds an error; VlcException.IsRaised maps that to true.
        /// </summary>
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_exception_raised")]
        public static extern int libvlc_exception_raised(ref libvlc_exception_t p_exception);
        /// <summary>
        /// Binds video output to the given drawable handle and reports failure through the record,
        /// which the Drawable setter checks before storing the handle.
        /// </summary>
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_media_player_set_drawable")]
        public static extern void libvlc_media_player_set_drawable(System.IntPtr player, System.IntPtr drawable, ref libvlc_exception_t p_e);
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_media_player_stop")]
        public static extern void libvlc_media_player_stop(System.IntPtr player, ref libvlc_exception_t ex);
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_media_release")]
        public static extern void libvlc_media_release(System.IntPtr p_meta_desc);
        /// <summary>
        /// argc must match argv's length. Each string goes over as an ANSI pointer in a native
        /// array, and errors land in ex.
        /// </summary>
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_new")]
        public static extern System.IntPtr libvlc_new(int argc, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPStr)] string[] argv, ref libvlc_exception_t ex);
        [DllImport("tools\\vlc\\libvlc.dll", EntryPoint="libvlc_release")]
        public static extern void libvlc_release(System.IntPtr instance);
    }
}
