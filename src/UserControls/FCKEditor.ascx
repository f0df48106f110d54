<%@ Control Language="C#" AutoEventWireup="true" Inherits="Web.UI.UserControls.FCKEditor" %>
<input type="hidden" id="TxtContent" runat="server" />
<textarea class="editor" rows="12" cols="80" oninput="document.getElementById('<%= TxtContent.ClientID %>').value = this.value"><%= Server.HtmlEncode(TxtContent.Value) %></textarea>
