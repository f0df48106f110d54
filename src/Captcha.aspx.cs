/*
 * Serves a captcha as a JPEG. A fresh random code is stored in Session["CaptchaCode"], where the
 * contact form's check reads it, and the code is drawn into a 300 by 40 image.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Web.UI
{
    public partial class Captcha : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            string code = CaptchaTool.generateRandomCode();
            Session["CaptchaCode"] = code;
            CaptchaTool captcha = new CaptchaTool(code, 300, 40);
            // Clearing first keeps any buffered page output out of the image bytes.
            Response.Clear();
            Response.ContentType = "image/jpeg";
            captcha.Image.Save(Response.OutputStream, System.Drawing.Imaging.ImageFormat.Jpeg);
            captcha.Dispose();
         
        }
    }
}
