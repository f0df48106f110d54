/*
 * Entity classes mapped by DatabaseEntities. Most hold a Turkish text column beside En and Ar
 * columns for English and Arabic, and the public pages choose among them by language. Category
 * forms a tree through ParentCategoryID, and Product owns its Images through ProductID.
 */
using System;
using System.Collections.Generic;

namespace Model
{
    public class User
    {
        public int ID { get; set; }
        public string UserName { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Holds the hex MD5 that DatabaseManager.Login compares against.
        /// </summary>
        public string Password { get; set; }
    }

    public class GeneralSetting
    {
        /// <summary>
        /// DatabaseManager.GetDefaultSettings uses the row with the lowest ID.
        /// </summary>
        public int ID { get; set; }
        public string SiteName { get; set; }
        public string SiteNameEn { get; set; }
        public string SiteNameAr { get; set; }
        public string Slogan { get; set; }
        public string SloganEn { get; set; }
        public string SloganAr { get; set; }
        public string MetaKey { get; set; }
        public string MetaKeyEn { get; set; }
        public string MetaKeyAr { get; set; }
        public string MetaDesc { get; set; }
        public string MetaDescEn { get; set; }
        public string MetaDescAr { get; set; }
    }

    public class Page
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string NameEn { get; set; }
        public string NameAr { get; set; }
        /// <summary>
        /// The URL segment a page is found by. PageInfoManager searches the column of the asked
        /// language and serves the page under the language's path segment.
        /// </summary>
        public string Link { get; set; }
        public string LinkEn { get; set; }
        public string LinkAr { get; set; }
        /// <summary>
        /// Stored HTML-encoded; PageInfoManager decodes it before the page shows it.
        /// </summary>
        public string Content { get; set; }
        public string ContentEn { get; set; }
        public string ContentAr { get; set; }
        public string MetaKey { get; set; }
        public string MetaKeyEn { get; set; }
        public string MetaKeyAr { get; set; }
        public string MetaDesc { get; set; }
        public string MetaDescEn { get; set; }
        public string MetaDescAr { get; set; }
    }

    public class Category
    {
        /// <summary>
        /// Starts both collections empty, so a new category can take children and projects before
        /// it is saved.
        /// </summary>
        public Category()
        {
            Categories1 = new HashSet<Category>();
            Projects = new HashSet<Project>();
        }

        public int ID { get; set; }
        /// <summary>
        /// Null marks a top-level category. The slider and CategoryManager select top-level
        /// categories by null, and CategoryInfoManager reports null as 0.
        /// </summary>
        public int? ParentCategoryID { get; set; }
        public string Name { get; set; }
        public string NameEn { get; set; }
        public string NameAr { get; set; }
        public string Link { get; set; }
        public string LinkEn { get; set; }
        public string LinkAr { get; set; }
        /// <summary>
        /// Sort key for category lists, with ID breaking ties.
        /// </summary>
        public int ItemOrder { get; set; }
        /// <summary>
        /// A file name under /areas_of_activity/category/ plus the language segment; an empty value
        /// means the category has no image.
        /// </summary>
        public string ImageURL { get; set; }
        public string ImageURLEn { get; set; }
        public string ImageURLAr { get; set; }
        public string InnerImageURL { get; set; }
        public string InnerImageURLEn { get; set; }
        public string InnerImageURLAr { get; set; }

        /// <summary>The parent category; Categories1 holds the children.</summary>
        public Category Category1 { get; set; }
        /// <summary>
        /// The children, whose ParentCategoryID is this ID. Deleting this category sets their
        /// ParentCategoryID to null.
        /// </summary>
        public ICollection<Category> Categories1 { get; set; }
        public ICollection<Project> Projects { get; set; }
    }

    public class Project
    {
        public int ID { get; set; }
        public int? CategoryID { get; set; }
        public string Name { get; set; }
        public string NameEn { get; set; }
        public string NameAr { get; set; }
        public string Description { get; set; }
        public string DescriptionEn { get; set; }
        public string DescriptionAr { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// Free text, copied as it is into ProjectPage.TotalConstructionArea.
        /// </summary>
        public string TotalConsturctionArea { get; set; }
        /// <summary>
        /// A file name under /projects/; an empty value means no image.
        /// </summary>
        public string ImageURL { get; set; }
        public Category Category { get; set; }
    }

    public class Product
    {
        /// <summary>
        /// Starts Images empty, so images can be added before the product is saved.
        /// </summary>
        public Product()
        {
            Images = new HashSet<Image>();
        }

        public int ProductID { get; set; }
        /// <summary>
        /// The product's category. ProductInfoManager shows the product with the lowest ProductID
        /// in a category.
        /// </summary>
        public int CatID { get; set; }
        public string Content { get; set; }
        public string ContentEn { get; set; }
        public string ContentAr { get; set; }
        public string MetaKey { get; set; }
        public string MetaKeyEn { get; set; }
        public string MetaKeyAr { get; set; }
        public string MetaDesc { get; set; }
        public string MetaDescEn { get; set; }
        public string MetaDescAr { get; set; }
        /// <summary>
        /// A file name under /files/; an empty value means no file.
        /// </summary>
        public string FilePath { get; set; }
        public Category Category { get; set; }
        public ICollection<Image> Images { get; set; }
    }

    public class Image
    {
        public int ImageID { get; set; }
        /// <summary>
        /// The owning product; this image is deleted together with it.
        /// </summary>
        public int ProductID { get; set; }
        public string Name { get; set; }
        public string NameEn { get; set; }
        public string NameAr { get; set; }
        public string Description { get; set; }
        public string DescriptionEn { get; set; }
        public string DescriptionAr { get; set; }
        /// <summary>
        /// A file name under /product/, with a thumbnail of the same name under /product/thumbs/.
        /// </summary>
        public string ImageURL { get; set; }
        public string Embed { get; set; }
    }

    public class EmailList
    {
        public int EmailID { get; set; }
        public string Text { get; set; }
        public string TextEn { get; set; }
        public string TextAr { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Sort key for the department list, with EmailID breaking ties.
        /// </summary>
        public int ItemOrder { get; set; }
    }
}
