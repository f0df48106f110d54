/*
 * Admin page for a product's gallery of images and embedded videos. Page_Load reads ProductID from
 * page state, redirects to default.aspx when it is absent, loads the product with its images into
 * the Product property and binds them to the list. Saving inserts a new Image row first and, when
 * a file was posted, writes the file, a thumbnail and its URL; deletion removes one row by ID, and
 * both end with Helper.Refresh.
 */
#region

using System;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using Extensions;
using Managers;
using Model;
using Tools;
using UIProccess;

#endregion

namespace Web.UI.admin.ProductManagement.Products
{
    public partial class Gallery : CyraTiaPage
    {
        /// <summary>
        /// Kept in PageController's state store under the key Product, so the product loaded in
        /// Page_Load is the one SaveButtonClick attaches new images to.
        /// </summary>
        private Product Product
        {
            get { return (Product) PageController.GetStateValue("Product"); }
            set { PageController.SetStateValue("Product", value); }
        }

        private void AddContent()
        {
            var entity = new Model.Image
                {
                    Description = txtDescription.Text,
                    DescriptionAr = txtDescriptionAr.Text,
                    DescriptionEn = txtDescriptionEn.Text,
                    Name = txtName.Value,
                    NameAr = txtNameAr.Value,
                    NameEn = txtNameEn.Value,
                    ProductID = Product.ProductID
                };

            // Embed text is HTML-decoded before storage, so entity-encoded markup typed into the
            // box is saved as markup.
            if (!string.IsNullOrEmpty(txtEmbed.Text))
            {
                entity.Embed = HttpUtility.HtmlDecode(txtEmbed.Text);
            }

            using (var databaseContext = new DatabaseEntities())
            {
                databaseContext.AddToImages(entity);
                // This first save lets the database assign ImageID, which the uploader needs as
                // its ID before the file name is built.
                databaseContext.SaveChanges();

                if (txtUpload.HasFile)
                {
                    var uploader = new Upload
                        {
                            Path = Server.MapPath(@"/product/"),
                            NewFileName = txtName.Value.GenerateFileName(UnderScoreType.Lowerize),
                            ID = entity.ImageID,
                            PostedFile = txtUpload.PostedFile
                        };

                    // ImageURL is set on the tracked entity, so the second SaveChanges below
                    // writes it to the same row.
                    entity.ImageURL = uploader.UploadFileName;
                    uploader.SaveAs();

                    // The thumbnail is written under /product/thumbs/ with the same file name as
                    // the full image in /product/.
                    ImageResizer.ResizeImageAndSave(
                        string.Format("{0}/{1}", @"/product/", uploader.UploadFileName),
                        string.Format("{0}/{1}", @"/product/thumbs/", uploader.UploadFileName),
                        HttpContext.Current,
                        60
                        );

                    databaseContext.SaveChanges();
                }
            }
        }

        private void EditContent(int id)
        {
            using (var databaseContext = new DatabaseEntities())
            {
                var entity = new Model.Image {ImageID = id};

                databaseContext.Images.Attach(entity);

                entity.Description = txtDescription.Text;
                entity.DescriptionAr = txtDescriptionAr.Text;
                entity.DescriptionEn = txtDescriptionEn.Text;
                entity.Name = txtName.Value;
                entity.NameAr = txtNameAr.Value;
                entity.NameEn = txtNameEn.Value;
                entity.ProductID = Product.ProductID;
                if (!string.IsNullOrEmpty(txtEmbed.Text))
                {
                    entity.Embed = txtEmbed.Text;
                }

                databaseContext.AddToImages(entity);
                databaseContext.SaveChanges();

                if (txtUpload.HasFile)
                {
                    var uploader = new Upload
                        {
                            Path = Server.MapPath(@"/product/"),
                            NewFileName = txtName.Value.GenerateFileName(UnderScoreType.Lowerize),
                            ID = entity.ImageID,
                            PostedFile = txtUpload.PostedFile
                        };

                    entity.ImageURL = uploader.UploadFileName;
                    uploader.SaveAs();

                    databaseContext.SaveChanges();
                }
            }
        }

        #region Event Handling

        protected void LstProductListItemCommand(object sender, ListViewCommandEventArgs e)
        {
            if (e.CommandName == "RemoveImage")
            {
                int id = e.CommandArgument.ToString().ToInt32();
                using (var dataContext = new DatabaseEntities())
                {
                    // Single throws when no image has that ID, so a stale command argument fails
                    // instead of deleting nothing.
                    var deleteItem = dataContext.Images.Where(entity => entity.ImageID == id).Single();

                    dataContext.DeleteObject(deleteItem);

                    dataContext.SaveChanges();

                    Helper.Refresh();
                }
            }
        }

        protected void LstProductListItemDataBound(object sender, ListViewItemEventArgs e)
        {
            if (e.Item.ItemType == ListViewItemType.DataItem)
            {
                var lblType = e.Item.FindControl("LblType") as Label;

                var item = e.Item.DataItem as Model.Image;

                // Rows with no Embed value get the picture label and rows with one get Video.
                if (string.IsNullOrEmpty(item.Embed))
                {
                    lblType.Text = "Resim";
                }
                else
                {
                    lblType.Text = "Video";
                }
            }
        }

        /// <summary>
        /// Runs on postbacks too, before the click and command handlers, so Product and the list
        /// are reloaded from the database on every request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (PageController.GetStateValue("ProductID") == null)
            {
                Helper.Redirect("default.aspx");
            }

            int productID = PageController.GetStateValue("ProductID").ToString().ToInt32();

            Product = DatabaseManager.GetProduct(productID, true);

            LstProductList.DataSource = Product.Images;
            LstProductList.DataBind();

            LblActivityName.Text = Product.Category.Name;         
        }

        /// <summary>
        /// AddContent reads Product.ProductID, relying on Page_Load having set Product earlier in
        /// the same request.
        /// </summary>
        protected void SaveButtonClick(object sender, EventArgs e)
        {           
            AddContent();
            Helper.Refresh();
        }

        #endregion
    }
}
