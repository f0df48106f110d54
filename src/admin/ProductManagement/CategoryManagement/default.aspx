<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.UI.admin.ProductManagement.CategoryManagement._default" MasterPageFile="~/admin/MasterPage/Admin.Master" %>
<%@ Register Assembly="Web.UI" Namespace="SharpPieces.Web.Controls" TagPrefix="sp" %>
<asp:Content ContentPlaceHolderID="cntTitle" runat="server">Kategoriler</asp:Content>
<asp:Content ContentPlaceHolderID="cntLeft" runat="server">
    <form id="form1" runat="server">
        <p>
            <asp:Button ID="btnAddPage" runat="server" Text="Yeni kategori ekle" OnClick="btnAddPage_Click" />
            <label for="<%= ddlGroup.ClientID %>">Üst kategoriye göre süz</label>
            <sp:ExtendedDropDownList ID="ddlGroup" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlGroup_SelectedIndexChanged" />
        </p>
        <asp:Repeater ID="rptrList" runat="server" OnItemCommand="RepeaterItemCommand">
            <HeaderTemplate>
                <table class="list">
                    <tr><th>Kategori</th><th>Üst kategori</th><th>Sıra</th><th></th></tr>
            </HeaderTemplate>
            <ItemTemplate>
                    <tr>
                        <td><%# Eval("Name") %></td>
                        <td><%# GetParentCategory(Eval("ParentCategoryID")) %></td>
                        <td><%# Eval("ItemOrder") %></td>
                        <td>
                            <a href="Action.aspx?id=<%# Eval("ID") %>">Düzenle</a>
                            <asp:LinkButton ID="lnkUp" runat="server" CommandName="Up" CommandArgument='<%# Eval("ID") + "-" + Eval("ParentCategoryID") + "-" + Eval("ItemOrder") %>' Text="Yukarı" />
                            <asp:LinkButton ID="lnkDown" runat="server" CommandName="Down" CommandArgument='<%# Eval("ID") + "-" + Eval("ParentCategoryID") + "-" + Eval("ItemOrder") %>' Text="Aşağı" />
                            <asp:LinkButton ID="lnkDelete" runat="server" CommandName="DeleteContent" CommandArgument='<%# Eval("ID") %>' Text="Sil" OnClientClick="return confirm('Kategori silinsin mi?');" />
                        </td>
                    </tr>
            </ItemTemplate>
            <FooterTemplate>
                </table>
            </FooterTemplate>
        </asp:Repeater>
    </form>
</asp:Content>
