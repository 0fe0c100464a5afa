<%@ Page Title="Sandık İşlemleri" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Sandık İşlemleri</h2>
    <%= Html.ShowStatus(TempData) %>
    <ul>
        <li><%= Html.ActionLink("Sandık Sonuçlarını Gir", "EnterOfflineResult") %></li>
        <li><%= Html.ActionLink("Sandık Sonuçları", "ShowVoteResult") %></li>
        <li><%= Html.ActionLink("Sandıkta Oy Onayı", "Offvoteapproval") %></li>
    </ul>
    <h3>Seçmen Kaydı</h3>
    <% using (Html.BeginForm("RegCheckIn", "Supervis")) { %>
        <p>T.C. Kimlik No: <%= Html.TextBoxBlue("tckno", "", 11) %></p>
        <p>Oy Kullanma Türü:
            <label><%= Html.RadioButton("radio", "online") %> Çevrimiçi</label>
            <label><%= Html.RadioButton("radio", "offline") %> Sandıkta</label></p>
        <p><input type="submit" value="Kaydet" /></p>
    <% } %>
</asp:Content>
