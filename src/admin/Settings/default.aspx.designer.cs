namespace Web.UI.admin.Settings
{
    public partial class _default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtSiteName;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtSiteNameEn;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtSiteNameAr;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtMetakeyword;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtMetakeywordEn;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtMetakeywordAr;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtDescription;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtDescriptionEn;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtDescriptionAr;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtSlogan;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtSloganEn;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtSloganAr;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnSave;
    }
}
