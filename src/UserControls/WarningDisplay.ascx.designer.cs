namespace Web.UI.UserControls
{
    public partial class WarningDisplay
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl warningDispayDiv;
        protected global::System.Web.UI.WebControls.Literal LtrText;
        protected global::System.Web.UI.WebControls.Repeater WarningRepeater;
    }
}
