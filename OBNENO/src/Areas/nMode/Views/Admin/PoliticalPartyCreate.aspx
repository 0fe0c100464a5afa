<%@ Page Title="Siyasi Parti Ekle" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<OBNENO.Models.PoliticalParty>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Siyasi Parti Ekle</h2>
    <%= Html.ShowStatus(TempData) %>
    <% using (Html.BeginForm("PoliticalPartyCreate", "Admin", FormMethod.Post, new { enctype = "multipart/form-data" })) { %>
        <p>Parti Adı: <%= Html.TextBox("name", Model.name) %></p>
        <p>Sıra No: <%= Html.TextBox("rowNo", Model.rowNo) %></p>
        <p>Amblem: <input type="file" name="emblemFile" /></p>
        <p><input type="submit" value="Kaydet" /> <%= Html.ActionLink("Siyasi Partiler", "PoliticalParty") %></p>
    <% } %>
</asp:Content>
