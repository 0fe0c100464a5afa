/*
 * Registers the eMode MVC area with a single route, eMode/{controller}/{action}/{id}, where action
 * defaults to Index and id may be left out.
 */
using System.Web.Mvc;

namespace OBNENO.Areas.eMode
{
    public class eModeAreaRegistration : AreaRegistration 
    {
        public override string AreaName 
        {
            get 
            {
                return "eMode";
            }
        }

        public override void RegisterArea(AreaRegistrationContext context) 
        {
            context.MapRoute(
                "eMode_default",
                "eMode/{controller}/{action}/{id}",
                new { action = "Index", id = UrlParameter.Optional }
            );
        }
    }
}
