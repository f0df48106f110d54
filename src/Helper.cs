/*
 * Static helpers that redirect the current response: to default.aspx at the application root, to a
 * given URL, or back to the current raw URL, which reloads the page as a fresh GET.
 */
using System.Web;

namespace Web.UI
{
    public class Helper
    {
        public static void GoToHomePage()
        {
            HttpContext.Current.Response.Redirect("~/" + "default.aspx");
        }
        internal static void Redirect(string url)
        {
            HttpContext.Current.Response.Redirect(url);
        }
        public static void Refresh()
        {
            HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
        }
    }
}
