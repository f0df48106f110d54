/*
 * Code-behind for adding or editing a project: names and descriptions in three languages, start
 * and end dates from two drop-down date pickers, total construction area, a parent category and an
 * optional image stored under /projects/. OnPreLoad sets the pickers' year ranges. Page_Load binds
 * the categories and then fills the form once per GET. SaveButtonClick sends the postback to
 * AddContent or EditContent, depending on whether the query string has an id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using UIProccess;
using Extensions;
using Web.UI;
using Managers;
using Model;
using Tools;
using System.IO;


namespace Web.UI.admin.ProjectManagement
{
    public partial class Action : CyraTiaPage
    {

        #region Methods

        public void AddContent()
        {
            
            using (DatabaseEntities entities = new DatabaseEntities())
            {
                Project pro = new Project()
                {
                    Name = txtProjectName.Value,
                    NameAr = txtProjectNameAr.Value,
                    NameEn = txtProjectNameEn.Value,
                    EndDate = this.EndDatePicker.Value,
                    StartDate = this.StartDatePicker.Value,
                    TotalConsturctionArea = this.txtTotalAre.Value,
                    Description= this.txtDescription.Value,
                    DescriptionEn = this.txtDescriptionEn.Value,
                    DescriptionAr = this.txtDescriptionAr.Value,
                    CategoryID = ddlCategory.SelectedValue.ToInt32(),
                };
                entities.AddToProjects(pro);
                // The project is inserted and saved before the image is handled, so pro.ID is read
                // after the insert when it is passed to Upload. A second SaveChanges then stores
                // ImageURL.
                entities.SaveChanges();

                if (txtUpload.HasFile)
                {

                        Upload upload = new Upload()
                        {
                            Path = Server.MapPath("/projects/"),
                            NewFileName = txtProjectName.Value.GenerateFileName(UnderScoreType.EXTENTION),
                            ID = pro.ID,
                            PostedFile = txtUpload.PostedFile
                        };

                        // The stored name is read from the Upload object before SaveAs writes the
                        // file.
                        pro.ImageURL = upload.UploadFileName;
                        upload.SaveAs();
                        entities.SaveChanges();
                }

            }
            // The form is cleared in place instead of redirecting, so the page stays on its add
            // URL, ready for another entry.
            this.SetUI();
        }

        public void EditContent(int id)
        {
            using(DatabaseEntities entities=new DatabaseEntities())
            {
                // Changes go onto the tracked entity loaded here and are written by the single
                // SaveChanges at the end, together with a new ImageURL if one was uploaded.
                Project pro = entities.Projects.Where(entity => entity.ID == id).SingleOrDefault();
                pro.CategoryID = ddlCategory.SelectedValue.ToInt32();
                pro.Name = txtProjectName.Value;
                pro.NameAr = txtProjectNameAr.Value;
                pro.NameEn = txtProjectNameEn.Value;
                pro.EndDate = this.EndDatePicker.Value;
                pro.StartDate = this.StartDatePicker.Value;
                pro.TotalConsturctionArea = this.txtTotalAre.Value;
                pro.Description = this.txtDescription.Value;
                pro.DescriptionEn = this.txtDescriptionEn.Value;
                pro.DescriptionAr = this.txtDescriptionAr.Value;

                if (txtUpload.HasFile)
                {
                    // The previous image is removed before the new one is written. Any delete
                    // error is swallowed, for instance when ImageURL is empty and the path names
                    // the folder itself.
                    FileInfo imageInfo = new FileInfo(Server.MapPath(String.Format("/projects/{0}", pro.ImageURL)));
                    try
                    {
                        File.Delete(imageInfo.FullName);
                    }
                    catch (Exception)
                    {
                    }

                    Upload upload = new Upload()
                    {
                        Path = Server.MapPath("/projects/"),
                        NewFileName = txtProjectName.Value.GenerateFileName(UnderScoreType.EXTENTION),
                        ID = pro.ID,
                        PostedFile = txtUpload.PostedFile
                    };

                    pro.ImageURL = upload.UploadFileName;
                    upload.SaveAs();
                }
                entities.SaveChanges();
            }
            
        }

        public void SetUI(int id)
        {
            var project = ProjectManager.GetProject(id);
            ddlCategory.SelectedValue = project.CategoryID.ToString();
            this.txtProjectName.Value = project.Name;
            this.txtProjectNameEn.Value = project.NameEn;
            this.txtProjectNameAr.Value = project.NameAr;
            this.txtDescription.Value = project.Description;
            this.txtDescriptionEn.Value = project.DescriptionEn;
            this.txtDescriptionAr.Value = project.DescriptionAr;
            this.txtTotalAre.Value = project.TotalConsturctionArea;
            // Missing dates fall back to today, so both pickers get a value.
            this.StartDatePicker.Value = project.StartDate.GetValueOrDefault(DateTime.Now);
            this.EndDatePicker.Value = project.EndDate.GetValueOrDefault(DateTime.Now);
        }

        public void SetUI()
        {
            this.txtProjectNameAr.Value = String.Empty;
            this.txtProjectName.Value = String.Empty;
            this.txtProjectNameEn.Value = String.Empty;
            this.txtDescription.Value = String.Empty;
            this.txtDescriptionEn.Value = String.Empty;
            this.txtDescriptionAr.Value = String.Empty;
            this.txtTotalAre.Value = String.Empty;
            this.StartDatePicker.Value = DateTime.Now;
            this.EndDatePicker.Value = DateTime.Now;
            ddlCategory.SelectedValue = null;
        }

        #endregion
        /// <summary>
        /// Runs on every request, before Page_Load, where SetUI gives the pickers their dates.
        /// InitializeYear is called only after StartYear and EndYear are assigned, and each picker
        /// spans ten years either side of the current year.
        /// </summary>
        protected override void OnPreLoad(EventArgs e)
        {
            base.OnPreLoad(e);
            this.StartDatePicker.StartYear = DateTime.Now.AddYears(-10).Year;
            this.StartDatePicker.EndYear = DateTime.Now.AddYears(10).Year;

            this.EndDatePicker.StartYear = DateTime.Now.AddYears(-10).Year;
            this.EndDatePicker.EndYear = DateTime.Now.AddYears(10).Year;

            this.StartDatePicker.InitializeYear();
            this.EndDatePicker.InitializeYear();
        }
        
        protected void Page_Load(object sender, EventArgs e)
        {
            int id = Request.QueryString["id"].ToInt32();

            if(!IsPostBack)
            {
                // Categories are bound before SetUI, so the category selection is made against a
                // filled list.
                ddlCategory.DataSource = CategoryManager.GetParentCategories(false);
                ddlCategory.DataValueField = "ID";
                ddlCategory.DataTextField = "Name";
                ddlCategory.DataBind();

                if (Request.QueryString["id"] != null) { SetUI(id); } else { SetUI(); }
            }
        }

        #region event handlers

        /// <summary>
        /// Returns to the project list page in the same folder.
        /// </summary>
        protected void btnProject_Click(object sender, EventArgs e)
        {
            Helper.Redirect("default.aspx");
        }

        #endregion

        #region CyraTiaCRUDPage

        /// <summary>
        /// An id in the query string means edit; without one, a new project is added.
        /// </summary>
        public void SaveButtonClick(object sender, EventArgs e)
        {
            if (Request.QueryString["id"] == null)
                AddContent();
            else
                EditContent(Request.QueryString["id"].ToInt32());
        }

        #endregion
    }
}
