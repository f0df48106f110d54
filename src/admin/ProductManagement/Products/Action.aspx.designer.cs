namespace Web.UI.admin.ProductManagement.Products
{
    public partial class Action
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Button btnAddPage;
        protected global::System.Web.UI.WebControls.DropDownList ddlCategory;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtMetakeyword;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtMetakeywordEn;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtMetakeywordAr;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtDescription;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtDescriptionEn;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtDescriptionAr;
        protected global::System.Web.UI.WebControls.FileUpload fileUpload;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl RemoveFilePanel;
        protected global::System.Web.UI.WebControls.CheckBox ChkRemoveFile;
        protected global::Web.UI.UserControls.FCKEditor txtContent;
        protected global::Web.UI.UserControls.FCKEditor txtContentEn;
        protected global::Web.UI.UserControls.FCKEditor txtContentAr;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnSave;
    }
}
