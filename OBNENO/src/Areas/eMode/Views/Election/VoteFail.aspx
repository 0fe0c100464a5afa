<%@ Page Title="Oy Kullanma" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Oy Kullanma</h2>
    <p>Aktif seçimde oy kullanılacak bir aday türü bulunmamaktadır.</p>
    <p><%= Html.ActionLink("Çıkış", "Logon", "User") %></p>
</asp:Content>
