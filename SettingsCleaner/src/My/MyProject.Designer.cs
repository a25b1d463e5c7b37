namespace SettingsCleaner.My {
    using global::System;
    using global::System.CodeDom.Compiler;
    using global::System.ComponentModel;
    using Microsoft.VisualBasic;
    using System.Diagnostics;



    /// <summary>
    /// Provides the default form instances of the program
    /// </summary>.
    [HideModuleName]
    [GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    internal static class MyProject {
        [ThreadStatic]
        private static MyForms m_MyForms;

        internal static MyForms Forms {
            [DebuggerHidden]
            get { return m_MyForms ?? (m_MyForms = new MyForms()); }
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        internal sealed class MyForms {
            private global::SettingsCleaner.FormMain m_FormMain;

            public global::SettingsCleaner.FormMain FormMain {
                [DebuggerHidden]
                get {
                    if (m_FormMain == null || m_FormMain.IsDisposed) {
                        m_FormMain = new global::SettingsCleaner.FormMain();
                    }
                    return m_FormMain;
                }
            }
        }
    }
}
