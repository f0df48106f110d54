/*
 * Shows an image at a computed size. On load it reads the source file's pixel dimensions, picks a
 * target width and height from the write-only properties, and points the inner img control at
 * ImageHandler.ashx with the path and size as query values. Nothing is set when SourcePath is
 * empty, so the properties must be assigned before Page_Load runs.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Web.UI.UserControls
{
    public partial class ResizableImage : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(_SourcePath))
            {
                int newWidth = 0;
                int newHeight = 0;
                System.Drawing.Image image = System.Drawing.Image.FromFile(Server.MapPath(_SourcePath));
                // ScaleTo is a percentage and wins over Width and Height. Integer division
                // truncates, so a 333x250 image at 50 becomes 166x125.
                if (_ScaleTo != 0)
                {
                    newHeight = image.Height * _ScaleTo / 100;
                    newWidth = image.Width * _ScaleTo / 100;

                }
                else
                    if (_Width == 0 && _Height == 0)
                    {
                        newWidth = image.Width;
                        newHeight = image.Height;
                    }
                    else
                        if (_Width != 0)
                        {
                            newWidth = _Width;
                            newHeight = Convert.ToInt32((decimal)image.Height / image.Width * newWidth);
                        }
                        else
                        {
                            newHeight = _Height;
                            newWidth = Convert.ToInt32((decimal)image.Width / image.Height * newHeight);
                        }

                // Image.FromFile keeps the file locked until disposal, and only the dimensions
                // were needed.
                image.Dispose();
                img.ImageUrl = String.Format("~/ImageHandler.ashx?path={0}&w={1}&h={2}", HttpUtility.UrlEncode(_SourcePath), newWidth, newHeight);
                img.Width = newWidth;
                img.Height = newHeight;
            }
        }

        private int _Height;
        public int Height
        {
            set { _Height = value; }
        }
        private int _ScaleTo;
        public int ScaleTo
        {
            set { _ScaleTo = value; }
        }
        private string _SourcePath;
        public string SourcePath
        {
            set { _SourcePath = value; }
        }
        private int _Width;
        public int Width
        {
            set { _Width = value; }
        }
    }
}
