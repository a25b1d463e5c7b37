namespace BouquetEditorSuite.My.Resources
{
    [global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::Microsoft.VisualBasic.HideModuleName]
    internal static class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BouquetEditorSuite.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string about
        {
            get { return ResourceManager.GetString("about", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Add
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Add", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Box
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Box", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Bullet
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Bullet", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Default_Picon
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Default_Picon", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap _Error
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Error", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ErrorTransparent
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ErrorTransparent", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Link
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Link", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap _Nothing
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Nothing", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap OK
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("OK", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Splash_1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Splash_1", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Splash_2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Splash_2", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Splash_3
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Splash_3", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Splash_4
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Splash_4", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Splash_5
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Splash_5", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap _Sub
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Sub", resourceCulture); }
        }
    }
}
