<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.UI._default" MasterPageFile="~/MasterPages/Home.Master" %>
<asp:Content ContentPlaceHolderID="cntHome" runat="server">
    <div id="sm" class="slideMenu">
        <asp:Repeater ID="homeRepeater" runat="server">
            <HeaderTemplate><ul></HeaderTemplate>
            <ItemTemplate>
                <li><a href="<%# Eval("Link") %>"><img src="<%# Eval("ImagePath") %>" alt="" /><span><%# Eval("Name") %></span></a></li>
            </ItemTemplate>
            <FooterTemplate></ul></FooterTemplate>
        </asp:Repeater>
    </div>
    <script src="/js/slidemenu.js"></script>
</asp:Content>
