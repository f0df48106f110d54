<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.UI.admin.ProjectManagement.Action" MasterPageFile="~/admin/MasterPage/Admin.Master" %>
<%@ Register Src="~/UserControls/DatePickerWithDdl.ascx" TagPrefix="uc" TagName="DatePickerWithDdl" %>
<asp:Content ContentPlaceHolderID="cntTitle" runat="server">Proje ekle / düzenle</asp:Content>
<asp:Content ContentPlaceHolderID="cntLeft" runat="server">
    <form id="form1" runat="server" enctype="multipart/form-data">
        <p><asp:Button ID="btnProject" runat="server" Text="Proje listesine dön" OnClick="btnProject_Click" /></p>
        <table class="form">
            <tr><td>Kategori</td><td><asp:DropDownList ID="ddlCategory" runat="server" /></td></tr>
            <tr><td>Proje adı (Türkçe)</td><td><input type="text" id="txtProjectName" runat="server" /></td></tr>
            <tr><td>Proje adı (İngilizce)</td><td><input type="text" id="txtProjectNameEn" runat="server" /></td></tr>
            <tr><td>Proje adı (Arapça)</td><td><input type="text" id="txtProjectNameAr" runat="server" dir="rtl" /></td></tr>
            <tr><td>Açıklama (Türkçe)</td><td><textarea id="txtDescription" runat="server" rows="3" cols="60"></textarea></td></tr>
            <tr><td>Açıklama (İngilizce)</td><td><textarea id="txtDescriptionEn" runat="server" rows="3" cols="60"></textarea></td></tr>
            <tr><td>Açıklama (Arapça)</td><td><textarea id="txtDescriptionAr" runat="server" rows="3" cols="60" dir="rtl"></textarea></td></tr>
            <tr><td>Başlangıç tarihi</td><td><uc:DatePickerWithDdl ID="StartDatePicker" runat="server" /></td></tr>
            <tr><td>Bitiş tarihi</td><td><uc:DatePickerWithDdl ID="EndDatePicker" runat="server" /></td></tr>
            <tr><td>Toplam inşaat alanı</td><td><input type="text" id="txtTotalAre" runat="server" /></td></tr>
            <tr><td>Resim</td><td><asp:FileUpload ID="txtUpload" runat="server" /></td></tr>
        </table>
        <p><input type="submit" id="btnSave" runat="server" value="Kaydet" onserverclick="SaveButtonClick" /></p>
    </form>
</asp:Content>
