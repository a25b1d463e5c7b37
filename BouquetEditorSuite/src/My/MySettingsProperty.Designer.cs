#pragma warning disable CS8981

namespace BouquetEditorSuite.My {
    [global::Microsoft.VisualBasic.HideModuleName()]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
    internal sealed class MySettingsProperty {
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
        internal static global::BouquetEditorSuite.My.MySettings Settings
        {
            get
            {
                return global::BouquetEditorSuite.My.MySettings.Default;
            }
        }
    }
}

#pragma warning restore CS8981
