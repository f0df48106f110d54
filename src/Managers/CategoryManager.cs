using System.Collections.Generic;
using System.Linq;
using Model;

namespace Managers
{
    public static class CategoryManager
    {
        public static List<Category> GetCategoryList()
        {
            using (var db = new DatabaseEntities())
            {
                return db.Categories.OrderBy(entity => entity.ItemOrder).ThenBy(entity => entity.ID).ToList();
            }
        }

        public static Category GetCategory(int id)
        {
            using (var db = new DatabaseEntities())
            {
                return db.Categories.Single(entity => entity.ID == id);
            }
        }

        /// <summary>
        /// The items of a category drop-down (ID and Name): with addTopLevelItem first an item of ID
        /// 0 for "no parent", then each top-level category followed, with withChildren, by the
        /// categories under it, their names indented by depth; with onlyLeaves only the categories
        /// without children.
        /// </summary>
        public static List<Category> GetCategories(bool addTopLevelItem, bool withChildren, bool onlyLeaves)
        {
            List<Category> all = GetCategoryList();
            var items = new List<Category>();
            if (addTopLevelItem)
                items.Add(new Category { ID = 0, Name = "Üst kategori yok" });
            AddChildren(all, items, null, 0, withChildren, onlyLeaves);
            return items;
        }

        /// <summary>The top-level categories, as GetCategories lists them.</summary>
        public static List<Category> GetParentCategories(bool addTopLevelItem)
        {
            return GetCategories(addTopLevelItem, false, false);
        }

        private static void AddChildren(List<Category> all, List<Category> items, int? parentID, int depth, bool withChildren, bool onlyLeaves)
        {
            foreach (Category category in all.Where(entity => entity.ParentCategoryID == parentID))
            {
                bool hasChildren = all.Any(entity => entity.ParentCategoryID == category.ID);
                if (!onlyLeaves || !hasChildren)
                    items.Add(new Category { ID = category.ID, Name = new string('-', depth * 2) + category.Name });
                if (withChildren)
                    AddChildren(all, items, category.ID, depth + 1, true, onlyLeaves);
            }
        }
    }
}
