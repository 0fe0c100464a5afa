/*
 * Reads login state and roles from the session through SessionHandler. The "user" and "roles" keys
 * must have been stored by a login path before these checks return true.
 */
using System;
using System.Web;
using OBNENO;
using OBNENO.Models;
using System.Collections;

namespace OBNENO.Extensions
{
    public class User
    {
        public static bool isAuthorized(string role)
        {
            // The roles must be stored as an ArrayList of strings. Matching is exact and
            // case-sensitive.
            ArrayList roles = (ArrayList)SessionHandler.getSessionItem("roles");
            if (roles == null) return false;

            foreach (string s in roles)
            {
                if (s.Equals(role)) return true;
            }
            return false;
        }

        public static bool isLogon()
        {
            if (SessionHandler.getSessionItem("user") != null)
                return true;

            else
                return false;
        }

        public static object getUser()
        {
            return (Models.User)SessionHandler.getSessionItem("user");
        }

        public static string getUserVIN()
        {
            // When no one is logged in, user is null and the next line throws
            // NullReferenceException.
            Models.User user = (Models.User)SessionHandler.getSessionItem("user");
            return user.voterIdentityNumber;
        }

        public static string getUserTCK()
        {
            Models.User user = (Models.User)SessionHandler.getSessionItem("user");
            return user.voterIdentityNumber;
        }

        public static void logout()
        {
            // After the session is abandoned, isLogon and isAuthorized report false on later
            // requests.
            HttpContext.Current.Session.Abandon();
        }

    }
}
