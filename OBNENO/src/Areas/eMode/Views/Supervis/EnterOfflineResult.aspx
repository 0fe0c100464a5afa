<%@ Page Title="Sandık Sonuçlarını Gir" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Sandık Sonuçlarını Gir</h2>
    <%= Html.ShowStatus(TempData) %>
    <% using (Html.BeginForm("EnterOfflineResult", "Supervis")) { %>
        <table class="list">
            <tr><th>Parti / Aday</th><th>Oy Sayısı</th></tr>
            <% foreach (var c in ((OBNENO.eMode.ElectionWrapper)Session["Candidates"]).candidates) { %>
            <tr>
                <td><%= Html.Encode(c.name) %></td>
                <td><%= Html.TextBoxBlue("candidate" + c.valueID, c.voteCount, 6) %></td>
            </tr>
            <% } %>
        </table>
        <p><input type="submit" value="Devam" /></p>
    <% } %>
    <p><%= Html.ActionLink("Geri", "ElectOptions") %></p>
</asp:Content>
