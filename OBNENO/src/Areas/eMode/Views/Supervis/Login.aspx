<%@ Page Title="Sandık Görevlisi Girişi" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Sandık Görevlisi Girişi</h2>
    <%= Html.ShowStatus(TempData) %>
    <% using (Html.BeginForm("Authenticate", "Supervis")) { %>
        <p>T.C. Kimlik No: <%= Html.TextBoxBlue("tcknumber", "", 11) %></p>
        <p>Şifre: <%= Html.Password("pwd") %></p>
        <p><input type="submit" value="Giriş" /></p>
    <% } %>
</asp:Content>
