<%@ Page Title="Aday Ekle" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Aday Ekle</h2>
    <%= Html.ShowStatus(TempData) %>
    <% using (Html.BeginForm("CheckCreate", "Admin")) { %>
        <p>Adayın TC Kimlik No: <%= Html.TextBoxBlue("TCK", "", 11) %></p>
        <p><input type="submit" value="Devam" /> <%= Html.ActionLink("Adaylar", "Candidate") %></p>
    <% } %>
</asp:Content>
