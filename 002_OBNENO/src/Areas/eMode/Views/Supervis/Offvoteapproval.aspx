<%@ Page Title="Sandıkta Oy Onayı" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Sandıkta Oy Onayı</h2>
    <%= Html.ShowStatus(TempData) %>
    <% using (Html.BeginForm("Offvoteapproval", "Supervis")) { %>
        <p>T.C. Kimlik No: <%= Html.TextBoxBlue("tck", "", 11) %></p>
        <p><input type="submit" name="clickedbutton" value="Onayla" />
           <input type="submit" name="clickedbutton" value="Geri" /></p>
    <% } %>
</asp:Content>
