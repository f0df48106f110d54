/*
 * Scales an image file to a chosen width and saves the copy at a second virtual path.
 * ResizeImageAndSave maps both paths to disk, derives the height and leaves the drawing to Resize,
 * which returns a new bitmap that the caller must dispose.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;

namespace Tools
{
    public static class ImageResizer
    {
        /// <summary>Saves a copy of the image at the virtual path source, scaled to width, at the virtual path target.</summary>
        public static void ResizeImageAndSave(string source, string target, HttpContext context, int width)
        {
            string targetPath = context.Server.MapPath(target);
            // Creates the target folder if it is missing, before the save needs it; an existing
            // folder is left as it is.
            Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
            // The height keeps the aspect ratio using truncating integer division: 800 x 600 at
            // width 200 gives 600 * 200 / 800 = 150.
            using (var image = System.Drawing.Image.FromFile(context.Server.MapPath(source)))
            using (var resized = Resize(image, width, image.Height * width / image.Width))
            {
                // PNG sources stay PNG; every other source format is written as JPEG.
                resized.Save(targetPath, image.RawFormat.Equals(ImageFormat.Png) ? ImageFormat.Png : ImageFormat.Jpeg);
            }
        }

        public static Bitmap Resize(System.Drawing.Image image, int width, int height)
        {
            var bitmap = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.DrawImage(image, 0, 0, width, height);
            }
            return bitmap;
        }
    }
}
