/*
 * On a login click, the entered user name and password, each run through EncryptStringAES, are
 * passed to DatabaseManager.Login.
 */
#region

using System;
using System.Web;
using Extensions;
using Managers;
using UIProccess;

#endregion

namespace Web.UI.admin
{
    public partial class login : CyraTiaPage
    {
        protected void BtnLoginClick(object sender, EventArgs e)
        {
       
            DatabaseManager.Login(userName.Value.EncryptStringAES(), pass.Value.EncryptStringAES());

        }
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
