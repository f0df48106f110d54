<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.UI.admin.ProductManagement.Products.Gallery" MasterPageFile="~/admin/MasterPage/Admin.Master" %>
<asp:Content ContentPlaceHolderID="cntTitle" runat="server">Ürün galerisi</asp:Content>
<asp:Content ContentPlaceHolderID="cntLeft" runat="server">
    <form id="form1" runat="server" enctype="multipart/form-data">
        <p>
            <asp:Button ID="btnProject" runat="server" Text="Ürün listesine dön" OnClientClick="location.href='default.aspx'; return false;" />
            <asp:Button ID="btnAddPage" runat="server" Text="Yeni ürün ekle" OnClientClick="location.href='Action.aspx'; return false;" />
            <asp:Button ID="btnAddCategoryPage" runat="server" Text="Kategoriler" OnClientClick="location.href='../CategoryManagement/default.aspx'; return false;" />
        </p>
        <p>Kategori: <asp:Label ID="LblActivityName" runat="server" /></p>
        <table class="form">
            <tr><td>Ad (Türkçe)</td><td><input type="text" id="txtName" runat="server" /></td></tr>
            <tr><td>Ad (İngilizce)</td><td><input type="text" id="txtNameEn" runat="server" /></td></tr>
            <tr><td>Ad (Arapça)</td><td><input type="text" id="txtNameAr" runat="server" dir="rtl" /></td></tr>
            <tr><td>Açıklama (Türkçe)</td><td><asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" Rows="3" Columns="60" /></td></tr>
            <tr><td>Açıklama (İngilizce)</td><td><asp:TextBox ID="txtDescriptionEn" runat="server" TextMode="MultiLine" Rows="3" Columns="60" /></td></tr>
            <tr><td>Açıklama (Arapça)</td><td><asp:TextBox ID="txtDescriptionAr" runat="server" TextMode="MultiLine" Rows="3" Columns="60" /></td></tr>
            <tr><td>Resim</td><td><asp:FileUpload ID="txtUpload" runat="server" /></td></tr>
            <tr><td>Video (gömme kodu)</td><td><asp:TextBox ID="txtEmbed" runat="server" TextMode="MultiLine" Rows="3" Columns="60" /></td></tr>
        </table>
        <p><input type="submit" id="btnSave" runat="server" value="Ekle" onserverclick="SaveButtonClick" /></p>
        <asp:ListView ID="LstProductList" runat="server" OnItemCommand="LstProductListItemCommand" OnItemDataBound="LstProductListItemDataBound">
            <LayoutTemplate>
                <table class="list">
                    <tr><th>Ad</th><th>Tür</th><th></th><th></th></tr>
                    <asp:PlaceHolder ID="itemPlaceholder" runat="server" />
                </table>
            </LayoutTemplate>
            <ItemTemplate>
                    <tr>
                        <td><%# Eval("Name") %></td>
                        <td><asp:Label ID="LblType" runat="server" /></td>
                        <td><%# string.IsNullOrEmpty((string)Eval("ImageURL")) ? "" : "<img src=\"/product/thumbs/" + Eval("ImageURL") + "\" alt=\"\" />" %></td>
                        <td><asp:LinkButton ID="lnkRemove" runat="server" CommandName="RemoveImage" CommandArgument='<%# Eval("ImageID") %>' Text="Sil" OnClientClick="return confirm('Silinsin mi?');" /></td>
                    </tr>
            </ItemTemplate>
            <EmptyDataTemplate><p>Bu ürünün henüz resmi ya da videosu yok.</p></EmptyDataTemplate>
        </asp:ListView>
    </form>
</asp:Content>
