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
        public int PageID { get; set; }

        #region Methods

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(RouteData.Values["lang"].ToString()) || string.IsNullOrEmpty(RouteData.Values["title"].ToString()))
                Helper.GoToHomePage();

            string title = RouteData.Values["title"].ToString();
            Definitions.PageInfo info = null;
            ContentPlaceHolder pp = Master.FindControl("cntLeft") as ContentPlaceHolder;
            info = PageManagers.PageInfoManager.GetPageInfo(title, CurrentLanguage);
            if (info == null)
                Helper.GoToHomePage();
            this.LtrContent.Text = info.Content;
            this.LtrTitle.Text = info.Title;
            PageID = info.PageID;

            if (Constants.PageIDList.CorpoateIdList.Contains(info.PageID))
            {
                var c = pp.FindControl("LinkCorporate") as HyperLink; c.CssClass = c.CssClass + " selected";
                (pp.FindControl("LtrCorparateMenu") as Literal).Text = "displayThis";
            }
            else if (Constants.PageIDList.ContactIDList.Contains(info.PageID))
            {
                var c = pp.FindControl("LinkContactMenu") as HyperLink; c.CssClass = c.CssClass + " selected";
                (pp.FindControl("LtrContactMenu") as Literal).Text = "displayThis";
            }

            if (2 == info.PageID)
            {
                (pp.FindControl("LinkAboutUsLeft") as HyperLink).CssClass = " selected";
            }
            else if (10 == info.PageID)
            {
                (pp.FindControl("LinkContactForm") as HyperLink).CssClass = " selected";
            }
            else if (5 == info.PageID)
            {
                (pp.FindControl("LinkContactUsLeft") as HyperLink).CssClass = " selected";
            }
            else if (7 == info.PageID)
            {
                (pp.FindControl("LinkMision") as HyperLink).CssClass = " selected";
            }
            else if (4 == info.PageID)
            {
                (pp.FindControl("LinkProjectsLeft") as HyperLink).CssClass = " selected";
            }
            else if (3 == info.PageID)
            {
                (pp.FindControl("LinkQuality") as HyperLink).CssClass = " selected";
            }
            else if (6 == info.PageID)
            {
                (pp.FindControl("LinkVision") as HyperLink).CssClass = " selected";
            }

            if (!IsPostBack)
            {
                this.DdlDepartman.DataSource = PageManagers.DepartmanManager.GetDepartmanList(this.CurrentLanguage);
                this.DdlDepartman.DataValueField = "Email";
                this.DdlDepartman.DataTextField = "Text";
                this.DdlDepartman.DataBind();
            }

            WarningDisplayControl.Text = GetGlobalResourceObject("GeneralResource","Message_OnSubmitError").ToString();

        }

        public bool ValidatePage()
        {
            bool flag=true;
            List<WarningMessage> messageList=new List<WarningMessage>();
            if(Extensions.Extenstions.ToString(Session["CaptchaCode"],string.Empty) !=TxtCaptcha.Text || string.IsNullOrEmpty(TxtCaptcha.Text))
            {
                flag = false;
                messageList.Add(new WarningMessage{ Message = GetGlobalResourceObject("GeneralResource", "Message_Captcha").ToString(), MessageType =  MessageTypeEnum.Error});
            }

            if (string.IsNullOrEmpty(TxtName.Text))
            {
                flag = false;
                messageList.Add(new WarningMessage { Message = string.Format(GetGlobalResourceObject("GeneralResource", "Message_Required").ToString(), LblName.Text), MessageType = MessageTypeEnum.Error });
            }

            if (string.IsNullOrEmpty(TxtEmail.Text) || !Extensions.Extenstions.IsEmail(TxtEmail.Text))
            {
                flag = false;
                messageList.Add(new WarningMessage { Message = GetGlobalResourceObject("GeneralResource", "Message_Email").ToString(), MessageType = MessageTypeEnum.Warning });
            }

            if (string.IsNullOrEmpty(TxtSubject.Text))
            {
                flag = false;
                messageList.Add(new WarningMessage { Message = string.Format(GetGlobalResourceObject("GeneralResource", "Message_Required").ToString(), LblSubject.Text), MessageType = MessageTypeEnum.Error });
            }

            if (string.IsNullOrEmpty(TxtPhone.Text))
            {
                flag = false;
                messageList.Add(new WarningMessage { Message = string.Format(GetGlobalResourceObject("GeneralResource", "Message_Required").ToString(), LblPhone.Text), MessageType = MessageTypeEnum.Error });
            }
            if (string.IsNullOrEmpty(TxtMessage.Text))
            {
                flag = false;
                messageList.Add(new WarningMessage { Message = string.Format(GetGlobalResourceObject("GeneralResource", "Message_Required").ToString(), LblMessage.Text), MessageType = MessageTypeEnum.Error });
            }
            if (!flag)
            {
                WarningDisplayControl.WarningMessageDataSource = messageList;
                WarningDisplayControl.Disable = false;
                WarningDisplayControl.WarningDisplayType = WarningDisplayTypeEnum.Div;
            }
            return flag;
        }

        public void BtnSendClick(object sender,EventArgs e)
        {
            if (!this.ValidatePage()) return;
            Session.Remove("CaptchaCode");

            List<string> mailAddres=new List<string>();
            if (DdlDepartman.SelectedValue.Contains(','))
                mailAddres.AddRange(DdlDepartman.SelectedValue.Split(',')); 
            else mailAddres.Add(DdlDepartman.SelectedValue);
            Tools.MailSender sender1 = new Tools.MailSender()
                                              {
                                                  RecipientList = mailAddres,
                                                  From = TxtEmail.Text,
                                                  Subject = TxtSubject.Text+" - İletişim Formu (www.calmevik.com.tr)",
                                                  Body = string.Format( GetLocalResourceObject("MailMessageContent").ToString(), DdlDepartman.SelectedItem.Text, TxtName.Text, TxtEmail.Text,TxtSubject.Text,TxtPhone.Text,TxtMessage.Text, Request.UserHostAddress,DateTime.Now.ToLongTimeString(),CurrentLanguageText),
                                                  GetConfigurationFromWebConfig = true
                                              };

            sender1.SendMail();
            WarningDisplayControl.Text = GetGlobalResourceObject("GeneralResource", "Message_Mail").ToString();
            WarningDisplayControl.Disable = false;
            WarningDisplayControl.WarningDisplayType = WarningDisplayTypeEnum.PageSimple;
            this.Form1.Visible = false;

        }

        #endregion
    }
}
