namespace Web.UI.admin.ProductManagement.CategoryManagement
{
    public partial class _default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Button btnAddPage;
        protected global::SharpPieces.Web.Controls.ExtendedDropDownList ddlGroup;
        protected global::System.Web.UI.WebControls.Repeater rptrList;
    }
}
