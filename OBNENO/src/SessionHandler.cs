/*
 * Reads and writes the current request's session by key. It needs an HttpContext with session
 * state enabled.
 */
using System.Web;

namespace OBNENO
{
    public class SessionHandler
    {

        public static object getSessionItem(string param)
        {
            return HttpContext.Current.Session[param];
        }

        public static void setSessionItem(string param, object value)
        {
            HttpContext.Current.Session[param] = value;
        }

    }
}
