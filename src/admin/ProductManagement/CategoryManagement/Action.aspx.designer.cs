namespace Web.UI.admin.ProductManagement.CategoryManagement
{
    public partial class Action
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Button btnAddPage;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtCategoryName;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtCategoryNameEn;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtCategoryNameAr;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtLink;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtLinkEn;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtLinkAr;
        protected global::System.Web.UI.WebControls.DropDownList ddlCategory;
        protected global::System.Web.UI.WebControls.FileUpload txtUpload;
        protected global::System.Web.UI.WebControls.FileUpload txtUploadEn;
        protected global::System.Web.UI.WebControls.FileUpload txtUploadAr;
        protected global::System.Web.UI.WebControls.FileUpload txtMainUpload;
        protected global::System.Web.UI.WebControls.FileUpload txtMainUploadEn;
        protected global::System.Web.UI.WebControls.FileUpload txtMainUploadAr;
        protected global::System.Web.UI.HtmlControls.HtmlInputSubmit btnSave;
    }
}
