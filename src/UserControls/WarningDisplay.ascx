<%@ Control Language="C#" AutoEventWireup="true" Inherits="Web.UI.UserControls.WarningDisplay" %>
<div id="warningDispayDiv" runat="server">
    <asp:Literal ID="LtrText" runat="server" />
    <asp:Repeater ID="WarningRepeater" runat="server">
        <HeaderTemplate><ul></HeaderTemplate>
        <ItemTemplate><li class="<%# Eval("MessageType") %>"><%# Eval("Message") %></li></ItemTemplate>
        <FooterTemplate></ul></FooterTemplate>
    </asp:Repeater>
</div>
