/*
 * Builds absolute URLs from the current request, so it needs an active HttpContext.
 */
using System;
using System.Web;

namespace OBNENO.Extensions
{
    public class Url
    {
        public static string RootUrl
        {
            get
            {
                string sRootUrl = HttpContext.Current.Request.Url.Scheme + Uri.SchemeDelimiter + HttpContext.Current.Request.Url.Host +
                   (HttpContext.Current.Request.Url.Port == 80 ? "" : ":" + HttpContext.Current.Request.Url.Port) +
                   (HttpContext.Current.Request.ApplicationPath == "/" ? "" : (HttpContext.Current.Request.ApplicationPath));
                return sRootUrl;
            }
        }

        public static string AjaxUrl
        {
            get
            {
                return RootUrl + "/Ajax/";
            }
        }
    }
}
