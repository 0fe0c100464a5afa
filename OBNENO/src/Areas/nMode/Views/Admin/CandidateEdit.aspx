<%@ Page Title="Aday Düzenle" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<OBNENO.Models.Candidate>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <script type="text/javascript">var ajaxUrl = '<%= OBNENO.Extensions.Url.AjaxUrl %>';</script>
    <h2>Aday Düzenle</h2>
    <%= Html.ShowStatus(TempData) %>
    <% var voter = ViewData["Voter"] as OBNENO.Models.Voter; %>
    <% using (Html.BeginForm("CandidateEdit", "Admin", new { id = Model.id }, FormMethod.Post, new { enctype = "multipart/form-data" })) { %>
        <%= Html.Hidden("TCK", Model.TCK) %>
        <p>TC Kimlik No: <%= Html.Encode(Model.TCK) %> <%= voter == null ? "" : Html.Encode(voter.name + " " + voter.surname) %></p>
        <p>Seçim: <%= OBNENO.Utilities.getElectionDropDown("electionID", Model.electionID, "electionChanged") %></p>
        <p>Aday Türü: <span id="candidateTypeBox"><%= OBNENO.Utilities.getCandidateTypeOfElectionDropDown("candidateType", Model.candidateType, Model.electionID) %></span></p>
        <p>İl: <%= OBNENO.Utilities.getCityOptionList("cityID", Model.cityID, "cityChanged") %></p>
        <p>İlçe: <span id="districtBox"><%= OBNENO.Utilities.getDistrictOptionList("districtID", Model.districtID, Model.cityID, "districtChanged") %></span></p>
        <p>Belde: <span id="townBox"><%= OBNENO.Utilities.getTownOptionList("townID", Model.townID, Model.districtID, "townChanged") %></span></p>
        <p>Mahalle: <span id="mahalleBox"><%= Model.townID != 0 ? OBNENO.Utilities.getMahalleOfTownOptionList("mahalleID", Model.mahalleID, Model.townID, null) : OBNENO.Utilities.getMahalleOfDistrictOptionList("mahalleID", Model.mahalleID, Model.districtID, null) %></span></p>
        <p>Parti: <%= OBNENO.Utilities.getPartyOptionList("partyID", Model.partyID ?? 0) %></p>
        <p>Parti Aday Sırası: <%= Html.TextBox("partyCandidateRowNo", Model.partyCandidateRowNo) %></p>
        <p>Vaatler: <%= Html.TextArea("vaatler", Model.vaatler) %></p>
        <p>Özgeçmiş: <%= Html.TextArea("ozgecmis", Model.ozgecmis) %></p>
        <p>Fotoğraf: <img src="<%= Url.Action("ShowCandidateImage", new { id = Model.id }) %>" alt="" /> <input type="file" name="imageFile" /></p>
        <p><input type="submit" value="Kaydet" /> <%= Html.ActionLink("Adaylar", "Candidate") %></p>
    <% } %>
</asp:Content>
