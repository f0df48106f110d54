/*
 * Registers the site's URL routes once at application start and caches the default site settings
 * in application state for later requests. Each localized path prefix is read from the
 * GeneralResource global resources under an explicit Turkish, English or Arabic culture, so all
 * three language variants are routed whatever culture the starting thread has. Category URLs with
 * zero to three extra segments and the bare project paths map to fixed pages, and the generic
 * language and title patterns are added last.
 */
#region

using System;
using System.Globalization;
using System.Web;
using System.Web.Routing;
using Extensions;
using Managers;
using Model;

#endregion

namespace Web.UI
{
    public class Global : HttpApplication
    {
        #region Event Handling

        /// <summary>
        /// The authentication, begin-request, end, error and session handlers are empty; all the
        /// work happens in Application_Start.
        /// </summary>
        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {
        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
        }

        protected void Application_End(object sender, EventArgs e)
        {
        }

        protected void Application_Error(object sender, EventArgs e)
        {
        }

        protected void Application_Start(object sender, EventArgs e)
        {

            #region Route

            // Route URL patterns may not begin with a slash, so slashes are trimmed from both ends
            // of the resource value; if the lookup returns null, Trim throws and startup stops.
            var categoryLink = ((string)HttpContext.GetGlobalResourceObject("GeneralResource", "Link_AcitvityGlobal", new CultureInfo("TR"))).Trim('/');

            var categoryLinkEn = ((string)HttpContext.GetGlobalResourceObject("GeneralResource", "Link_AcitvityGlobal", new CultureInfo("EN"))).Trim('/');


            var categoryLinkAr = ((string)HttpContext.GetGlobalResourceObject("GeneralResource", "Link_AcitvityGlobal", new CultureInfo("AR"))).Trim('/');


            // Routes match in the order they are added, so every fixed-prefix route comes before
            // the generic patterns at the end. With a one-segment prefix p, the URL p/a fits both
            // p/{Category} and {lang}/{title}; the category route wins because it was added first,
            // giving Category a.
            RouteTable.Routes.Add("AreasOfCategoryLast",
                                 new Route(categoryLink + "/{Category}/{subCategory}/{lastCategory}", new PageRouteHandler("~/areasOfActivity.aspx")));
            RouteTable.Routes.Add("AreasOfCategoryWithSubActivity",
                                  new Route(categoryLink + "/{Category}/{subCategory}", new PageRouteHandler("~/areasOfActivity.aspx")));
            RouteTable.Routes.Add("AreasOfCategoryWithActivity",
                                  new Route(categoryLink + "/{Category}", new PageRouteHandler("~/areasOfActivity.aspx")));
            RouteTable.Routes.Add("AreasOfACategory", new Route(categoryLink, new PageRouteHandler("~/areasOfActivity.aspx")));



            // Route names must be unique within the collection, hence the En and Ar suffixes on
            // otherwise identical registrations.
            RouteTable.Routes.Add("AreasOfCategoryLastEn",
                                new Route(categoryLinkEn + "/{Category}/{subCategory}/{lastCategory}", new PageRouteHandler("~/areasOfActivity.aspx")));
            RouteTable.Routes.Add("AreasOfCategoryWithSubActivityEn",
                                  new Route(categoryLinkEn + "/{Category}/{subCategory}", new PageRouteHandler("~/areasOfActivity.aspx")));
            RouteTable.Routes.Add("AreasOfCategoryWithActivityEn",
                                  new Route(categoryLinkEn + "/{Category}", new PageRouteHandler("~/areasOfActivity.aspx")));
            RouteTable.Routes.Add("AreasOfACategoryEn", new Route(categoryLinkEn, new PageRouteHandler("~/areasOfActivity.aspx")));



            RouteTable.Routes.Add("AreasOfCategoryLastAr",
                                 new Route(categoryLinkAr + "/{Category}/{subCategory}/{lastCategory}", new PageRouteHandler("~/areasOfActivity.aspx")));
            RouteTable.Routes.Add("AreasOfCategoryWithSubActivityAr",
                                  new Route(categoryLinkAr + "/{Category}/{subCategory}", new PageRouteHandler("~/areasOfActivity.aspx")));
            RouteTable.Routes.Add("AreasOfCategoryWithActivityAr",
                                  new Route(categoryLinkAr + "/{Category}", new PageRouteHandler("~/areasOfActivity.aspx")));
            RouteTable.Routes.Add("AreasOfACategoryAr", new Route(categoryLinkAr, new PageRouteHandler("~/areasOfActivity.aspx")));



            var linkProjects = ((string)HttpContext.GetGlobalResourceObject("GeneralResource", "Link_ProjectsGlobal", new CultureInfo("TR"))).Trim('/');

            var linkProjectsEn = ((string)HttpContext.GetGlobalResourceObject("GeneralResource", "Link_ProjectsGlobal",new CultureInfo("EN"))).Trim('/');

            var linkProjectsAr = ((string)HttpContext.GetGlobalResourceObject("GeneralResource", "Link_ProjectsGlobal",new CultureInfo("AR"))).Trim('/');

            RouteTable.Routes.Add("Projects", new Route(linkProjects, new PageRouteHandler("~/projects.aspx")));
            RouteTable.Routes.Add("ProjectsEn", new Route(linkProjectsEn, new PageRouteHandler("~/projects.aspx")));
            RouteTable.Routes.Add("ProjectsAr", new Route(linkProjectsAr,new PageRouteHandler("~/projects.aspx")));
            // Generic patterns go last: a two-segment URL not claimed above reaches read.aspx with
            // lang and title values, a single segment reaches default.aspx as lang, and the empty
            // path also reaches default.aspx.
            RouteTable.Routes.Add("Home",new Route("{lang}/{title}",new PageRouteHandler("~/read.aspx")));
            RouteTable.Routes.Add("Lang", new Route("{lang}", new PageRouteHandler("~/default.aspx")));
            RouteTable.Routes.Add("Defauult", new Route("", new PageRouteHandler("~/default.aspx")));

            #endregion

            // Stored once for the application's lifetime; the Home master page reads it back
            // through its Settings property on every request.
            Application["SiteConfigurationKey"] = DatabaseManager.GetDefaultSettings();
        }

        protected void Session_End(object sender, EventArgs e)
        {
        }

        protected void Session_Start(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
