using System.Drawing;
using System.IO;

namespace QuoteSys.Helper_Classes
{
    /// <summary>
    /// Helpers for turning stored logo bytes into images and for scaling images to fit a size.
    /// </summary>
    public static class ImageUtil
    {
        public const string RESIZED_IMG_TYPE = "BMP";

        public static Image GetImage(CompanyInfo logoInfo)
        {
            return GetImage(logoInfo.LogoBin);
        }

        /// <summary>
        /// Returns null instead of throwing when the bytes cannot be read as an image. A null array
        /// also ends up as null, because the exception from the MemoryStream constructor is caught.
        /// The stream stays open: the image reads from it for as long as it lives.
        /// </summary>
        public static Image GetImage(byte[] data)
        {
            Image image = null;
            try
            {
                image = Image.FromStream(new MemoryStream(data));
            }
            catch
            {
                image = null;
            }
            return image;

        }

        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            var bitmap = new Bitmap(width, height);
            // An image that reports no resolution (a BMP, or a JPEG with no DPI, under Mono) keeps
            // the new bitmap's own, because SetResolution throws on 0.
            if (image.HorizontalResolution > 0 && image.VerticalResolution > 0)
                bitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphic = Graphics.FromImage(bitmap))
            {
                graphic.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                graphic.DrawImage(image, 0, 0, bitmap.Width, bitmap.Height);

            }

            return bitmap;

        }

        /// <summary>
        /// Shrinks the image to fit inside maxWidth x maxHeight while keeping its aspect ratio. It
        /// never enlarges, but an image that already fits is still redrawn into a new bitmap at its
        /// own size.
        /// </summary>
        public static Bitmap ResizeImageToScale(Image image, int maxWidth, int maxHeight)
        {
            int newWidth = image.Width;
            int newHeight = image.Height;
            if (newWidth > maxWidth || newHeight > maxHeight)
            {
                // The larger factor is the side that overflows most. For example, 800x400 into
                // 200x200 gives xFactor 4 and yFactor 2, so the factor is 0.25 and the result is
                // 200x100.
                float xFactor = (float)newWidth / (float)maxWidth;
                float yFactor = (float)newHeight / (float)maxHeight;
                float factor = 1;
                if (xFactor > yFactor)
                    factor = 1 / xFactor;
                else
                    factor = 1 / yFactor;

                // The casts truncate, so the result can be one pixel smaller than the exact ratio.
                newWidth = (int)(newWidth * factor);
                newHeight = (int)(newHeight * factor);

            }

            return ResizeImage(image, newWidth, newHeight);

        }

        public static byte[] GetByteArray(string filename)
        {
            return File.ReadAllBytes(filename);
        }
    }
}
