using System;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite.MyNewLibVLC {
    /// <summary>
    /// Owns one media handle created from a local path or a network address; Dispose hands it back to the library.
    /// </summary>
    internal class VlcMedia : IDisposable {
        internal IntPtr Handle;
        public VlcMedia(VlcInstance instance, string url) {
            // The instance must still be alive, because its handle is used to create the media.
            // A network address (http://...) is a location; anything else is a local path.
            this.Handle = url.Contains("://") ? clsNewLibVlc.libvlc_media_new_location(instance.Handle, url) : clsNewLibVlc.libvlc_media_new_path(instance.Handle, url);
        }
        #region IDisposable Implementation
        public void Dispose() {
            clsNewLibVlc.libvlc_media_release(this.Handle);
        }
        #endregion
    }
}
