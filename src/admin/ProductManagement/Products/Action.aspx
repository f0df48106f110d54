<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.UI.admin.ProductManagement.Products.Action" MasterPageFile="~/admin/MasterPage/Admin.Master" %>
<%@ Register Src="~/UserControls/FCKEditor.ascx" TagPrefix="uc" TagName="FCKEditor" %>
<asp:Content ContentPlaceHolderID="cntTitle" runat="server">Ürün ekle / düzenle</asp:Content>
<asp:Content ContentPlaceHolderID="cntLeft" runat="server">
    <form id="form1" runat="server" enctype="multipart/form-data">
        <p><asp:Button ID="btnAddPage" runat="server" Text="Ürün listesine dön" OnClick="btnAddPage_Click" /></p>
        <table class="form">
            <tr><td>Kategori</td><td><asp:DropDownList ID="ddlCategory" runat="server" /></td></tr>
            <tr><td>Anahtar kelimeler (Türkçe)</td><td><input type="text" id="txtMetakeyword" runat="server" /></td></tr>
            <tr><td>Anahtar kelimeler (İngilizce)</td><td><input type="text" id="txtMetakeywordEn" runat="server" /></td></tr>
            <tr><td>Anahtar kelimeler (Arapça)</td><td><input type="text" id="txtMetakeywordAr" runat="server" dir="rtl" /></td></tr>
            <tr><td>Açıklama (Türkçe)</td><td><textarea id="txtDescription" runat="server" rows="3" cols="60"></textarea></td></tr>
            <tr><td>Açıklama (İngilizce)</td><td><textarea id="txtDescriptionEn" runat="server" rows="3" cols="60"></textarea></td></tr>
            <tr><td>Açıklama (Arapça)</td><td><textarea id="txtDescriptionAr" runat="server" rows="3" cols="60" dir="rtl"></textarea></td></tr>
            <tr><td>Dosya</td><td><asp:FileUpload ID="fileUpload" runat="server" /></td></tr>
        </table>
        <div id="RemoveFilePanel" runat="server">
            <asp:CheckBox ID="ChkRemoveFile" runat="server" Text="Ekli dosyayı kaldır" />
        </div>
        <h3>İçerik (Türkçe)</h3>
        <uc:FCKEditor ID="txtContent" runat="server" />
        <h3>İçerik (İngilizce)</h3>
        <uc:FCKEditor ID="txtContentEn" runat="server" />
        <h3>İçerik (Arapça)</h3>
        <uc:FCKEditor ID="txtContentAr" runat="server" />
        <p><input type="submit" id="btnSave" runat="server" value="Kaydet" onserverclick="SaveButtonClick" /></p>
    </form>
</asp:Content>
