/*
 * Shows the signed-in user's name in the admin master page's label on every load.
 */
#region

using System;
using System.Web.UI;
using System.Web.UI.WebControls;

#endregion

namespace Web.UI.admin.MasterPage
{
    public partial class Admin : System.Web.UI.MasterPage
    {
        #region Public Methods

        private void InitializeUserInfo()
        {
            // The name comes from the request's principal, set by whatever authentication the site
            // uses.
            LblUserName.Text = Page.User.Identity.Name;
        }

        #endregion

        #region Event Handling

        protected void Page_Load(object sender, EventArgs e)
        {
            InitializeUserInfo();
        }

        #endregion
    }
}
