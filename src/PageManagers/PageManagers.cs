/*
 * Builds the language-specific view models that the public pages show. Each manager reads
 * entities, either through the Managers classes or through its own context. Language.Pick then
 * chooses the Turkish, English or Arabic column. Links and image paths are built from PageHelper's
 * language text and fixed site folders.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using Constants;
using Definitions;
using Model;
using UIProccess;

namespace PageManagers
{
    /// <summary>The public pages' view of the data, each text in the asked language.</summary>
    internal static class Language
    {
        public static string Pick(CurrentLanguageTextEnum language, string turkish, string english, string arabic)
        {
            // German, and any language other than English or Arabic, falls back to the Turkish
            // text. An empty English or Arabic text is not replaced by the Turkish one.
            return language == CurrentLanguageTextEnum.English ? english : language == CurrentLanguageTextEnum.Arabic ? arabic : turkish;
        }

        public static string Resource(string key, CurrentLanguageTextEnum language)
        {
            // Reads the key from the GeneralResource global resources under the culture named by
            // PageHelper's language text.
            return (string)HttpContext.GetGlobalResourceObject("GeneralResource", key, new CultureInfo(PageHelper.GetLanguageText(language)));
        }

        public static string CategoryImage(Category category, CurrentLanguageTextEnum language)
        {
            string image = Pick(language, category.ImageURL, category.ImageURLEn, category.ImageURLAr);
            // A null or empty file name gives an empty path rather than a bare folder path.
            return string.IsNullOrEmpty(image) ? string.Empty : string.Format("/areas_of_activity/category/{0}/{1}", PageHelper.GetLanguageText(language), image);
        }
    }

    public static class MainSliderManager
    {
        /// <summary>The top-level categories, linked to their areas of activity page.</summary>
        public static List<MainSlider> GetMainSlider(CurrentLanguageTextEnum language)
        {
            // Resolved once per call and shared by every slider item.
            string activity = Language.Resource("Link_Activity", language);
            // Filters in memory the list that GetCategoryList has already sorted by ItemOrder and
            // then ID, so the slider keeps that order.
            return Managers.CategoryManager.GetCategoryList().Where(entity => entity.ParentCategoryID == null).Select(entity => new MainSlider
                {
                    ID = entity.ID,
                    Name = Language.Pick(language, entity.Name, entity.NameEn, entity.NameAr),
                    Link = activity + "/" + Language.Pick(language, entity.Link, entity.LinkEn, entity.LinkAr),
                    ImagePath = Language.CategoryImage(entity, language)
                }).ToList();
        }
    }

    public static class PageInfoManager
    {
        public static string GetPageLink(int pageID, CurrentLanguageTextEnum language)
        {
            // Loads the whole page only to return its link, so it throws just as GetPageInfo does
            // when no page has the ID.
            return GetPageInfo(pageID, language).Link;
        }

        public static PageInfo GetPageInfo(int pageID, CurrentLanguageTextEnum language)
        {
            using (var db = new DatabaseEntities())
            {
                // Single throws when no page has the ID, unlike the link overload, which returns
                // null.
                return ToPageInfo(db.Pages.Single(entity => entity.ID == pageID), language);
            }
        }

        /// <summary>The page whose link in the language is link; null when there is none.</summary>
        public static PageInfo GetPageInfo(string link, CurrentLanguageTextEnum language)
        {
            using (var db = new DatabaseEntities())
            {
                // Only the link column of the asked language is searched, and German searches the
                // Turkish column. With no ordering applied, a duplicate link gives whichever
                // matching row the database returns first.
                Page page = language == CurrentLanguageTextEnum.English ? db.Pages.FirstOrDefault(entity => entity.LinkEn == link)
                          : language == CurrentLanguageTextEnum.Arabic ? db.Pages.FirstOrDefault(entity => entity.LinkAr == link)
                          : db.Pages.FirstOrDefault(entity => entity.Link == link);
                return page == null ? null : ToPageInfo(page, language);
            }
        }

        private static PageInfo ToPageInfo(Page page, CurrentLanguageTextEnum language)
        {
            // Content is HTML-decoded because it is stored encoded. Link becomes /{language
            // text}/{link}, so a link "about" under a language text of "en" gives "/en/about".
            return new PageInfo
                {
                    PageID = page.ID,
                    Title = Language.Pick(language, page.Name, page.NameEn, page.NameAr),
                    Content = HttpUtility.HtmlDecode(Language.Pick(language, page.Content, page.ContentEn, page.ContentAr)),
                    Link = string.Format("/{0}/{1}", PageHelper.GetLanguageText(language), Language.Pick(language, page.Link, page.LinkEn, page.LinkAr))
                };
        }
    }

    public static class DepartmanManager
    {
        /// <summary>The departments with their names in the language; Email holds their addresses.</summary>
        public static List<EmailList> GetDepartmanList(CurrentLanguageTextEnum language)
        {
            // Only EmailID, Email and the chosen Text are filled. The other language texts and
            // ItemOrder keep their defaults, so these objects do not hold full rows.
            return Managers.EmailListManager.GetEmailList().Select(entity => new EmailList
                {
                    EmailID = entity.EmailID,
                    Email = entity.Email,
                    Text = Language.Pick(language, entity.Text, entity.TextEn, entity.TextAr)
                }).ToList();
        }
    }

    public static class ProjectManagerForPage
    {
        public static List<ProjectPage> GetProjectList(CurrentLanguageTextEnum language)
        {
            using (var db = new DatabaseEntities())
            {
                // ToList runs the query first, so Pick and the /projects/ image paths are built in
                // memory rather than translated to SQL. Projects come in ID order.
                return db.Projects.OrderBy(entity => entity.ID).ToList().Select(entity => new ProjectPage
                    {
                        ID = entity.ID,
                        CategoryID = entity.CategoryID,
                        Name = Language.Pick(language, entity.Name, entity.NameEn, entity.NameAr),
                        Description = Language.Pick(language, entity.Description, entity.DescriptionEn, entity.DescriptionAr),
                        StartDate = entity.StartDate,
                        EndDate = entity.EndDate,
                        TotalConstructionArea = entity.TotalConsturctionArea,
                        ImagePath = string.IsNullOrEmpty(entity.ImageURL) ? string.Empty : "/projects/" + entity.ImageURL
                    }).ToList();
            }
        }
    }

    public static class CategoryInfoManager
    {
        public static List<CategoryInfo> GetCategoryInfoList(CurrentLanguageTextEnum language)
        {
            // Top-level categories report ParentCategory 0 in place of null, so callers compare
            // against 0. The order is ItemOrder and then ID, as GetCategoryList returns it.
            return Managers.CategoryManager.GetCategoryList().Select(entity => new CategoryInfo
                {
                    CategoryID = entity.ID,
                    ParentCategory = entity.ParentCategoryID ?? 0,
                    Name = Language.Pick(language, entity.Name, entity.NameEn, entity.NameAr),
                    Link = Language.Pick(language, entity.Link, entity.LinkEn, entity.LinkAr),
                    ImagePath = Language.CategoryImage(entity, language)
                }).ToList();
        }
    }

    public static class ProductInfoManager
    {
        /// <summary>
        /// The product of the category, or null; its image list holds the placeholder image when the
        /// product has no image.
        /// </summary>
        public static ProductInfo GetProductInfo(CurrentLanguageTextEnum language, int categoryID)
        {
            using (var db = new DatabaseEntities())
            {
                // Takes the category's product with the lowest ProductID, with its images loaded
                // here because the context is disposed before the result is read.
                Product product = db.Products.Include("Images").Where(entity => entity.CatID == categoryID).OrderBy(entity => entity.ProductID).FirstOrDefault();
                if (product == null)
                    return null;
                // Images come in ImageID order. An image with an empty ImageURL gets empty paths,
                // while its Embed is still copied.
                var images = product.Images.OrderBy(entity => entity.ImageID).Select(entity => new ImageInfo
                    {
                        Name = Language.Pick(language, entity.Name, entity.NameEn, entity.NameAr),
                        ImagePath = string.IsNullOrEmpty(entity.ImageURL) ? string.Empty : "/product/" + entity.ImageURL,
                        ThumbPath = string.IsNullOrEmpty(entity.ImageURL) ? string.Empty : "/product/thumbs/" + entity.ImageURL,
                        Embed = entity.Embed
                    }).ToList();
                // A product with no images gets one placeholder entry used for both the full and
                // the thumbnail path, so the returned image list is never empty.
                if (!images.Any())
                    images.Add(new ImageInfo { ImagePath = "/images/gorsel_yok.jpg", ThumbPath = "/images/gorsel_yok.jpg" });
                // Content is HTML-decoded, and FilePath becomes /files/ plus the file name, or
                // empty when the product has no file.
                return new ProductInfo
                    {
                        Content = HttpUtility.HtmlDecode(Language.Pick(language, product.Content, product.ContentEn, product.ContentAr)),
                        FilePath = string.IsNullOrEmpty(product.FilePath) ? string.Empty : "/files/" + product.FilePath,
                        ImageList = images
                    };
            }
        }
    }
}
