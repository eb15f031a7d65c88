using System.Drawing;

namespace AldaTor.Properties
{
    /// <summary>
    /// The library's images. The pictures themselves are not part of the sources, so each is a
    /// blank placeholder of the size its button or box shows.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap ok { get { return new Bitmap(16, 16); } }
        internal static Bitmap cross { get { return new Bitmap(16, 16); } }
        internal static Bitmap WebRegistration { get { return new Bitmap(16, 16); } }
        internal static Bitmap CloseButton { get { return new Bitmap(16, 16); } }
        internal static Bitmap LicenseLogo { get { return new Bitmap(64, 64); } }
    }
}
