/*
 * Gives typed access to the program's embedded images: one shared ResourceManager, bound to this
 * assembly's Resources table, fetches each bitmap by name on every property read.
 */
namespace SolneNex.Properties
{
    /// <summary>
    /// The program's images, read from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager rm = new System.Resources.ResourceManager("SolneNex.Properties.Resources", typeof(Resources).Assembly);

        internal static System.Drawing.Bitmap iconsave
        {
            get { return (System.Drawing.Bitmap)rm.GetObject("iconsave"); }
        }
    }
}
