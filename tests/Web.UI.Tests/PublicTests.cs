/*
 * Drives the public pages through Site as a visitor. Each test seeds rows with unique names by
 * SQL, fetches or posts a page, and checks its HTML for the seeded text, the selected menu link
 * and, for the contact form, the mail files in the Site.Mail folder. Fields gives form values by
 * control ID, which Site.Post maps to full form names.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Web.UI.Tests
{
    public class PublicTests
    {
        [Fact]
        public void ContentPageShowsItsLanguageAndOpensItsMenuGroup()
        {
            var site = new Site();

            string en = site.Get("/en/vision");
            Assert.Contains("<h1>Vision</h1>", en);
            Assert.Contains("<p>Our vision.</p>", en);
            // The vision page opens its menu group, and since it has no contact form, it has no
            // TxtName field.
            Assert.Contains("subMenu displayThis", en);
            Assert.DoesNotContain("TxtName", en);

            string ar = site.Get("/ar/contact-form");
            Assert.Contains("<h1>نموذج الاتصال</h1>", ar);
            Assert.Contains("<p>راسلنا.</p>", ar);
            Assert.Contains(">الاسم</label>", ar);
            Assert.Matches("id=\"[^\"]*LinkContactForm\" class=\" selected\"", ar);

            // An unknown page name ends on the default page; Response holds the response after
            // redirects, so its request URI is the one checked.
            site.Get("/en/" + Site.Unique("no-such-page"));
            Assert.EndsWith("/default.aspx", site.Response.RequestMessage.RequestUri.AbsolutePath);
        }

        [Fact]
        public void ContactFormMailsEveryAddressOfTheDepartment()
        {
            // The first list is another department, whose address must not receive the message.
            string first = Site.Unique("Support"), department = Site.Unique("Sales"), name = Site.Unique("Visitor");
            // One department stores two comma-separated addresses in its Email column, and that
            // string is also the value posted for DdlDepartman.
            string addresses = department + "@example.com," + department + "@example.org";
            Site.Sql("INSERT INTO \"EmailLists\" (\"Text\", \"TextEn\", \"TextAr\", \"Email\") VALUES (@p0, @p0, @p0, @p1)", first, first + "@example.com");
            Site.Sql("INSERT INTO \"EmailLists\" (\"Text\", \"TextEn\", \"TextAr\", \"Email\") VALUES (@p0, @p0, @p0, @p1)", department, addresses);
            var site = new Site();
            string page = site.Get("/en/contact-form");
            // A first post with the code "A"; its returned page is the form posted next.
            page = site.Post("/en/contact-form", page, Fields(addresses, name, "555 0101", "A"), "BtnSend");

            // The captcha is read after that post, from the code the session is shown now.
            string captcha = site.ReadCaptcha();
            string sent = site.Post("/en/contact-form", page, Fields(addresses, name, "555 0101", captcha), "BtnSend");

            Assert.Contains("Your message has been sent, thank you.", sent);
            Assert.DoesNotContain("TxtName", sent);
            // The same solved captcha posted again sends nothing more.
            Assert.Contains("The security code is wrong.", site.Post("/en/contact-form", page, Fields(addresses, name, "555 0101", captcha), "BtnSend"));
            // Single also proves that the repost sent no second mail containing this visitor's
            // name.
            string mail = Mails().Single(text => text.Contains(name));
            Assert.Contains(department + "@example.com", mail);
            Assert.Contains(department + "@example.org", mail);
            Assert.Contains("Department: " + department, mail);
            Assert.DoesNotContain(first, mail);
        }

        [Fact]
        public void ContactFormRefusesWrongCaptchaAndEmptyField()
        {
            string name = Site.Unique("Visitor");
            var site = new Site();
            string page = site.Get("/en/contact-form");
            site.Get("/Captcha.aspx");

            // A null department leaves DdlDepartman out, so the post keeps the option the page
            // selected; the empty phone trips the required check.
            page = site.Post("/en/contact-form", page, Fields(null, name, "", "A"), "BtnSend");

            Assert.Contains("The security code is wrong.", page);
            Assert.Contains("Phone is required.", page);
            Assert.DoesNotContain("Your message has been sent", page);
            Assert.Contains("TxtName", page);
            Assert.DoesNotContain(Mails(), text => text.Contains(name));
        }

        [Fact]
        public void ProjectsPageListsProjectUnderItsCategory()
        {
            string category = Site.Unique("Category"), project = Site.Unique("Project");
            Site.Sql("INSERT INTO \"Categories\" (\"Name\", \"NameEn\", \"NameAr\", \"Link\", \"LinkEn\", \"LinkAr\") VALUES (@p0, @p0, @p0, @p0, @p0, @p0)", category);
            // The project takes its CategoryID from the row found by the category's unique name;
            // only its English name is checked.
            Site.Sql("INSERT INTO \"Projects\" (\"CategoryID\", \"Name\", \"NameEn\", \"NameAr\") SELECT \"ID\", 'tr', @p1, 'ar' FROM \"Categories\" WHERE \"Name\" = @p0", category, project);

            string page = new Site().Get("/en/projects");

            // Newlines become spaces because . does not match them; the project's h3 must follow
            // its category heading with no projectCategory block between.
            Assert.Matches(Regex.Escape(category) + "</a></h2>((?!projectCategory).)*<h3>" + Regex.Escape(project) + "</h3>", page.Replace("\n", " "));
            Assert.Matches("id=\"[^\"]*LinkProjectsLeft\" class=\" selected\"", page);
        }

        [Fact]
        public void AreasOfActivityShowTopLevelCategoryAndProduct()
        {
            // The child's name starts with top and a dash, and the file name is unique so its
            // download link can be matched.
            string top = Site.Unique("top"), child = Site.Unique(top + "-"), file = Site.Unique("sheet") + ".pdf";
            Site.Sql("INSERT INTO \"Categories\" (\"Name\", \"NameEn\", \"NameAr\", \"Link\", \"LinkEn\", \"LinkAr\") VALUES (@p0, @p0, @p0, @p0, @p0, @p0)", top);
            Site.Sql("INSERT INTO \"Categories\" (\"ParentCategoryID\", \"Name\", \"NameEn\", \"NameAr\", \"Link\", \"LinkEn\", \"LinkAr\") SELECT \"ID\", @p1, @p1, @p1, @p1, @p1, @p1 FROM \"Categories\" WHERE \"Name\" = @p0", top, child);
            Site.Sql("INSERT INTO \"Products\" (\"CatID\", \"Content\", \"ContentEn\", \"FilePath\") SELECT \"ID\", 'tr', '<p>About ' || @p0 || '</p>', @p1 FROM \"Categories\" WHERE \"Name\" = @p0", child, file);
            var site = new Site();
            // {0} is the path below /en/areas-of-activity/ and {1} the alt text, the category
            // name.
            string tile = "href=\"/en/areas-of-activity/{0}\"><img src=\"/images/gorsel_yok.jpg\" alt=\"{1}\" />";

            string main = site.Get("/en/areas-of-activity");
            Assert.Contains(string.Format(tile, top, top), main);
            Assert.DoesNotContain(string.Format(tile, top + "/" + child, child), main);

            string category = site.Get("/en/areas-of-activity/" + top);
            Assert.Contains("<span class=\"bigTitle\">" + top + "</span>", category);
            Assert.Contains(string.Format(tile, top + "/" + child, child), category);
            Assert.Contains("secondDivUl displayThis selected", category);
            // The product belongs to the child, so the top category page has no download link.
            Assert.DoesNotContain("fileDownload", category);

            string product = site.Get("/en/areas-of-activity/" + top + "/" + child);
            Assert.Contains("<span class=\"smallTitle\">" + top + "</span> <img src=\"/images/second_ok.png\" /> <span class=\"bigTitle\">" + child + "</span>", product);
            Assert.Contains("<p>About " + child + "</p>", product);
            Assert.Contains("src=\"/images/gorsel_yok.jpg\"", product);
            Assert.Matches("<a id=\"[^\"]*LinkFileDownload\" href=\"/files/" + Regex.Escape(file) + "\">Download the file</a>", product);

            // Dropping top's first letter gives a link that no category has, which ends on the
            // default page.
            site.Get("/en/areas-of-activity/" + top.Substring(1));
            Assert.EndsWith("/default.aspx", site.Response.RequestMessage.RequestUri.AbsolutePath);
        }

        private static Dictionary<string, string> Fields(string department, string name, string phone, string captcha)
        {
            var fields = new Dictionary<string, string>
                {
                    { "TxtName", name }, { "TxtEmail", "visitor@example.net" },
                    { "TxtSubject", "Question" }, { "TxtPhone", phone }, { "TxtMessage", "Hello" }, { "TxtCaptcha", captcha }
                };
            if (department != null)
                fields["DdlDepartman"] = department;
            return fields;
        }

        private static IEnumerable<string> Mails()
        {
            // Mail files from earlier tests stay in the folder, so callers pick theirs by a unique
            // name.
            return Directory.GetFiles(Site.Mail).Select(File.ReadAllText);
        }
    }
}
