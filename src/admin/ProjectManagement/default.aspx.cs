/*
 * Admin project list. The first load binds projects with their categories to a repeater, the add
 * button opens Action.aspx, and a DeleteContent command removes a project by ID and refreshes the
 * page.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using Model;

namespace Web.UI.admin.ProjectManagement
{

    public partial class _default : UIProccess.CyraTiaPage
    {
        /// <summary>
        /// Set only during the first load; on a postback it is null and the repeater is rebuilt
        /// from view state.
        /// </summary>
        private List<Project> projectList;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                projectList = GetList();
                rptrList.DataSource = projectList;
                rptrList.DataBind();
            }
        }

        protected void btnAddProject_Click(object sender, EventArgs e)
        {
            Helper.Redirect("Action.aspx");
        }

        protected void RepeaterItemCommand(object sender, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "DeleteContent")
            {
                DeleteContent(Extensions.Extenstions.ToInt32(e.CommandArgument.ToString()));
            }
        }

        public void DeleteContent(int id)
        {
            using (DatabaseEntities db = new DatabaseEntities())
            {
                // Attaching a key-only stub deletes the row without loading it first.
                Project project = new Project { ID = id };

                db.Projects.Attach(project);
                // The category link is cleared on the stub before it is marked deleted.
                project.CategoryID = null;

                db.DeleteObject(project);
                db.SaveChanges();
                Helper.Refresh();
            }
        }

       

        public List<Project> GetList()
        {
            using (DatabaseEntities db = new DatabaseEntities())
            {
                // Category is loaded with each project because binding happens after this context
                // is disposed.
                return db.Projects.Include("Category").ToList();
            }
        }
    }
}
