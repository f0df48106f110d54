/*
 * Fills the public master page's menus, footer links, title and meta tags for the current
 * request's language. Page_Load calls PageHelper.InitializeLanguage before every step that reads
 * PageController.Current.CurrentLanguage, then builds the menu links, tags the top links with
 * attributes, writes the header from the settings cached in application state by
 * Application_Start, and finally points the logo at the language root. Left and footer links copy
 * their targets from the top links, so the top links must be filled first.
 */
#region

using System;
using System.Web.UI.WebControls;
using Constants;
using Managers;
using Model;
using PageManagers;
using UIProccess;

#endregion

namespace Web.UI.MasterPages
{
    public partial class Home : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Returns null when the application entry is absent or not a GeneralSetting, and
        /// SetSiteConfig would then throw on its first member access.
        /// </summary>
        private GeneralSetting Settings
        {
            get { return Application["SiteConfigurationKey"] as GeneralSetting; }
        }

        #region Public Methods

        /// <summary>
        /// Page links and titles come from PageInfoManager by numeric page ID, with the same ID
        /// passed to GetPageLink and GetPageInfo so a link and its text describe one page; the
        /// areas and projects targets come from global resources resolved under the current UI
        /// culture.
        /// </summary>
        private void InitializeMenu()
        {
            linkAboutUs.NavigateUrl = PageInfoManager.GetPageLink(2,PageController.Current.CurrentLanguage);
            linkAboutUs.Text = GetLocalResourceObject("linkAboutUsResource1.Text") as string;

            linkAreasOfActivity.NavigateUrl = (string) GetGlobalResourceObject("GeneralResource", "Link_Activity");

            linkProjects.NavigateUrl = (string)GetGlobalResourceObject("GeneralResource", "Link_Projects");

            linkQualityCertificates.NavigateUrl = PageInfoManager.GetPageLink(3, PageController.Current.CurrentLanguage);
            linkQualityCertificates.Text = PageInfoManager.GetPageInfo(3, PageController.Current.CurrentLanguage).Title;

            linkContactUs.NavigateUrl = PageInfoManager.GetPageLink(5, PageController.Current.CurrentLanguage);
            linkContactUs.Text = PageInfoManager.GetPageInfo(5, PageController.Current.CurrentLanguage).Title;

            // The left menu is tested only through LinkAboutUsLeft; the other left links in this
            // block are used as though they exist whenever it does.
            if (LinkAboutUsLeft != null)
            {
                LinkAboutUsLeft.NavigateUrl = linkAboutUs.NavigateUrl;
                LinkAboutUsLeft.Text = linkAboutUs.Text;
                LinkActivities.NavigateUrl = linkAreasOfActivity.NavigateUrl;
                LinkProjectsLeft.NavigateUrl = linkProjects.NavigateUrl;
                LinkQuality.NavigateUrl = linkQualityCertificates.NavigateUrl;
                LinkQuality.Text = linkQualityCertificates.Text;
                LinkContactUsLeft.NavigateUrl =
                    PageInfoManager.GetPageLink(5, PageController.Current.CurrentLanguage);
                LinkContactUsLeft.Text =
                    PageInfoManager.GetPageInfo(5, PageController.Current.CurrentLanguage).Title;

                LinkVision.NavigateUrl = PageInfoManager.GetPageLink(6, PageController.Current.CurrentLanguage);
                LinkVision.Text = PageInfoManager.GetPageInfo(6, PageController.Current.CurrentLanguage).Title;

                LinkMision.NavigateUrl = PageInfoManager.GetPageLink(7, PageController.Current.CurrentLanguage);
                LinkMision.Text = PageInfoManager.GetPageInfo(7, PageController.Current.CurrentLanguage).Title;

                LinkContactForm.NavigateUrl = PageInfoManager.GetPageLink(10, PageController.Current.CurrentLanguage);
                LinkContactForm.Text = PageInfoManager.GetPageInfo(10, PageController.Current.CurrentLanguage).Title;
            }

            // The footer reuses the top menu's already computed URLs and texts instead of querying
            // PageInfoManager again.
            LinkCorporateBottom.NavigateUrl = linkAboutUs.NavigateUrl;
            LinkCorporateBottom.Text = linkAboutUs.Text;

            LinkAreasOfActiviryBottom.NavigateUrl = linkAreasOfActivity.NavigateUrl; 

            LinkProjectsBottom.NavigateUrl = linkProjects.NavigateUrl;

            LinkQualityCerificatesBottom.NavigateUrl = linkQualityCertificates.NavigateUrl;
            LinkQualityCerificatesBottom.Text = linkQualityCertificates.Text;

            LinkContactsBottom.NavigateUrl = linkContactUs.NavigateUrl;
            LinkContactsBottom.Text = linkContactUs.Text;
        }

        private void InitiliazeTopMenuJs()
        {
            // Every top link gets the same rel and rev pair, so whatever reads these attributes on
            // the client sees uniform values across the menu.
            linkAboutUs.Attributes.Add("rel", "#710020");
            linkAboutUs.Attributes.Add("rev", "#CA0039");

            linkAreasOfActivity.Attributes.Add("rel", "#710020");
            linkAreasOfActivity.Attributes.Add("rev", "#CA0039");

            linkProjects.Attributes.Add("rel", "#710020");
            linkProjects.Attributes.Add("rev", "#CA0039");

            linkQualityCertificates.Attributes.Add("rel", "#710020");
            linkQualityCertificates.Attributes.Add("rev", "#CA0039");

            linkContactUs.Attributes.Add("rel", "#710020");
            linkContactUs.Attributes.Add("rev", "#CA0039");
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            PageHelper.InitializeLanguage();

            InitializeMenu();

            InitiliazeTopMenuJs();

            SetSiteConfig();

            
            // Languages map to the one-segment paths /tr, /en and /ar, which the {lang} route
            // sends to default.aspx; any other value falls back to the site root.
            if (PageController.Current.CurrentLanguage == CurrentLanguageTextEnum.Turkish)
                logoLink.HRef = "/tr";
            else if (PageController.Current.CurrentLanguage == CurrentLanguageTextEnum.English)
                logoLink.HRef = "/en";
            else if (PageController.Current.CurrentLanguage == CurrentLanguageTextEnum.Arabic)
                logoLink.HRef = "/ar";
            else
                logoLink.HRef = "/";

        }

        #endregion

        #region Event Handling

        private void SetSiteConfig()
        {
            CurrentLanguageTextEnum language = PageController.Current.CurrentLanguage;
            // Each setting is passed in its three language variants, and Language.Pick is given
            // the current language to choose among them; the title is the site name, a spaced
            // hyphen and the slogan, for example Name - Slogan.
            string siteName = Language.Pick(language, Settings.SiteName, Settings.SiteNameEn, Settings.SiteNameAr);
            LtrTitle.Text = siteName + " - " + Language.Pick(language, Settings.Slogan, Settings.SloganEn, Settings.SloganAr);
            LtrCopyRight.Text = string.Format("<meta name=\"copyright\" content=\"{0}\" />", siteName);
            LtrDescription.Text = string.Format("<meta name=\"description\" content=\"{0}\" />", Language.Pick(language, Settings.MetaDesc, Settings.MetaDescEn, Settings.MetaDescAr));
            LtrKeywords.Text = string.Format("<meta name=\"keywords\" content=\"{0}\" />", Language.Pick(language, Settings.MetaKey, Settings.MetaKeyEn, Settings.MetaKeyAr));
          
        }

        #endregion
    }
}
