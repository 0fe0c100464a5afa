<%@ Page Title="Siyasi Parti" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<OBNENO.Models.PoliticalParty>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Siyasi Parti</h2>
    <%= Html.ShowStatus(TempData) %>
    <p>Parti Adı: <%= Html.Encode(Model.name) %></p>
    <p>Sıra No: <%= Model.rowNo %></p>
    <p>Amblem: <% if (Model.emblem != null) { %><img src="<%= Url.Action("ShowPartyImage", new { id = Model.id }) %>" alt="<%= Html.Encode(Model.emblemName) %>" /><% } %></p>
    <p><%= Html.ActionLink("Düzenle", "PoliticalPartyEdit", new { id = Model.id }) %> <%= Html.ActionLink("Siyasi Partiler", "PoliticalParty") %></p>
</asp:Content>
