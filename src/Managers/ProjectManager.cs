/*
 * Loads one project by ID in a short-lived context; Single throws when no project has that ID.
 */
using System.Linq;
using Model;

namespace Managers
{
    public static class ProjectManager
    {
        public static Project GetProject(int id)
        {
            using (var db = new DatabaseEntities())
            {
                return db.Projects.Single(entity => entity.ID == id);
            }
        }
    }
}
