<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.UI.admin.Content.Pages.Action" MasterPageFile="~/admin/MasterPage/Admin.Master" %>
<%@ Register Src="~/UserControls/FCKEditor.ascx" TagPrefix="uc" TagName="FCKEditor" %>
<asp:Content ContentPlaceHolderID="cntTitle" runat="server">Sayfa düzenle</asp:Content>
<asp:Content ContentPlaceHolderID="cntLeft" runat="server">
    <form id="form1" runat="server">
        <asp:Button ID="btnAddPage" runat="server" Text="Yeni sayfa ekle" OnClientClick="location.href = 'Action.aspx'; return false;" />
        <a href="default.aspx">Sayfa listesi</a>
        <table class="form">
            <tr><th></th><th>Türkçe</th><th>İngilizce</th><th>Arapça</th></tr>
            <tr>
                <td>Başlık</td>
                <td><input type="text" id="txtTitle" runat="server" /></td>
                <td><input type="text" id="txtTitleEn" runat="server" /></td>
                <td><input type="text" id="txtTitleAr" runat="server" dir="rtl" /></td>
            </tr>
        </table>
        <div id="Div1" runat="server" class="links">
            Bağlantılar (kaydedince başlıktan yeniden oluşturulur):
            <input type="text" id="txtLink" runat="server" readonly="readonly" />
            <input type="text" id="txtLinkEn" runat="server" readonly="readonly" />
            <input type="text" id="txtLinkAr" runat="server" readonly="readonly" />
        </div>
        <table class="form">
            <tr><th></th><th>Türkçe</th><th>İngilizce</th><th>Arapça</th></tr>
            <tr>
                <td>Anahtar kelimeler</td>
                <td><input type="text" id="txtMetakeyword" runat="server" /></td>
                <td><input type="text" id="txtMetakeywordEn" runat="server" /></td>
                <td><input type="text" id="txtMetakeywordAr" runat="server" dir="rtl" /></td>
            </tr>
            <tr>
                <td>Açıklama</td>
                <td><textarea id="txtDescription" runat="server" rows="3" cols="30"></textarea></td>
                <td><textarea id="txtDescriptionEn" runat="server" rows="3" cols="30"></textarea></td>
                <td><textarea id="txtDescriptionAr" runat="server" rows="3" cols="30" dir="rtl"></textarea></td>
            </tr>
        </table>
        <h3>İçerik (Türkçe)</h3>
        <uc:FCKEditor ID="txtContent" runat="server" />
        <h3>İçerik (İngilizce)</h3>
        <uc:FCKEditor ID="txtContentEn" runat="server" />
        <h3>İçerik (Arapça)</h3>
        <uc:FCKEditor ID="txtContentAr" runat="server" />
        <p><input type="button" id="btnAdd" runat="server" value="Kaydet" onserverclick="btnAdd_Click" /></p>
    </form>
</asp:Content>
