/*
 * Lists projects grouped under main categories for the current language. Page_Load fetches the
 * categories and all projects once, keeps the projects in a field and binds the categories; each
 * bound category row then filters that list by CategoryID into its nested repeater, and the left
 * menu's projects link is marked selected.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using Constants;
using Definitions;
using PageManagers;
using UIProccess;

#endregion

namespace Web.UI
{
    public partial class projects : CyraTiaPage
    {
        private List<ProjectPage> projectList;

        protected void Page_Load(object sender, EventArgs e)
        {
            List<MainSlider> listMainCategory =
                MainSliderManager.GetMainSlider(CurrentLanguage);

            // Must be assigned before DataBind below, because binding raises
            // RepeaterMainCategoryDataBound, which reads this field.
            projectList =
                ProjectManagerForPage.GetProjectList(CurrentLanguage);

            RepeaterMainCategory.DataSource = listMainCategory;
            RepeaterMainCategory.DataBind();

            var cntLeft = Master.FindControl("cntLeft") as ContentPlaceHolder;

            (cntLeft.FindControl("LinkProjectsLeft") as HyperLink).CssClass = " selected";
        }

        protected void RepeaterMainCategoryDataBound(object sender,RepeaterItemEventArgs e)
        {
            var repeater = e.Item.FindControl("RepeaterProjects") as Repeater;

            var category = e.Item.DataItem as MainSlider;

            var list = projectList.Where(entity => entity.CategoryID == category.ID).ToList();

            if (list != null)
            {
                repeater.DataSource = list;
                repeater.DataBind();
            }
        }    
    }
}
