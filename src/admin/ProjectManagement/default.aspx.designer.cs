namespace Web.UI.admin.ProjectManagement
{
    public partial class _default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Button btnAddProject;
        protected global::System.Web.UI.WebControls.Repeater rptrList;
    }
}
