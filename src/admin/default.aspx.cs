/*
 * Admin landing page whose load handler is empty, adding no logic of its own.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using UIProccess;

namespace Web.UI.admin
{
    public partial class _default : CyraTiaPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
