namespace Web.UI
{
    public partial class _default
    {
        protected global::System.Web.UI.WebControls.Repeater homeRepeater;
    }
}
