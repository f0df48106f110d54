/*
 * Admin list of content pages: on the first load, every row of the Pages table is bound to the
 * repeater.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Model;

namespace Web.UI.admin.Content.Pages
{
    public partial class _default : UIProccess.CyraTiaPage
    {
        public List<Model.Page> GetList()
        {
            using (DatabaseEntities db = new DatabaseEntities())
            {
                // ToList runs the query before the context is disposed at the end of the using
                // block.
                return db.Pages.ToList();
                
            }
        }


        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                rptrList.DataSource = GetList();
                rptrList.DataBind();
            }
        }
    }
}
