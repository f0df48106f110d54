<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.UI.admin.ProjectManagement._default" MasterPageFile="~/admin/MasterPage/Admin.Master" %>
<asp:Content ContentPlaceHolderID="cntTitle" runat="server">Projeler</asp:Content>
<asp:Content ContentPlaceHolderID="cntLeft" runat="server">
    <form id="form1" runat="server">
        <p><asp:Button ID="btnAddProject" runat="server" Text="Yeni proje ekle" OnClick="btnAddProject_Click" /></p>
        <asp:Repeater ID="rptrList" runat="server" OnItemCommand="RepeaterItemCommand">
            <HeaderTemplate>
                <table class="list">
                    <tr><th>Proje</th><th>Kategori</th><th></th></tr>
            </HeaderTemplate>
            <ItemTemplate>
                    <tr>
                        <td><%# Eval("Name") %></td>
                        <td><%# Eval("Category.Name") %></td>
                        <td>
                            <a href="Action.aspx?id=<%# Eval("ID") %>">Düzenle</a>
                            <asp:LinkButton ID="lnkDelete" runat="server" CommandName="DeleteContent" CommandArgument='<%# Eval("ID") %>' Text="Sil" OnClientClick="return confirm('Proje silinsin mi?');" />
                        </td>
                    </tr>
            </ItemTemplate>
            <FooterTemplate>
                </table>
            </FooterTemplate>
        </asp:Repeater>
    </form>
</asp:Content>
