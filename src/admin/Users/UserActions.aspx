<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.UI.admin.Users.UserActions" MasterPageFile="~/admin/MasterPage/Admin.Master" %>
<asp:Content ContentPlaceHolderID="cntTitle" runat="server">Kullanıcı</asp:Content>
<asp:Content ContentPlaceHolderID="cntLeft" runat="server">
    <form id="Form1" runat="server">
        <asp:Button ID="btnAddPage" runat="server" Text="Yeni kullanıcı ekle" OnClientClick="location.href = 'UserActions.aspx'; return false;" />
        <a href="default.aspx">Kullanıcı listesi</a>
        <asp:Literal ID="LtrErrors" runat="server" />
        <table class="form">
            <tr><td>Kullanıcı adı</td><td><input type="text" id="txtUserName" runat="server" /></td></tr>
            <tr><td>Ad soyad</td><td><input type="text" id="txtName" runat="server" /></td></tr>
            <tr><td>Şifre</td><td><input type="password" id="txtPassword" runat="server" /></td></tr>
            <tr><td>Şifre (tekrar)</td><td><input type="password" id="txtPasswordControl" runat="server" /></td></tr>
            <tr><td></td><td><input type="button" id="btnSave" runat="server" value="Kaydet" onserverclick="SaveButtonClick" /></td></tr>
        </table>
    </form>
</asp:Content>
