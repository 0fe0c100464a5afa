<%@ Page Title="Yönetim" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Yönetim</h2>
    <ul>
        <li><%= Html.ActionLink("Seçimler", "Election") %></li>
        <li><%= Html.ActionLink("Siyasi Partiler", "PoliticalParty") %></li>
        <li><%= Html.ActionLink("Adaylar", "Candidate") %></li>
        <li><%= Html.ActionLink("Kullanıcılar", "Users") %></li>
    </ul>
</asp:Content>
