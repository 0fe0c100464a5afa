<%@ Page Title="Aday" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<OBNENO.Models.Candidate>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Aday</h2>
    <%= Html.ShowStatus(TempData) %>
    <p><img src="<%= Url.Action("ShowCandidateImage", new { id = Model.id }) %>" alt="<%= Html.Encode(Model.imageName) %>" /></p>
    <p>TC Kimlik No: <%= Html.Encode(Model.TCK) %></p>
    <p>Ad Soyad: <%= Html.Encode(Model.Voter.name + " " + Model.Voter.surname) %></p>
    <p>Seçim: <%= Html.Encode(Model.Election.ElectionType1.name) %> <%= Model.Election.date.ToString("dd.MM.yyyy") %></p>
    <p>Aday Türü: <%= Html.Encode(Model.CandidateType1.Name) %></p>
    <p>İl: <%= Html.Encode(Model.City.name) %></p>
    <p>İlçe: <%= Html.Encode(Model.District.name) %></p>
    <p>Belde: <%= Html.Encode(Model.Town.name) %></p>
    <p>Mahalle: <%= Html.Encode(Model.Mahalle.name) %></p>
    <p>Parti: <%= Html.Encode(Model.PoliticalParty == null ? "Bağımsız" : Model.PoliticalParty.name) %></p>
    <p>Parti Aday Sırası: <%= Model.partyCandidateRowNo %></p>
    <p>Vaatler: <%= Html.Encode(Model.vaatler) %></p>
    <p>Özgeçmiş: <%= Html.Encode(Model.ozgecmis) %></p>
    <p><%= Html.ActionLink("Düzenle", "CandidateEdit", new { id = Model.id }) %> <%= Html.ActionLink("Adaylar", "Candidate") %></p>
</asp:Content>
