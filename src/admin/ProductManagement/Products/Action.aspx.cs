/*
 * Code-behind for adding or editing a product: category, multilingual content and meta fields, and
 * an optional attached file kept under /files/. Page_Load fills the form once per GET, either from
 * the record named by the id query value or blank, then binds the category list. SaveButtonClick
 * checks the upload's extension, then routes to AddContent when there is no id or to EditContent
 * when there is one. Only the stored file name, not a path, goes into FilePath.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using UIProccess;
using Extensions;
using Web.UI;
using Model;
using System.IO;
using Managers;

namespace Web.UI.admin.ProductManagement.Products
{
    public partial class Action : CyraTiaPage
    {
        #region Methods

        /// <summary>The file types that the site serves as plain files (scripts/start.sh), never as pages.</summary>
        private static readonly string[] FileTypes = { ".pdf", ".zip", ".doc", ".docx", ".xls", ".xlsx", ".jpg", ".jpeg", ".png", ".gif" };

        /// <summary>
        /// Returns to the product list page in the same folder.
        /// </summary>
        protected void btnAddPage_Click(object sender, EventArgs e)
        {
            Helper.Redirect("default.aspx");
        }

        public void AddContent()
        {
            // The product is built from the form before any file is written, so if saving the
            // upload throws, nothing is added to the database.
            Product product = new Product()
            {
                CatID = ddlCategory.SelectedValue.ToInt32(),
                Content = txtContent.Value,
                ContentAr = txtContentAr.Value,
                ContentEn = txtContentEn.Value,
                MetaDesc = txtDescription.Value,
                MetaDescAr = txtDescriptionAr.Value,
                MetaDescEn = txtDescriptionEn.Value,
                MetaKey = txtMetakeyword.Value,
                MetaKeyAr = txtMetakeywordAr.Value,
                MetaKeyEn = txtMetakeywordEn.Value, 
            };

            if (fileUpload.HasFile)
            {
                string fileName = fileUpload.FileName;
                // A name clash is avoided by prefixing the current tick count, so an existing
                // report.pdf makes the new file <ticks>_report.pdf. The check looks only at the
                // original name.
                if (File.Exists(Server.MapPath("/files/" + fileUpload.FileName))) fileName = DateTime.Now.Ticks + "_" + fileName;
                fileUpload.SaveAs(Server.MapPath("/files/" + fileName));
                product.FilePath = fileName;
            }
            
            using(DatabaseEntities entities = new DatabaseEntities())
            {
                entities.AddToProducts(product);
                entities.SaveChanges();
            }
            // Redirecting to the same URL ends the postback with a fresh GET. That request has no
            // id, so SetUI() clears the form.
            Helper.Refresh();
        }

        public void EditContent(int id)
        {
            using (DatabaseEntities entities = new DatabaseEntities())
            {
                Product product = entities.Products.Where(entity => entity.ProductID == id).First();
                product.CatID = ddlCategory.SelectedValue.ToInt32();
                product.Content = txtContent.Value;
                product.ContentAr = txtContentAr.Value;
                product.ContentEn = txtContentEn.Value;
                product.MetaDesc = txtDescription.Value;
                product.MetaDescAr = txtDescriptionAr.Value;
                product.MetaDescEn = txtDescriptionEn.Value;
                product.MetaKey = txtMetakeyword.Value;
                product.MetaKeyAr = txtMetakeywordAr.Value;
                product.MetaKeyEn = txtMetakeywordEn.Value;

                // A new file is stored only when removal is not ticked. Ticking removal together
                // with a new upload discards both files.
                if (fileUpload.HasFile && !ChkRemoveFile.Checked)
                {
                    string fileName = fileUpload.FileName;
                    if (File.Exists(Server.MapPath("/files/" + fileUpload.FileName))) fileName = DateTime.Now.Ticks + "_" + fileName;
                    fileUpload.SaveAs(Server.MapPath("/files/" + fileName));
                    product.FilePath = fileName;
                }

                if (ChkRemoveFile.Checked)
                {
                    // The file is deleted only if it exists, but FilePath is cleared either way.
                    if (File.Exists(Server.MapPath("/files/" + product.FilePath))) File.Delete(Server.MapPath("/files/" + product.FilePath));
                    product.FilePath = null;
                }
                entities.SaveChanges();
            }
        }

        public void SetUI(int id)
        {
            Product product;
            using (DatabaseEntities dEntities = new DatabaseEntities())
            {
                product = dEntities.Products.Where(entity => entity.ProductID == id).SingleOrDefault();
            }
            // Response.Redirect(string) ends the response, so the field assignments below never
            // run for a missing id.
            if (product == null) Helper.Redirect("default.aspx");

            this.txtDescription.Value = product.MetaDesc;
            this.txtDescriptionEn.Value = product.MetaDescEn;
            this.txtDescriptionAr.Value = product.MetaDescAr;
            this.txtMetakeyword.Value = product.MetaKey;
            this.txtMetakeywordEn.Value = product.MetaKeyEn;
            this.txtMetakeywordAr.Value = product.MetaKeyAr;
            this.txtContent.Value = HttpUtility.HtmlDecode(product.Content);
            this.txtContentEn.Value = HttpUtility.HtmlDecode(product.ContentEn);
            this.txtContentAr.Value = HttpUtility.HtmlDecode(product.ContentAr);
            ddlCategory.SelectedValue = product.CatID.ToString();

            // The remove-file option is shown only for a product that has a file.
            if (String.IsNullOrEmpty(product.FilePath)) RemoveFilePanel.Visible = false;
        }

        public void SetUI()
        {
            this.txtDescription.Value = String.Empty;
            this.txtDescriptionEn.Value = String.Empty;
            this.txtDescriptionAr.Value = String.Empty;
            this.txtMetakeyword.Value = String.Empty;
            this.txtMetakeywordEn.Value = String.Empty;
            this.txtMetakeywordAr.Value = String.Empty;          
            this.txtContent.Value = String.Empty;
            this.txtContentEn.Value = String.Empty;
            this.txtContentAr.Value = String.Empty;
            ddlCategory.SelectedValue = null;

            // A new product has no file, so the remove option is hidden.
            RemoveFilePanel.Visible = false;
        }

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            int id = Request.QueryString["id"].ToInt32();
            if (!IsPostBack)
            {
                // SetUI runs before the list is bound. DropDownList keeps a SelectedValue set on
                // an empty list and applies it when DataBind adds the items.
                if (Request.QueryString["id"] != null) { SetUI(id); } else { SetUI(); }

                ddlCategory.DataSource = CategoryManager.GetCategories(false, true, false);
                ddlCategory.DataValueField = "ID";
                ddlCategory.DataTextField = "Name";
                ddlCategory.DataBind();
            }
        }

        #region CyraTiaCRUDPage

        public void SaveButtonClick(object sender, EventArgs e)
        {
            // The save stops silently when an uploaded file's lower-cased extension is not in
            // FileTypes. For example, Photo.JPG passes as .jpg, while setup.exe returns without
            // writing anything.
            if (fileUpload.HasFile && !FileTypes.Contains(Path.GetExtension(fileUpload.FileName).ToLowerInvariant()))
                return;
            if (Request.QueryString["id"] == null)
                AddContent();
            else
                EditContent(Request.QueryString["id"].ToInt32());
        }

        #endregion
    }
}
