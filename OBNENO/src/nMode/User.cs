/*
 * Logs an administrator in for normal mode. On success, it stores the account under the "admin"
 * session key that AuthenticationFilter checks.
 */
using System.Linq;
using System.Web;
using OBNENO;
using OBNENO.Models;

namespace OBNENO.nMode
{
    public class User : OBNENO.Extensions.User
    {
        public static bool Login(string vin, string pass, out string errorMessage)
        {
            errorMessage = "";
            DBDataContext db = new DBDataContext();

            // Only active users of type USER_TYPE_ADMIN (3) are found.
            Models.User usr = db.Users.FirstOrDefault(u => u.voterIdentityNumber == vin && u.Status == Constants.USER_STATUS_ACTIVE && u.userType == Constants.USER_TYPE_ADMIN);

            pass = Extensions.Security.ConvertToMD5(pass);
            // An unknown user and a wrong password produce the same message.
            if (usr != null && usr.password == pass)
            {
                SessionHandler.setSessionItem("admin", usr);
                return true;
            }
            else
            {
                errorMessage = "Hatalı kullanıcı adı/şifre!";
                return false;
            }
        }

        public static object getUser()
        {
            return SessionHandler.getSessionItem("admin");
        }

    }

}
