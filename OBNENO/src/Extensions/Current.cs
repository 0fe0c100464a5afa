/*
 * Provides static shortcuts to the current request's objects. The Server, Response, Cache and
 * Application accessors return null when no HttpContext exists, for example on a background
 * thread.
 */
using System.Web;
using System.Web.Caching;

namespace OBNENO.Extensions
{
    public class Current
    {

        /// <summary>
        /// Unlike the properties below, this does not check HttpContext.Current. It throws when
        /// called outside a request.
        /// </summary>
        public static HttpRequest Request()
        {
            return HttpContext.Current.Request;
        }

        public static HttpServerUtility Server
        {
            get
            {
                if (HttpContext.Current != null)
                {
                    return HttpContext.Current.Server;
                }
                else return null;
            }
        }

        public static HttpResponse Response
        {
            get
            {
                if (HttpContext.Current != null)
                {
                    return HttpContext.Current.Response;
                }
                else return null;
            }
        }

        public static System.Web.Caching.Cache Cache
        {
            get
            {
                if (HttpContext.Current != null)
                {

                    return HttpContext.Current.Cache;
                }
                else return null;
            }
        }

        public static HttpApplicationState Application
        {
            get
            {
                if (HttpContext.Current != null)
                {
                    return HttpContext.Current.Application;
                }
                else return null;
            }
        }

    }
}
