namespace SettingsCleaner.My {
    using global::System;
    using global::System.CodeDom.Compiler;
    using global::System.ComponentModel;
    using Microsoft.VisualBasic;
    using System.Diagnostics;

    
    
    /// <summary>
    /// Provides access to the computer object
    /// </summary>.
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    [GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    class MyComputer : Microsoft.VisualBasic.Devices.Computer {
        [DebuggerHidden]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public MyComputer()
            : base() {
        }
    }
}
