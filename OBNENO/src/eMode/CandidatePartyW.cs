/*
 * Public-field record for one candidate or party: its IDs, name, candidate list and three vote
 * counts.
 */
namespace OBNENO.eMode
   
{
   public class CandidatePartyW
    {
       public int ID;
       public int valueID;
       public string name;
       public bool isParty;
       public string candidateList;
       public int voteCount;
       public int offVoteCount;
       public int onVoteCount;

       public CandidatePartyW()
       { }
    }
}
