namespace LanraTo.Properties
{
    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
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
                    resourceMan = new global::System.Resources.ResourceManager("LanraTo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static global::System.Drawing.Bitmap XUEICON => (global::System.Drawing.Bitmap)ResourceManager.GetObject("XUEICON", Culture);
        internal static global::System.Drawing.Bitmap arrow => (global::System.Drawing.Bitmap)ResourceManager.GetObject("arrow", Culture);
        internal static global::System.Drawing.Bitmap back => (global::System.Drawing.Bitmap)ResourceManager.GetObject("back", Culture);
        internal static global::System.Drawing.Bitmap check__1_ => (global::System.Drawing.Bitmap)ResourceManager.GetObject("check__1_", Culture);
        internal static global::System.Drawing.Bitmap cloud_storage => (global::System.Drawing.Bitmap)ResourceManager.GetObject("cloud_storage", Culture);
        internal static global::System.Drawing.Bitmap descarga_arrow => (global::System.Drawing.Bitmap)ResourceManager.GetObject("descarga_arrow", Culture);
        internal static global::System.Drawing.Bitmap folder3 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("folder3", Culture);
        internal static global::System.Drawing.Bitmap grid1 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("grid1", Culture);
        internal static global::System.Drawing.Bitmap importar => (global::System.Drawing.Bitmap)ResourceManager.GetObject("importar", Culture);
        internal static global::System.Drawing.Bitmap js => (global::System.Drawing.Bitmap)ResourceManager.GetObject("js", Culture);
        internal static global::System.Drawing.Bitmap local_disk => (global::System.Drawing.Bitmap)ResourceManager.GetObject("local_disk", Culture);
        internal static global::System.Drawing.Bitmap login2 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("login2", Culture);
        internal static global::System.Drawing.Bitmap palanca_de_mando => (global::System.Drawing.Bitmap)ResourceManager.GetObject("palanca_de_mando", Culture);
        internal static global::System.Drawing.Bitmap power_off => (global::System.Drawing.Bitmap)ResourceManager.GetObject("power_off", Culture);
        internal static global::System.Drawing.Bitmap red1 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("red1", Culture);
        internal static global::System.Drawing.Bitmap refresh => (global::System.Drawing.Bitmap)ResourceManager.GetObject("refresh", Culture);
        internal static global::System.Drawing.Bitmap run => (global::System.Drawing.Bitmap)ResourceManager.GetObject("run", Culture);
        internal static global::System.Drawing.Bitmap setting => (global::System.Drawing.Bitmap)ResourceManager.GetObject("setting", Culture);
    }
}
