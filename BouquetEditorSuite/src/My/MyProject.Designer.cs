using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace BouquetEditorSuite.My
{
    [System.CodeDom.Compiler.GeneratedCode("MyTemplate", "8.0.0.0")]
    [Microsoft.VisualBasic.HideModuleName]
    internal static partial class MyProject
    {
        private static readonly ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<MyComputer>();
        private static readonly ThreadSafeObjectProvider<MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<MyApplication>();
        private static readonly ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User>();
        private static ThreadSafeObjectProvider<MyForms> m_MyFormsObjectProvider = new ThreadSafeObjectProvider<MyForms>();
        private static readonly ThreadSafeObjectProvider<MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<MyWebServices>();

        [System.ComponentModel.Design.HelpKeyword("My.Computer")]
        internal static MyComputer Computer
        {
            [DebuggerHidden]
            get { return m_ComputerObjectProvider.GetInstance; }
        }

        [System.ComponentModel.Design.HelpKeyword("My.Application")]
        internal static MyApplication Application
        {
            [DebuggerHidden]
            get { return m_AppObjectProvider.GetInstance; }
        }

        [System.ComponentModel.Design.HelpKeyword("My.User")]
        internal static Microsoft.VisualBasic.ApplicationServices.User User
        {
            [DebuggerHidden]
            get { return m_UserObjectProvider.GetInstance; }
        }

        [System.ComponentModel.Design.HelpKeyword("My.Forms")]
        internal static MyForms Forms
        {
            [DebuggerHidden]
            get { return m_MyFormsObjectProvider.GetInstance; }
        }

        [System.ComponentModel.Design.HelpKeyword("My.WebServices")]
        internal static MyWebServices WebServices
        {
            [DebuggerHidden]
            get { return m_MyWebServicesObjectProvider.GetInstance; }
        }

        [Microsoft.VisualBasic.MyGroupCollection("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed partial class MyForms
        {
            public FormAbout m_FormAbout;
            public FormAirVideo m_FormAirVideo;
            public FormCheck m_FormCheck;
            public FormConvert m_FormConvert;
            public FormCreate m_FormCreate;
            public FormDetails m_FormDetails;
            public FormEPGBar m_FormEPGBar;
            public FormFormat m_FormFormat;
            public FormImport m_FormImport;
            public FormInfoBar m_FormInfoBar;
            public FormKOSImport m_FormKOSImport;
            public FormLog m_FormLog;
            public FormMain m_FormMain;
            public FormOAirVideo m_FormOAirVideo;
            public FormOEPGRefresh m_FormOEPGRefresh;
            public FormOGeneral m_FormOGeneral;
            public FormOPicons m_FormOPicons;
            public FormOProfil m_FormOProfil;
            public FormOptions m_FormOptions;
            public FormOScreenshots m_FormOScreenshots;
            public FormOService m_FormOService;
            public FormOStream m_FormOStream;
            public FormProfil m_FormProfil;
            public FormProgress m_FormProgress;
            public FormScreenshot m_FormScreenshot;
            public FormSelect m_FormSelect;
            public FormSplash m_FormSplash;
            public FormStream m_FormStream;
            public FormVolumeBar m_FormVolumeBar;

            [ThreadStatic]
            private static System.Collections.Hashtable m_FormBeingCreated;

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden]
            public MyForms()
            {
            }

            public FormAbout FormAbout
            {
                get { m_FormAbout = Create__Instance__<FormAbout>(m_FormAbout); return m_FormAbout; }
                set { SetToNothing(ref m_FormAbout, value); }
            }

            public FormAirVideo FormAirVideo
            {
                get { m_FormAirVideo = Create__Instance__<FormAirVideo>(m_FormAirVideo); return m_FormAirVideo; }
                set { SetToNothing(ref m_FormAirVideo, value); }
            }

            public FormCheck FormCheck
            {
                get { m_FormCheck = Create__Instance__<FormCheck>(m_FormCheck); return m_FormCheck; }
                set { SetToNothing(ref m_FormCheck, value); }
            }

            public FormConvert FormConvert
            {
                get { m_FormConvert = Create__Instance__<FormConvert>(m_FormConvert); return m_FormConvert; }
                set { SetToNothing(ref m_FormConvert, value); }
            }

            public FormCreate FormCreate
            {
                get { m_FormCreate = Create__Instance__<FormCreate>(m_FormCreate); return m_FormCreate; }
                set { SetToNothing(ref m_FormCreate, value); }
            }

            public FormDetails FormDetails
            {
                get { m_FormDetails = Create__Instance__<FormDetails>(m_FormDetails); return m_FormDetails; }
                set { SetToNothing(ref m_FormDetails, value); }
            }

            public FormEPGBar FormEPGBar
            {
                get { m_FormEPGBar = Create__Instance__<FormEPGBar>(m_FormEPGBar); return m_FormEPGBar; }
                set { SetToNothing(ref m_FormEPGBar, value); }
            }

            public FormFormat FormFormat
            {
                get { m_FormFormat = Create__Instance__<FormFormat>(m_FormFormat); return m_FormFormat; }
                set { SetToNothing(ref m_FormFormat, value); }
            }

            public FormImport FormImport
            {
                get { m_FormImport = Create__Instance__<FormImport>(m_FormImport); return m_FormImport; }
                set { SetToNothing(ref m_FormImport, value); }
            }

            public FormInfoBar FormInfoBar
            {
                get { m_FormInfoBar = Create__Instance__<FormInfoBar>(m_FormInfoBar); return m_FormInfoBar; }
                set { SetToNothing(ref m_FormInfoBar, value); }
            }

            public FormKOSImport FormKOSImport
            {
                get { m_FormKOSImport = Create__Instance__<FormKOSImport>(m_FormKOSImport); return m_FormKOSImport; }
                set { SetToNothing(ref m_FormKOSImport, value); }
            }

            public FormLog FormLog
            {
                get { m_FormLog = Create__Instance__<FormLog>(m_FormLog); return m_FormLog; }
                set { SetToNothing(ref m_FormLog, value); }
            }

            public FormMain FormMain
            {
                get { m_FormMain = Create__Instance__<FormMain>(m_FormMain); return m_FormMain; }
                set { SetToNothing(ref m_FormMain, value); }
            }

            public FormOAirVideo FormOAirVideo
            {
                get { m_FormOAirVideo = Create__Instance__<FormOAirVideo>(m_FormOAirVideo); return m_FormOAirVideo; }
                set { SetToNothing(ref m_FormOAirVideo, value); }
            }

            public FormOEPGRefresh FormOEPGRefresh
            {
                get { m_FormOEPGRefresh = Create__Instance__<FormOEPGRefresh>(m_FormOEPGRefresh); return m_FormOEPGRefresh; }
                set { SetToNothing(ref m_FormOEPGRefresh, value); }
            }

            public FormOGeneral FormOGeneral
            {
                get { m_FormOGeneral = Create__Instance__<FormOGeneral>(m_FormOGeneral); return m_FormOGeneral; }
                set { SetToNothing(ref m_FormOGeneral, value); }
            }

            public FormOPicons FormOPicons
            {
                get { m_FormOPicons = Create__Instance__<FormOPicons>(m_FormOPicons); return m_FormOPicons; }
                set { SetToNothing(ref m_FormOPicons, value); }
            }

            public FormOProfil FormOProfil
            {
                get { m_FormOProfil = Create__Instance__<FormOProfil>(m_FormOProfil); return m_FormOProfil; }
                set { SetToNothing(ref m_FormOProfil, value); }
            }

            public FormOptions FormOptions
            {
                get { m_FormOptions = Create__Instance__<FormOptions>(m_FormOptions); return m_FormOptions; }
                set { SetToNothing(ref m_FormOptions, value); }
            }

            public FormOScreenshots FormOScreenshots
            {
                get { m_FormOScreenshots = Create__Instance__<FormOScreenshots>(m_FormOScreenshots); return m_FormOScreenshots; }
                set { SetToNothing(ref m_FormOScreenshots, value); }
            }

            public FormOService FormOService
            {
                get { m_FormOService = Create__Instance__<FormOService>(m_FormOService); return m_FormOService; }
                set { SetToNothing(ref m_FormOService, value); }
            }

            public FormOStream FormOStream
            {
                get { m_FormOStream = Create__Instance__<FormOStream>(m_FormOStream); return m_FormOStream; }
                set { SetToNothing(ref m_FormOStream, value); }
            }

            public FormProfil FormProfil
            {
                get { m_FormProfil = Create__Instance__<FormProfil>(m_FormProfil); return m_FormProfil; }
                set { SetToNothing(ref m_FormProfil, value); }
            }

            public FormProgress FormProgress
            {
                get { m_FormProgress = Create__Instance__<FormProgress>(m_FormProgress); return m_FormProgress; }
                set { SetToNothing(ref m_FormProgress, value); }
            }

            public FormScreenshot FormScreenshot
            {
                get { m_FormScreenshot = Create__Instance__<FormScreenshot>(m_FormScreenshot); return m_FormScreenshot; }
                set { SetToNothing(ref m_FormScreenshot, value); }
            }

            public FormSelect FormSelect
            {
                get { m_FormSelect = Create__Instance__<FormSelect>(m_FormSelect); return m_FormSelect; }
                set { SetToNothing(ref m_FormSelect, value); }
            }

            public FormSplash FormSplash
            {
                get { m_FormSplash = Create__Instance__<FormSplash>(m_FormSplash); return m_FormSplash; }
                set { SetToNothing(ref m_FormSplash, value); }
            }

            public FormStream FormStream
            {
                get { m_FormStream = Create__Instance__<FormStream>(m_FormStream); return m_FormStream; }
                set { SetToNothing(ref m_FormStream, value); }
            }

            public FormVolumeBar FormVolumeBar
            {
                get { m_FormVolumeBar = Create__Instance__<FormVolumeBar>(m_FormVolumeBar); return m_FormVolumeBar; }
                set { SetToNothing(ref m_FormVolumeBar, value); }
            }

            // A form instance may only be reset, which disposes it.
            private void SetToNothing<T>(ref T instance, T value) where T : Form
            {
                if (value == instance)
                {
                    return;
                }
                if (value != null)
                {
                    throw new ArgumentException("Property can only be set to Nothing");
                }
                Dispose__Instance__(ref instance);
            }

            [DebuggerHidden]
            private void Dispose__Instance__<T>(ref T instance) where T : Form
            {
                instance.Dispose();
                instance = null;
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            public override bool Equals(object o)
            {
                return base.Equals(o);
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            internal new Type GetType()
            {
                return typeof(MyForms);
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Microsoft.VisualBasic.MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        internal sealed class MyWebServices
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden]
            public MyWebServices()
            {
            }

            [DebuggerHidden]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override bool Equals(object o)
            {
                return base.Equals(o);
            }

            [DebuggerHidden]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            [DebuggerHidden]
            [EditorBrowsable(EditorBrowsableState.Never)]
            internal new Type GetType()
            {
                return typeof(MyWebServices);
            }

            [DebuggerHidden]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }

            [DebuggerHidden]
            private static T Create__Instance__<T>(T instance) where T : new()
            {
                if (instance == null)
                {
                    return new T();
                }
                return instance;
            }

            [DebuggerHidden]
            private void Dispose__Instance__<T>(ref T instance)
            {
                instance = default(T);
            }
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed class ThreadSafeObjectProvider<T> where T : new()
        {
            [ThreadStatic]
            private static T m_ThreadStaticValue;

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden]
            public ThreadSafeObjectProvider()
            {
            }

            internal T GetInstance
            {
                [DebuggerHidden]
                get
                {
                    if (m_ThreadStaticValue == null)
                    {
                        m_ThreadStaticValue = new T();
                    }
                    return m_ThreadStaticValue;
                }
            }
        }
    }
}
