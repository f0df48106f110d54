namespace Web.UI.admin.ProjectManagement
{
    public partial class Action
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Button btnProject;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtProjectName;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtProjectNameEn;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtProjectNameAr;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtDescription;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtDescriptionEn;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtDescriptionAr;
        protected global::Web.UI.UserControls.DatePickerWithDdl StartDatePicker;
        protected global::Web.UI.UserControls.DatePickerWithDdl EndDatePicker;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtTotalAre;
        protected global::System.Web.UI.WebControls.DropDownList ddlCategory;
        protected global::System.Web.UI.WebControls.FileUpload txtUpload;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnSave;
    }
}
