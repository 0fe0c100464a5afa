<%@ Page Title="Sandık Sonuçları" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<OBNENO.eMode.ElectionWrapper>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Sandık Sonuçları</h2>
    <%= Html.ShowStatus(TempData) %>
    <table class="list">
        <tr><th>Parti / Aday</th><th>Sandıktaki Oylar</th><th>Çevrimiçi Oylar</th></tr>
        <% foreach (var c in Model.candidates) { %>
        <tr>
            <td><%= c.isParty ? c.candidateList : Html.Encode(c.name) %></td>
            <td><%= c.offVoteCount %></td>
            <td><%= c.onVoteCount %></td>
        </tr>
        <% } %>
    </table>
    <% using (Html.BeginForm("ShowVoteResult", "Supervis")) { %>
        <p><input type="submit" value="Geri" /></p>
    <% } %>
</asp:Content>
