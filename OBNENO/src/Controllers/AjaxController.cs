/*
 * Builds HTML select fragments for the client to load and insert into a page. Every list starts
 * with a placeholder option whose value is 0. The remaining options come from a database query
 * filtered by a parent id. The region lists chain from city to district, then to town or mahalle.
 * Each id and name is passed through encode, and an onchange handler is attached only when
 * isFunctionName accepts it.
 */
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Text;

using OBNENO.Models;
using OBNENO;

namespace OBNENO.Controllers
{
    public class AjaxController : Controller
    {


        /// <summary>
        /// A null value becomes an empty string. Apostrophes are also encoded because every
        /// attribute these builders write is single-quoted.
        /// </summary>
        private static string encode(object value)
        {
            return HttpUtility.HtmlEncode(value == null ? "" : value.ToString()).Replace("'", "&#39;");
        }

        /// <summary>
        /// This accepts only letters, digits, '_', '$' and '.'. For example, "Region.reload"
        /// passes. "go()" fails because of its parentheses, and null or empty input returns false.
        /// </summary>
        private static bool isFunctionName(string value)
        {
            if (string.IsNullOrEmpty(value)) return false;
            foreach (char c in value)
            {
                if (!(char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '.')) return false;
            }
            return true;
        }

        /// <summary>
        /// When no election has the given id, the result holds only the placeholder. Otherwise the
        /// candidate types come from the election's ElectionType1 relation.
        /// </summary>
        public ActionResult getCandidateTypeOfElectionDropDown(string name, int electionID)
        {
            StringBuilder innerHtml = new StringBuilder();
            innerHtml.Append(string.Format("<select id = '{0}' name = '{1}'>", encode(name), encode(name)));
            innerHtml.Append("<option value ='0'>Lütfen Seçiniz...</option>");

            DBDataContext db = new DBDataContext();
            Election e = db.Elections.FirstOrDefault(d => d.id == electionID);
            if (e == null)
            {
                return Content(innerHtml.Append("</select>").ToString());
            }
            foreach (CandidateType cType in e.ElectionType1.CandidateTypes)
            {
                innerHtml.Append(string.Format("<option value = {0}>{1}</option>", cType.id, encode(cType.Name)));
            }
            return Content(innerHtml.Append("</select>").ToString());
        }

        public ActionResult getDistrictOptionList(string name, int cityID, string onchange)
        {
            StringBuilder innerHtml = new StringBuilder();
            // Given the name "city" and the handler "App.load", this writes <select id = 'city'
            // name = 'city' onchange='App.load()'>. A rejected or missing handler leaves out the
            // onchange attribute entirely.
            if (!isFunctionName(onchange))
                innerHtml.Append(string.Format("<select id = '{0}' name = '{1}'>", encode(name), encode(name)));
            else
                innerHtml.Append(string.Format("<select id = '{0}' name = '{1}' onchange='{2}()'>", encode(name), encode(name), encode(onchange)));
            innerHtml.Append("<option value ='0'>Lütfen Seçiniz...</option>");

            DBDataContext db = new DBDataContext();

            // Rows with id 0 are skipped, so no option repeats the placeholder's value 0.
            foreach (District d in db.Districts.Where(d => d.id != 0 && d.cityID == cityID))
            {
                innerHtml.Append(string.Format("<option value = {0}>{1}</option>", d.id, encode(d.name)));
            }
            return Content(innerHtml.Append("</select>").ToString());
        }

        public ActionResult getTownOptionList(string name, int districtID, string onchange)
        {
            StringBuilder innerHtml = new StringBuilder();
            if (!isFunctionName(onchange))
                innerHtml.Append(string.Format("<select id = '{0}' name = '{1}'>", encode(name), encode(name)));
            else
                innerHtml.Append(string.Format("<select id = '{0}' name = '{1}' onchange='{2}()'>", encode(name), encode(name), encode(onchange)));
            innerHtml.Append("<option value ='0'>Lütfen Seçiniz...</option>");

            DBDataContext db = new DBDataContext();

            // Rows with id 0 are skipped here for the same reason as in the district list.
            foreach (Town d in db.Towns.Where(d => d.id != 0 && d.districtID == districtID))
            {
                innerHtml.Append(string.Format("<option value = {0}>{1}</option>", d.id, encode(d.name)));
            }
            return Content(innerHtml.Append("</select>").ToString());
        }

        public ActionResult getMahalleOfTownOptionList(string name, int townID, string onchange)
        {
            StringBuilder innerHtml = new StringBuilder();
            if (!isFunctionName(onchange))
                innerHtml.Append(string.Format("<select id = '{0}' name = '{1}'>", encode(name), encode(name)));
            else
                innerHtml.Append(string.Format("<select id = '{0}' name = '{1}' onchange='{2}()'>", encode(name), encode(name), encode(onchange)));
            innerHtml.Append("<option value ='0'>Lütfen Seçiniz...</option>");

            DBDataContext db = new DBDataContext();

            // This lists the mahalles under one town. getMahalleOfDistrictOptionList filters on
            // districtID instead.
            foreach (Mahalle d in db.Mahalles.Where(d => d.id != 0 && d.townID == townID))
            {
                innerHtml.Append(string.Format("<option value = {0}>{1}</option>", d.id, encode(d.name)));
            }
            return Content(innerHtml.Append("</select>").ToString());
        }

        public ActionResult getMahalleOfDistrictOptionList(string name, int districtID, string onchange)
        {
            StringBuilder innerHtml = new StringBuilder();
            if (!isFunctionName(onchange))
                innerHtml.Append(string.Format("<select id = '{0}' name = '{1}'>", encode(name), encode(name)));
            else
                innerHtml.Append(string.Format("<select id = '{0}' name = '{1}' onchange='{2}()'>", encode(name), encode(name), encode(onchange)));
            innerHtml.Append("<option value ='0'>Lütfen Seçiniz...</option>");

            DBDataContext db = new DBDataContext();

            foreach (Mahalle d in db.Mahalles.Where(d => d.id != 0 && d.districtID == districtID))
            {
                innerHtml.Append(string.Format("<option value = {0}>{1}</option>", d.id, encode(d.name)));
            }
            return Content(innerHtml.Append("</select>").ToString());
        }

    }
}
