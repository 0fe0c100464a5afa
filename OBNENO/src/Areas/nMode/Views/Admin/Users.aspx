<%@ Page Title="Kullanıcılar" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<IEnumerable<OBNENO.Models.User>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Kullanıcılar</h2>
    <%= Html.ShowStatus(TempData) %>
    <% using (Html.BeginForm("Users", "Admin")) { %>
        <%= Html.ToolBox().Title("Kullanıcılar").Items(i => i.Add(ToolBoxItem.Approve).Add(ToolBoxItem.Deny).Add(ToolBoxItem.Details)).Render() %>
        <table class="list">
            <tr><th></th><th>TC Kimlik No</th><th>Ad Soyad</th><th>Seçmen Kimlik No</th><th>Kullanıcı Türü</th><th>Durum</th></tr>
            <% foreach (var u in Model.Take(Session["pageSize"] as int? ?? 20)) { %>
            <tr>
                <td><input type="checkbox" name="contentId" value="<%= Html.Encode(u.TCK) %>" /></td>
                <td><%= Html.Encode(u.TCK) %></td>
                <td><%= Html.Encode(u.Voter.name + " " + u.Voter.surname) %></td>
                <td><%= Html.Encode(u.voterIdentityNumber) %></td>
                <td><%= Html.Encode(u.UserType1.name) %></td>
                <td><%= Html.Encode(u.UserStatus.name) %></td>
            </tr>
            <% } %>
        </table>
        <p>Sayfa boyutu: <%= Html.TextBox("pageSize", Session["pageSize"] ?? 20) %> <input type="submit" value="Göster" /></p>
    <% } %>
</asp:Content>
