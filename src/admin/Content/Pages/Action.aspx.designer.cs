namespace Web.UI.admin.Content.Pages
{
    public partial class Action
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Button btnAddPage;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtTitle;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtTitleEn;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtTitleAr;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtLink;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtLinkEn;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtLinkAr;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtMetakeyword;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtMetakeywordEn;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtMetakeywordAr;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtDescription;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtDescriptionEn;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtDescriptionAr;
        protected global::Web.UI.UserControls.FCKEditor txtContent;
        protected global::Web.UI.UserControls.FCKEditor txtContentEn;
        protected global::Web.UI.UserControls.FCKEditor txtContentAr;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnAdd;
    }
}
