<%@ Page Title="Seçim Düzenle" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<OBNENO.Models.Election>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Seçim Düzenle</h2>
    <%= Html.ShowStatus(TempData) %>
    <% using (Html.BeginForm("ElectionEdit", "Admin", new { id = Model.id })) { %>
        <p>Seçim Türü: <%= OBNENO.Utilities.getElectionTypeDropDown("electionType", Model.electionType, null) %></p>
        <p>Tarih (gg.aa.yyyy): <%= Html.TextBox("date", Model.date.ToString("dd.MM.yyyy")) %></p>
        <p>Aktif: <%= Html.CheckBox("isActive", Model.isActive) %></p>
        <p><input type="submit" value="Kaydet" /> <%= Html.ActionLink("Seçimler", "Election") %></p>
    <% } %>
</asp:Content>
