/*
 * Public content page reached by a route carrying lang and title, with a contact form below the
 * content. The load handler looks up the page for the title in the current language, fills in the
 * title and content, and highlights the matching links in the master page's left menu. On the
 * first request it also binds the department list. Sending runs ValidatePage, which checks the
 * captcha code stored by Captcha.aspx and the required fields. It then mails the form to the
 * selected department's addresses and hides the form.
 */
namespace Web.UI
{
    #region usings

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Definitions;

    #endregion

    public partial class read : UIProccess.CyraTiaPage
    {
        /// <summary>
        /// ID of the page being shown, set during load from the looked-up page info.
        /// </summary>
        public int PageID { get; set; }

        #region Methods

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // An empty language or title sends the visitor to the home page.
            if (string.IsNullOrEmpty(RouteData.Values["lang"].ToString()) || string.IsNullOrEmpty(RouteData.Values["title"].ToString()))
                Helper.GoToHomePage();

            string title = RouteData.Values["title"].ToString();
            Definitions.PageInfo info = null;
            ContentPlaceHolder cntLeft = Master.FindControl("cntLeft") as ContentPlaceHolder;
            // Looks up the page by route title and current language; null means there is no such
            // page and leads home.
            info = PageManagers.PageInfoManager.GetPageInfo(title, CurrentLanguage);
            if (info == null)
                Helper.GoToHomePage();
            this.LtrContent.Text = info.Content;
            this.LtrTitle.Text = info.Title;
            PageID = info.PageID;

            // Pages in the corporate or contact ID lists get their group link marked selected,
            // appended to its existing classes. The group's menu literal is set to the marker text
            // displayThis.
            if (Constants.PageIDList.CorpoateIdList.Contains(info.PageID))
            {
                var link = cntLeft.FindControl("LinkCorporate") as HyperLink; link.CssClass = link.CssClass + " selected";
                (cntLeft.FindControl("LtrCorparateMenu") as Literal).Text = "displayThis";
            }
            else if (Constants.PageIDList.ContactIDList.Contains(info.PageID))
            {
                var link = cntLeft.FindControl("LinkContactMenu") as HyperLink; link.CssClass = link.CssClass + " selected";
                (cntLeft.FindControl("LtrContactMenu") as Literal).Text = "displayThis";
            }

            // Single pages with these IDs mark one left-menu link, and here CssClass is replaced
            // by " selected" rather than appended. A page can match both this chain and the group
            // block above.
            if (2 == info.PageID)
            {
                (cntLeft.FindControl("LinkAboutUsLeft") as HyperLink).CssClass = " selected";
            }
            else if (10 == info.PageID)
            {
                (cntLeft.FindControl("LinkContactForm") as HyperLink).CssClass = " selected";
            }
            else if (5 == info.PageID)
            {
                (cntLeft.FindControl("LinkContactUsLeft") as HyperLink).CssClass = " selected";
            }
            else if (7 == info.PageID)
            {
                (cntLeft.FindControl("LinkMision") as HyperLink).CssClass = " selected";
            }
            else if (4 == info.PageID)
            {
                (cntLeft.FindControl("LinkProjectsLeft") as HyperLink).CssClass = " selected";
            }
            else if (3 == info.PageID)
            {
                (cntLeft.FindControl("LinkQuality") as HyperLink).CssClass = " selected";
            }
            else if (6 == info.PageID)
            {
                (cntLeft.FindControl("LinkVision") as HyperLink).CssClass = " selected";
            }

            // Bound only on the first load; after a postback the selection comes back from view
            // state. Each item's value is the department's Email field, which may list several
            // addresses separated by commas.
            if (!IsPostBack)
            {
                this.DdlDepartman.DataSource = PageManagers.DepartmanManager.GetDepartmanList(this.CurrentLanguage);
                this.DdlDepartman.DataValueField = "Email";
                this.DdlDepartman.DataTextField = "Text";
                this.DdlDepartman.DataBind();
            }

            // Set on every load, so the display control carries the submit-error text until a
            // successful send replaces it.
            WarningDisplayControl.Text = GetGlobalResourceObject("GeneralResource","Message_OnSubmitError").ToString();

        }

