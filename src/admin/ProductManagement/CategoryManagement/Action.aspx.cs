/*
 * Admin form that creates a category when the query string has no "id" and edits the category with
 * that id when it does. On the first request Page_Load fills the form, either blank or from the
 * stored category, and binds the parent dropdown; SaveButtonClick later repeats the same "id" test
 * to choose AddContent or EditContent. Both methods write the names, links derived from the names,
 * and the parent, then handle six optional image uploads: a main and an inner image for each of
 * the tr, en and ar folders. The row is saved before any upload so that category.ID exists when it
 * is handed to Upload, and a second save stores the resulting file names.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Extensions;
using Model;
using UIProccess;
using Tools;
using Managers;


namespace Web.UI.admin.ProductManagement.CategoryManagement
{
    public partial class Action : CyraTiaPage
    {
        /// <summary>
        /// Inserts a new category from the form fields and appends it to the end of its sibling
        /// list.
        /// </summary>
        public void AddContent()
        {
            using (DatabaseEntities context = new DatabaseEntities())
            {
                Category category = new Category() { Name = txtCategoryName.Value, NameAr = txtCategoryNameAr.Value, NameEn = txtCategoryNameEn.Value, Link = txtCategoryName.Value.GenerateFileName(UnderScoreType.Auto), LinkAr = txtCategoryNameEn.Value.GenerateFileName(UnderScoreType.Auto), LinkEn = txtCategoryNameEn.Value.GenerateFileName(UnderScoreType.Auto) };
                // A selected value of 0 means no parent, so the category is stored as top-level
                // with a null ParentCategoryID.
                if (ddlCategory.SelectedValue.ToInt32() == 0)
                {
                    category.ParentCategoryID = null;
                }
                else
                {
                    category.ParentCategoryID = ddlCategory.SelectedValue.ToInt32();
                }
                // Position is one past the number of categories counted with the same parent; for
                // example, three existing children of parent 5 give the new child ItemOrder 4.
                category.ItemOrder = context.Categories.Where(entity => entity.ParentCategoryID == category.ParentCategoryID).Count() + 1;
                context.AddToCategories(category);
                // This first save assigns category.ID, which each Upload below receives.
                context.SaveChanges();
                Upload upl;
                if (txtUpload.HasFile)
                {
                    // The tr main image is named from the category name, while the other five
                    // uploads are named from the uploaded file's own name.
                    upl = new Upload { Path = Server.MapPath(string.Format("/{0}/{1}/", "/areas_of_activity/category/".TrimEnd('/'), "/tr/")), NewFileName = txtCategoryName.Value.GenerateFileName(UnderScoreType.Yes), ID = category.ID, PostedFile = txtUpload.PostedFile };
                    // The file name is taken from Upload before SaveAs is called and is written to
                    // the row only by the final SaveChanges.
                    category.ImageURL = upl.UploadFileName;
                    upl.SaveAs();
                }
                if (txtUploadEn.HasFile)
                {
                    upl = new Upload { Path = Server.MapPath(string.Format("/{0}/{1}/", "/areas_of_activity/category/".TrimEnd('/'), "/en/")), NewFileName = txtUploadEn.FileName.GenerateFileName(UnderScoreType.Yes), ID = category.ID, PostedFile = txtUploadEn.PostedFile };
                    category.ImageURLEn = upl.UploadFileName;
                    upl.SaveAs();
                }
                if (txtUploadAr.HasFile)
                {
                    upl = new Upload { Path = Server.MapPath(string.Format("/{0}/{1}/", "/areas_of_activity/category/".TrimEnd('/'), "/ar/")), NewFileName = txtUploadAr.FileName.GenerateFileName(UnderScoreType.Yes), ID = category.ID, PostedFile = txtUploadAr.PostedFile };
                    category.ImageURLAr = upl.UploadFileName;
                    upl.SaveAs();
                }
                if (txtMainUpload.HasFile)
                {
                    // The inner images go under the inner subfolder, in the same three language
                    // folders as the main images.
                    upl = new Upload { Path = Server.MapPath(string.Format("{0}/{1}/", "/areas_of_activity/category/inner/".TrimEnd('/'), "/tr/")), NewFileName = txtMainUpload.FileName.GenerateFileName(UnderScoreType.Yes), ID = category.ID, PostedFile = txtMainUpload.PostedFile };
                    category.InnerImageURL = upl.UploadFileName;
                    upl.SaveAs();
                }
                if (txtMainUploadEn.HasFile)
                {
                    upl = new Upload { Path = Server.MapPath(string.Format("{0}/{1}/", "/areas_of_activity/category/inner/".TrimEnd('/'), "/en/")), NewFileName = txtMainUploadEn.FileName.GenerateFileName(UnderScoreType.Yes), ID = category.ID, PostedFile = txtMainUploadEn.PostedFile };
                    category.InnerImageURLEn = upl.UploadFileName;
                    upl.SaveAs();
                }
                if (txtMainUploadAr.HasFile)
                {
                    upl = new Upload { Path = Server.MapPath(string.Format("{0}/{1}/", "/areas_of_activity/category/inner/".TrimEnd('/'), "/ar/")), NewFileName = txtMainUploadAr.FileName.GenerateFileName(UnderScoreType.Yes), ID = category.ID, PostedFile = txtMainUploadAr.PostedFile };
                    category.InnerImageURLAr = upl.UploadFileName;
                    upl.SaveAs();
                }
                // Persists the image file names set above. If no file was posted, the row keeps
                // the values from the first save.
                context.SaveChanges();
            }
            // Runs after the using block, so the context is already disposed when the page is
            // refreshed.
            Helper.Refresh();
        }

        protected void btnAddPage_Click(object sender, EventArgs e)
        {
            Helper.Redirect("default.aspx");
        }

        /// <summary>
        /// Updates the category with the given id. If no category has that id, SingleOrDefault
        /// yields null and the first property assignment throws.
        /// </summary>
        public void EditContent(int id)
        {
            using (DatabaseEntities context = new DatabaseEntities())
            {
                Category category = context.Categories.Where(entity => entity.ID == id).SingleOrDefault();
                // Same parent rule as AddContent: a selected value of 0 makes the category
                // top-level. ItemOrder is not recalculated when the parent changes.
                if (ddlCategory.SelectedValue.ToInt32() == 0)
                {
                    category.ParentCategoryID = null;
                }
                else
                {
                    category.ParentCategoryID = ddlCategory.SelectedValue.ToInt32();
                }
                category.Name = txtCategoryName.Value;
                category.NameAr = txtCategoryNameAr.Value;
                category.NameEn = txtCategoryNameEn.Value;
                category.Link = txtCategoryName.Value.GenerateFileName(UnderScoreType.Auto);
                category.LinkAr = txtCategoryNameEn.Value.GenerateFileName(UnderScoreType.Auto);
                category.LinkEn = txtCategoryNameEn.Value.GenerateFileName(UnderScoreType.Auto);
                // Commits the names, links and parent before any file work, so a failure during
                // upload leaves these changes saved.
                context.SaveChanges();
                FileInfo CurrentFile;
                Upload upl;
                if (txtUpload.HasFile)
                {
                    // Builds the path of the current image from the stored file name so the old
                    // file can be removed before the new one is written.
                    CurrentFile = new FileInfo(Server.MapPath(string.Format("/{0}/{1}/{2}", "/areas_of_activity/category/", "/tr/", category.ImageURL)));
                    // Any exception from the delete is ignored, and the new upload goes ahead
                    // whether or not the old file was removed.
                    try
                    {
                        File.Delete(CurrentFile.FullName);
                    }
                    catch (Exception)
                    {
                    }
                    // Same upload pattern as in AddContent; the five blocks below repeat the
                    // delete-then-upload sequence for the other image slots.
                    upl = new Upload { Path = Server.MapPath(string.Format("{0}/{1}/", "/areas_of_activity/category/".TrimEnd('/'), "/tr/")), NewFileName = txtCategoryName.Value.GenerateFileName(UnderScoreType.Yes), ID = category.ID, PostedFile = txtUpload.PostedFile };
                    category.ImageURL = upl.UploadFileName;
                    upl.SaveAs();
                }
                if (txtUploadEn.HasFile)
                {
                    CurrentFile = new FileInfo(Server.MapPath(string.Format("/{0}/{1}/{2}", "/areas_of_activity/category/", "/en/", category.ImageURLEn)));
                    try
                    {
                        File.Delete(CurrentFile.FullName);
                    }
                    catch (Exception)
                    {
                    }
                    upl = new Upload { Path = Server.MapPath(string.Format("{0}/{1}/", "/areas_of_activity/category/".TrimEnd('/'), "/en/")), NewFileName = txtUploadEn.FileName.GenerateFileName(UnderScoreType.Yes), ID = category.ID, PostedFile = txtUploadEn.PostedFile };
                    category.ImageURLEn = upl.UploadFileName;
                    upl.SaveAs();
                }
                if (txtUploadAr.HasFile)
                {
                    CurrentFile = new FileInfo(Server.MapPath(string.Format("/{0}/{1}/{2}", "/areas_of_activity/category/", "/ar/", category.ImageURLAr)));
                    try
                    {
                        File.Delete(CurrentFile.FullName);
                    }
                    catch (Exception)
                    {
                    }
                    upl = new Upload { Path = Server.MapPath(string.Format("{0}/{1}/", "/areas_of_activity/category/".TrimEnd('/'), "/ar/")), NewFileName = txtUploadAr.FileName.GenerateFileName(UnderScoreType.Yes), ID = category.ID, PostedFile = txtUploadAr.PostedFile };
                    category.ImageURLAr = upl.UploadFileName;
                    upl.SaveAs();
                }
                if (txtMainUpload.HasFile)
                {
                    CurrentFile = new FileInfo(Server.MapPath(string.Format("/{0}/{1}/{2}", "/areas_of_activity/category/inner/", "/tr/", category.InnerImageURL)));
                    try
                    {
                        File.Delete(CurrentFile.FullName);
                    }
                    catch (Exception)
                    {
                    }
                    upl = new Upload { Path = Server.MapPath(string.Format("{0}/{1}/", "/areas_of_activity/category/inner/".TrimEnd('/'), "/tr/")), NewFileName = txtMainUpload.FileName.GenerateFileName(UnderScoreType.Yes), ID = category.ID, PostedFile = txtMainUpload.PostedFile };
                    category.InnerImageURL = upl.UploadFileName;
                    upl.SaveAs();
                }
                if (txtMainUploadEn.HasFile)
                {
                    CurrentFile = new FileInfo(Server.MapPath(string.Format("/{0}/{1}/{2}", "/areas_of_activity/category/inner/", "/en/", category.InnerImageURLEn)));
                    try
                    {
                        File.Delete(CurrentFile.FullName);
                    }
                    catch (Exception)
                    {
                    }
                    upl = new Upload { Path = Server.MapPath(string.Format("{0}/{1}/", "/areas_of_activity/category/inner/".TrimEnd('/'), "/en/")), NewFileName = txtMainUploadEn.FileName.GenerateFileName(UnderScoreType.Yes), ID = category.ID, PostedFile = txtMainUploadEn.PostedFile };
                    category.InnerImageURLEn = upl.UploadFileName;
                    upl.SaveAs();
                }
                if (txtMainUploadAr.HasFile)
                {
                    CurrentFile = new FileInfo(Server.MapPath(string.Format("/{0}/{1}/{2}", "/areas_of_activity/category/inner/", "/ar/", category.InnerImageURLAr)));
                    try
                    {
                        File.Delete(CurrentFile.FullName);
                    }
                    catch (Exception)
                    {
                    }
                    upl = new Upload { Path = Server.MapPath(string.Format("{0}/{1}/", "/areas_of_activity/category/inner/".TrimEnd('/'), "/ar/")), NewFileName = txtMainUploadAr.FileName.GenerateFileName(UnderScoreType.Yes), ID = category.ID, PostedFile = txtMainUploadAr.PostedFile };
                    category.InnerImageURLAr = upl.UploadFileName;
                    upl.SaveAs();
                }
                // Stores the new file names. No refresh follows here, unlike in AddContent.
                context.SaveChanges();
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // The id is parsed on every request, but it is used only when the "id" key is present.
            int id=Extenstions.ToInt32(Request.QueryString["id"]);
            if (Page.Request.QueryString["id"] == null)
            {
                if (!IsPostBack)
                {
                    SetUI();
                }
            }
            else
            {
                if (!IsPostBack)
                {
                    SetUI(id);
                }
            }
            // The dropdown is bound after SetUI(id) has set SelectedValue; a DropDownList keeps a
            // value set before binding and applies it once DataBind adds the items.
            if (!IsPostBack)
            {
                ddlCategory.DataSource = CategoryManager.GetCategories(true, true, false);
                ddlCategory.DataValueField = "ID";
                ddlCategory.DataTextField = "Name";
                ddlCategory.DataBind();
            }
        }

        /// <summary>
        /// Chooses add or edit from the query string again on postback, so the page URL decides the
        /// mode.
        /// </summary>
        public void SaveButtonClick(object sender, EventArgs e)
        {
            if (Page.Request.QueryString["id"] == null)
                AddContent();
            else
                EditContent(Request.QueryString["id"].ToInt32());
        }

        /// <summary>
        /// Clears every field for a new entry. The link fields are filled for display only, because
        /// AddContent and EditContent derive links from the names and never read these inputs.
        /// </summary>
        public void SetUI()
        {
            txtCategoryName.Value=string.Empty;
            txtCategoryNameAr.Value=string.Empty;
            txtCategoryNameEn.Value=string.Empty;
            txtLink.Value=string.Empty;
            txtLinkAr.Value=string.Empty;
            txtLinkEn.Value=string.Empty;
            ddlCategory.SelectedValue=null;
        }

        /// <summary>
        /// Loads the category through CategoryManager. Only a non-null parent is preselected, so a
        /// top-level category leaves the dropdown at its default item.
        /// </summary>
        public void SetUI(int id)
        {
            Category category = CategoryManager.GetCategory(id);
            if (category.ParentCategoryID != null)
            {
                ddlCategory.SelectedValue = category.ParentCategoryID.ToString();
            }
            txtCategoryName.Value = category.Name;
            txtCategoryNameEn.Value = category.NameEn;
            txtCategoryNameAr.Value = category.NameAr;
            txtLink.Value = category.Link;
            txtLinkAr.Value = category.LinkAr;
            txtLinkEn.Value = category.LinkEn;
        }
    }
}
