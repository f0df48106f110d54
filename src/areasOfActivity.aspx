<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.UI.areasOfActivity" MasterPageFile="~/MasterPages/Home.Master" %>
<asp:Content ContentPlaceHolderID="cntLeft" runat="server">
    <asp:Label ID="LblMenu" runat="server" CssClass="menuTitle" meta:resourcekey="LblMenuResource1" />
    <asp:Repeater ID="firstRepeater" runat="server" OnItemDataBound="firstRepeater_ItemDatabound">
        <HeaderTemplate><ul class="activityMenu"></HeaderTemplate>
        <ItemTemplate>
            <li>
                <div class="firstDiv <asp:Literal ID="secondDivSelected" runat="server" />" <asp:Literal ID="firstDivStyle" runat="server" />><a href="<asp:Literal ID="firstLink" runat="server" />"><asp:Literal ID="firtNameLiteral" runat="server" /></a></div>
                <asp:Repeater ID="secondRepeater" runat="server" OnItemDataBound="repeater_ItemDataBound">
                    <HeaderTemplate><ul class="secondDivUl <asp:Literal ID="secondDivUl" runat="server" />"></HeaderTemplate>
                    <ItemTemplate>
                        <li>
                            <div class="secondDiv" <asp:Literal ID="secondDivStyle" runat="server" />><a href="<asp:Literal ID="secondLink" runat="server" />"><asp:Literal ID="secondNameLiteral" runat="server" /></a></div>
                            <asp:Repeater ID="thirdRepeater" runat="server">
                                <HeaderTemplate><ul class="thirdDivUl <asp:Literal ID="thirdDivUl" runat="server" />"></HeaderTemplate>
                                <ItemTemplate>
                                    <li><div class="thirdDiv" <asp:Literal ID="thirdDivStyle" runat="server" />><a href="<asp:Literal ID="thirdLink" runat="server" />"><asp:Literal ID="thirdNameLiteral" runat="server" /></a></div></li>
                                </ItemTemplate>
                                <FooterTemplate></ul></FooterTemplate>
                            </asp:Repeater>
                        </li>
                    </ItemTemplate>
                    <FooterTemplate></ul></FooterTemplate>
                </asp:Repeater>
            </li>
        </ItemTemplate>
        <FooterTemplate></ul></FooterTemplate>
    </asp:Repeater>
</asp:Content>
<asp:Content ContentPlaceHolderID="cntRight" runat="server">
    <h1 class="activityTitle"><asp:Literal ID="LblTitle" runat="server" /></h1>
    <% if (PageType != PageTypes.ProductPage) { %>
    <div class="tiles">
        <asp:Repeater ID="ProductRepeater" runat="server" OnItemDataBound="ProductRepeaterDataBind">
            <ItemTemplate>
                <div class="tile"><asp:HyperLink ID="LinkCategory" runat="server" Text='<%# Eval("Name") %>' /><span><%# Eval("Name") %></span></div>
            </ItemTemplate>
        </asp:Repeater>
        <div id="emptyDiv" runat="server" class="emptyDiv"></div>
    </div>
    <% } else { %>
    <h2 class="activityTitle"><asp:Literal ID="LblInnerTitle" runat="server" /></h2>
    <% if (HasValidProduct) { %>
    <img class="productImage" src="<%= FirstImage.ImagePath %>" alt="" />
    <div class="productContent"><%= Content %></div>
    <% } %>
    <div id="fileDownload" runat="server" class="fileDownload"><asp:HyperLink ID="LinkFileDownload" runat="server" meta:resourcekey="LinkFileDownloadResource1" /></div>
    <% } %>
</asp:Content>
