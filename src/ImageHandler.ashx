<%@ WebHandler Language="C#" Class="Web.UI.ImageHandler" %>
