<%@ Application Inherits="Web.UI.Global" Language="C#" %>
