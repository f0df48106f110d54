<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.UI.admin.Users._default" MasterPageFile="~/admin/MasterPage/Admin.Master" %>
<asp:Content ContentPlaceHolderID="cntTitle" runat="server">Kullanıcılar</asp:Content>
<asp:Content ContentPlaceHolderID="cntLeft" runat="server">
    <form id="form1" runat="server">
        <asp:Button ID="btnAddPage" runat="server" Text="Yeni kullanıcı ekle" OnClientClick="location.href = 'UserActions.aspx'; return false;" />
        <table class="list">
            <tr><th>Ad</th><th>Kullanıcı adı</th><th></th><th></th></tr>
            <asp:Repeater ID="rptrList" runat="server" OnItemCommand="rptrUsers_ItemCommand">
                <ItemTemplate>
                    <tr>
                        <td><%# Server.HtmlEncode((string)Eval("Name")) %></td>
                        <td><%# Server.HtmlEncode((string)Eval("UserName")) %></td>
                        <td><a href="UserActions.aspx?id=<%# Eval("ID") %>">Düzenle</a></td>
                        <td><asp:LinkButton ID="lnkDelete" runat="server" Text="Sil" CommandName="Delete" CommandArgument='<%# Eval("ID") %>' /></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</asp:Content>
