/*
 * EF Core context for the site's PostgreSQL database, which reads the connection string named
 * DatabaseEntities from configuration when it is configured. OnModelCreating sets the key and
 * relationships that the names alone don't give: the category tree, the projects of a category,
 * the category of a product and the images of a product. The AddTo* methods, DeleteObject, and the
 * AddObject and string Include extensions keep older ObjectContext call shapes working by
 * forwarding to DbSet and DbContext.
 */
using System.Configuration;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace Model
{
    /// <summary>
    /// The site's database (PostgreSQL, schema in db/schema.sql) on EF Core, with the few
    /// ObjectContext-shaped members that the pages call.
    /// </summary>
    public class DatabaseEntities : DbContext
    {
        public DbSet<User> Users { get; set; }
        public DbSet<GeneralSetting> GeneralSettings { get; set; }
        public DbSet<Page> Pages { get; set; }
        public DbSet<Category> Categories { get; set; }
        public DbSet<Project> Projects { get; set; }
        public DbSet<Product> Products { get; set; }
        public DbSet<Image> Images { get; set; }
        public DbSet<EmailList> EmailLists { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseNpgsql(ConfigurationManager.ConnectionStrings["DatabaseEntities"].ConnectionString);
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // EmailID is not named ID or EmailListID, so the key has to be declared here.
            modelBuilder.Entity<EmailList>().HasKey(entity => entity.EmailID);
            // Deleting a category sets its children's ParentCategoryID to null, so the children
            // become top-level categories rather than being removed.
            modelBuilder.Entity<Category>().HasMany(entity => entity.Categories1).WithOne(entity => entity.Category1)
                .HasForeignKey(entity => entity.ParentCategoryID).OnDelete(DeleteBehavior.SetNull);
            // Likewise, projects of a deleted category keep their rows with a null CategoryID.
            modelBuilder.Entity<Category>().HasMany(entity => entity.Projects).WithOne(entity => entity.Category)
                .HasForeignKey(entity => entity.CategoryID).OnDelete(DeleteBehavior.SetNull);
            // A product has one category through CatID, with no collection on the category side.
            modelBuilder.Entity<Product>().HasOne(entity => entity.Category).WithMany()
                .HasForeignKey(entity => entity.CatID);
            // Deleting a product removes its images with it.
            modelBuilder.Entity<Product>().HasMany(entity => entity.Images).WithOne()
                .HasForeignKey(entity => entity.ProductID).OnDelete(DeleteBehavior.Cascade);
        }

        public void AddToProjects(Project project) { Projects.Add(project); }

        public void AddToProducts(Product product) { Products.Add(product); }

        public void AddToImages(Image image) { Images.Add(image); }

        public void AddToCategories(Category category) { Categories.Add(category); }

        /// <summary>
        /// Only marks the entity for deletion; the database changes when SaveChanges runs.
        /// </summary>
        public void DeleteObject(object entity) { Remove(entity); }
    }

    /// <summary>The ObjectSet-shaped calls on the entity sets.</summary>
    public static class EntitySetExtensions
    {
        public static void AddObject<T>(this DbSet<T> set, T entity) where T : class
        {
            set.Add(entity);
        }

        /// <summary>
        /// Includes related data by a navigation path given as text, such as "Images" in
        /// ProductInfoManager.
        /// </summary>
        public static IQueryable<T> Include<T>(this DbSet<T> set, string path) where T : class
        {
            return EntityFrameworkQueryableExtensions.Include(set, path);
        }
    }
}
