/*
 * Logs voters in and hands them to the election flow. The GET Logon abandons the session unless
 * TempData["blockBack"], set by Election Index, is still present; in that case it sets isLegal and
 * returns the voter to Election Index. A successful POST Logon also sets isLegal, so Election
 * Index accepts the visit instead of redirecting to VoteProcess.
 */
using System;
using System.Web;
using System.Web.Mvc;
using OBNENO.eMode;
using System.Data.Linq;
using OBNENO.Controllers; 
using OBNENO.Models; 

namespace OBNENO.Areas.eMode.Controllers
{
    public class UserController : BaseController
    {
        public ActionResult Index()
        {
            return View();
        }
        public ActionResult Logon()
        {
             if (TempData["blockBack"] != null)
            {
                TempData["isLegal"] = true;
                return RedirectToAction("Index", "Election");
            }
            Session.Abandon();
            return View();
        }
        // POST: /User/Logon
        [HttpPost]
        public ActionResult Logon(string vin, string password,string encryptCode)
        {
            string errorMessage = "";
            // On failure, Login fills errorMessage, which is shown on the same view.
            if (OBNENO.eMode.User.Login(vin, password, encryptCode,out errorMessage))
            {
                TempData["isLegal"] = true;
                return RedirectToAction("Index", "Election");
            }
            else
            {
                ShowStatus.AddErrorMessage(ViewData, errorMessage);
                return View();
            }
        }

       
    }
}
