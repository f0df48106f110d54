/*
 * Tests the admin catalog over HTTP and checks each outcome in the database with Site.Sql, on disk
 * under Site.Root, and on public pages fetched by a fresh Site. Fixture rows are mostly inserted
 * straight into the database. Link finds the postback target of a button in a table row, and Size
 * reads the dimensions of a PNG written by the site.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Web.UI.Tests
{
    /// <summary>The admin catalog (categories, products and their gallery, projects) and the image handler.</summary>
    public class CatalogTests
    {
        private const string CategoryList = "/admin/ProductManagement/CategoryManagement/default.aspx";
        private const string CategoryAction = "/admin/ProductManagement/CategoryManagement/Action.aspx";
        private const string ProductAction = "/admin/ProductManagement/Products/Action.aspx";
        private const string ProjectList = "/admin/ProjectManagement/default.aspx";
        private const string ProductList = "/admin/ProductManagement/Products/default.aspx";
        private const string Gallery = "/admin/ProductManagement/Products/Gallery.aspx";

        /// <summary>An 8 x 6 PNG.</summary>
        private static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAgAAAAGCAIAAABxZ0isAAAAEUlEQVR42mP4z8CAFTEMpAQAMygv0TfMha4AAAAASUVORK5CYII=");

        /// <summary>
        /// A Site signed in with Login's default account.
        /// </summary>
        private static Site Admin()
        {
            var site = new Site();
            site.Login();
            return site;
        }

        /// <summary>
        /// Inserts a category with the same name in all three languages and the lowercased name as
        /// every link, and returns the new ID. A null parent makes the category top-level.
        /// </summary>
        private static int Category(string name, int? parent = null, int order = 0)
        {
            return (int)Site.Sql("INSERT INTO \"Categories\" (\"ParentCategoryID\", \"Name\", \"NameEn\", \"NameAr\", \"Link\", \"LinkEn\", \"LinkAr\", \"ItemOrder\") VALUES (@p0, @p1, @p1, @p1, lower(@p1), lower(@p1), lower(@p1), @p2) RETURNING \"ID\"", parent, name, order);
        }

        private static object Value(string column, string table, string where, object value)
        {
            // Column, table and key column are spliced in as quoted identifiers, and the value
            // goes in as @p0. The tests read a missing row as null and a NULL column as DBNull.
            return Site.Sql("SELECT \"" + column + "\" FROM \"" + table + "\" WHERE \"" + where + "\" = @p0", value);
        }

        /// <summary>The postback target of the link button id in the table row whose cell holds text.</summary>
        private static string Link(string page, string text, string id)
        {
            // The search starts at the cell that holds text, so Site.Name finds the first matching
            // button after it, the one in that row. If no cell holds text, IndexOf gives -1 and
            // Substring throws.
            return Site.Name(page.Substring(page.IndexOf("<td>" + text + "</td>")), id);
        }

        /// <summary>A PNG's width and height from its header.</summary>
        private static (int, int) Size(byte[] png)
        {
            // A PNG's IHDR chunk stores the width at bytes 16 to 19 and the height at bytes 20 to
            // 23, big-endian. Only the two low bytes are read, so sizes up to 65535 come out
            // right; for example, bytes 0 and 8 give 8.
            return (png[18] * 256 + png[19], png[22] * 256 + png[23]);
        }

        private static string AddCategory(Site site, string name, int parent, bool image = false)
        {
            string page = site.Get(CategoryAction);
            var fields = new Dictionary<string, string> { { "ddlCategory", parent.ToString() }, { "txtCategoryName", name }, { "txtCategoryNameEn", name }, { "txtCategoryNameAr", name }, { "btnSave", "Kaydet" } };
            // When image is set, Png is attached as the txtUpload file.
            return image ? site.Post(CategoryAction, page, fields, null, ("txtUpload", "list.png", Png)) : site.Post(CategoryAction, page, fields);
        }

        /// <summary>
        /// A top-level category saved with an image must store the file name and show both its name
        /// and its image on the Turkish areas-of-activity page.
        /// </summary>
        [Fact]
        public void AddedCategoryWithImageShowsInAreasOfActivity()
        {
            var site = Admin();
            string name = Site.Unique("Alan");
            AddCategory(site, name, 0, true);

            // Example: the name Alan with ID 42 would expect alan_42.png, found under
            // areas_of_activity/category/tr.
            string image = name.ToLowerInvariant() + "_" + Value("ID", "Categories", "Name", name) + ".png";
            Assert.Equal(image, Value("ImageURL", "Categories", "Name", name));
            Assert.True(File.Exists(Path.Combine(Site.Root, "areas_of_activity", "category", "tr", image)));
            string areas = new Site().Get("/tr/faaliyet-alanlari");
            Assert.Contains(name, areas);
            Assert.Contains("/areas_of_activity/category/tr/" + image, areas);
        }

        /// <summary>
        /// Moving a category up or down swaps its ItemOrder with its neighbour's, both under a
        /// parent and at the top level.
        /// </summary>
        [Fact]
        public void UpAndDownSwapTwoSiblingsAlsoAtTopLevel()
        {
            var site = Admin();
            int parent = Category(Site.Unique("Ust"));
            string first = Site.Unique("Ilk"), second = Site.Unique("Son");
            AddCategory(site, first, parent);
            AddCategory(site, second, parent);
            // The first two children of a fresh parent get ItemOrder 1 and 2.
            Assert.Equal(1, Value("ItemOrder", "Categories", "Name", first));
            Assert.Equal(2, Value("ItemOrder", "Categories", "Name", second));

            string page = site.Get(CategoryList);
            site.Post(CategoryList, page, new Dictionary<string, string>(), Link(page, first, "lnkDown"));
            Assert.Equal(2, Value("ItemOrder", "Categories", "Name", first));
            Assert.Equal(1, Value("ItemOrder", "Categories", "Name", second));

            // Top-level categories have no parent: the argument's parent part is empty.
            int order = new Random().Next(1000, 1000000000);
            // A random order from 1000 upward, with the two new top-level rows at order and order
            // + 1, makes clashes with existing top-level orders unlikely.
            string top = Site.Unique("Ust"), next = Site.Unique("Ust");
            Category(top, null, order);
            Category(next, null, order + 1);
            page = site.Get(CategoryList);
            page = site.Post(CategoryList, page, new Dictionary<string, string>(), Link(page, next, "lnkUp"));
            Assert.Equal(order + 1, Value("ItemOrder", "Categories", "Name", top));
            Assert.Equal(order, Value("ItemOrder", "Categories", "Name", next));
            // After the swap, the page shows next's row with order in its third cell.
            Assert.Matches("<td>" + next + "</td>\\s*<td>[^<]*</td>\\s*<td>" + order + "</td>", page);
        }

        /// <summary>
        /// Choosing a category in ddlGroup must list it and its direct children, but neither its
        /// grandchildren nor other categories.
        /// </summary>
        [Fact]
        public void FilterShowsOnlyTheDirectChildrenOfTheChosenCategory()
        {
            string parent = Site.Unique("Ana"), child = Site.Unique("Alt"), grandChild = Site.Unique("Torun"), other = Site.Unique("Diger");
            int parentID = Category(parent);
            Category(grandChild, Category(child, parentID));
            Category(other);
            var site = Admin();

            string page = site.Get(CategoryList);
            // ddlGroup is its own event target, as a drop-down that posts back on change.
            page = site.Post(CategoryList, page, new Dictionary<string, string> { { "ddlGroup", parentID.ToString() } }, "ddlGroup");
            Assert.Contains("<td>" + child + "</td>", page);
            Assert.Contains("<td>" + parent + "</td>", page);
            Assert.DoesNotContain(grandChild, page);
            Assert.DoesNotContain("<td>" + other + "</td>", page);
        }

        /// <summary>
        /// Deleting a category must keep its child and its project, with their references to it set
        /// to NULL.
        /// </summary>
        [Fact]
        public void DeletingACategoryKeepsItsChildAndProject()
        {
            string parent = Site.Unique("Sil"), child = Site.Unique("Kal"), project = Site.Unique("Proje");
            int parentID = Category(parent);
            Category(child, parentID);
            Site.Sql("INSERT INTO \"Projects\" (\"CategoryID\", \"Name\") VALUES (@p0, @p1)", parentID, project);
            var site = Admin();

            string page = site.Get(CategoryList);
            page = site.Post(CategoryList, page, new Dictionary<string, string>(), Link(page, parent, "lnkDelete"));
            // Null means no row; DBNull means a NULL column.
            Assert.Null(Value("ID", "Categories", "Name", parent));
            Assert.IsType<DBNull>(Value("ParentCategoryID", "Categories", "Name", child));
            Assert.IsType<DBNull>(Value("CategoryID", "Projects", "Name", project));
            Assert.Contains("<td>" + child + "</td>", page);
        }

        [Fact]
        public void ProductWithFileShowsOnItsPublicPageUntilTheFileIsRemoved()
        {
            string category = Site.Unique("urun"), text = Site.Unique("Icerik"), file = Site.Unique("brosur") + ".pdf";
            int categoryID = Category(category);
            var site = Admin();
            string page = site.Get(ProductAction), page1 = Site.Unique("sayfa") + ".aspx";
            // The category list offers no entry with value 0.
            Assert.DoesNotContain("<option value=\"0\"", page);
            // A post with no content and an .aspx upload must store neither the file nor a
            // product.
            site.Post(ProductAction, page, new Dictionary<string, string> { { "ddlCategory", categoryID.ToString() }, { "btnSave", "Kaydet" } }, null, ("fileUpload", page1, new byte[] { 120 }));
            Assert.False(File.Exists(Path.Combine(Site.Root, "files", page1)));
            Assert.Null(Value("ProductID", "Products", "CatID", categoryID));

            site.Post(ProductAction, page, new Dictionary<string, string> { { "ddlCategory", categoryID.ToString() }, { "txtContent$TxtContent", "<p>" + text + "</p>" }, { "btnSave", "Kaydet" } },
                null, ("fileUpload", file, new byte[] { 37, 80, 68, 70 }));

            // The file keeps its uploaded name under files, and the category's public page links
            // to it.
            Assert.True(File.Exists(Path.Combine(Site.Root, "files", file)));
            string product = new Site().Get("/tr/faaliyet-alanlari/" + category);
            Assert.Contains("<p>" + text + "</p>", product);
            Assert.Contains("href=\"/files/" + file + "\"", product);

            string edit = ProductAction + "?id=" + Value("ProductID", "Products", "CatID", categoryID);
            page = site.Get(edit);
            // With ChkRemoveFile checked, the file leaves the disk and the link leaves the page,
            // while the content stays.
            site.Post(edit, page, new Dictionary<string, string> { { "ddlCategory", categoryID.ToString() }, { "txtContent$TxtContent", "<p>" + text + "</p>" }, { "ChkRemoveFile", "on" }, { "btnSave", "Kaydet" } });
            Assert.False(File.Exists(Path.Combine(Site.Root, "files", file)));
            product = new Site().Get("/tr/faaliyet-alanlari/" + category);
            Assert.Contains(text, product);
            Assert.DoesNotContain("/files/", product);
        }

        /// <summary>
        /// Adding a gallery image must write a thumbnail, show the image on the public page and
        /// allow it to be removed.
        /// </summary>
        [Fact]
        public void GalleryImageGetsAThumbnailAndCanBeRemoved()
        {
            string category = Site.Unique("galeri"), name = Site.Unique("Resim");
            int productID = (int)Site.Sql("INSERT INTO \"Products\" (\"CatID\", \"Content\") VALUES (@p0, 'x') RETURNING \"ProductID\"", Category(category));
            var site = Admin();
            string page = site.Get(ProductList);
            // The lnkGallery link in the product's row leads to the gallery, whose page becomes
            // the form for the next posts.
            page = site.Post(ProductList, page, new Dictionary<string, string>(), Link(page, productID.ToString(), "lnkGallery"));

            page = site.Post(Gallery, page, new Dictionary<string, string> { { "txtName", name }, { "btnSave", "Ekle" } }, null, ("txtUpload", "photo.png", Png));
            string image = name.ToLowerInvariant() + "_" + Value("ImageID", "Images", "ProductID", productID) + ".png";
            // 60 x 45 keeps the 8 x 6 ratio: 6 * 60 / 8 = 45.
            Assert.Equal((60, 45), Size(File.ReadAllBytes(Path.Combine(Site.Root, "product", "thumbs", image))));
            // The public page links the full image under /product/, not the thumbnail.
            Assert.Contains("/product/" + image, new Site().Get("/tr/faaliyet-alanlari/" + category));

            site.Post(Gallery, page, new Dictionary<string, string>(), Link(page, name, "lnkRemove"));
            Assert.Null(Value("ImageID", "Images", "ProductID", productID));
        }

        /// <summary>
        /// A project saved with dates and an image must store both, show on the projects page and
        /// vanish when deleted.
        /// </summary>
        [Fact]
        public void ProjectWithDatesAndImageShowsOnProjectsPageUntilDeleted()
        {
            string name = Site.Unique("Proje");
            int categoryID = Category(Site.Unique("Insaat"));
            var site = Admin();
            string page = site.Get("/admin/ProjectManagement/Action.aspx");
            // Dates are entered as day, month and year lists: the start is 5 March two years ago,
            // the end 20 November this year. Both are checked below as stored dates.
            site.Post("/admin/ProjectManagement/Action.aspx", page, new Dictionary<string, string>
                {
                    { "ddlCategory", categoryID.ToString() }, { "txtProjectName", name }, { "txtProjectNameEn", name }, { "txtTotalAre", "1200 m2" },
                    { "StartDatePicker$cmbDay", "5" }, { "StartDatePicker$cmbMonh", "3" }, { "StartDatePicker$cmbYear", (DateTime.Now.Year - 2).ToString() },
                    { "EndDatePicker$cmbDay", "20" }, { "EndDatePicker$cmbMonh", "11" }, { "EndDatePicker$cmbYear", DateTime.Now.Year.ToString() }, { "btnSave", "Kaydet" }
                }, null, ("txtUpload", "site.png", Png));

            Assert.Equal(new DateTime(DateTime.Now.Year - 2, 3, 5), Value("StartDate", "Projects", "Name", name));
            Assert.Equal(new DateTime(DateTime.Now.Year, 11, 20), Value("EndDate", "Projects", "Name", name));
            // The stored image name locates the file under projects.
            string image = (string)Value("ImageURL", "Projects", "Name", name);
            Assert.True(File.Exists(Path.Combine(Site.Root, "projects", image)));
            string projects = new Site().Get("/tr/projeler");
            Assert.Contains(name, projects);
            Assert.Contains("/projects/" + image, projects);

            page = site.Get(ProjectList);
            site.Post(ProjectList, page, new Dictionary<string, string>(), Link(page, name, "lnkDelete"));
            Assert.Null(Value("ID", "Projects", "Name", name));
            Assert.DoesNotContain(name, new Site().Get("/tr/projeler"));
        }

        /// <summary>
        /// The image handler must return a PNG of exactly the requested size. Here that is 30 x 20,
        /// although the 8 x 6 source scaled to width 30 would be 22.5 high.
        /// </summary>
        [Fact]
        public async Task ImageHandlerReturnsTheImageAtTheAskedSize()
        {
            // The folder is created in case it does not exist yet, and the file is deleted in the
            // finally block.
            string folder = Path.Combine(Site.Root, "product"), file = Site.Unique("handler") + ".png";
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, file), Png);
            var site = new Site();
            try
            {
                site.Get("/ImageHandler.ashx?path=/product/" + file + "&w=30&h=20");
                Assert.Equal("image/png", site.Response.Content.Headers.ContentType.MediaType);
                // Size parses the bytes of the handler's response.
                Assert.Equal((30, 20), Size(await site.Response.Content.ReadAsByteArrayAsync()));
            }
            finally
            {
                File.Delete(Path.Combine(folder, file));
            }
        }
    }
}
