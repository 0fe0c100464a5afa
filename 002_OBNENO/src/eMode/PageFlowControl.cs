using System;
using System.Collections;
using System.Web;
using System.Web.Mvc;

namespace OBNENO.eMode
{
    public class PageFlowControl : Controller
    {
        static ArrayList nextpages = new ArrayList();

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
            nextpages = arr;
        }
    }
}
