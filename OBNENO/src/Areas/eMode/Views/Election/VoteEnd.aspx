<%@ Page Title="Oy Kullanma" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Oy Kullanma</h2>
    <p>Oylarınız Başarıyla Kaydedildi. Oy kullandığınız için teşekkür ederiz.</p>
    <p><%= Html.ActionLink("Çıkış", "Logon", "User") %></p>
</asp:Content>
