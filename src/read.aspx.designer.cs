namespace Web.UI
{
    public partial class read
    {
        protected global::System.Web.UI.WebControls.Literal LtrTitle;
        protected global::System.Web.UI.WebControls.Literal LtrContent;
        protected global::Web.UI.UserControls.WarningDisplay WarningDisplayControl;
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.DropDownList DdlDepartman;
        protected global::System.Web.UI.WebControls.Label LblName;
        protected global::System.Web.UI.WebControls.TextBox TxtName;
        protected global::System.Web.UI.WebControls.Label LblMail;
        protected global::System.Web.UI.WebControls.TextBox TxtEmail;
        protected global::System.Web.UI.WebControls.Label LblSubject;
        protected global::System.Web.UI.WebControls.TextBox TxtSubject;
        protected global::System.Web.UI.WebControls.Label LblPhone;
        protected global::System.Web.UI.WebControls.TextBox TxtPhone;
        protected global::System.Web.UI.WebControls.Label LblMessage;
        protected global::System.Web.UI.WebControls.TextBox TxtMessage;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.WebControls.TextBox TxtCaptcha;
        protected global::System.Web.UI.WebControls.LinkButton BtnSend;
    }
}
