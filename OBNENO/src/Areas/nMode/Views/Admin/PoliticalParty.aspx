<%@ Page Title="Siyasi Partiler" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<IEnumerable<OBNENO.Models.PoliticalParty>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Siyasi Partiler</h2>
    <%= Html.ShowStatus(TempData) %>
    <% using (Html.BeginForm("PoliticalParty", "Admin")) { %>
        <%= Html.ToolBox().Title("Siyasi Partiler").Items(i => i.Add(ToolBoxItem.Create).Add(ToolBoxItem.Edit).Add(ToolBoxItem.Details).Add(ToolBoxItem.Delete)).Render() %>
        <table class="list">
            <tr><th></th><th>Sıra No</th><th>Parti Adı</th></tr>
            <% foreach (var p in Model.Take(Session["pageSize"] as int? ?? 20)) { %>
            <tr>
                <td><input type="checkbox" name="contentId" value="<%= p.id %>" /></td>
                <td><%= p.rowNo %></td>
                <td><%= Html.Encode(p.name) %></td>
            </tr>
            <% } %>
        </table>
        <p>Sayfa boyutu: <%= Html.TextBox("pageSize", Session["pageSize"] ?? 20) %> <input type="submit" value="Göster" /></p>
    <% } %>
</asp:Content>
