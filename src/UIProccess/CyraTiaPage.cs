/*
 * A base page that exposes the request's PageController, the URL language and its short code, and
 * site settings shared by all visitors through application state under one key. Culture setup is
 * extended so that the thread's UI culture follows the URL before the base class runs its own.
 */
using Constants;
using Model;

namespace UIProccess
{
    /// <summary>The base of every page: the URL's language and the site settings of the application.</summary>
    public class CyraTiaPage : System.Web.UI.Page
    {
        public CurrentLanguageTextEnum CurrentLanguage
        {
            get { return PageController.CurrentLanguage; }
        }

        public string CurrentLanguageText
        {
            get { return PageHelper.GetLanguageText(CurrentLanguage); }
        }

        public PageController PageController
        {
            get { return PageController.Current; }
        }

        public GeneralSetting Settings
        {
            // Null until something stores a GeneralSetting under this key.
            get { return Application["SiteConfigurationKey"] as GeneralSetting; }
            set { Application["SiteConfigurationKey"] = value; }
        }

        protected override void InitializeCulture()
        {
            PageHelper.InitializeLanguage();
            base.InitializeCulture();
        }
    }
}
