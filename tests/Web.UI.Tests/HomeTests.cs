/*
 * Seeds a uniquely named top-level category with one child, then checks that the Turkish and
 * English home pages show their own menu text and only the top-level category name in that
 * language.
 */
using Xunit;

namespace Web.UI.Tests
{
    public class HomeTests
    {
        [Fact]
        public void HomeShowsMenuAndTopLevelCategoriesInItsLanguage()
        {
            string turkish = Site.Unique("Kategori"), english = Site.Unique("Category");
            Site.Sql("INSERT INTO \"Categories\" (\"Name\", \"NameEn\", \"NameAr\", \"Link\", \"LinkEn\", \"LinkAr\", \"ItemOrder\") VALUES (@p0, @p1, @p1, @p0, @p1, @p1, 99)", turkish, english);
            Site.Sql("INSERT INTO \"Categories\" (\"ParentCategoryID\", \"Name\", \"NameEn\", \"NameAr\", \"Link\", \"LinkEn\", \"LinkAr\") SELECT \"ID\", 'Child' || @p0, 'Child' || @p0, 'Child' || @p0, 'child', 'child', 'child' FROM \"Categories\" WHERE \"Name\" = @p0", turkish);
            var site = new Site();

            string tr = site.Get("/tr");
            Assert.Contains("Kalite Belgeleri", tr);
            // Both sides are lowercased, so the link check ignores case.
            Assert.Contains("href=\"/tr/faaliyet-alanlari/" + turkish.ToLowerInvariant() + "\"", tr.ToLowerInvariant());
            Assert.Contains(turkish, tr);
            // The child category must not be listed, because the home page shows top-level
            // categories only.
            Assert.DoesNotContain("Child" + turkish, tr);

            string en = site.Get("/en");
            Assert.Contains("Quality Certificates", en);
            Assert.Contains(english, en);
            Assert.DoesNotContain(turkish, en);
        }
    }
}
