namespace Bribelia.Hardwarecheckliste.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx: the toolbar pictures and the XSLT
    /// template that Hardwarecheckliste.ToHtmlString applies.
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
                    resourceMan = new global::System.Resources.ResourceManager("Bribelia.Hardwarecheckliste.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap _new => (global::System.Drawing.Bitmap)ResourceManager.GetObject("new");

        internal static global::System.Drawing.Bitmap open => (global::System.Drawing.Bitmap)ResourceManager.GetObject("open");

        internal static string Template => ResourceManager.GetString("Template");
    }
}
