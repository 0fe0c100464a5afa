/*
 * Renders HTML for the voting pages from database rows: CreateCandidates builds the ballot
 * entries, and the other methods each return a complete select element over one lookup table. The
 * place lists form a chain, city to district to town or mahalle, with each child list filtered by
 * the id of its parent. Every method opens its own DBDataContext and shares no state with the
 * others, and getAppMode reads the ApplicationMode setting from configuration.
 */
using OBNENO.eMode;
using OBNENO.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Configuration;
using System.Web;

namespace OBNENO
{
    public class Utilities
    {
        /// <summary>
        /// Returns party entries first, in the order the data context gives them, followed by
        /// candidates who have no party; an election with neither yields an empty list, never null.
        /// ID holds the database id, while valueID is a number made up for this call only.
        /// </summary>
        public static List<CandidatePartyW> CreateCandidates(int candidateType, Voter voter, int electionID)
        {
            List<CandidatePartyW> result = new List<CandidatePartyW>();
            DBDataContext db = new DBDataContext();
            var partyHavingCandidates = db.GetPartiesHavingCandidate(candidateType, voter, electionID);
            // The generator is seeded from the clock's millisecond field, 0 to 999, so calls made
            // at the same millisecond value produce the same valueID sequence.
            Random rnd = new Random(DateTime.Now.Millisecond);
            // Starts between 1 and 99999, since the upper bound of Next is exclusive, and each
            // entry adds 1 to 9, so valueIDs rise strictly and never repeat within one call; a
            // start of 500 with steps 3 and 7 gives 503 and 510.
            int uniqGenerator = rnd.Next(1,100000);
            // A null or empty party result skips straight to the partyless candidates.
            if (partyHavingCandidates != null && partyHavingCandidates.Any())
            {
                foreach (var p in partyHavingCandidates)
                {
                    uniqGenerator += rnd.Next(1, 10);
                    var candidates = db.GetCandidatesOfParty(candidateType,voter,electionID,p.id);
                    // Builds an HTML fragment: the encoded party name in bold followed by "Aday
                    // Listesi", then one encoded "name surname" line per candidate, numbered from
                    // 1 in the order returned.
                    StringBuilder candidateList = new StringBuilder(string.Format("<b>{0} Aday Listesi</b><br/>",HttpUtility.HtmlEncode(p.name)));
                    int c = 0;
                    foreach (var candidate in candidates)
                    {
                        c++;
                        candidateList.Append(string.Format("{0}. {1}<br/>",c,HttpUtility.HtmlEncode(candidate.name + " "+candidate.surname)));
                    }
                    // name is stored unencoded; only candidateList carries the HTML-encoded text.
                    result.Add(new CandidatePartyW() { isParty = true, name = p.name, valueID = uniqGenerator, ID = p.id,candidateList = candidateList.ToString()});
                }
            }
            var partylessCandidates = db.GetPartylessCandidates(candidateType,voter,electionID);

            if (partylessCandidates != null && partylessCandidates.Any())
            {
                foreach (var c in partylessCandidates)
                {
                    uniqGenerator += rnd.Next(1, 10);
                    // Partyless entries join first name and surname with a space and set no
                    // candidateList; isParty false marks their ID as a candidate id rather than a
                    // party id.
                    result.Add(new CandidatePartyW() { isParty = false, name = c.name + " " + c.surname, valueID = uniqGenerator, ID = c.id });
                }
            }
            return result;
        }

