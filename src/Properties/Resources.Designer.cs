namespace TorlaRix.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("TorlaRix.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary>The licence file handed to the licensing library.</summary>
        internal static string mbox_to_pst_converter
        {
            get { return ResourceManager.GetString("mbox_to_pst_converter", Culture); }
        }

        internal static Bitmap Folder
        {
            get { return (Bitmap)ResourceManager.GetObject("Folder", Culture); }
        }

        internal static Bitmap Folder_1
        {
            get { return (Bitmap)ResourceManager.GetObject("Folder_1", Culture); }
        }

        internal static Bitmap office365
        {
            get { return (Bitmap)ResourceManager.GetObject("office365", Culture); }
        }
    }
}
