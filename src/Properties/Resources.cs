/*
 * Gives typed access to three bitmaps in the embedded JALBELIO.Properties.Resources resource,
 * looking each one up by name on every read.
 */
using System.Drawing;
using System.Resources;

namespace JALBELIO.Properties
{
    /// <summary>
    /// 程序共用的图片 (Properties/Resources.resx)
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager resourceMan = new ResourceManager("JALBELIO.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap excle
        {
            // A name missing from the resource makes GetObject return null, and the cast passes
            // that null on to the caller.
            get { return (Bitmap)resourceMan.GetObject("excle"); }
        }

        internal static Bitmap tuichu
        {
            get { return (Bitmap)resourceMan.GetObject("tuichu"); }
        }

        internal static Bitmap guanb1
        {
            get { return (Bitmap)resourceMan.GetObject("guanb1"); }
        }
    }
}
