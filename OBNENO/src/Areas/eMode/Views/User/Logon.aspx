<%@ Page Title="Seçmen Girişi" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Seçmen Girişi</h2>
    <%= Html.ShowStatus(TempData) %>
    <% using (Html.BeginForm("Logon", "User")) { %>
        <p>Seçmen Kimlik No: <%= Html.TextBoxBlue("vin", "", 11) %></p>
        <p>Şifre: <%= Html.Password("password") %></p>
        <p>Güvenlik Şifresi: <%= Html.TextBoxBlue("encryptCode", "", 20) %></p>
        <p><input type="submit" value="Giriş" /></p>
    <% } %>
</asp:Content>
