<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.UI.admin.ProductManagement.CategoryManagement.Action" MasterPageFile="~/admin/MasterPage/Admin.Master" %>
<asp:Content ContentPlaceHolderID="cntTitle" runat="server">Kategori ekle / düzenle</asp:Content>
<asp:Content ContentPlaceHolderID="cntLeft" runat="server">
    <form id="form1" runat="server" enctype="multipart/form-data">
        <p><asp:Button ID="btnAddPage" runat="server" Text="Kategori listesine dön" OnClick="btnAddPage_Click" /></p>
        <table class="form">
            <tr><td>Üst kategori</td><td><asp:DropDownList ID="ddlCategory" runat="server" /></td></tr>
            <tr><td>Kategori adı (Türkçe)</td><td><input type="text" id="txtCategoryName" runat="server" /></td></tr>
            <tr><td>Kategori adı (İngilizce)</td><td><input type="text" id="txtCategoryNameEn" runat="server" /></td></tr>
            <tr><td>Kategori adı (Arapça)</td><td><input type="text" id="txtCategoryNameAr" runat="server" dir="rtl" /></td></tr>
        </table>
        <div id="Div1" runat="server">
            <p>Bağlantılar kategori adlarından otomatik oluşturulur.</p>
            <table class="form">
                <tr><td>Bağlantı (Türkçe)</td><td><input type="text" id="txtLink" runat="server" readonly="readonly" /></td></tr>
                <tr><td>Bağlantı (İngilizce)</td><td><input type="text" id="txtLinkEn" runat="server" readonly="readonly" /></td></tr>
                <tr><td>Bağlantı (Arapça)</td><td><input type="text" id="txtLinkAr" runat="server" readonly="readonly" /></td></tr>
            </table>
        </div>
        <table class="form">
            <tr><td>Liste resmi (Türkçe)</td><td><asp:FileUpload ID="txtUpload" runat="server" /></td></tr>
            <tr><td>Liste resmi (İngilizce)</td><td><asp:FileUpload ID="txtUploadEn" runat="server" /></td></tr>
            <tr><td>Liste resmi (Arapça)</td><td><asp:FileUpload ID="txtUploadAr" runat="server" /></td></tr>
            <tr><td>İç sayfa resmi (Türkçe)</td><td><asp:FileUpload ID="txtMainUpload" runat="server" /></td></tr>
            <tr><td>İç sayfa resmi (İngilizce)</td><td><asp:FileUpload ID="txtMainUploadEn" runat="server" /></td></tr>
            <tr><td>İç sayfa resmi (Arapça)</td><td><asp:FileUpload ID="txtMainUploadAr" runat="server" /></td></tr>
        </table>
        <p><input type="submit" id="btnSave" runat="server" value="Kaydet" onserverclick="SaveButtonClick" /></p>
    </form>
</asp:Content>
