namespace GMLRejestrGruntow.Properties
{
    /// <summary>
    /// Images of the menus, toolbars and backgrounds (blank placeholders in Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("GMLRejestrGruntow.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap open => (System.Drawing.Bitmap)ResourceManager.GetObject("open");

        internal static System.Drawing.Bitmap export => (System.Drawing.Bitmap)ResourceManager.GetObject("export");

        internal static System.Drawing.Bitmap map => (System.Drawing.Bitmap)ResourceManager.GetObject("map");

        internal static System.Drawing.Bitmap points => (System.Drawing.Bitmap)ResourceManager.GetObject("points");

        internal static System.Drawing.Bitmap registry => (System.Drawing.Bitmap)ResourceManager.GetObject("registry");

        internal static System.Drawing.Bitmap statistics => (System.Drawing.Bitmap)ResourceManager.GetObject("statistics");

        internal static System.Drawing.Bitmap report => (System.Drawing.Bitmap)ResourceManager.GetObject("report");

        internal static System.Drawing.Bitmap reportall => (System.Drawing.Bitmap)ResourceManager.GetObject("reportall");

        internal static System.Drawing.Bitmap search => (System.Drawing.Bitmap)ResourceManager.GetObject("search");

        internal static System.Drawing.Bitmap info => (System.Drawing.Bitmap)ResourceManager.GetObject("info");

        internal static System.Drawing.Bitmap help => (System.Drawing.Bitmap)ResourceManager.GetObject("help");

        internal static System.Drawing.Bitmap close => (System.Drawing.Bitmap)ResourceManager.GetObject("close");

        internal static System.Drawing.Bitmap filter => (System.Drawing.Bitmap)ResourceManager.GetObject("filter");

        internal static System.Drawing.Bitmap tlo_duze => (System.Drawing.Bitmap)ResourceManager.GetObject("tlo_duze");
    }
}
