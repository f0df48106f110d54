/*
 * Admin page for the department email list: the repeater shows every entry, the form adds one, and
 * each row can be updated or deleted in place. The list is bound only on the first load; after an
 * add it is rebound directly, while row commands reload the page through Helper.Refresh.
 */
#region

using System;
using System.Web.UI.WebControls;
using Extensions;
using Managers;
using Model;
using UIProccess;

#endregion

namespace Web.UI.admin.Content.Departmant
{
    public partial class _default : CyraTiaPage
    {
        #region Public Methods

        private void BindRepeater()
        {
            rptrList.DataSource = EmailListManager.GetEmailList();

            rptrList.DataBind();
        }

        #endregion

        #region Event Handling

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack) BindRepeater();
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // ItemOrder is set one past the current count, so with four entries the new one is
            // placed fifth.
            EmailListManager.AddEmailList(new EmailList
                {
                    Text = txtName.Value,
                    TextEn = txtNameEn.Value,
                    TextAr = txtNameAr.Value,
                    Email = txtMail.Value,
                    ItemOrder = EmailListManager.GetDepartmanCount() + 1
                });

            BindRepeater();
        }

        protected void ListRepeaterItemCommant(object sender,
                                               RepeaterCommandEventArgs e)
        {
            // Both commands carry the entry's ID as their argument, parsed with ToInt32 before the
            // command name is checked.
            int id = e.CommandArgument.ToString().ToInt32();

            if (e.CommandName == "UpdateItem")
            {
                // The IDs given to FindControl must match those in the repeater's item template,
                // including TxtItemOrder and txtREmail.
                TextBox txtRName = e.Item.FindControl("txtRName") as TextBox;
                TextBox txtRNameEn = e.Item.FindControl("txtRNameEn") as TextBox;
                TextBox txtRNameAr = e.Item.FindControl("txtRNameAr") as TextBox;
                TextBox txtMail = e.Item.FindControl("txtREmail") as TextBox;
                TextBox txtItemorder = e.Item.FindControl("TxtItemOrder") as TextBox;

                EmailListManager.UpdateEmailList(new EmailList
                    {
                        EmailID = id,
                        Text = txtRName.Text,
                        TextEn = txtRNameEn.Text,
                        TextAr = txtRNameAr.Text,
                        ItemOrder = txtItemorder.Text.ToInt32(),
                        Email = txtMail.Text
                    });

                Helper.Refresh();
            }
            else if (e.CommandName == "DeleteItem")
            {
                EmailListManager.DeleteEmailList(id);

                Helper.Refresh();
            }
        }

        #endregion
    }
}
