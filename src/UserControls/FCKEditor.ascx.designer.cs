namespace Web.UI.UserControls
{
    public partial class FCKEditor
    {
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden TxtContent;
    }
}
