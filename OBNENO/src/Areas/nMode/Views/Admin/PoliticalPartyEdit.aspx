<%@ Page Title="Siyasi Parti Düzenle" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<OBNENO.Models.PoliticalParty>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Siyasi Parti Düzenle</h2>
    <%= Html.ShowStatus(TempData) %>
    <% using (Html.BeginForm("PoliticalPartyEdit", "Admin", new { id = Model.id }, FormMethod.Post, new { enctype = "multipart/form-data" })) { %>
        <p>Parti Adı: <%= Html.TextBox("name", Model.name) %></p>
        <p>Sıra No: <%= Html.TextBox("rowNo", Model.rowNo) %></p>
        <p>Amblem: <% if (Model.emblem != null) { %><img src="<%= Url.Action("ShowPartyImage", new { id = Model.id }) %>" alt="" /><% } %> <input type="file" name="emblemFile" /></p>
        <p><input type="submit" value="Kaydet" /> <%= Html.ActionLink("Siyasi Partiler", "PoliticalParty") %></p>
    <% } %>
</asp:Content>
