using System.Drawing;
using System.Drawing.Imaging;

namespace CfmUI.Dialogs
{
    /// <summary>
    /// Image size estimates.
    /// </summary>
    public static class CfmImageHelper
    {
        /// <summary>
        /// Bytes the image takes uncompressed: width times height times bytes per pixel.
        /// Returns 0 for no image.
        /// </summary>
        public static long GetImageApproximateRequiredSpace(Bitmap image)
        {
            if (image == null)
                return 0;
            int bitsPerPixel = Image.GetPixelFormatSize(image.PixelFormat);
            return (long)image.Width * image.Height * ((bitsPerPixel + 7) / 8);
        }
    }
}