        /// <summary>
        /// Every dropdown here follows one pattern: the opening tag, a placeholder option with
        /// value 0, one option per row with the row whose id equals selected marked selected, and
        /// the closing tag. A selected of 0 or an id not in the table marks nothing, so the browser
        /// shows the placeholder.
        /// </summary>
        public static string getElectionTypeDropDown(string name, int selected, string onchange)
        {
            StringBuilder result = new StringBuilder();
            // A null or empty onchange leaves out the attribute; otherwise the value is taken as a
            // function name called with no arguments, e.g. name "city" and onchange "load" give
            // onchange='load()' on a select whose id and name are both "city".
            if (string.IsNullOrEmpty(onchange))
                result.Append(string.Format("<select id = '{0}' name = '{1}'>",name,name));
            else
                result.Append(string.Format("<select id = '{0}' name = '{1}' onchange='{2}()'>", name, name,onchange));
            result.Append("<option value ='0'>Lütfen Seçiniz...</option>");
            DBDataContext db = new DBDataContext();
            // No ordering is applied, so options appear in the order the database returns rows;
            // the query runs when the loop enumerates it.
            var electionTypes = from d in db.ElectionTypes
                                select d;
            foreach (var e in electionTypes)
            {
                if (e.id == selected)
                    result.Append(string.Format("<option value = {0} selected='selected'>{1}</option>", e.id,HttpUtility.HtmlEncode(e.name)));
                else
                    result.Append(string.Format("<option value = {0}>{1}</option>", e.id, HttpUtility.HtmlEncode(e.name)));
            }
            result.Append("</select>");

            return result.ToString();
        }
        /// <summary>
        /// Each option is labelled with the election's type name from ElectionType1, not with
        /// anything of the election itself, so two elections of the same type show identical text
        /// and differ only in their value.
        /// </summary>
        public static string getElectionDropDown(string name, int selected,string onchange)
        {
            StringBuilder result = new StringBuilder();
            if(string.IsNullOrEmpty(onchange))
                result.Append(string.Format("<select id = '{0}' name = '{1}'>",name,name));
            else
                result.Append(string.Format("<select id = '{0}' name = '{1}' onchange='{2}()'>", name, name,onchange));
            result.Append("<option value ='0'>Lütfen Seçiniz...</option>");
            DBDataContext db = new DBDataContext();
            var elections = from d in db.Elections
                                select d;
            foreach (var e in elections)
            {
                if (e.id == selected)
                    result.Append(string.Format("<option value = {0} selected='selected'>{1}</option>", e.id, HttpUtility.HtmlEncode(e.ElectionType1.name)));
                else
                    result.Append(string.Format("<option value = {0}>{1}</option>", e.id, HttpUtility.HtmlEncode(e.ElectionType1.name)));
            }
            result.Append("</select>");

            return result.ToString();
        }
        /// <summary>
        /// Takes no onchange and lists the candidate types linked to the election's type, not to
        /// the election; an electionID that matches nothing returns a select holding just the
        /// placeholder.
        /// </summary>
        public static string getCandidateTypeOfElectionDropDown(string name, int selected,int electionID)
        {
            StringBuilder result = new StringBuilder();
            result.Append(string.Format("<select id = '{0}' name = '{1}'>", name, name));
            result.Append("<option value ='0'>Lütfen Seçiniz...</option>");
            DBDataContext db = new DBDataContext();
            Election election = db.Elections.FirstOrDefault(d=>d.id == electionID);
            if (election == null)
                return result.Append("</select>").ToString();
            foreach (var e in election.ElectionType1.CandidateTypes)
            {
                if (e.id == selected)
                    result.Append(string.Format("<option value = {0} selected='selected'>{1}</option>", e.id, HttpUtility.HtmlEncode(e.Name)));
                else
                    result.Append(string.Format("<option value = {0}>{1}</option>", e.id, HttpUtility.HtmlEncode(e.Name)));
            }
            result.Append("</select>");
            return result.ToString();
        }
        public static string getCityOptionList(string name, int selected,string onchange)
        {
            StringBuilder result = new StringBuilder();
            if(string.IsNullOrEmpty(onchange))
                result.Append(string.Format("<select id = '{0}' name = '{1}'>",name,name));
            else
                result.Append(string.Format("<select id = '{0}' name = '{1}' onchange='{2}()'>", name, name,onchange));
            result.Append("<option value ='0'>Lütfen Seçiniz...</option>");
            DBDataContext db = new DBDataContext();
            // Rows with id 0 are left out, so value 0 in the posted form only ever comes from the
            // placeholder; the district, town and mahalle lists do the same.
            var cities = from d in db.Cities
                         where d.id != 0
                         select d;
            foreach (var c in cities)
            {
                if (c.id == selected)
                    result.Append(string.Format("<option value = {0} selected='selected'>{1}</option>", c.id,HttpUtility.HtmlEncode(c.name)));
                else
                    result.Append(string.Format("<option value = {0}>{1}</option>", c.id, HttpUtility.HtmlEncode(c.name)));
            }
            result.Append("</select>");

            return result.ToString();
        }
        public static string getDistrictOptionList(string name, int selected,int cityID, string onchange)
        {
            StringBuilder result = new StringBuilder();
            if(string.IsNullOrEmpty(onchange))
                result.Append(string.Format("<select id = '{0}' name = '{1}'>",name,name));
            else
                result.Append(string.Format("<select id = '{0}' name = '{1}' onchange='{2}()'>",name,name,onchange));
            result.Append("<option value ='0'>Lütfen Seçiniz...</option>");
            DBDataContext db = new DBDataContext();
            // Only districts of the given city are listed; a cityID with no matching districts
            // gives a select with just the placeholder.
            var districts = from d in db.Districts
                         where d.id!=0 && d.cityID == cityID
                         select d;
            foreach (var c in districts)
            {
                if (c.id == selected)
                    result.Append(string.Format("<option value = {0} selected='selected'>{1}</option>",c.id,HttpUtility.HtmlEncode(c.name)));
                else
                    result.Append(string.Format("<option value = {0}>{1}</option>", c.id, HttpUtility.HtmlEncode(c.name)));
            }
            result.Append("</select>");
            return result.ToString();
        }
        public static string getTownOptionList(string name, int selected, int districtID, string onchange)
        {
            StringBuilder result = new StringBuilder();
            if(string.IsNullOrEmpty(onchange))
                result.Append(string.Format("<select id = '{0}' name = '{1}'>",name,name));
            else
                result.Append(string.Format("<select id = '{0}' name = '{1}' onchange='{2}()'>", name, name,onchange));
            result.Append("<option value ='0'>Lütfen Seçiniz...</option>");
            DBDataContext db = new DBDataContext();
            // Filters towns by their districtID, the step below getDistrictOptionList in the place
            // chain.
            var towns = from d in db.Towns
                            where d.id != 0 && d.districtID == districtID
                            select d;
            foreach (var t in towns)
            {
                if (t.id == selected)
                    result.Append(string.Format("<option value = {0} selected='selected'>{1}</option>", t.id,HttpUtility.HtmlEncode(t.name)));
                else
                    result.Append(string.Format("<option value = {0}>{1}</option>", t.id, HttpUtility.HtmlEncode(t.name)));
            }
            result.Append("</select>");
            return result.ToString();
        }
        public static string getMahalleOfTownOptionList(string name, int selected, int townID, string onchange)
        {
            StringBuilder result = new StringBuilder();
            if(string.IsNullOrEmpty(onchange))
                result.Append(string.Format("<select id = '{0}' name = '{1}'>",name,name));
            else
                result.Append(string.Format("<select id = '{0}' name = '{1}' onchange='{2}()'>", name, name,onchange));
            result.Append("<option value ='0'>Lütfen Seçiniz...</option>");
            DBDataContext db = new DBDataContext();
            // Selects mahalles by townID; getMahalleOfDistrictOptionList below filters the same
            // table by districtID instead.
            var mahalles = from d in db.Mahalles
                            where d.id != 0 && d.townID == townID
                            select d;
            foreach (var t in mahalles)
            {
                if (t.id == selected)
                    result.Append(string.Format("<option value = {0} selected='selected'>{1}</option>", t.id,HttpUtility.HtmlEncode(t.name)));
                else
                    result.Append(string.Format("<option value = {0}>{1}</option>", t.id, HttpUtility.HtmlEncode(t.name)));
            }
            result.Append("</select>");
            return result.ToString();
        }
        public static string getMahalleOfDistrictOptionList(string name, int selected, int districtID, string onchange)
        {
            StringBuilder result = new StringBuilder();
            if(string.IsNullOrEmpty(onchange))
                result.Append(string.Format("<select id = '{0}' name = '{1}'>",name,name));
            else
                result.Append(string.Format("<select id = '{0}' name = '{1}' onchange='{2}()'>", name, name,onchange));
            result.Append("<option value ='0'>Lütfen Seçiniz...</option>");
            DBDataContext db = new DBDataContext();
            var mahalles = from d in db.Mahalles
                           where d.id != 0 && d.districtID == districtID
                           select d;
            foreach (var t in mahalles)
            {
                if (t.id == selected)
                    result.Append(string.Format("<option value = {0} selected='selected'>{1}</option>", t.id, HttpUtility.HtmlEncode(t.name)));
                else
                    result.Append(string.Format("<option value = {0}>{1}</option>", t.id, HttpUtility.HtmlEncode(t.name)));
            }
            result.Append("</select>");
            return result.ToString();
        }
        public static string getPartyOptionList(string name, int selected)
        {
            StringBuilder result = new StringBuilder();
            result.Append(string.Format("<select id = '{0}' name = '{1}'>",name,name));
            result.Append("<option value ='0'>Lütfen Seçiniz...</option>");
            DBDataContext db = new DBDataContext();
            // Lists every political party, without the id-0 filter, and takes no onchange handler.
            var parties = from d in db.PoliticalParties
                         select d;
            foreach (var e in parties)
            {
                if (e.id == selected)
                    result.Append(string.Format("<option value = {0} selected='selected'>{1}</option>", e.id,HttpUtility.HtmlEncode(e.name)));
                else
                    result.Append(string.Format("<option value = {0}>{1}</option>", e.id, HttpUtility.HtmlEncode(e.name)));
            }
            result.Append("</select>");

            return result.ToString();
        }
        public static int getAppMode()
        {
            // Parses the ApplicationMode setting on every call; a missing key makes int.Parse
            // throw ArgumentNullException and a non-numeric value throws FormatException.
            return int.Parse(ConfigurationSettings.AppSettings["ApplicationMode"]);
        }

    }
}
