namespace Web.UI.UserControls
{
    public partial class ResizableImage
    {
        protected global::System.Web.UI.WebControls.Image img;
    }
}
