/*
 * Renders a three-level category browser for the activity-areas page, driven by the route values
 * Category, SubCategory and LastCategory. Page_Load picks a URL slug for the current language and
 * loads that language's category list. InitializePage then resolves the routed categories, sets
 * the title, and either binds ProductRepeater to the current level's children or loads a product
 * when that level has none. InitializeLeftMenu then binds the nested left menu, whose item
 * handlers pass partial link paths down through secondLinkString and thirdLinkString and mark the
 * branch that matches MainCategory and SubCategory. OnPreRender shows the file download link only
 * on a product page whose product has a file path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using PageManagers;
using Model;
using SharpPieces.Web.Controls;
using UIProccess;
using Definitions;

namespace Web.UI
{
    public partial class areasOfActivity : CyraTiaPage
    {
        #region . Fields .
        /// <summary>
        /// Kind of view the request resolved to; InitializePage sets it and may overwrite it as
        /// deeper route values are checked, and OnPreRender reads the final value.
        /// </summary>
        protected enum PageTypes
        {
            MainPage,
            MainCategoryPage,
            SubCategoryPage,
            ProductPage
        }

        /// <summary>
        /// Filled once per request in Page_Load and filtered by ParentCategory at every menu and
        /// content level; a ParentCategory of 0 marks a top-level category.
        /// </summary>
        private List<CategoryInfo> categoryList;
        #endregion

        #region . UI Event Handler(s) .

        /// <summary>
        /// Binds one top-level menu item: it writes its label and link, records its slug in
        /// secondLinkString for the nested second-level handler, and binds that nested repeater to
        /// the item's children.
        /// </summary>
        protected void firstRepeater_ItemDatabound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.DataItem != null)
            {
                CategoryInfo category = e.Item.DataItem as CategoryInfo;
                Repeater repeaterSecond = e.Item.FindControl("secondRepeater") as Repeater;

                // Lazy query: Any and ToList below each enumerate categoryList again.
                var second = categoryList.Where(entity => entity.ParentCategory == category.CategoryID);
                if (second != null)
                {
                    // InitializePage runs before InitializeLeftMenu, so MainCategory is already
                    // resolved here and only the routed top-level item is marked selected.
                    if (MainCategory != null && category.CategoryID == MainCategory.CategoryID)
                    {
                        Literal ltSelected = e.Item.FindControl("secondDivSelected") as Literal;
                        ltSelected.Text = "selected";

                    }
                        Literal ltFirst = e.Item.FindControl("firtNameLiteral") as Literal;
                    // Names longer than 27 characters get a taller box and a line break before
                    // their last word, e.g. "Industrial Automation and Control Systems" (41 chars,
                    // last space at 33) becomes "Industrial Automation and Control<br /> Systems";
                    // the second part keeps the leading space, and a name with no space is left
                    // whole.
                    if (category.Name.Length > 27)
                    {
                        Literal ltFirstStyle = e.Item.FindControl("firstDivStyle") as Literal;
                        ltFirstStyle.Text = "style=\"height:33px; padding-top:2px\"";

                        int index = category.Name.LastIndexOf(' ');
                        string name = category.Name;
                        if (index >= 0)
                        {
                            name = category.Name.Substring(0, index) + "<br />" + category.Name.Substring(index, category.Name.Length-index);
                        }

                        ltFirst.Text = name;
                    }
                    else { ltFirst.Text = category.Name; }

                        Literal ltFirstLink = e.Item.FindControl("firstLink") as Literal;
                        // Link is the localized prefix from the GeneralResource "Link_Activity"
                        // entry plus "/" plus this category's slug.
                        ltFirstLink.Text = GetGlobalResourceObject("GeneralResource", "Link_Activity").ToString() + "/" + category.Link;
                        
                        // Must be set before repeaterSecond.DataBind below, because the
                        // second-level items build their links from it while that bind runs;
                        // thirdLinkString is reset so a stale path from the previous top-level
                        // item is not reused.
                        secondLinkString = category.Link;
                        thirdLinkString = string.Empty;

                        // if there is any
                        if (second.Any())
                        {
                            repeaterSecond.DataSource = second.ToList();
                            repeaterSecond.DataBind();
                        }
                        else
                        {
                            repeaterSecond.Visible = false;
                        }    
                }
            }
        }
        #endregion

        #region . Helper Functions .

        public string AreasOfActivity { get; set; }

        /// <summary>
        /// Builds the left menu from top-level categories; each bound item triggers
        /// firstRepeater_ItemDatabound, which in turn binds the deeper levels.
        /// </summary>
        private void InitializeLeftMenu()
        {
            firstRepeater.DataSource = categoryList.Where(entity => entity.ParentCategory == 0).ToList();
            firstRepeater.DataBind();

            // Cleared after the whole menu is bound so the last top-level slug does not linger on
            // the page.
            secondLinkString = string.Empty;
        }

        /// <summary>
        /// Resolves the route into MainCategory, SubCategory and LastCategory, each looked up only
        /// among the children of the level above, and decides what the content area shows.
        /// </summary>
        private void InitializePage()
        {
            if (RouteData.Values["Category"] == null)
            {
                PageType = PageTypes.MainPage;

                var firstCategories = categoryList.Where(entity => entity.ParentCategory == 0).ToList();
                ProductRepeater.DataSource = firstCategories;
                ProductRepeater.DataBind();

                // With fewer than 7 tiles the emptyDiv placeholder is shown, e.g. 5 top-level
                // categories make it visible and 7 hide it; the same rule is repeated for each
                // level below.
                if (firstCategories.Count() < 7)
                { emptyDiv.Visible = true; }
                else
                { emptyDiv.Visible = false; }
            }
            else
            {
                PageType = PageTypes.MainCategoryPage;

                string currentCategory = RouteData.Values["Category"].ToString();
                // SingleOrDefault returns null when no top-level category has this slug and throws
                // InvalidOperationException if two do.
                MainCategory = categoryList.Where(entity => entity.Link == currentCategory && entity.ParentCategory == 0).SingleOrDefault();

                if (MainCategory == null)
                {
                    Helper.GoToHomePage();
                    // Stops here so nothing below dereferences a null MainCategory.
                    return;
                }

                // eğer alt kategorileri yoksa ürün sayfası
                if (!categoryList.Where(entity => entity.ParentCategory == MainCategory.CategoryID).Any())
                {
                    PageType = PageTypes.ProductPage;
                    // A category with no children is a product leaf; the product is fetched by
                    // language and category ID and may be null, in which case FirstImage stays
                    // unset and HasValidProduct is false.
                    Product = ProductInfoManager.GetProductInfo(CurrentLanguage, MainCategory.CategoryID);
                    if (Product != null)
                    { FirstImage = Product.ImageList[0]; }
                }
                else
                {
                    ProductRepeater.DataSource = categoryList.Where(entity => entity.ParentCategory == MainCategory.CategoryID).ToList();
                    ProductRepeater.DataBind();

                    LblTitle.Text = string.Format("<span class=\"bigTitle\">{0}</span>", MainCategory.Name);

                    if (categoryList.Where(entity => entity.ParentCategory == MainCategory.CategoryID).ToList().Count < 7)
                    { emptyDiv.Visible = true; }
                    else
                    { emptyDiv.Visible = false; }

                    // default olan kategoriden ürün gelmediyse anasayfaya yönlendir
                    if (MainCategory == null)
                    {
                        Helper.GoToHomePage();
                    }

                    // A second route segment narrows to a child of MainCategory and replaces the
                    // tiles bound just above with that child's own children.
                    if (RouteData.Values["SubCategory"] != null)
                    {
                        PageType = PageTypes.SubCategoryPage;

                        string subCategoryString = RouteData.Values["SubCategory"].ToString();
                        SubCategory = categoryList.Where(entity => entity.Link == subCategoryString && entity.ParentCategory == MainCategory.CategoryID).SingleOrDefault();

                        // default olan kategoriden ürün gelmediyse anasayfaya yönlendir
                        if (SubCategory == null)
                        {
                            Helper.GoToHomePage();
                        }

                        // Breadcrumb title of main and sub category names joined by the arrow
                        // image.
                        LblTitle.Text = string.Format("<span class=\"smallTitle\">{0}</span> <img src=\"/images/second_ok.png\" /> <span class=\"bigTitle\">{1}</span>", MainCategory.Name, SubCategory.Name);

                        if (categoryList.Where(entity => entity.ParentCategory == SubCategory.CategoryID).ToList().Count < 7)
                        { emptyDiv.Visible = true; }
                        else
                        { emptyDiv.Visible = false; }

                        // A subcategory with no children is itself the product; the return skips
                        // the LastCategory block below.
                        if (categoryList.Where(entity => entity.ParentCategory == SubCategory.CategoryID).ToList().Count == 0)
                        {
                            PageType = PageTypes.ProductPage;
                            Product = ProductInfoManager.GetProductInfo(CurrentLanguage, SubCategory.CategoryID);
                            if (Product != null)
                            { FirstImage = Product.ImageList[0]; }
                            return;
                        }
                        else
                        { ProductRepeater.DataSource = categoryList.Where(entity => entity.ParentCategory == SubCategory.CategoryID).ToList(); ProductRepeater.DataBind(); }
                    }

                    // A third route segment always yields a product page, looked up among
                    // SubCategory's children, and writes its three-part breadcrumb to
                    // LblInnerTitle instead of LblTitle.
                    if (RouteData.Values["LastCategory"] != null)
                    {
                        PageType = PageTypes.ProductPage;

                        string lastCategoryString = RouteData.Values["LastCategory"].ToString();
                        LastCategory = categoryList.Where(entity => entity.Link == lastCategoryString && entity.ParentCategory == SubCategory.CategoryID).SingleOrDefault();

                        // default olan kategoriden ürün gelmediyse anasayfaya yönlendir
                        if (LastCategory == null)
                        {
                            Helper.GoToHomePage();
                        }

                        LblInnerTitle.Text = string.Format("<span class=\"smallTitle\">{0}</span> <img src=\"/images/second_ok.png\" /> <span class=\"smallTitle\">{1}</span> <img src=\"/images/second_ok.png\" /> <span class=\"bigTitle\">{2}</span>",
                            MainCategory.Name, SubCategory.Name, LastCategory.Name);

                        Product = ProductInfoManager.GetProductInfo(CurrentLanguage, LastCategory.CategoryID);
                        if (Product != null)
                        { FirstImage = Product.ImageList[0]; }
                    }
                }
            }
        }
        #endregion
        #region . Required(!) Properties .

        public List<CategoryInfo> CategoryList
        {
            get;
            set;
        }

        /// <summary>
        /// Reads through Product, which is null when no product was found; HasValidProduct reports
        /// that case.
        /// </summary>
        public string Content
        {
            get { return Product.Content; }
        }

        private Model.Product CurrentProduct
        {
            get;
            set;
        }

        public string FirstEmbed { get; set; }

        public ImageInfo FirstImage { get; set; }

        public bool HasValidProduct
        {
            get { return Product != null; }
        }
        #endregion

        #region . Page Load Event Handler .

        /// <summary>
        /// Order matters: categoryList must be loaded before InitializePage, and InitializePage
        /// must set MainCategory and SubCategory before InitializeLeftMenu marks the selected menu
        /// branch.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // language auto switcher
            switch (CurrentLanguage)
            {
                case Constants.CurrentLanguageTextEnum.Turkish:
                    
                    // German and English share one slug, while Turkish and any other language
                    // share the other.
                    AreasOfActivity = "faaliyet-alanlari";
                    break;
                case Constants.CurrentLanguageTextEnum.German:
                    AreasOfActivity = "areas-of-activity";
                    break;
                case Constants.CurrentLanguageTextEnum.English:
                    AreasOfActivity = "areas-of-activity";
                    break;
                default:
                    AreasOfActivity = "faaliyet-alanlari";
                    break;
            }

            // get categories site in current language
            categoryList = CategoryInfoManager.GetCategoryInfoList(CurrentLanguage);

            // initialize page
            InitializePage();

            // initialize left side menu
            InitializeLeftMenu();
        }

        #endregion

        #region . Product Repeater Data Bound .

        /// <summary>
        /// Binds one content tile: its image and a link one level deeper than the current URL.
        /// </summary>
        protected void ProductRepeaterDataBind(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.DataItem != null)
            {
                HyperLink categoryLink = e.Item.FindControl("LinkCategory") as HyperLink;
                CategoryInfo category = e.Item.DataItem as CategoryInfo;

                // Only paths ending in lowercase .jpg, .jpeg or .png are used; anything else,
                // including uppercase extensions since EndsWith is case-sensitive here, gets the
                // fallback image.
                if(!category.ImagePath.EndsWith(".jpg") && !category.ImagePath.EndsWith(".jpeg") && !category.ImagePath.EndsWith(".png"))
                    categoryLink.ImageUrl = "/images/gorsel_yok.jpg";
                else
                categoryLink.ImageUrl = category.ImagePath;

                // Appends the child slug to the current raw URL and collapses doubled slashes,
                // e.g. "/a/b/" + "/" + "c" gives "/a/b//c" and then "/a/b/c".
                categoryLink.NavigateUrl = (Request.RawUrl + "/" + category.Link).Replace("//", "/");
            }
        }
        #endregion

        #region . UI Event Handler(s) .
        /// <summary>
        /// Binds one second-level menu item; its link extends secondLinkString, which the enclosing
        /// top-level item set just before binding this repeater.
        /// </summary>
        protected void repeater_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            #region . secondDivUl repeater dan görüntülenemiyor .

            // The header item carries no DataItem, so the header literal is captured here; headers
            // bind before data items, so every item of this repeater instance updates its own
            // header.
            if (e.Item.ItemType == ListItemType.Header)
            {
                secondDivUl = e.Item.FindControl("secondDivUl") as Literal;
            }

            #endregion

            if (e.Item.DataItem != null)
            {
                CategoryInfo category = e.Item.DataItem as CategoryInfo;
                if (MainCategory != null)
                {
                    if (MainCategory.CategoryID == category.ParentCategory)
                    {
                        // Opens and marks this second-level list when its items are children of
                        // the routed MainCategory.
                        secondDivUl.Text = "displayThis selected";
                    }
                }

                Literal ltSecond = e.Item.FindControl("secondNameLiteral") as Literal;
                if (category.Name.Length > 27)
                {
                    Literal ltSecondStyle = e.Item.FindControl("secondDivStyle") as Literal;
                    ltSecondStyle.Text = "style=\"height:33px; padding-top:2px\"";

                    int index = category.Name.LastIndexOf(' ');
                    string name = string.Empty;
                    if (index >= 0)
                    {
                        name = category.Name.Substring(0, index) + "<br />" + category.Name.Substring(index, category.Name.Length - index);
                    }
                    else
                    { name = category.Name; }
                    ltSecond.Text = name;
                }
                else { ltSecond.Text = category.Name; }

                Literal ltSecondLink = e.Item.FindControl("secondLink") as Literal;
                ltSecondLink.Text = GetGlobalResourceObject("GeneralResource", "Link_Activity").ToString() + "/" + secondLinkString + "/" + category.Link;
                
                // Holds the full path prefix (resource prefix, top-level slug, this slug) for the
                // third-level items bound next.
                thirdLinkString = ltSecondLink.Text;

                Repeater repeaterThird = e.Item.FindControl("thirdRepeater") as Repeater;
                // Attached before DataBind below so the third-level items raise
                // repeaterThird_ItemDataBound; each second-level item has its own thirdRepeater,
                // so each gets one subscription per binding.
                repeaterThird.ItemDataBound += new RepeaterItemEventHandler(repeaterThird_ItemDataBound);
                var third = categoryList.Where(entity => entity.ParentCategory == category.CategoryID);
                if (third != null)
                {
                    // if there is any
                    if (third.Any())
                    {
                        repeaterThird.DataSource = third.ToList();
                        repeaterThird.DataBind();
                    }
                    else
                    {
                        repeaterThird.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Binds one third-level menu item, reading thirdLinkString as set by the second-level item
        /// that owns this repeater.
        /// </summary>
        private void repeaterThird_ItemDataBound(object sender, RepeaterItemEventArgs e) 
        {
            #region . thirdDivUl repeater dan görüntülenemiyor .

            if (e.Item.ItemType == ListItemType.Header)
            {
                thirdDivUl = e.Item.FindControl("thirdDivUl") as Literal;
            }

            #endregion

            if (e.Item.DataItem != null)
            {
                CategoryInfo category = e.Item.DataItem as CategoryInfo;
                if (SubCategory != null)
                {
                    if (SubCategory.CategoryID == category.ParentCategory)
                    {
                        // Opens this third-level list when its items are children of the routed
                        // SubCategory.
                        thirdDivUl.Text = "displayThis";
                    }
                }

                Literal ltThird = e.Item.FindControl("thirdNameLiteral") as Literal;
                if (category.Name.Length > 27)
                {
                    Literal ltThirdStyle = e.Item.FindControl("thirdDivStyle") as Literal;
                    ltThirdStyle.Text = "style=\"height:33px; padding-top:2px\"";

                    int index = category.Name.LastIndexOf(' ');
                    string name = string.Empty;
                    if (index >= 0)
                    {
                        name = category.Name.Substring(0, index) + "<br />" + category.Name.Substring(index, category.Name.Length - index);
                    }
                    else
                    { name = category.Name; }

                    ltThird.Text = name;
                }
                else { ltThird.Text = category.Name; }

                Literal ltThirdLink = e.Item.FindControl("thirdLink") as Literal;
                // thirdLinkString already carries the prefix and both parent slugs, so the result
                // is prefix/first/second/third.
                ltThirdLink.Text = thirdLinkString + "/" + category.Link;
            }
        }

        #endregion

        #region .

        public List<ImageInfo> ImageList {
            get;
            set;
        }

        /// <summary>
        /// Routed top-level category; null on the main page, and read by the menu handlers to
        /// decide which branch is marked.
        /// </summary>
        private CategoryInfo MainCategory
        {
            get;
            set;
        }

        protected PageTypes PageType
        {
            get;
            set;
        }

        public ProductInfo Product
        {
            get;
            set;
        }

        /// <summary>
        /// Slug of the top-level item whose children are currently binding;
        /// firstRepeater_ItemDatabound sets it and the second-level handler reads it.
        /// </summary>
        public string secondLinkString
        {
            get;
            set;
        }

        private CategoryInfo SubCategory
        {
            get;
            set;
        }

        /// <summary>
        /// Path prefix for the third-level items currently binding; the second-level handler sets
        /// it.
        /// </summary>
        public string thirdLinkString
        {
            get;
            set;
        }

        private CategoryInfo LastCategory
        {
            get;
            set;
        }
        #endregion

        #region . PreRender .

        /// <summary>
        /// Runs after Page_Load, so PageType and Product are final; the download panel appears only
        /// on a product page whose product has a non-empty FilePath.
        /// </summary>
        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);

            if (PageType == PageTypes.ProductPage && Product != null && !string.IsNullOrEmpty(Product.FilePath))
            {
                fileDownload.Visible = true;
                LinkFileDownload.NavigateUrl = Product.FilePath;
            }
            else
                fileDownload.Visible = false;

        }

        #endregion
    }
}
