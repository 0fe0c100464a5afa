#region Using

using System;
using System.Web.Mvc;

#endregion

namespace OBNENO.Models
{
    public class SessionControlFilter : ActionFilterAttribute, IActionFilter
    {

        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            System.Web.HttpSessionStateBase session = filterContext.HttpContext.Session;
            if (!Extensions.User.isLogon())
            {
                String url = filterContext.HttpContext.Request.Url.AbsolutePath;
                String returnUrl = String.Format("?ReturnUrl={0}", url);
                try
                {
                    filterContext.Result = new RedirectResult(Extensions.Url.RootUrl + "/eMode/User/Logon");
                }
                catch
                {

                }
                

                return;
            }

        }
    }

    public class AuthenticationFilter : ActionFilterAttribute
    {
        private string _checkRole;

        public string CheckRole
        {
            get {return _checkRole; }
            set {_checkRole = value; }
        }
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (!string.IsNullOrEmpty(CheckRole) && CheckRole == "Admin")
            {
                if (SessionHandler.getSessionItem("admin") == null)
                {
                    filterContext.Result = new RedirectResult("/nMode/Admin/Login");
                }
            }
            else
            {
                throw new InvalidOperationException("No Role Specified");
            }
        }
    }
}
