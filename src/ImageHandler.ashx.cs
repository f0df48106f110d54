/*
 * HTTP handler that serves a site image resized. It maps the path query value to a file and
 * answers 404 when no file exists there. Otherwise it scales the image through ImageResizer to the
 * requested or the original size and writes it to the response. PNG sources stay PNG; every other
 * format is sent as JPEG.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using Extensions;
using Tools;

namespace Web.UI
{
    /// <summary>Returns the image at the site path "path" scaled to "w" x "h" pixels (its own size where they are missing).</summary>
    public class ImageHandler : IHttpHandler
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            string file = context.Server.MapPath(context.Request.QueryString["path"]);
            if (!File.Exists(file))
            {
                context.Response.StatusCode = 404;
                return;
            }
            using (System.Drawing.Image image = System.Drawing.Image.FromFile(file))
            {
                // A missing or non-numeric w or h parses to 0, and then falls back to the image's
                // own width or height.
                int width = context.Request.QueryString["w"].ToInt32(), height = context.Request.QueryString["h"].ToInt32();
                bool png = image.RawFormat.Equals(ImageFormat.Png);
                using (Bitmap resized = ImageResizer.Resize(image, width > 0 ? width : image.Width, height > 0 ? height : image.Height))
                using (var stream = new MemoryStream())
                {
                    resized.Save(stream, png ? ImageFormat.Png : ImageFormat.Jpeg);
                    context.Response.ContentType = png ? "image/png" : "image/jpeg";
                    stream.WriteTo(context.Response.OutputStream);
                }
            }
        }
    }
}
