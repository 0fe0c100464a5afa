<%@ Page Title="Adaylar" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<IEnumerable<OBNENO.Models.Candidate>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Adaylar</h2>
    <%= Html.ShowStatus(TempData) %>
    <% using (Html.BeginForm("Candidate", "Admin")) { %>
        <%= Html.ToolBox().Title("Adaylar").Items(i => i.Add(ToolBoxItem.Create).Add(ToolBoxItem.Edit).Add(ToolBoxItem.Details).Add(ToolBoxItem.Delete)).Render() %>
        <table class="list">
            <tr><th></th><th>Seçim</th><th>TC Kimlik No</th><th>Ad Soyad</th><th>Aday Türü</th><th>Parti</th></tr>
            <% foreach (var c in Model.Take(Session["pageSize"] as int? ?? 20)) { %>
            <tr>
                <td><input type="checkbox" name="contentId" value="<%= c.id %>" /></td>
                <td><%= Html.Encode(c.Election.ElectionType1.name) %> <%= c.Election.date.ToString("dd.MM.yyyy") %></td>
                <td><%= Html.Encode(c.TCK) %></td>
                <td><%= Html.Encode(c.Voter.name + " " + c.Voter.surname) %></td>
                <td><%= Html.Encode(c.CandidateType1.Name) %></td>
                <td><%= Html.Encode(c.PoliticalParty == null ? "Bağımsız" : c.PoliticalParty.name) %></td>
            </tr>
            <% } %>
        </table>
        <p>Sayfa boyutu: <%= Html.TextBox("pageSize", Session["pageSize"] ?? 20) %> <input type="submit" value="Göster" /></p>
    <% } %>
</asp:Content>
