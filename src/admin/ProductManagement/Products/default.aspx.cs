/*
 * Admin product list. The first load binds all products with their categories to a repeater and
 * resets PageController state. Repeater commands either delete a product, or store its ID in that
 * state and open Gallery.aspx.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Model;

namespace Web.UI.admin.ProductManagement.Products
{
    public partial class _default : UIProccess.CyraTiaPage
    {
        protected void btnAddCategoryPage_Click(object sender, EventArgs e)
        {
            Helper.Redirect("~/admin/ProductManagement/CategoryManagement/default.aspx");
        }

        protected void btnAddPage_Click(object sender, EventArgs e)
        {
            Helper.Redirect("Action.aspx");
        }

        public void DeleteContent(int id)
        {
            using (DatabaseEntities db = new DatabaseEntities())
            {
                // A stub entity holding only the key is attached, so the product is deleted
                // without first being loaded.
                Product product = new Product { ProductID = id };

                db.Products.Attach(product);
                // The Images links are cleared before the delete, so both changes go out in one
                // SaveChanges.
                product.Images.Clear();

                db.DeleteObject(product);
                db.SaveChanges();
                Helper.Refresh();
            }

        }

        public List<Model.Product> GetList()
        {
            using (DatabaseEntities db = new DatabaseEntities())
            {
                // Category is loaded together with the products because the repeater binds after
                // this context is disposed.
                return db.Products.Include("Category").ToList();

            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                rptrList.DataSource = GetList();
                rptrList.DataBind();

                // Runs on each fresh visit, before any AddVideo command can put a ProductID into
                // the state.
                this.PageController.ResetState();
            }

        }

        protected void RepeaterItemCommand(object sender, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "DeleteContent")
            {
                DeleteContent(Extensions.Extenstions.ToInt32(e.CommandArgument.ToString()));
            }

            if (e.CommandName == "AddVideo")
            {
                // The product ID travels to Gallery.aspx through PageController state, not the
                // URL.
                PageController.SetStateValue("ProductID", e.CommandArgument);
                Helper.Redirect("Gallery.aspx");
            }
        }


    }
}
