/*
 * Admin form for the single general-settings row. The first load copies the base page's Settings
 * into twelve inputs, and saving copies them back into the database row. Site name, meta keywords,
 * meta description and slogan each have a base, an Ar and an En variant.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Model;

namespace Web.UI.admin.Settings
{
    public partial class _default : UIProccess.CyraTiaPage
    {
        public void AddContent()
        {
            
        }
        public void EditContent(int id)
        {
            using (DatabaseEntities db = new DatabaseEntities())
            {
                // Single throws unless the table holds exactly one row.
                GeneralSetting setting = db.GeneralSettings.Single();
                setting.MetaDesc = txtDescription.Value;
                setting.MetaDescAr = txtDescriptionAr.Value;
                setting.MetaDescEn = txtDescriptionEn.Value;
                setting.MetaKey = txtMetakeyword.Value;
                setting.MetaKeyAr = txtMetakeywordAr.Value;
                setting.MetaKeyEn = txtMetakeywordEn.Value;
                setting.SiteName = txtSiteName.Value;
                setting.SiteNameAr = txtSiteNameAr.Value;
                setting.SiteNameEn = txtSiteNameEn.Value;
                setting.Slogan = txtSlogan.Value;
                setting.SloganAr = txtSloganAr.Value;
                setting.SloganEn = txtSloganEn.Value;
                // The base page's Settings receives the edited entity before SaveChanges writes
                // it.
                this.Settings = setting;

                db.SaveChanges();
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Filled only on the first request, so typed values survive the postback to the
                // save handler.
                SetUI();
            }
        }

        public void SaveButtonClick(object sender, EventArgs e)
        {
            // Handler for the save button; it writes the inputs into the one settings row.
            EditContent(0);
        }

        public void SetUI()
        {
            // Reads the base page's Settings rather than the database, so the form shows whatever
            // that property holds.
            GeneralSetting setting = this.Settings;
            this.txtDescription.Value = setting.MetaDesc;
            this.txtDescriptionAr.Value = setting.MetaDescAr;
            this.txtDescriptionEn.Value = setting.MetaDescEn;
            this.txtMetakeyword.Value = setting.MetaKey;
            this.txtMetakeywordAr.Value = setting.MetaKeyAr;
            this.txtMetakeywordEn.Value = setting.MetaKeyEn;
            this.txtSiteName.Value = setting.SiteName;
            this.txtSiteNameAr.Value = setting.SiteNameAr;
            this.txtSiteNameEn.Value = setting.SiteNameEn;
            this.txtSlogan.Value = setting.Slogan;
            this.txtSloganAr.Value = setting.SloganAr;
            this.txtSloganEn.Value = setting.SloganEn;
        }
        public void SetUI(int id)
        {

        }
    }
}
