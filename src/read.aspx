<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.UI.read" MasterPageFile="~/MasterPages/Home.Master" %>
<%@ Register Src="~/UserControls/WarningDisplay.ascx" TagPrefix="uc" TagName="WarningDisplay" %>
<asp:Content ContentPlaceHolderID="cntRight" runat="server">
    <h1><asp:Literal ID="LtrTitle" runat="server" /></h1>
    <div class="pageContent"><asp:Literal ID="LtrContent" runat="server" /></div>
    <% if (PageID == 10) { %>
    <uc:WarningDisplay ID="WarningDisplayControl" runat="server" Disable="true" />
    <form id="Form1" runat="server" class="contactForm">
        <p><asp:Label ID="Label1" runat="server" AssociatedControlID="DdlDepartman" meta:resourcekey="Label1Resource1" />
            <asp:DropDownList ID="DdlDepartman" runat="server" /></p>
        <p><asp:Label ID="LblName" runat="server" AssociatedControlID="TxtName" meta:resourcekey="LblNameResource1" />
            <asp:TextBox ID="TxtName" runat="server" /></p>
        <p><asp:Label ID="LblMail" runat="server" AssociatedControlID="TxtEmail" meta:resourcekey="LblMailResource1" />
            <asp:TextBox ID="TxtEmail" runat="server" /></p>
        <p><asp:Label ID="LblSubject" runat="server" AssociatedControlID="TxtSubject" meta:resourcekey="LblSubjectResource1" />
            <asp:TextBox ID="TxtSubject" runat="server" /></p>
        <p><asp:Label ID="LblPhone" runat="server" AssociatedControlID="TxtPhone" meta:resourcekey="LblPhoneResource1" />
            <asp:TextBox ID="TxtPhone" runat="server" /></p>
        <p><asp:Label ID="LblMessage" runat="server" AssociatedControlID="TxtMessage" meta:resourcekey="LblMessageResource1" />
            <asp:TextBox ID="TxtMessage" runat="server" TextMode="MultiLine" Rows="6" Columns="40" /></p>
        <p><asp:Label ID="Label6" runat="server" AssociatedControlID="TxtCaptcha" meta:resourcekey="Label6Resource1" />
            <img src="/Captcha.aspx" alt="" class="captcha" />
            <asp:TextBox ID="TxtCaptcha" runat="server" autocomplete="off" /></p>
        <p><asp:LinkButton ID="BtnSend" runat="server" OnClick="BtnSendClick" meta:resourcekey="BtnSendResource1" /></p>
    </form>
    <% } %>
</asp:Content>
