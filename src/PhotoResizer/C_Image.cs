/*
 * Turns an image's raw format into the matching static ImageFormat instance, such as
 * ImageFormat.Png for a decoded PNG file.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace PhotoResizer
{
    public class C_Image
    {
        /// <summary>
        /// The ImageFormat matching the image's raw format; JPEG when none matches.
        /// </summary>
        public static ImageFormat GetImageFormat(Image image)
        {
            ImageFormat[] formats = { ImageFormat.Jpeg, ImageFormat.Png, ImageFormat.Gif, ImageFormat.Bmp, ImageFormat.Tiff, ImageFormat.Icon, ImageFormat.Emf, ImageFormat.Wmf, ImageFormat.Exif, ImageFormat.MemoryBmp };
            foreach (ImageFormat format in formats)
            {
                // Matched by Guid, and the list's own instance is returned rather than RawFormat
                // itself.
                if (format.Guid == image.RawFormat.Guid)
                {
                    return format;
                }
            }
            return ImageFormat.Jpeg;
        }
    }
}
