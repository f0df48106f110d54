/*
 * End-to-end tests that drive the admin pages over HTTP with the Site client and check results
 * both in the returned HTML and in the database through Site.Sql. Each test signs in its own Site
 * and names its rows with Site.Unique. Where a failure could leave changes behind, a finally block
 * deletes them or puts them back. Each Post is given the page last fetched or returned as its form
 * argument.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Web.UI.Tests
{
    public class AdminTests
    {
        /// <summary>
        /// Without signing in, the users page ends on the login page. A wrong password stays there.
        /// Login() with no arguments reaches the admin home, which shows the user name admin.
        /// </summary>
        [Fact]
        public void OnlyTheRightPasswordOpensTheAdminPages()
        {
            var site = new Site();
            Assert.Contains("BtnLogin", site.Get("/admin/Users/default.aspx"));
            // The final request URI is checked, so only a redirect to the login page passes, not
            // just a login form in the body.
            Assert.Contains("/admin/login.aspx", site.Response.RequestMessage.RequestUri.AbsolutePath);

            Assert.Contains("BtnLogin", site.Login("admin", "wrong123"));
            Assert.EndsWith("/admin/login.aspx", site.Response.RequestMessage.RequestUri.AbsolutePath);

            string home = site.Login();
            Assert.EndsWith("/admin/default.aspx", site.Response.RequestMessage.RequestUri.AbsolutePath);
            Assert.Contains("LblUserName\">admin<", home);
        }

        [Fact]
        public void AddedUserCanSignInAndRefusedPasswordsAddNoUser()
        {
            string userName = Site.Unique("user");
            var site = new Site();
            site.Login();
            try
            {
                // Three refused cases: passwords of 3 and 11 characters both get the length
                // message, and differing passwords get the mismatch message. Each case must show
                // its message as a list item and leave no row.
                foreach (var (password, repeat, error) in new[] { ("abc", "abc", "Şifenin uzuluğu"), ("abcdefghijk", "abcdefghijk", "Şifenin uzuluğu"), ("secret1", "secret2", "Şifreler birbirini tutmuyor") })
                {
                    // A fresh form is fetched before each post, so no post builds on the previous
                    // error page.
                    string form = site.Get("/admin/Users/UserActions.aspx");
                    Assert.Contains("<li>" + error, site.Post("/admin/Users/UserActions.aspx", form, new Dictionary<string, string> { { "txtUserName", userName }, { "txtName", "Test" }, { "txtPassword", password }, { "txtPasswordControl", repeat } }, "btnSave"));
                    // PostgreSQL returns count(*) as bigint, hence 0L.
                    Assert.Equal(0L, Site.Sql("SELECT count(*) FROM \"Users\" WHERE \"UserName\" = @p0", userName));
                }

                // Saving the same user name twice must still leave exactly one row.
                for (int i = 0; i < 2; i++)
                {
                    string form = site.Get("/admin/Users/UserActions.aspx");
                    site.Post("/admin/Users/UserActions.aspx", form, new Dictionary<string, string> { { "txtUserName", userName }, { "txtName", "Test" + i }, { "txtPassword", "secret1" }, { "txtPasswordControl", "secret1" } }, "btnSave");
                }
                Assert.Equal(1L, Site.Sql("SELECT count(*) FROM \"Users\" WHERE \"UserName\" = @p0", userName));
                // The row keeps the Name Test0, so the second save was refused rather than applied
                // as an update.
                Assert.Equal("Test0", Site.Sql("SELECT \"Name\" FROM \"Users\" WHERE \"UserName\" = @p0", userName));

                // Editing with an empty password keeps the old one.
                int id = (int)Site.Sql("SELECT \"ID\" FROM \"Users\" WHERE \"UserName\" = @p0", userName);
                // An id in the query string opens the user in edit mode, with its fields filled
                // in.
                string path = "/admin/Users/UserActions.aspx?id=" + id;
                string edit = site.Get(path);
                Assert.Contains("value=\"" + userName + "\"", edit);
                // Both password fields are empty; the sign-in with secret1 below proves the old
                // password survived.
                site.Post(path, edit, new Dictionary<string, string> { { "txtUserName", userName }, { "txtName", "Edited" }, { "txtPassword", "" }, { "txtPasswordControl", "" } }, "btnSave");
                Assert.Equal("Edited", Site.Sql("SELECT \"Name\" FROM \"Users\" WHERE \"ID\" = @p0", id));

                // A separate Site, so this sign-in does not reuse the admin's.
                var user = new Site();
                string home = user.Login(userName, "secret1");
                Assert.EndsWith("/admin/default.aspx", user.Response.RequestMessage.RequestUri.AbsolutePath);
                Assert.Contains(userName, home);
            }
            finally
            {
                // Runs even after a failed assert, so the user does not outlive the test.
                Site.Sql("DELETE FROM \"Users\" WHERE \"UserName\" = @p0", userName);
            }
        }

        /// <summary>
        /// The user is inserted straight into the database with an md5-hashed password, then
        /// deleted through the delete link in the list.
        /// </summary>
        [Fact]
        public void DeletedUserLeavesTheList()
        {
            string userName = Site.Unique("user");
            Site.Sql("INSERT INTO \"Users\" (\"UserName\", \"Name\", \"Password\") VALUES (@p0, 'Silinecek', md5('secret1'))", userName);
            var site = new Site();
            site.Login();

            string list = site.Get("/admin/Users/default.aspx");
            // Site.Name searches from the user's name onward, so it finds the delete link in that
            // user's row. The post carries no fields besides that event.
            string list2 = site.Post("/admin/Users/default.aspx", list, new Dictionary<string, string>(), Site.Name(list.Substring(list.IndexOf(userName)), "lnkDelete"));

            Assert.Equal(0L, Site.Sql("SELECT count(*) FROM \"Users\" WHERE \"UserName\" = @p0", userName));
            Assert.DoesNotContain(userName, list2);
            // The admin row must remain, because only the chosen row is deleted.
            Assert.Contains(">admin<", list2);
        }

        /// <summary>
        /// Saving new Turkish and English site names must change both public titles and the stored
        /// setting.
        /// </summary>
        [Fact]
        public void SavedSiteNameIsThePublicTitle()
        {
            string siteName = Site.Unique("Site");
            var site = new Site();
            site.Login();
            string form = site.Get("/admin/Settings/default.aspx");
            // Keeps every visible field and skips the ASP.NET hidden ones that begin with __, so
            // the finally block can post the old values back.
            Dictionary<string, string> old = Site.Fields(form).Where(field => !field.Key.StartsWith("__")).ToDictionary(field => field.Key, field => field.Value);
            // Twelve fields are expected; a different count would mean the restore does not cover
            // the form.
            Assert.Equal(12, old.Count);
            try
            {
                site.Post("/admin/Settings/default.aspx", form, new Dictionary<string, string> { { "txtSiteName", siteName }, { "txtSiteNameEn", siteName + "En" } }, "btnSave");

                // The Turkish title starts with the site name followed by " - "; the English one
                // ends in a fixed tagline.
                Assert.Contains("<title>" + siteName + " - ", new Site().Get("/tr"));
                Assert.Contains("<title>" + siteName + "En - Your reliable partner</title>", new Site().Get("/en"));
                Assert.Equal(siteName, Site.Sql("SELECT \"SiteName\" FROM \"GeneralSettings\""));
                Assert.Contains("value=\"" + siteName + "\"", site.Get("/admin/Settings/default.aspx"));
            }
            finally
            {
                // The restore posts the saved values over a freshly fetched form.
                form = site.Get("/admin/Settings/default.aspx");
                site.Post("/admin/Settings/default.aspx", form, old, "btnSave");
            }
        }

        /// <summary>
        /// Renaming page 7 must move its Turkish public link, show the new content there and leave
        /// the English page untouched.
        /// </summary>
        [Fact]
        public void EditedPageOpensUnderItsNewLink()
        {
            string word = Site.Unique("misyon");
            // Saves the whole row as JSON text before the edit.
            string saved = (string)Site.Sql("SELECT row_to_json(p)::text FROM \"Pages\" p WHERE \"ID\" = 7");
            var site = new Site();
            site.Login();
            try
            {
                Assert.Contains("Action.aspx?id=7", site.Get("/admin/Content/Pages/default.aspx"));
                string form = site.Get("/admin/Content/Pages/Action.aspx?id=7");
                Assert.Contains("&lt;p&gt;Misyonumuz.&lt;/p&gt;", form);
                // Site.Name turns the short control ids into the posted names the form actually
                // uses.
                var fields = new Dictionary<string, string>
                {
                    [Site.Name(form, "txtTitle")] = "Yeni Misyon " + word,
                    [Site.Name(form, "txtContent$TxtContent")] = "<p>İçerik " + word + "</p>"
                };
                site.Post("/admin/Content/Pages/Action.aspx?id=7", form, fields, "btnAdd");

                // The link is the title lowercased, with spaces turned into hyphens: "Yeni Misyon
                // " plus word gives "yeni-misyon-" plus word.
                Assert.Equal("yeni-misyon-" + word, Site.Sql("SELECT \"Link\" FROM \"Pages\" WHERE \"ID\" = 7"));
                string page = new Site().Get("/tr/yeni-misyon-" + word);
                Assert.Contains("<p>İçerik " + word + "</p>", page);
                Assert.Contains("Yeni Misyon " + word, page);
                // The English content at /en/mission stays unchanged by the Turkish edit.
                Assert.Contains("<p>Our mission.</p>", new Site().Get("/en/mission"));
            }
            finally
            {
                // Restores page 7 by deleting it and inserting every column back from the saved
                // JSON, the ID included.
                Site.Sql("DELETE FROM \"Pages\" WHERE \"ID\" = 7");
                Site.Sql("INSERT INTO \"Pages\" SELECT * FROM json_populate_record(NULL::\"Pages\", @p0::json)", saved);
            }
        }

        /// <summary>
        /// A department added on the list page must appear on the public contact form, update in
        /// its own row and disappear when deleted.
        /// </summary>
        [Fact]
        public void DepartmentIsAddedUpdatedAndDeleted()
        {
            string name = Site.Unique("Departman");
            var site = new Site();
            site.Login();
            try
            {
                string form = site.Get("/admin/Content/Departmant/default.aspx");
                string list = site.Post("/admin/Content/Departmant/default.aspx", form, new Dictionary<string, string> { { "txtName", name }, { "txtNameEn", name + "En" }, { "txtNameAr", name + "Ar" }, { "txtMail", "sales@example.com" } }, "btnAdd");
                // ItemOrder must equal the row's rank by EmailID: a row that is fifth by EmailID
                // must have ItemOrder 5.
                Assert.Equal(true, Site.Sql("SELECT \"ItemOrder\" = (SELECT count(*) FROM \"EmailLists\" o WHERE o.\"EmailID\" <= e.\"EmailID\") FROM \"EmailLists\" e WHERE \"Text\" = @p0", name));
                Assert.Contains("value=\"" + name + "En\"", list);
                Assert.Contains(">" + name + "<", new Site().Get("/tr/iletisim-formu"));

                // Finds the input whose value is the name and whose name ends in $txtRName, and
                // captures the row's control prefix up to the $. The lookahead lets the value
                // attribute stand before or after name.
                string row = Regex.Match(list, "<input(?=[^>]*value=\"" + name + "\")[^>]*name=\"([^\"]*\\$)txtRName\"").Groups[1].Value;
                Assert.NotEqual("", row);
                // The same prefix addresses the English name, the e-mail field and the update link
                // of that row.
                list = site.Post("/admin/Content/Departmant/default.aspx", list, new Dictionary<string, string> { [row + "txtRNameEn"] = name + "New", [row + "txtREmail"] = "info@example.com" }, row + "lnkUpdate");
                Assert.Equal("info@example.com", Site.Sql("SELECT \"Email\" FROM \"EmailLists\" WHERE \"TextEn\" = @p0", name + "New"));
                Assert.Contains("value=\"" + name + "New\"", list);

                list = site.Post("/admin/Content/Departmant/default.aspx", list, new Dictionary<string, string>(), row + "lnkDelete");
                Assert.Equal(0L, Site.Sql("SELECT count(*) FROM \"EmailLists\" WHERE \"Text\" = @p0", name));
                Assert.DoesNotContain(name, list);
            }
            finally
            {
                // Removes the row if a step failed before the delete.
                Site.Sql("DELETE FROM \"EmailLists\" WHERE \"Text\" = @p0", name);
            }
        }
    }
}
