/*
 * Acts as the site entry point and sends the visitor to one of two areas, depending on the
 * application mode.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace OBNENO.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            // Any mode other than APPL_MODE_ELECTION (1) falls through to the nMode Main page.
            if (Utilities.getAppMode() == Constants.APPL_MODE_ELECTION)
            {
                return RedirectToAction("Login", "Supervis", new { area = "eMode" });
            }
            else
            {
                return RedirectToAction("Index", "Main", new { area = "nMode" });
            }
        }
    }
}
