/*
 * Fetches the logo_centro image by name from the assembly's BrateRen.Properties.Resources set,
 * through one shared ResourceManager, on every read.
 */
namespace BrateRen.Properties
{
    using System.Drawing;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan = new ResourceManager("BrateRen.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap logo_centro
        {
            get { return (Bitmap)resourceMan.GetObject("logo_centro"); }
        }
    }
}
