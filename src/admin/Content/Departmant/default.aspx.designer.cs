namespace Web.UI.admin.Content.Departmant
{
    public partial class _default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtName;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtNameEn;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtNameAr;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtMail;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnAdd;

        protected global::System.Web.UI.WebControls.Repeater rptrList;
    }
}
