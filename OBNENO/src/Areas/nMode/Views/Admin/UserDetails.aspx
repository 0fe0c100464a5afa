<%@ Page Title="Kullanıcı" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<OBNENO.Models.User>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Kullanıcı</h2>
    <%= Html.ShowStatus(TempData) %>
    <p>TC Kimlik No: <%= Html.Encode(Model.TCK) %></p>
    <p>Ad Soyad: <%= Html.Encode(Model.Voter.name + " " + Model.Voter.surname) %></p>
    <p>Seçmen Kimlik No: <%= Html.Encode(Model.voterIdentityNumber) %></p>
    <p>Kullanıcı Türü: <%= Html.Encode(Model.UserType1.name) %></p>
    <p>Durum: <%= Html.Encode(Model.UserStatus.name) %></p>
    <p>Telefon: <%= Html.Encode(Model.telNo) %></p>
    <p>E-posta: <%= Html.Encode(Model.email) %></p>
    <p>Adres: <%= Html.Encode(Model.address) %></p>
    <p><%= Html.ActionLink("Kullanıcılar", "Users") %></p>
</asp:Content>
