<%@ Control Language="C#" AutoEventWireup="true" Inherits="Web.UI.UserControls.DatePickerWithDdl" %>
<asp:DropDownList ID="cmbDay" runat="server">
    <asp:ListItem Value="1">1</asp:ListItem>
    <asp:ListItem Value="2">2</asp:ListItem>
    <asp:ListItem Value="3">3</asp:ListItem>
    <asp:ListItem Value="4">4</asp:ListItem>
    <asp:ListItem Value="5">5</asp:ListItem>
    <asp:ListItem Value="6">6</asp:ListItem>
    <asp:ListItem Value="7">7</asp:ListItem>
    <asp:ListItem Value="8">8</asp:ListItem>
    <asp:ListItem Value="9">9</asp:ListItem>
    <asp:ListItem Value="10">10</asp:ListItem>
    <asp:ListItem Value="11">11</asp:ListItem>
    <asp:ListItem Value="12">12</asp:ListItem>
    <asp:ListItem Value="13">13</asp:ListItem>
    <asp:ListItem Value="14">14</asp:ListItem>
    <asp:ListItem Value="15">15</asp:ListItem>
    <asp:ListItem Value="16">16</asp:ListItem>
    <asp:ListItem Value="17">17</asp:ListItem>
    <asp:ListItem Value="18">18</asp:ListItem>
    <asp:ListItem Value="19">19</asp:ListItem>
    <asp:ListItem Value="20">20</asp:ListItem>
    <asp:ListItem Value="21">21</asp:ListItem>
    <asp:ListItem Value="22">22</asp:ListItem>
    <asp:ListItem Value="23">23</asp:ListItem>
    <asp:ListItem Value="24">24</asp:ListItem>
    <asp:ListItem Value="25">25</asp:ListItem>
    <asp:ListItem Value="26">26</asp:ListItem>
    <asp:ListItem Value="27">27</asp:ListItem>
    <asp:ListItem Value="28">28</asp:ListItem>
    <asp:ListItem Value="29">29</asp:ListItem>
    <asp:ListItem Value="30">30</asp:ListItem>
    <asp:ListItem Value="31">31</asp:ListItem>
</asp:DropDownList>
<asp:DropDownList ID="cmbMonh" runat="server">
    <asp:ListItem Value="1">Ocak</asp:ListItem>
    <asp:ListItem Value="2">Şubat</asp:ListItem>
    <asp:ListItem Value="3">Mart</asp:ListItem>
    <asp:ListItem Value="4">Nisan</asp:ListItem>
    <asp:ListItem Value="5">Mayıs</asp:ListItem>
    <asp:ListItem Value="6">Haziran</asp:ListItem>
    <asp:ListItem Value="7">Temmuz</asp:ListItem>
    <asp:ListItem Value="8">Ağustos</asp:ListItem>
    <asp:ListItem Value="9">Eylül</asp:ListItem>
    <asp:ListItem Value="10">Ekim</asp:ListItem>
    <asp:ListItem Value="11">Kasım</asp:ListItem>
    <asp:ListItem Value="12">Aralık</asp:ListItem>
</asp:DropDownList>
<asp:DropDownList ID="cmbYear" runat="server" />
