/*
 * Keeps a per-session list of page names and answers whether a given page may be shown next.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Mvc;

namespace OBNENO.eMode
{
    public class PageFlowControl : Controller
    {
        // Kept in the user's session, so each user's allowed next pages are his own.
        static ArrayList nextpages
        {
            get { return SessionHandler.getSessionItem("nextpages") as ArrayList; }
            set { SessionHandler.setSessionItem("nextpages", value); }
        }

        /// <summary>
        /// This returns false until setNextPages has stored a list. Matching is exact and
        /// case-sensitive.
        /// </summary>
        public static bool isPossibleNextPage(string page)
        {
            if (nextpages == null)
            {
                return false;
            }

            foreach (string s in nextpages)
            {
                if (s.Equals(page))
                {
                    return true;
                }
            }
            return false;
        }

        public static void setNextPages(ArrayList arr)
        {
            // This replaces the whole list. Passing null blocks every page.
            nextpages = arr;
        }
    }
}
