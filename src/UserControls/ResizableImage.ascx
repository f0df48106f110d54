<%@ Control Language="C#" AutoEventWireup="true" Inherits="Web.UI.UserControls.ResizableImage" %>
<asp:Image ID="img" runat="server" GenerateEmptyAlternateText="true" />
