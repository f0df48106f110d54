namespace Web.UI.admin
{
    public partial class login
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        protected global::System.Web.UI.HtmlControls.HtmlInputText userName;

        protected global::System.Web.UI.HtmlControls.HtmlInputPassword pass;

        protected global::System.Web.UI.WebControls.Button BtnLogin;
    }
}
