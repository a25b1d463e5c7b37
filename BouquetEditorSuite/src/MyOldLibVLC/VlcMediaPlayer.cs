/*
 * Drives one native player built from a VlcMedia handle, using the older calling style in which
 * each native call receives a fresh VlcException's error record. Play, Stop, setVolume and the
 * Drawable setter throw that exception when the record is flagged. getVolume, TrackCount and
 * SetAudioTrack catch only managed exceptions from the call. The private playing and paused flags,
 * changed by Play and Stop, alone decide IsPlaying, IsPaused and IsStopped.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;

namespace BouquetEditorSuite.MyOldLibVLC {
    internal class VlcMediaPlayer : IDisposable {
        private IntPtr m_drawable;
        internal IntPtr Handle;
        private bool paused;
        private bool playing;

        public VlcMediaPlayer(VlcMedia media) {
            var exception = new VlcException();
            this.Handle = clsOldLibVlc.libvlc_media_player_new_from_media(media.Handle, ref exception.Ex);
            if (exception.IsRaised) {
                throw exception;
            }
        }
        #region IDisposable Implementation
        public void Dispose() {
            clsOldLibVlc.libvlc_media_player_release(this.Handle);
        }
        #endregion

        /// <summary>
        /// Volume is read through the instance handle, not this player's, to match the native
        /// signature; a managed exception from the call gives -1.
        /// </summary>
        public int getVolume(VlcInstance instance) {
            var exception = new VlcException();
            int result;
            try {
                result = clsOldLibVlc.libvlc_audio_get_volume(instance.Handle, ref exception.Ex);
            } catch (Exception exception2) {
                ProjectData.SetProjectError(exception2);
                result = -1;
                ProjectData.ClearProjectError();
            }
            return result;
        }
        public void Play() {
            var exception = new VlcException();
            clsOldLibVlc.libvlc_media_player_play(this.Handle, ref exception.Ex);
            // On a flagged error the method throws before the flags below change, so the reported
            // state stays as it was.
            if (exception.IsRaised) {
                throw exception;
            }
            this.playing = true;
            this.paused = false;
        }
        public void SetAudioTrack(int tracknr) {
            var exception = new VlcException();
            try {
                clsOldLibVlc.libvlc_audio_set_track(this.Handle, tracknr, ref exception.Ex);
            } catch (Exception exception2) {
                ProjectData.SetProjectError(exception2);
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Like getVolume, this targets the passed instance's handle rather than the player's.
        /// </summary>
        public void setVolume(VlcInstance instance, int value) {
            var exception = new VlcException();
            clsOldLibVlc.libvlc_audio_set_volume(instance.Handle, value, ref exception.Ex);
            if (exception.IsRaised) {
                throw exception;
            }
        }
        public void Stop() {
            var exception = new VlcException();
            clsOldLibVlc.libvlc_media_player_stop(this.Handle, ref exception.Ex);
            if (exception.IsRaised) {
                throw exception;
            }
            this.playing = false;
            this.paused = false;
        }
        public int TrackCount() {
            var exception = new VlcException();
            int result;
            try {
                result = clsOldLibVlc.libvlc_audio_get_track_count(this.Handle, ref exception.Ex);
            } catch (Exception exception2) {
                ProjectData.SetProjectError(exception2);
                result = -1;
                ProjectData.ClearProjectError();
            }
            return result;
        }
        public IntPtr Drawable {
            get {
                return this.m_drawable;
            }
            set {
                var exception = new VlcException();
                clsOldLibVlc.libvlc_media_player_set_drawable(this.Handle, value, ref exception.Ex);
                // m_drawable is updated only when the library reports no error, so a failed set
                // leaves the old handle in Drawable.
                if (exception.IsRaised) {
                    throw exception;
                }
                this.m_drawable = value;
            }
        }
        public bool IsPaused {
            get {
                // This is true only when playing and paused are both set; after Stop both flags
                // are false, so it is false and IsStopped is true.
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
