namespace Web.UI.admin.ProductManagement.Products
{
    public partial class _default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Button btnAddPage;
        protected global::System.Web.UI.WebControls.Button btnAddCategoryPage;
        protected global::System.Web.UI.WebControls.Repeater rptrList;
    }
}
