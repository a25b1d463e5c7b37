/*
 * Creates one media object from any address or path through the instance handle. It throws the
 * filled VlcException when the library flags an error, and Dispose releases the handle.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite.MyOldLibVLC {
    internal class VlcMedia : IDisposable {
        internal IntPtr Handle;
        public VlcMedia(VlcInstance instance, string url) {
            var exception = new VlcException();
            this.Handle = clsOldLibVlc.libvlc_media_new(instance.Handle, url, ref exception.Ex);
            if (exception.IsRaised) {
                throw exception;
            }
        }
        #region IDisposable Implementation
        public void Dispose() {
            clsOldLibVlc.libvlc_media_release(this.Handle);
        }
        #endregion
    }
}
