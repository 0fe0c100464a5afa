<%@ Page Title="Sandık Sonuçlarını Onayla" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Sandık Sonuçlarını Onayla</h2>
    <%= Html.ShowStatus(TempData) %>
    <table class="list">
        <tr><th>Parti / Aday</th><th>Oy Sayısı</th></tr>
        <% foreach (var c in ((OBNENO.eMode.ElectionWrapper)Session["Candidates"]).candidates) { %>
        <tr><td><%= Html.Encode(c.name) %></td><td><%= c.voteCount %></td></tr>
        <% } %>
    </table>
    <% using (Html.BeginForm("OfflineVoteConfirm", "Supervis")) { %>
        <p>Girilen sonuçlar kaydedilsin mi?
            <input type="submit" name="approveType" value="Evet" />
            <input type="submit" name="approveType" value="Hayır" /></p>
    <% } %>
</asp:Content>
