namespace Web.UI.MasterPages
{
    public partial class Home
    {
        protected global::System.Web.UI.WebControls.Literal LtrTitle;

        protected global::System.Web.UI.WebControls.Literal LtrKeywords;

        protected global::System.Web.UI.WebControls.Literal LtrCopyRight;

        protected global::System.Web.UI.WebControls.Literal LtrDescription;

        protected global::System.Web.UI.WebControls.Literal bodyLiteral;

        protected global::System.Web.UI.HtmlControls.HtmlAnchor logoLink;

        protected global::System.Web.UI.WebControls.HyperLink linkAboutUs;

        protected global::System.Web.UI.WebControls.HyperLink linkAreasOfActivity;

        protected global::System.Web.UI.WebControls.HyperLink linkProjects;

        protected global::System.Web.UI.WebControls.HyperLink linkQualityCertificates;

        protected global::System.Web.UI.WebControls.HyperLink linkContactUs;

        protected global::System.Web.UI.WebControls.HyperLink HyperLink1;

        protected global::System.Web.UI.WebControls.HyperLink HyperLink2;

        protected global::System.Web.UI.WebControls.HyperLink HyperLink3;

        protected global::System.Web.UI.WebControls.HyperLink HyperLink4;

        protected global::System.Web.UI.WebControls.HyperLink HyperLink5;

        protected global::System.Web.UI.WebControls.HyperLink HyperLink6;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder cntHome;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder cntLeft;

        protected global::System.Web.UI.WebControls.Label LblMenu;

        protected global::System.Web.UI.WebControls.HyperLink LinkCorporate;

        protected global::System.Web.UI.WebControls.Literal LtrCorparateMenu;

        protected global::System.Web.UI.WebControls.HyperLink LinkAboutUsLeft;

        protected global::System.Web.UI.WebControls.HyperLink LinkVision;

        protected global::System.Web.UI.WebControls.HyperLink LinkMision;

        protected global::System.Web.UI.WebControls.HyperLink LinkActivities;

        protected global::System.Web.UI.WebControls.HyperLink LinkProjectsLeft;

        protected global::System.Web.UI.WebControls.HyperLink LinkQuality;

        protected global::System.Web.UI.WebControls.HyperLink LinkContactMenu;

        protected global::System.Web.UI.WebControls.Literal LtrContactMenu;

        protected global::System.Web.UI.WebControls.HyperLink LinkContactUsLeft;

        protected global::System.Web.UI.WebControls.HyperLink LinkContactForm;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder cntRight;

        protected global::System.Web.UI.WebControls.Panel footerPanel;

        protected global::System.Web.UI.WebControls.HyperLink LinkCorporateBottom;

        protected global::System.Web.UI.WebControls.HyperLink LinkAreasOfActiviryBottom;

        protected global::System.Web.UI.WebControls.HyperLink LinkProjectsBottom;

        protected global::System.Web.UI.WebControls.HyperLink LinkQualityCerificatesBottom;

        protected global::System.Web.UI.WebControls.HyperLink LinkContactsBottom;
    }
}
