<%@ Page Title="Telefon Şifresi" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Telefon Şifresi</h2>
    <%= Html.ShowStatus(TempData) %>
    <p><a href="<%= Url.Action("Sendhash", "Supervis", new { code = TempData["code"] }) %>" target="_blank">Telefona gönderilen mesaj</a></p>
    <% using (Html.BeginForm("Mobilehash", "Supervis")) { %>
        <p>Şifre: <%= Html.TextBoxBlue("pswd", "", 10) %></p>
        <p><input type="submit" value="Gönder" /></p>
    <% } %>
</asp:Content>
