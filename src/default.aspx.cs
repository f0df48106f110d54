/*
 * Home page. On every request it binds the main slider items for the current language to a
 * repeater, sets the master page's bodyLiteral text to an onload call that builds the slide menu,
 * and hides the master's footer panel.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using UIProccess;
using PageManagers;

namespace Web.UI
{
    public partial class _default : CyraTiaPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            homeRepeater.DataSource = MainSliderManager.GetMainSlider(CurrentLanguage);
            homeRepeater.DataBind();

            System.Web.UI.WebControls.Literal body=this.Master.FindControl("bodyLiteral") as System.Web.UI.WebControls.Literal;
            body.Text= "onload=\"slideMenu.build('sm', 732, 15, 10, 1);\""; 

            System.Web.UI.WebControls.Panel footerPanel = this.Master.FindControl("footerPanel") as System.Web.UI.WebControls.Panel;
            footerPanel.Visible = false;
        }
    }
}
