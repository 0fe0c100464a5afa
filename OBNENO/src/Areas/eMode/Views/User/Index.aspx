<%@ Page Title="Seçmen" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>İnternet Üzerinden Oy Kullanma</h2>
    <p><%= Html.ActionLink("Seçmen Girişi", "Logon", "User") %></p>
</asp:Content>
