/*
 * Gives typed access to the images embedded in the assembly. A single ResourceManager for the
 * "DalbeLix.Properties.Resources" resources is created on first use. Each image property looks its
 * own name up through that manager on every read, in the culture set in Culture, and casts the
 * result to Bitmap.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace DalbeLix.Properties
{
    /// <summary>
    /// Strongly typed access to the images of Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Created on the first read only; later reads reuse the same manager.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("DalbeLix.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Left null, GetObject uses the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        private static Bitmap Image(string name)
        {
            // GetObject returns null for a name that is not there, and the cast passes that null
            // on.
            return (Bitmap)ResourceManager.GetObject(name, Culture);
        }

        internal static Bitmap delete { get { return Image("delete"); } }
        internal static Bitmap Edit { get { return Image("Edit"); } }
        internal static Bitmap FillDownHS { get { return Image("FillDownHS"); } }
        internal static Bitmap FillUpHS { get { return Image("FillUpHS"); } }
        internal static Bitmap Filter { get { return Image("Filter"); } }
        internal static Bitmap Filter2HS { get { return Image("Filter2HS"); } }
        internal static Bitmap ICO_new_32_1 { get { return Image("ICO_new_32_1"); } }
        internal static Bitmap Information { get { return Image("Information"); } }
        internal static Bitmap OpenProject { get { return Image("OpenProject"); } }
        internal static Bitmap PropertySheet { get { return Image("PropertySheet"); } }
        internal static Bitmap Reload { get { return Image("Reload"); } }
    }
}
