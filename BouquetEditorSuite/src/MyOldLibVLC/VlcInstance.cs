/*
 * Creates one native instance with an error record attached. If the library flags an error, the
 * constructor throws that VlcException, whose Message holds the library's text. Dispose releases
 * the handle.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite.MyOldLibVLC {
    internal class VlcInstance : IDisposable {
        internal IntPtr Handle;
        public VlcInstance(string[] args) {
            var exception = new VlcException();
            this.Handle = clsOldLibVlc.libvlc_new(args.Length, args, ref exception.Ex);
            if (exception.IsRaised) {
                throw exception;
            }
        }

        #region IDisposable Implementation
        public void Dispose() {
            clsOldLibVlc.libvlc_release(this.Handle);
        }
        #endregion
    }
}
