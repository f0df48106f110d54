using System.Globalization;
using System.Threading;
using System.Web;
using Constants;

namespace UIProccess
{
    public static class PageHelper
    {
        /// <summary>The language of the URL's first segment (/tr, /en, /ar); Turkish where there is none.</summary>
        public static CurrentLanguageTextEnum GetLanguage()
        {
            string path = HttpContext.Current.Request.Path.TrimStart('/').ToLowerInvariant();
            string segment = path.Split('/')[0];
            switch (segment)
            {
                case "en":
                    return CurrentLanguageTextEnum.English;
                case "ar":
                    return CurrentLanguageTextEnum.Arabic;
                default:
                    return CurrentLanguageTextEnum.Turkish;
            }
        }

        public static string GetLanguageText(CurrentLanguageTextEnum language)
        {
            return language == CurrentLanguageTextEnum.English ? "en" : language == CurrentLanguageTextEnum.Arabic ? "ar" : "tr";
        }

        /// <summary>Sets the thread's UI culture to the URL's language, so that resources answer in it.</summary>
        public static void InitializeLanguage()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(GetLanguageText(GetLanguage()));
        }
    }
}
