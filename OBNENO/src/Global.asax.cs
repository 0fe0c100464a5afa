/*
 * Configures MVC at application start: areas, routes, the DateTime binder, asset paths and cache
 * startup.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using OBNENO.Models;
using Telerik.Web.Mvc.UI;

namespace OBNENO
{
    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            // Requests for .axd handler resources bypass MVC routing.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Home", action = "Index", id = UrlParameter.Optional });
            //Configuration of aplication assets
            Telerik.Web.Mvc.WebAssetDefaultSettings.StyleSheetFilesPath = "~/Include/css";
            Telerik.Web.Mvc.WebAssetDefaultSettings.ScriptFilesPath = "~/Include/js";

        }

        protected void Application_Start()
        {
            // Area routes are added before the catch-all default route, so nMode/... URLs match
            // their area route first.
            AreaRegistration.RegisterAllAreas();
            // Every DateTime action parameter and model property is bound by
            // MVCDateTimeModelBinder instead of the default binder.
            ModelBinders.Binders[typeof(DateTime)] = new MVCDateTimeModelBinder();
            RegisterRoutes(RouteTable.Routes);
            Cache.Init();
        }
    }
}
