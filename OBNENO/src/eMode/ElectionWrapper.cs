/*
 * Holds an open list of CandidatePartyW entries and looks them up by valueID.
 */
using System.Collections.Generic;
using System.Linq;

namespace OBNENO.eMode
   
{
    public class ElectionWrapper
    {
      public List<CandidatePartyW> candidates;



      public ElectionWrapper()
      {
          candidates = new List<CandidatePartyW>();
      }

      /// <summary>
      /// Returns the first match in list order, or null when the list is empty or nothing matches.
      /// </summary>
      public CandidatePartyW GetCandidateByValue(int value)
      {
          return candidates.FirstOrDefault(d => d.valueID == value);
      }

       
    }
}
