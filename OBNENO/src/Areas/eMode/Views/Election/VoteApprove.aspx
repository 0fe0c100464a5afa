<%@ Page Title="Oy Onayı" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<int?>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= Html.Encode(ViewData["CandidateType"]) %></h2>
    <%= Html.ShowStatus(TempData) %>
    <% if (Model != null) { %>
        <p>Seçiminiz: <b><%= Html.Encode(ViewData["CandidateName"]) %></b>. Onaylıyor musunuz?</p>
        <% using (Html.BeginForm("VoteApprove", "Election")) { %>
            <%= Html.Hidden("choiceID", Model) %>
            <p><input type="submit" name="approveType" value="Evet" /> <input type="submit" name="approveType" value="Hayır" /></p>
        <% } %>
    <% } else { %>
        <p><%= Html.ActionLink("Geri", "VoteProcess", "Election") %></p>
    <% } %>
</asp:Content>
