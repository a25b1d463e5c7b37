/*
 * Wraps one native library instance, created from the argument strings and released by Dispose;
 * media objects are built from its Handle.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite.MyNewLibVLC {
    internal class VlcInstance : IDisposable {
        internal IntPtr Handle;
        public VlcInstance(string[] args) {
            this.Handle = clsNewLibVlc.libvlc_new(args.Length, args);
        }
        #region IDisposable Implementation
        public void Dispose() {
            clsNewLibVlc.libvlc_release(this.Handle);
        }
        #endregion
    }
}
