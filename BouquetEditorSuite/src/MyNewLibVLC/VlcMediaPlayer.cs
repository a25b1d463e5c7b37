/*
 * Drives one native media player created from a VlcMedia handle, forwarding play, stop, volume,
 * audio-track and output-window calls through clsNewLibVlc. Two private flags, playing and paused,
 * are set by Play and Stop, and they alone decide IsPlaying, IsPaused and IsStopped; the native
 * player is never asked for its state. Dispose releases the player handle, so it has to come after
 * every other call.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;

namespace BouquetEditorSuite.MyNewLibVLC {
    internal class VlcMediaPlayer : IDisposable {
        private IntPtr m_drawable;
        private IntPtr m_size;
        internal IntPtr Handle;
        private bool paused;
        private bool playing;

        public VlcMediaPlayer(VlcMedia media) {
            this.Handle = clsNewLibVlc.libvlc_media_player_new_from_media(media.Handle);
        }
        #region IDisposable Implementation
        public void Dispose() {
            clsNewLibVlc.libvlc_media_player_release(this.Handle);
        }
        #endregion


        public int getVolume() {
            int result;
            // Any managed exception from the call, such as a DLL or entry point that cannot be
            // found, is recorded on the VB error object and cleared at once, and -1 is returned
            // instead.
            try {
                result = clsNewLibVlc.libvlc_audio_get_volume(this.Handle);
            } catch (Exception exception) {
                ProjectData.SetProjectError(exception);
                result = -1;
                ProjectData.ClearProjectError();
            }
            return result;
        }
        public void Play() {
            clsNewLibVlc.libvlc_media_player_play(this.Handle);
            // The flags change only after the native call returns, so an exception from it leaves
            // the earlier state in place.
            this.playing = true;
            this.paused = false;
        }
        public void SetAudioTrack(int tracknr) {
            try {
                clsNewLibVlc.libvlc_audio_set_track(this.Handle, tracknr);
            } catch (Exception exception) {
                ProjectData.SetProjectError(exception);
                ProjectData.ClearProjectError();
            }
        }
        public void setVolume(int value) {
            clsNewLibVlc.libvlc_audio_set_volume(this.Handle, value);
        }
        public void Stop() {
            clsNewLibVlc.libvlc_media_player_stop(this.Handle);
            this.playing = false;
            this.paused = false;
        }
        public int TrackCount() {
            int result;
            try {
                result = clsNewLibVlc.libvlc_audio_get_track_count(this.Handle);
            } catch (Exception exception) {
                ProjectData.SetProjectError(exception);
                result = -1;
                ProjectData.ClearProjectError();
            }
            return result;
        }
        public IntPtr Drawable {
            get {
                return this.m_drawable;
            }
            // The window handle is handed to the player before it is stored, so Drawable reports
            // the last handle actually passed on.
            set {
                clsNewLibVlc.libvlc_media_player_set_hwnd(this.Handle, value);
                this.m_drawable = value;
            }
        }
        public bool IsPaused {
            get {
                // This is true only when playing and paused are both set; after Play sets playing
                // to true and paused to false, it is false and IsPlaying is true.
                return !(!this.playing || !this.paused);
            }
        }
        public bool IsPlaying {
            get {
                return !(!this.playing || this.paused);
            }
        }
        public bool IsStopped {
            get {
                return !this.playing;
            }
        }
    }
}
