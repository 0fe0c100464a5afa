<%@ Page Title="Kullanıcı Onayla" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<OBNENO.Models.User>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Kullanıcı Onayla</h2>
    <%= Html.ShowStatus(TempData) %>
    <p>TC Kimlik No: <%= Html.Encode(Model.TCK) %></p>
    <p>Ad Soyad: <%= Html.Encode(Model.Voter.name + " " + Model.Voter.surname) %></p>
    <p>Telefon: <%= Html.Encode(Model.telNo) %></p>
    <p>E-posta: <%= Html.Encode(Model.email) %></p>
    <p>Adres: <%= Html.Encode(Model.address) %></p>
    <% using (Html.BeginForm("UserApprove", "Admin", new { id = Model.TCK })) { %>
        <p>Kullanıcıya yeni bir seçmen kimlik numarası verilecek, şifresi "123qwe" olacaktır.</p>
        <p><input type="submit" value="Onayla" /> <%= Html.ActionLink("Kullanıcılar", "Users") %></p>
    <% } %>
</asp:Content>
