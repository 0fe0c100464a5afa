<%@ Page Title="Telefon" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Telefon</h2>
    <p>Sandık görevlisi giriş şifreniz: <span id="code"><%= Html.Encode(ViewData["code"]) %></span></p>
</asp:Content>
