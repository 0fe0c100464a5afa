<%@ Page Title="Oy Kullanma" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= Html.Encode(OBNENO.Cache.GetStep((int)Session["currentStep"]).name) %></h2>
    <%= Html.ShowStatus(TempData) %>
    <% using (Html.BeginForm("VoteProcess", "Election")) { %>
        <table class="list">
            <% foreach (CandidatePartyW c in ((ElectionWrapper)Session["Candidates"]).candidates) { %>
            <tr>
                <td><input type="radio" name="choiceID" value="<%= c.valueID %>" /></td>
                <% if (c.isParty) { %>
                <td><img src="/eMode/Election/ShowPartyImage/<%= c.ID %>" alt="" width="60" /></td>
                <td><%= c.candidateList %></td>
                <% } else { %>
                <td><img src="/eMode/Election/ShowCandidateImage/<%= c.ID %>" alt="" width="60" /></td>
                <td><%= Html.Encode(c.name) %></td>
                <% } %>
            </tr>
            <% } %>
            <tr>
                <td><input type="radio" name="choiceID" value="0" /></td>
                <td></td>
                <td>Kararsız</td>
            </tr>
        </table>
        <p><input type="submit" value="Oyumu Kullan" /></p>
    <% } %>
</asp:Content>
