<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.UI.WebForm1" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <div></div>
    </form>
</body>
</html>