        /// <summary>
        /// Runs every check instead of stopping at the first, collecting one message per failure,
        /// and reports whether all of them passed.
        /// </summary>
        public bool ValidatePage()
        {
            bool isValid=true;
            List<WarningMessage> messageList=new List<WarningMessage>();
            // A missing session code becomes an empty string, and an empty entry fails on its own,
            // so an expired session with an empty box still fails. The comparison is
            // case-sensitive.
            if(Extensions.Extenstions.ToString(Session["CaptchaCode"],string.Empty) !=TxtCaptcha.Text || string.IsNullOrEmpty(TxtCaptcha.Text))
            {
                isValid = false;
                messageList.Add(new WarningMessage{ Message = GetGlobalResourceObject("GeneralResource", "Message_Captcha").ToString(), MessageType =  MessageTypeEnum.Error});
            }

            if (string.IsNullOrEmpty(TxtName.Text))
            {
                isValid = false;
                // Required-field messages put the field's label text into the shared
                // Message_Required resource.
                messageList.Add(new WarningMessage { Message = string.Format(GetGlobalResourceObject("GeneralResource", "Message_Required").ToString(), LblName.Text), MessageType = MessageTypeEnum.Error });
            }

            // An invalid email is reported as a warning; the other failures are reported as
            // errors.
            if (string.IsNullOrEmpty(TxtEmail.Text) || !Extensions.Extenstions.IsEmail(TxtEmail.Text))
            {
                isValid = false;
                messageList.Add(new WarningMessage { Message = GetGlobalResourceObject("GeneralResource", "Message_Email").ToString(), MessageType = MessageTypeEnum.Warning });
            }

            if (string.IsNullOrEmpty(TxtSubject.Text))
            {
                isValid = false;
                messageList.Add(new WarningMessage { Message = string.Format(GetGlobalResourceObject("GeneralResource", "Message_Required").ToString(), LblSubject.Text), MessageType = MessageTypeEnum.Error });
            }

            if (string.IsNullOrEmpty(TxtPhone.Text))
            {
                isValid = false;
                messageList.Add(new WarningMessage { Message = string.Format(GetGlobalResourceObject("GeneralResource", "Message_Required").ToString(), LblPhone.Text), MessageType = MessageTypeEnum.Error });
            }
            if (string.IsNullOrEmpty(TxtMessage.Text))
            {
                isValid = false;
                messageList.Add(new WarningMessage { Message = string.Format(GetGlobalResourceObject("GeneralResource", "Message_Required").ToString(), LblMessage.Text), MessageType = MessageTypeEnum.Error });
            }
            // Only on failure is the message list handed to the display control and shown as a
            // div.
            if (!isValid)
            {
                WarningDisplayControl.WarningMessageDataSource = messageList;
                WarningDisplayControl.Disable = false;
                WarningDisplayControl.WarningDisplayType = WarningDisplayTypeEnum.Div;
            }
            return isValid;
        }

        public void BtnSendClick(object sender,EventArgs e)
        {
            // Nothing is sent unless validation passes.
            if (!this.ValidatePage()) return;
            // The code is dropped after a successful check, so the same captcha cannot be used for
            // a second message.
            Session.Remove("CaptchaCode");

            List<string> mailAddresses=new List<string>();
            // A value holding two addresses joined by a comma yields two recipients; the split
            // parts are not trimmed.
            if (DdlDepartman.SelectedValue.Contains(','))
                mailAddresses.AddRange(DdlDepartman.SelectedValue.Split(',')); 
            else mailAddresses.Add(DdlDepartman.SelectedValue);
            // The visitor's email becomes the sender. The body fills the local MailMessageContent
            // resource with department text, name, email, subject, phone, message, client IP, send
            // time and language text, in that order.
            Tools.MailSender mailSender = new Tools.MailSender()
                                              {
                                                  RecipientList = mailAddresses,
                                                  From = TxtEmail.Text,
                                                  Subject = TxtSubject.Text+" - İletişim Formu (www.calmevik.com.tr)",
                                                  Body = string.Format( GetLocalResourceObject("MailMessageContent").ToString(), DdlDepartman.SelectedItem.Text, TxtName.Text, TxtEmail.Text,TxtSubject.Text,TxtPhone.Text,TxtMessage.Text, Request.UserHostAddress,DateTime.Now.ToLongTimeString(),CurrentLanguageText),
                                                  GetConfigurationFromWebConfig = true
                                              };

            mailSender.SendMail();
            // After sending, the success text replaces the earlier error text and is shown as a
            // simple page, and the form is hidden.
            WarningDisplayControl.Text = GetGlobalResourceObject("GeneralResource", "Message_Mail").ToString();
            WarningDisplayControl.Disable = false;
            WarningDisplayControl.WarningDisplayType = WarningDisplayTypeEnum.PageSimple;
            this.Form1.Visible = false;

        }

        #endregion
    }
}
