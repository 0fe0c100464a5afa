/*
 * Logs a voter in for election mode. Four checks run in order: the voter identity number, the
 * password, a security code derived from the account, and the voter's online vote status. Each
 * failing check sets its own error message and returns false. On success, the Voter entity is
 * stored under the "user" session key.
 */
using System;
using System.Linq;
using System.Web;
using OBNENO;
using OBNENO.Models;
using ESecurity;

namespace OBNENO.eMode
{
    public class User : OBNENO.Extensions.User
    {
        public static bool Login(string vin, string pass, string encryptCode, out string errorMessage)
        {
            DBDataContext db = new DBDataContext();
            
            // Only active accounts with a non-null userType can log in.
            Models.User usr = db.Users.FirstOrDefault(u => u.voterIdentityNumber == vin && u.userType != null && u.Status == Constants.USER_STATUS_ACTIVE);

            // The entered password goes through ConvertToMD5 before the comparison, so
            // usr.password must hold that same form.
            pass = Extensions.Security.ConvertToMD5(pass);
            errorMessage = "";
            if (usr == null)
            {
                errorMessage = "Girilen Seçmen Kimlik Numarasıyla Eşleşen Seçmen Bulunmamaktadır!";
                return false;
            }

            if (usr.password == pass)
            {
                // The security code is computed from the identity number, the account's TCK and
                // the already-hashed password. It must equal encryptCode exactly.
                string securityCode = HashCode.generateCode(vin, usr.TCK, pass);
                if (securityCode != encryptCode)
                {
                    errorMessage = "Girilen Güvenlik Şifresi Hatalı!";
                    return false;
                }
                Voter voter = usr.Voter;
                // A voter whose status is 5 (partial) or 6 (success) is refused, so an online vote
                // cannot be cast twice.
                if (voter.voteStatus == Constants.VOTE_STATUS_ONLINE_SUCCESS || voter.voteStatus == Constants.VOTE_STATUS_ONLINE_PARTIAL)
                {
                    errorMessage = "İnternet Üzerinden Oyunuzu Daha Önce Kullandınız!";
                    return false;
                }
                SessionHandler.setSessionItem("user", voter);
                return true;
            }
            else
            {
                errorMessage = "Hatalı Seçmen Kimlik Numarası / Şifre!";
                return false;
            }
        }

        /// <summary>
        /// This hides the base getUser. It returns the raw session object without a cast.
        /// </summary>
        public static object getUser()
        {
            return SessionHandler.getSessionItem("user");
        }
    }

}
