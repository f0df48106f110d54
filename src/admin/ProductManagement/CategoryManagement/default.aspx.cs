/*
 * Lists every category in a repeater, filters the list by parent through a grouped dropdown, and
 * handles delete and up/down reorder commands from repeater rows. The categoryList field is filled
 * only in the first-request branch of Page_Load and in the filter handler, so code that reads it
 * (GetParentCategory and GenerateDdlDataSource) depends on one of those having run earlier in the
 * same request. ItemOrder is a 1-based position among categories sharing a parent, and reordering
 * swaps it between a row and its neighbour.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using UIProccess;
using Extensions;
using Model;
using Tools;
using System.Data.Objects.DataClasses;
using SharpPieces.Web.Controls;
using Managers;

namespace Web.UI.admin.ProductManagement.CategoryManagement
{
    public partial class _default : CyraTiaPage
    {
        /// <summary>
        /// Per-request cache of all categories with their children loaded. It is not kept between
        /// postbacks.
        /// </summary>
        private List<Category> categoryList;
        protected void btnAddPage_Click(object sender, EventArgs e)
        {
            Helper.Redirect("Action.aspx");
        }

        /// <summary>
        /// The value "-1" shows all categories; any other value shows only the direct children of
        /// the selected category.
        /// </summary>
        protected void ddlGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            categoryList = GetList();
            List<Category> newList = new List<Category>();
            if (ddlGroup.SelectedValue == "-1")
            {
                newList = categoryList;
            }
            else
            {
                int id = ddlGroup.SelectedValue.ToInt32();
                newList=categoryList.Where(entity => entity.ParentCategoryID == id).ToList();
            }
            rptrList.DataSource = newList;
            rptrList.DataBind();
        }

        /// <summary>
        /// Attaches a stub that carries only the ID, so the row is deleted without being read
        /// first. The child-category and project links are cleared before DeleteObject.
        /// </summary>
        public void DeleteContent(int id)
        {
            using (DatabaseEntities context = new DatabaseEntities())
            {
                Category cat = new Category { ID = id };
                context.Categories.Attach(cat);
                cat.Categories1.Clear();
                cat.Projects.Clear();
                context.DeleteObject(cat);
                context.SaveChanges();
                Helper.Refresh();
                GenerateDdlDataSource();
            }
        }

        /// <summary>
        /// Builds the grouped dropdown in two passes over the top-level categories. The first pass
        /// adds the "-1" all entry and then one item per parent. The second pass groups each
        /// parent's children: for parent A with children B, C and D, B is added as Optgroupstart
        /// labelled A, and C and D as Optgroupend. A childless parent adds its name followed by "."
        /// with no value.
        /// </summary>
        private void GenerateDdlDataSource()
        {
            List<Category> cats = categoryList.Where(entity => entity.ParentCategoryID == null).ToList();
            ddlGroup.ExtendedItems.Add(new ExtendedListItem("Tüm kategoriler", "-1"));
            foreach (var cat in cats)
            {
                ddlGroup.ExtendedItems.Add(new ExtendedListItem(cat.Name, cat.ID.ToString()));
            }
            foreach (var cat in cats)
            {
                if (cat.Categories1.Count == 0)
                {
                    ddlGroup.ExtendedItems.Add(new ExtendedListItem(cat.Name + "."));
                }
                else
                {
                    int index = 0;
                    foreach (var child in cat.Categories1)
                    {
                        if (index == 0)
                        {
                            ddlGroup.ExtendedItems.Add(new ExtendedListItem(child.Name, child.ID.ToString(), true, ListItemGroupingType.Optgroupstart, cat.Name));
                        }
                        else
                        {
                            ddlGroup.ExtendedItems.Add(new ExtendedListItem(child.Name, child.ID.ToString(), ListItemGroupingType.Optgroupend));
                        }
                        index++;
                    }
                }
            }
        }

        /// <summary>
        /// Include loads the children eagerly, because the list is used after the context is
        /// disposed, including Categories1.Count in GenerateDdlDataSource.
        /// </summary>
        public List<Category> GetList()
        {
            using (DatabaseEntities context = new DatabaseEntities())
            {
                return context.Categories.Include("Categories1").ToList();
            }
        }

        /// <summary>
        /// A null id returns the fixed no-parent text. Otherwise the id is converted through
        /// ToString and ToInt32 and looked up in categoryList, and a missing match makes
        /// SingleOrDefault return null, so reading Name throws.
        /// </summary>
        public string GetParentCategory(object categoryID)
        {
            if (categoryID == null)
            {
                return "Üst kategori yok";
            }
            else
                return categoryList.Where(entity => entity.ID == categoryID.ToString().ToInt32()).SingleOrDefault().Name;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                categoryList = GetList();
                rptrList.DataSource = categoryList;
                rptrList.DataBind();
                GenerateDdlDataSource();
            }
        }

        protected void RepeaterItemCommand(object sender, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "DeleteContent")
            {
                DeleteContent(e.CommandArgument.ToString().ToInt32());
            }
            else if (e.CommandName == "Up")
            {
                // The argument has the form id-parentId-itemOrder, with an empty middle part for
                // top-level rows; for example "12--3" gives itemId 12, a null parent and order 3.
                string[] arg = e.CommandArgument.ToString().Split('-');
                int itemId = arg[0].ToInt32();
                int? parentId = arg[1] == "" ? null : (int?)arg[1].ToInt32();
                int itemOrder = arg[2].ToInt32();
                // The first item of its siblings has nothing above it.
                if (itemOrder == 1)
                    return;
                using (DatabaseEntities context = new DatabaseEntities())
                {
                    // Swaps with the sibling one position up: with item order 3, the sibling at 2
                    // becomes 3 and the item becomes 2. If no sibling holds that position, only
                    // the item moves.
                    Category sibling = context.Categories.Where(entity => entity.ItemOrder == itemOrder - 1 && entity.ParentCategoryID == parentId).SingleOrDefault();
                    if (sibling != null)
                    {
                        sibling.ItemOrder += 1;
                    }
                    Category item = context.Categories.Where(entity => entity.ID == itemId).Single();
                    item.ItemOrder -= 1;
                    context.SaveChanges();
                    Helper.Refresh();
                }
            }
            else if (e.CommandName == "Down")
            {
                string[] arg = e.CommandArgument.ToString().Split('-');
                int itemId = arg[0].ToInt32();
                int? parentId = arg[1] == "" ? null : (int?)arg[1].ToInt32();
                int itemOrder = arg[2].ToInt32();
                // The item is last when its order equals the number of categories with the same
                // parent, as returned by CategoryManager.GetCategoryList.
                if (itemOrder == Managers.CategoryManager.GetCategoryList().Where(entity => entity.ParentCategoryID == parentId).Count())
                    return;
                using (DatabaseEntities context = new DatabaseEntities())
                {
                    // Mirror of the Up case: the sibling one position down moves up by one, and
                    // the item moves down by one.
                    Category sibling = context.Categories.Where(entity => entity.ItemOrder == itemOrder + 1 && entity.ParentCategoryID == parentId).SingleOrDefault();
                    if (sibling != null)
                    {
                        sibling.ItemOrder -= 1;
                    }
                    Category item = context.Categories.Where(entity => entity.ID == itemId).Single();
                    item.ItemOrder += 1;
                    context.SaveChanges();
                    Helper.Refresh();
                }
            }
        }
    }
}
