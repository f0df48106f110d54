<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.UI.admin.Settings._default" MasterPageFile="~/admin/MasterPage/Admin.Master" %>
<asp:Content ContentPlaceHolderID="cntTitle" runat="server">Site ayarları</asp:Content>
<asp:Content ContentPlaceHolderID="cntLeft" runat="server">
    <form id="form1" runat="server">
        <table class="form">
            <tr><th></th><th>Türkçe</th><th>İngilizce</th><th>Arapça</th></tr>
            <tr>
                <td>Site adı</td>
                <td><input type="text" id="txtSiteName" runat="server" /></td>
                <td><input type="text" id="txtSiteNameEn" runat="server" /></td>
                <td><input type="text" id="txtSiteNameAr" runat="server" dir="rtl" /></td>
            </tr>
            <tr>
                <td>Slogan</td>
                <td><input type="text" id="txtSlogan" runat="server" /></td>
                <td><input type="text" id="txtSloganEn" runat="server" /></td>
                <td><input type="text" id="txtSloganAr" runat="server" dir="rtl" /></td>
            </tr>
            <tr>
                <td>Anahtar kelimeler</td>
                <td><input type="text" id="txtMetakeyword" runat="server" /></td>
                <td><input type="text" id="txtMetakeywordEn" runat="server" /></td>
                <td><input type="text" id="txtMetakeywordAr" runat="server" dir="rtl" /></td>
            </tr>
            <tr>
                <td>Açıklama</td>
                <td><textarea id="txtDescription" runat="server" rows="4" cols="30"></textarea></td>
                <td><textarea id="txtDescriptionEn" runat="server" rows="4" cols="30"></textarea></td>
                <td><textarea id="txtDescriptionAr" runat="server" rows="4" cols="30" dir="rtl"></textarea></td>
            </tr>
        </table>
        <input type="button" id="btnSave" runat="server" value="Kaydet" onserverclick="SaveButtonClick" />
    </form>
</asp:Content>
