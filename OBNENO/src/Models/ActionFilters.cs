/*
 * Provides action filters that redirect visitors who are not logged in. SessionControlFilter
 * checks for a logged-in user on the "user" session key. AuthenticationFilter checks for an admin
 * on the "admin" key, which nMode.User.Login sets.
 */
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
            // Setting filterContext.Result stops the action from running, and the redirect is
            // returned instead.
            if (!Extensions.User.isLogon())
            {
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
            // "Admin" is the only role accepted. An empty, missing or different CheckRole throws
            // on every request the filter guards.
            if (!string.IsNullOrEmpty(CheckRole) && CheckRole == "Admin")
            {
                if (SessionHandler.getSessionItem("admin") == null)
                {
                    // This path is site-relative and, unlike SessionControlFilter, does not use
                    // Url.RootUrl.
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
