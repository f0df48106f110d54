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

            var categoryLinkTR = HttpContext.GetGlobalResourceObject("GeneralResource", "Link_AcitvityGlobal", new CultureInfo("TR"));
            var categoryLink = ((string)categoryLinkTR).Trim('/');

            var categoryLinkEN = HttpContext.GetGlobalResourceObject("GeneralResource", "Link_AcitvityGlobal", new CultureInfo("EN"));
            var categoryLinkEN1 = ((string)categoryLinkEN).Trim('/');


            var categoryLinkAr = HttpContext.GetGlobalResourceObject("GeneralResource", "Link_AcitvityGlobal", new CultureInfo("AR"));
            var categoryLinkAr1 = ((string)categoryLinkAr).Trim('/');


            RouteTable.Routes.Add("AreasOfCategoryLast",
                                 new Route(categoryLink + "/{Category}/{subCategory}/{lastCategory}", new PageRouteHandler("~/areasOfActivity.aspx")));
            RouteTable.Routes.Add("AreasOfCategoryWithSubActivity",
                                  new Route(categoryLink + "/{Category}/{subCategory}", new PageRouteHandler("~/areasOfActivity.aspx")));
            RouteTable.Routes.Add("AreasOfCategoryWithActivity",
                                  new Route(categoryLink + "/{Category}", new PageRouteHandler("~/areasOfActivity.aspx")));
            RouteTable.Routes.Add("AreasOfACategory", new Route(categoryLink, new PageRouteHandler("~/areasOfActivity.aspx")));



            RouteTable.Routes.Add("AreasOfCategoryLastEn",
                                new Route(categoryLinkEN1 + "/{Category}/{subCategory}/{lastCategory}", new PageRouteHandler("~/areasOfActivity.aspx")));
            RouteTable.Routes.Add("AreasOfCategoryWithSubActivityEn",
                                  new Route(categoryLinkEN1 + "/{Category}/{subCategory}", new PageRouteHandler("~/areasOfActivity.aspx")));
            RouteTable.Routes.Add("AreasOfCategoryWithActivityEn",
                                  new Route(categoryLinkEN1 + "/{Category}", new PageRouteHandler("~/areasOfActivity.aspx")));
            RouteTable.Routes.Add("AreasOfACategoryEn", new Route(categoryLinkEN1, new PageRouteHandler("~/areasOfActivity.aspx")));



            RouteTable.Routes.Add("AreasOfCategoryLastAr",
                                 new Route(categoryLinkAr1 + "/{Category}/{subCategory}/{lastCategory}", new PageRouteHandler("~/areasOfActivity.aspx")));
            RouteTable.Routes.Add("AreasOfCategoryWithSubActivityAr",
                                  new Route(categoryLinkAr1 + "/{Category}/{subCategory}", new PageRouteHandler("~/areasOfActivity.aspx")));
            RouteTable.Routes.Add("AreasOfCategoryWithActivityAr",
                                  new Route(categoryLinkAr1 + "/{Category}", new PageRouteHandler("~/areasOfActivity.aspx")));
            RouteTable.Routes.Add("AreasOfACategoryAr", new Route(categoryLinkAr1, new PageRouteHandler("~/areasOfActivity.aspx")));



            var linkProjectsTR=HttpContext.GetGlobalResourceObject("GeneralResource", "Link_ProjectsGlobal", new CultureInfo("TR"));
            var linkProjects1 = ((string)linkProjectsTR).Trim('/');

            var linkProjectsEN=HttpContext.GetGlobalResourceObject("GeneralResource", "Link_ProjectsGlobal",new CultureInfo("EN"));
            var linkProjects2 = ((string)linkProjectsEN).Trim('/');

            var linkProjectsAr = HttpContext.GetGlobalResourceObject("GeneralResource", "Link_ProjectsGlobal",new CultureInfo("AR"));
            var linkProjects3 = ((string)linkProjectsAr).Trim('/');

            RouteTable.Routes.Add("Projects", new Route(linkProjects1, new PageRouteHandler("~/projects.aspx")));
            RouteTable.Routes.Add("ProjectsEn", new Route(linkProjects2, new PageRouteHandler("~/projects.aspx")));
            RouteTable.Routes.Add("ProjectsAr", new Route(linkProjects3,new PageRouteHandler("~/projects.aspx")));
            RouteTable.Routes.Add("Home",new Route("{lang}/{title}",new PageRouteHandler("~/read.aspx")));
            RouteTable.Routes.Add("Lang", new Route("{lang}", new PageRouteHandler("~/default.aspx")));
            RouteTable.Routes.Add("Defauult", new Route("", new PageRouteHandler("~/default.aspx")));

            #endregion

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
