/*
 * Controller in the nMode area whose Index action returns its default view with no model.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace OBNENO.Areas.nMode.Controllers
{
    public class MainController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

    }
}
