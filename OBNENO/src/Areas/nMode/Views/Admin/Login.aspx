<%@ Page Title="Yönetici Girişi" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Yönetici Girişi</h2>
    <%= Html.ShowStatus(TempData) %>
    <% using (Html.BeginForm("Login", "Admin")) { %>
        <p>Seçmen Kimlik No: <%= Html.TextBoxBlue("vin", "", 11) %></p>
        <p>Şifre: <%= Html.Password("password") %></p>
        <p><input type="submit" value="Giriş" /></p>
    <% } %>
</asp:Content>
