/*
 * Create, read, update and delete for the contact-form department rows. Each call uses its own
 * short-lived context and saves before that context is disposed.
 */
using System.Collections.Generic;
using System.Linq;
using Model;

namespace Managers
{
    /// <summary>The departments of the contact form with their e-mail addresses.</summary>
    public static class EmailListManager
    {
        public static List<EmailList> GetEmailList()
        {
            using (var db = new DatabaseEntities())
            {
                // Sorted by ItemOrder, with EmailID breaking ties so that equal orders keep a
                // fixed sequence.
                return db.EmailLists.OrderBy(entity => entity.ItemOrder).ThenBy(entity => entity.EmailID).ToList();
            }
        }

        public static int GetDepartmanCount()
        {
            using (var db = new DatabaseEntities())
            {
                return db.EmailLists.Count();
            }
        }

        public static void AddEmailList(EmailList emailList)
        {
            using (var db = new DatabaseEntities())
            {
                db.EmailLists.Add(emailList);
                db.SaveChanges();
            }
        }

        public static void UpdateEmailList(EmailList emailList)
        {
            using (var db = new DatabaseEntities())
            {
                // Update marks every column of the passed entity as modified, matched by EmailID.
                // The caller must therefore supply all fields, not just the changed ones.
                db.EmailLists.Update(emailList);
                db.SaveChanges();
            }
        }

        public static void DeleteEmailList(int emailID)
        {
            using (var db = new DatabaseEntities())
            {
                // Single throws when no row has the ID, so an unknown department raises an error
                // rather than doing nothing.
                db.EmailLists.Remove(db.EmailLists.Single(entity => entity.EmailID == emailID));
                db.SaveChanges();
            }
        }
    }
}
