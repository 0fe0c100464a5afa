<%@ Page Title="Oy Kullanma" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Oy Kullanma</h2>
    <%= Html.ShowStatus(TempData) %>
    <p>Oyunuzu adım adım kullanacaksınız; her adımda seçiminizi onaylamanız istenecektir.</p>
    <p><%= Html.ActionLink("Oy Kullanmaya Başla", "VoteProcess", "Election") %></p>
</asp:Content>
