<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.UI.admin.login" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Yönetim Paneli - Giriş</title>
    <link rel="stylesheet" href="/css/admin.css" />
</head>
<body class="login">
    <form id="Form1" runat="server">
        <h1>Yönetim Paneli</h1>
        <label for="userName">Kullanıcı adı</label>
        <input type="text" id="userName" runat="server" />
        <label for="pass">Şifre</label>
        <input type="password" id="pass" runat="server" />
        <asp:Button ID="BtnLogin" runat="server" Text="Giriş" OnClick="BtnLoginClick" />
    </form>
</body>
</html>
