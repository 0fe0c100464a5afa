// Stand-in for Telerik.Web.Mvc (Telerik Extensions for ASP.NET MVC), which no package registry serves:
// only the members that OBNENO's Global.asax.cs uses.
namespace Telerik.Web.Mvc
{
    /// <summary>Where the web assets (style sheets and scripts) of the application lie.</summary>
    public static class WebAssetDefaultSettings
    {
        public static string StyleSheetFilesPath { get; set; }

        public static string ScriptFilesPath { get; set; }
    }
}

namespace Telerik.Web.Mvc.UI
{
    /// <summary>Holds the namespace of Telerik's UI components, which OBNENO imports but does not use.</summary>
    internal static class Namespace
    {
    }
}
