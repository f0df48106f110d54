/*
 * Data calls that each open and dispose their own DatabaseEntities context: reading the general
 * settings row, signing a user in, and loading a product with its related data. Returned entities
 * outlive their context, so any related data a caller needs must be included before the method
 * returns.
 */
using System.Linq;
using System.Web;
using System.Web.Security;
using Extensions;
using Microsoft.EntityFrameworkCore;
using Model;

namespace Managers
{
    public static class DatabaseManager
    {
        public static GeneralSetting GetDefaultSettings()
        {
            using (var db = new DatabaseEntities())
            {
                // The row with the lowest ID serves as the site settings; First throws when the
                // table is empty.
                return db.GeneralSettings.OrderBy(entity => entity.ID).First();
            }
        }

        /// <summary>
        /// Signs the user in and takes them to the admin home when the AES-encoded user name and
        /// password match a user; the password is stored as its MD5.
        /// </summary>
        public static void Login(string encodedUserName, string encodedPassword)
        {
            string userName = encodedUserName.DecryptStringAES();
            string password = Extenstions.MD5(encodedPassword.DecryptStringAES());
            using (var db = new DatabaseEntities())
            {
                // When no user matches, the method returns without setting a cookie or
                // redirecting, so the caller stays on its page.
                if (!db.Users.Any(entity => entity.UserName == userName && entity.Password == password))
                    return;
            }
            FormsAuthentication.SetAuthCookie(userName, false);
            // Response.Redirect ends the current response, so nothing after a successful login
            // runs.
            HttpContext.Current.Response.Redirect("~/admin/default.aspx");
        }

        public static Product GetProduct(int productID, bool withImages)
        {
            using (var db = new DatabaseEntities())
            {
                IQueryable<Product> products = db.Products.Include(entity => entity.Category);
                if (withImages)
                    products = products.Include(entity => entity.Images);
                // Single throws when no product has the ID.
                return products.Single(entity => entity.ProductID == productID);
            }
        }
    }
}
