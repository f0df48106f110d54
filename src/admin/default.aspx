<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.UI.admin._default" MasterPageFile="~/admin/MasterPage/Admin.Master" %>
<asp:Content ContentPlaceHolderID="cntTitle" runat="server">Yönetim Paneli</asp:Content>
<asp:Content ContentPlaceHolderID="cntLeft" runat="server">
    <p>Soldaki menüden düzenlemek istediğiniz bölümü seçiniz.</p>
</asp:Content>
