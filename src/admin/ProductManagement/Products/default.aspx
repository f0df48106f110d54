<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.UI.admin.ProductManagement.Products._default" MasterPageFile="~/admin/MasterPage/Admin.Master" %>
<asp:Content ContentPlaceHolderID="cntTitle" runat="server">Ürünler</asp:Content>
<asp:Content ContentPlaceHolderID="cntLeft" runat="server">
    <form id="form1" runat="server">
        <p>
            <asp:Button ID="btnAddPage" runat="server" Text="Yeni ürün ekle" OnClick="btnAddPage_Click" />
            <asp:Button ID="btnAddCategoryPage" runat="server" Text="Kategoriler" OnClick="btnAddCategoryPage_Click" />
        </p>
        <asp:Repeater ID="rptrList" runat="server" OnItemCommand="RepeaterItemCommand">
            <HeaderTemplate>
                <table class="list">
                    <tr><th>No</th><th>Kategori</th><th></th></tr>
            </HeaderTemplate>
            <ItemTemplate>
                    <tr>
                        <td><%# Eval("ProductID") %></td>
                        <td><%# Eval("Category.Name") %></td>
                        <td>
                            <a href="Action.aspx?id=<%# Eval("ProductID") %>">Düzenle</a>
                            <asp:LinkButton ID="lnkGallery" runat="server" CommandName="AddVideo" CommandArgument='<%# Eval("ProductID") %>' Text="Resim / video galerisi" />
                            <asp:LinkButton ID="lnkDelete" runat="server" CommandName="DeleteContent" CommandArgument='<%# Eval("ProductID") %>' Text="Sil" OnClientClick="return confirm('Ürün silinsin mi?');" />
                        </td>
                    </tr>
            </ItemTemplate>
            <FooterTemplate>
                </table>
            </FooterTemplate>
        </asp:Repeater>
    </form>
</asp:Content>
