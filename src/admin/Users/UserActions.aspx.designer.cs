namespace Web.UI.admin.Users
{
    public partial class UserActions
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::System.Web.UI.WebControls.Button btnAddPage;
        protected global::System.Web.UI.WebControls.Literal LtrErrors;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtUserName;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtName;
        protected global::System.Web.UI.HtmlControls.HtmlInputPassword txtPassword;
        protected global::System.Web.UI.HtmlControls.HtmlInputPassword txtPasswordControl;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnSave;
    }
}
