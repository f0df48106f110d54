<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.UI.admin.Content.Pages._default" MasterPageFile="~/admin/MasterPage/Admin.Master" %>
<asp:Content ContentPlaceHolderID="cntTitle" runat="server">Sayfalar</asp:Content>
<asp:Content ContentPlaceHolderID="cntLeft" runat="server">
    <form id="form1" runat="server">
        <table class="list">
            <tr><th>Başlık</th><th>Bağlantı</th><th></th></tr>
            <asp:Repeater ID="rptrList" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Server.HtmlEncode((string)Eval("Name")) %></td>
                        <td>/tr/<%# Server.HtmlEncode((string)Eval("Link")) %></td>
                        <td><a href="Action.aspx?id=<%# Eval("ID") %>">Düzenle</a></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</asp:Content>
