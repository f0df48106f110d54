namespace Web.UI
{
    public partial class areasOfActivity
    {
        protected global::System.Web.UI.WebControls.Repeater firstRepeater;

        protected global::System.Web.UI.WebControls.Literal thirdDivUl;

        protected global::System.Web.UI.WebControls.Literal secondDivUl;

        protected global::System.Web.UI.WebControls.Literal LblTitle;

        protected global::System.Web.UI.WebControls.Repeater ProductRepeater;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl emptyDiv;

        protected global::System.Web.UI.WebControls.Literal LblInnerTitle;

        protected global::System.Web.UI.WebControls.Label LblMenu;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl fileDownload;

        protected global::System.Web.UI.WebControls.HyperLink LinkFileDownload;
    }
}
