<%@ Page Title="Sandıkta Oy Onayı" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<IEnumerable<OBNENO.Models.Voter>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Sandıkta Oy Onayı</h2>
    <%= Html.ShowStatus(TempData) %>
    <table class="list">
        <tr><th>T.C. Kimlik No</th><th>Ad Soyad</th></tr>
        <% foreach (var v in Model) { %>
        <tr><td><%= Html.Encode(v.TCK) %></td><td><%= Html.Encode(v.name + " " + v.surname) %></td></tr>
        <% } %>
    </table>
    <% using (Html.BeginForm("Offvoteapproval", "Supervis")) { %>
        <p>T.C. Kimlik No: <%= Html.TextBoxBlue("tck", "", 11) %></p>
        <p><input type="submit" name="clickedbutton" value="Onayla" />
           <input type="submit" name="clickedbutton" value="Geri" /></p>
    <% } %>
</asp:Content>
