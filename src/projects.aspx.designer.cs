namespace Web.UI
{
    public partial class projects
    {
        protected global::System.Web.UI.WebControls.Literal LblProjectsTitle;

        protected global::System.Web.UI.WebControls.Repeater RepeaterMainCategory;
    }
}
