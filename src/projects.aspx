<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.UI.projects" MasterPageFile="~/MasterPages/Home.Master" %>
<asp:Content ContentPlaceHolderID="cntRight" runat="server">
    <h1><asp:Literal ID="LblProjectsTitle" runat="server" meta:resourcekey="LblProjectsTitleResource1" /></h1>
    <asp:Repeater ID="RepeaterMainCategory" runat="server" OnItemDataBound="RepeaterMainCategoryDataBound">
        <ItemTemplate>
            <div class="projectCategory">
                <h2><a href="<%# Eval("Link") %>"><%# Eval("Name") %></a></h2>
                <asp:Repeater ID="RepeaterProjects" runat="server">
                    <HeaderTemplate><ul class="projects"></HeaderTemplate>
                    <ItemTemplate>
                        <li>
                            <%# string.IsNullOrEmpty((string)Eval("ImagePath")) ? "" : "<img src=\"" + Eval("ImagePath") + "\" alt=\"\" />" %>
                            <h3><%# Eval("Name") %></h3>
                            <div class="projectDates"><%# Eval("StartDate", "{0:dd.MM.yyyy}") %> - <%# Eval("EndDate", "{0:dd.MM.yyyy}") %></div>
                            <div class="projectArea"><%# Eval("TotalConstructionArea") %></div>
                            <div class="projectDescription"><%# Eval("Description") %></div>
                        </li>
                    </ItemTemplate>
                    <FooterTemplate></ul></FooterTemplate>
                </asp:Repeater>
            </div>
        </ItemTemplate>
    </asp:Repeater>
</asp:Content>
