/*
 * Lists all users in a repeater on the first GET and deletes a user when a repeater item raises
 * the Delete command. It then reloads the page so the list is rebound from the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Model;
using UIProccess;

namespace Web.UI.admin.Users
{
    public partial class _default : CyraTiaPage
    {
        #region Methods

        private List<Model.User> GetUserList()
        {
            using (DatabaseEntities dEntities = new DatabaseEntities())
            {
                // ToList runs the query while the context is open; an unevaluated query would fail
                // after the using block disposes it.
                return dEntities.Users.ToList();
            }
        }

        #endregion


        #region Event Handlers

        protected void Page_Load(object sender, EventArgs e)
        {
            
            if (!IsPostBack)
            {
                List<Model.User> userList = this.GetUserList();

                rptrList.DataSource = userList;
                rptrList.DataBind();
            }
        }

        protected void rptrUsers_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Delete")
            {
                using (DatabaseEntities dEntities = new DatabaseEntities())
                {
                    // CommandArgument is parsed as the user's ID.
                    int userID = int.Parse(e.CommandArgument.ToString());

                    User user = dEntities.Users.First(entity => entity.ID == userID);
                    dEntities.DeleteObject(user);
                    dEntities.SaveChanges();
                    // Redirecting to the same URL turns the postback into a GET, so Page_Load
                    // rebinds without the deleted user.
                    Response.Redirect(Request.RawUrl);
                }
            }
        }

        #endregion
    }
}
