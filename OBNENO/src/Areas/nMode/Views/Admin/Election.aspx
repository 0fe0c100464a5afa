<%@ Page Title="Seçimler" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<IEnumerable<OBNENO.Models.Election>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Seçimler</h2>
    <%= Html.ShowStatus(TempData) %>
    <% using (Html.BeginForm("Election", "Admin")) { %>
        <%= Html.ToolBox().Title("Seçimler").Items(i => i.Add(ToolBoxItem.Create).Add(ToolBoxItem.Edit).Add(ToolBoxItem.Delete)).Render() %>
        <table class="list">
            <tr><th></th><th>Seçim Türü</th><th>Tarih</th><th>Aktif</th></tr>
            <% foreach (var e in Model.Take(Session["pageSize"] as int? ?? 20)) { %>
            <tr>
                <td><input type="checkbox" name="contentId" value="<%= e.id %>" /></td>
                <td><%= Html.Encode(e.ElectionType1.name) %></td>
                <td><%= e.date.ToString("dd.MM.yyyy") %></td>
                <td><%= e.isActive ? "Evet" : "Hayır" %></td>
            </tr>
            <% } %>
        </table>
        <p>Sayfa boyutu: <%= Html.TextBox("pageSize", Session["pageSize"] ?? 20) %> <input type="submit" value="Göster" /></p>
    <% } %>
</asp:Content>
