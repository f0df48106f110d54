<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.UI.admin.Content.Departmant._default" MasterPageFile="~/admin/MasterPage/Admin.Master" %>
<asp:Content ContentPlaceHolderID="cntTitle" runat="server">Departmanlar</asp:Content>
<asp:Content ContentPlaceHolderID="cntLeft" runat="server">
    <form id="form1" runat="server">
        <h3>Yeni departman</h3>
        <table class="form">
            <tr><td>Ad (Türkçe)</td><td><input type="text" id="txtName" runat="server" /></td></tr>
            <tr><td>Ad (İngilizce)</td><td><input type="text" id="txtNameEn" runat="server" /></td></tr>
            <tr><td>Ad (Arapça)</td><td><input type="text" id="txtNameAr" runat="server" dir="rtl" /></td></tr>
            <tr><td>E-posta (birden çoksa virgülle)</td><td><input type="text" id="txtMail" runat="server" /></td></tr>
            <tr><td></td><td><input type="button" id="btnAdd" runat="server" value="Ekle" onserverclick="btnAdd_Click" /></td></tr>
        </table>
        <h3>Departmanlar</h3>
        <table class="list">
            <tr><th>Ad (Türkçe)</th><th>Ad (İngilizce)</th><th>Ad (Arapça)</th><th>E-posta</th><th>Sıra</th><th></th><th></th></tr>
            <asp:Repeater ID="rptrList" runat="server" OnItemCommand="ListRepeaterItemCommant">
                <ItemTemplate>
                    <tr>
                        <td><asp:TextBox ID="txtRName" runat="server" Text='<%# Eval("Text") %>' /></td>
                        <td><asp:TextBox ID="txtRNameEn" runat="server" Text='<%# Eval("TextEn") %>' /></td>
                        <td><asp:TextBox ID="txtRNameAr" runat="server" Text='<%# Eval("TextAr") %>' /></td>
                        <td><asp:TextBox ID="txtREmail" runat="server" Text='<%# Eval("Email") %>' /></td>
                        <td><asp:TextBox ID="TxtItemOrder" runat="server" Text='<%# Eval("ItemOrder") %>' Columns="3" /></td>
                        <td><asp:LinkButton ID="lnkUpdate" runat="server" Text="Güncelle" CommandName="UpdateItem" CommandArgument='<%# Eval("EmailID") %>' /></td>
                        <td><asp:LinkButton ID="lnkDelete" runat="server" Text="Sil" CommandName="DeleteItem" CommandArgument='<%# Eval("EmailID") %>' /></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</asp:Content>
