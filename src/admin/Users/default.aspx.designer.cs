namespace Web.UI.admin.Users
{
    public partial class _default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Button btnAddPage;
        protected global::System.Web.UI.WebControls.Repeater rptrList;
    }
}
