namespace Web.UI.admin.ProductManagement.Products
{
    public partial class Gallery
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Button btnProject;

        protected global::System.Web.UI.WebControls.Label LblActivityName;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtName;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtNameEn;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtNameAr;

        protected global::System.Web.UI.WebControls.TextBox txtDescription;

        protected global::System.Web.UI.WebControls.TextBox txtDescriptionEn;

        protected global::System.Web.UI.WebControls.TextBox txtDescriptionAr;

        protected global::System.Web.UI.WebControls.FileUpload txtUpload;

        protected global::System.Web.UI.WebControls.TextBox txtEmbed;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnSave;

        protected global::System.Web.UI.WebControls.Button btnAddPage;

        protected global::System.Web.UI.WebControls.Button btnAddCategoryPage;

        protected global::System.Web.UI.WebControls.ListView LstProductList;
    }
}
