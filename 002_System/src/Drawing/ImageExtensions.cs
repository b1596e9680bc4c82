/*
 * Scales images down so their longer side fits a limit, and turns an uploaded image stream into
 * bytes. ReadAsImageBytes uses the content type to decide whether to decode at all. For decodable
 * images it calls GetReducedSizeBitmap, which takes its size from GetReducedSize.
 */
using System.IO;
using System.Linq;

using System.Drawing.Drawing2D;


namespace System.Drawing
{
    public static class ImageExtensions
    {
        public static Size GetReducedSize(this Image image, int maxSize)
        {
            float w = image.Width;
            float h = image.Height;
            // The longer side sets the scale and the other side keeps the aspect ratio: for
            // 1600x900 and maxSize 800 the result is 800x450. Images within maxSize keep their
            // size.
            if (image.Width >= image.Height)
            {
                if (image.Width > maxSize)
                    return new Size(maxSize, Convert.ToInt32(h * (maxSize / w)));
            }
            else
            {
                if (image.Height > maxSize)
                    return new Size(Convert.ToInt32(w * (maxSize / h)), maxSize);
            }
            return new Size(image.Width, image.Height);
        }

        public static Bitmap GetReducedSizeBitmap(this Image image, int maxSize)
        {
            Size newSize = image.GetReducedSize(maxSize);
            return new Bitmap(image, newSize);
        }

        public static byte[] ReadAsImageBytes(this Stream stream, string contentType, int maxSize)
        {
            // SVG and WebP content types are returned as raw bytes from the current stream
            // position, without decoding.
            if (contentType.StartsWith("image/svg") || contentType.StartsWith("image/webp"))
                return stream.GetBytes();
            else
            {
                using var image = System.Drawing.Image.FromStream(stream);
                using MemoryStream memory = new MemoryStream();
                {
                    // Images within the limit are still decoded and saved again in their original
                    // format, so the output is a re-encoding rather than the input bytes.
                    if (image.Width <= maxSize && image.Height <= maxSize)
                        image.Save(memory, image.RawFormat);
                    else
                    {
                        using var resizedBitmap = image.GetReducedSizeBitmap(maxSize);
                        resizedBitmap.Save(memory, image.RawFormat);
                    }
                    return memory.ToArray();
                }
            }
        }
    }
}
