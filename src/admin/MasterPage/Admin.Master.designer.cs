namespace Web.UI.admin.MasterPage
{
    public partial class Admin
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder cntTitle;

        protected global::System.Web.UI.WebControls.Label LblUserName;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder cntLeft;
    }
}
