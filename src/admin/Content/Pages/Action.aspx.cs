/*
 * Code-behind for editing one Page record and its three language variants (base, En, Ar) of title,
 * meta keywords, meta description and content. On the first GET with an id query value, SetUI(int)
 * loads the row and fills the form. A postback through btnAdd_Click then writes the form back
 * through EditContent. Both paths read the id from the query string, so the URL must keep it
 * across the postback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Model;
using Web.UI;
using Tools;
using Extensions;
using UIProccess;
using Managers;
using Web.UI.UserControls;

namespace Web.UI.admin.Content.Pages
{
    public partial class Action : CyraTiaPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["id"] != null)
            {
                int id = Request.QueryString["id"].ToInt32();
                // Fields are filled only on the first request, so the values the user typed
                // survive the postback that saves them.
                if (!IsPostBack) { SetUI(id); }
            }
        }

        #region event handlers

        /// <summary>
        /// Saves into the record named by the query string; this handler has no insert path.
        /// </summary>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            int id = Request.QueryString["id"].ToInt32();
            EditContent(id);
        }

        #endregion

        #region Methods

        public void AddContent()
        {
        }

        /// <summary>
        /// Updates without reading the row first. A stub entity holding only the key is attached,
        /// and each property assigned afterwards is tracked as changed, so SaveChanges issues an
        /// UPDATE for those columns keyed on id.
        /// </summary>
        public void EditContent(int id)
        {
            using (DatabaseEntities entities = new DatabaseEntities())
            {
                Model.Page p=new Model.Page(){ID=id};
                entities.Pages.Attach(p);
                p.MetaDesc = txtDescription.Value;
                p.MetaDescEn = this.txtDescriptionEn.Value;
                p.MetaDescAr = this.txtDescriptionAr.Value;
                p.MetaKey = this.txtMetakeyword.Value;
                p.MetaKeyEn = this.txtMetakeywordEn.Value;
                p.MetaKeyAr = this.txtMetakeywordAr.Value;
                p.Name = this.txtTitle.Value;
                p.NameEn = this.txtTitleEn.Value;
                p.NameAr = this.txtTitleAr.Value;
                // Links are regenerated from the title fields on every save; the txtLink inputs
                // filled by SetUI are not read here.
                p.Link = txtTitle.Value.GenerateFileName(UnderScoreType.DIRECT);
                p.LinkEn = txtTitleEn.Value.GenerateFileName(UnderScoreType.DIRECT);
                p.LinkAr = txtTitleEn.Value.GenerateFileName(UnderScoreType.DIRECT);
                p.Content = this.txtContent.Value;
                p.ContentEn = this.txtContentEn.Value;
                p.ContentAr = this.txtContentAr.Value;
                entities.SaveChanges();
            }
            
        }

        public bool CheckValidate()
        {
            return true;
        }

        public List<string> Validation()
        {
            return null;
        }

        /// <summary>
        /// Reads the row in a short-lived context that is disposed before the fields are copied.
        /// Only scalar properties are used, so nothing has to load after disposal.
        /// </summary>
        public void SetUI(int id)
        {
            Model.Page page;
            using (DatabaseEntities dEntities = new DatabaseEntities())
            {
                page = dEntities.Pages.Where(entity => entity.ID == id).SingleOrDefault();
            }
            
            this.txtDescription.Value = page.MetaDesc;
            this.txtDescriptionEn.Value = page.MetaDescEn;
            this.txtDescriptionAr.Value = page.MetaDescAr;
            this.txtMetakeyword.Value = page.MetaKey;
            this.txtMetakeywordEn.Value = page.MetaKeyEn;
            this.txtMetakeywordAr.Value = page.MetaKeyAr;
            this.txtLink.Value = page.Link;
            this.txtLinkEn.Value = page.LinkEn;
            this.txtLinkAr.Value = page.LinkAr;
            this.txtTitle.Value = page.Name;
            this.txtTitleEn.Value = page.NameEn;
            this.txtTitleAr.Value = page.NameAr;
            // Content is HTML-decoded before going into the editors, while EditContent stores the
            // editor value as posted.
            this.txtContent.Value = HttpUtility.HtmlDecode(page.Content);
            this.txtContentEn.Value = HttpUtility.HtmlDecode(page.ContentEn);
            this.txtContentAr.Value = HttpUtility.HtmlDecode(page.ContentAr);
        }

        /// <summary>
        /// Blanks every field of the form, including the link inputs.
        /// </summary>
        public void SetUI()
        {
            this.txtDescription.Value = String.Empty;
            this.txtDescriptionEn.Value = String.Empty;
            this.txtDescriptionAr.Value = String.Empty;
            this.txtMetakeyword.Value = String.Empty;
            this.txtMetakeywordEn.Value = String.Empty;
            this.txtMetakeywordAr.Value = String.Empty;
            this.txtLink.Value = String.Empty;
            this.txtLinkEn.Value = String.Empty;
            this.txtLinkAr.Value = String.Empty;
            this.txtTitle.Value = String.Empty;
            this.txtTitleEn.Value = String.Empty;
            this.txtTitleAr.Value = String.Empty;
            this.txtContent.Value = String.Empty;
            this.txtContentEn.Value = String.Empty;
            this.txtContentAr.Value = String.Empty;
        }

        #endregion
    }
}
