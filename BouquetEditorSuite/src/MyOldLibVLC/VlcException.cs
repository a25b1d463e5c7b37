/*
 * Carries a native error record, libvlc_exception_t, for the MyOldLibVLC calls. The constructor
 * initialises the record through the library. IsRaised asks the library whether a call flagged an
 * error, with nonzero meaning yes. Message turns the library's ANSI text into a string.
 */
using System;

namespace BouquetEditorSuite.MyOldLibVLC {
    internal class VlcException : Exception {
        internal libvlc_exception_t Ex;
        public VlcException() {
            this.Ex = new libvlc_exception_t();
            var localEx = this.Ex;
            clsOldLibVlc.libvlc_exception_init(ref localEx);
        }

        public bool IsRaised {
            get {
                var localEx = this.Ex;
                return !(clsOldLibVlc.libvlc_exception_raised(ref localEx) == 0);
            }
        }
        public override string Message {
            get {
                var localEx = this.Ex;
                return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(clsOldLibVlc.libvlc_exception_get_message(ref localEx));
            }
        }

    }
}
