/*
 * Registers the nMode area so that URLs of the form nMode/{controller}/{action}/{id} reach that
 * area's controllers.
 */
using System.Web.Mvc;

namespace OBNENO.Areas.nMode
{
    public class nModeAreaRegistration : AreaRegistration 
    {
        public override string AreaName 
        {
            get 
            {
                return "nMode";
            }
        }

        public override void RegisterArea(AreaRegistrationContext context) 
        {
            // There is no controller default, so the URL must name a controller, and the action
            // falls back to Index when omitted.
            context.MapRoute(
                "nMode_default",
                "nMode/{controller}/{action}/{id}",
                new { action = "Index", id = UrlParameter.Optional }
            );
        }
    }
}
