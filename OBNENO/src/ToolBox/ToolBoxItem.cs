namespace OBNENO.ToolBox
{
    /// <summary>
    /// The standard toolbar items that ToolBoxContainer.Add maps to a submit name and CSS class.
    /// </summary>
    public enum ToolBoxItem
    {
        Close, Create, Delete, Details, Edit, Help, Print, Save, Search, Report, Approve, Finish, Deny, ExportToExel, PrintSubmit, Continue
    }
}
