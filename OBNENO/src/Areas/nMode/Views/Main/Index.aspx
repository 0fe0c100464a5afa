<%@ Page Title="OBNENO" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Çevrimiçi Seçim Sistemi</h2>
    <ul>
        <li><%= Html.ActionLink("Yönetici Girişi", "Login", "Admin") %></li>
        <li><%= Html.ActionLink("Seçimler", "Election", "Admin") %></li>
        <li><%= Html.ActionLink("Siyasi Partiler", "PoliticalParty", "Admin") %></li>
        <li><%= Html.ActionLink("Adaylar", "Candidate", "Admin") %></li>
        <li><%= Html.ActionLink("Kullanıcılar", "Users", "Admin") %></li>
    </ul>
</asp:Content>
