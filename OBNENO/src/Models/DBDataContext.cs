using System.Configuration;
using System.Data.Common;
using System.Linq;

namespace OBNENO.Models
{
    /// <summary>
    /// The connection of every DBDataContext and the ballot queries of the voting pages.
    /// </summary>
    public partial class DBDataContext
    {
        /// <summary>
        /// Opens the database named by the OBNENOConnectionString of Web.config through the provider
        /// that its providerName registers.
        /// </summary>
        private static DbConnection CreateConnection()
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["OBNENOConnectionString"];
            DbConnection connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection();
            connection.ConnectionString = settings.ConnectionString;
            return connection;
        }

        /// <summary>
        /// The candidates of that type and election whose region holds the voter: each of the
        /// candidate's region ids that is not 0 must be the voter's. A null voter means no region filter.
        /// </summary>
        private IQueryable<Candidate> CandidatesFor(int candidateType, Voter voter, int electionID)
        {
            IQueryable<Candidate> candidates = Candidates.Where(c => c.candidateType == candidateType && c.electionID == electionID);
            if (voter == null)
                return candidates;
            return candidates.Where(c => (c.cityID == 0 || c.cityID == voter.cityID) && (c.districtID == 0 || c.districtID == voter.districtID)
                && (c.townID == 0 || c.townID == voter.townID) && (c.mahalleID == 0 || c.mahalleID == voter.mahalleID));
        }

        public IQueryable<PoliticalParty> GetPartiesHavingCandidate(int candidateType, Voter voter, int electionID)
        {
            IQueryable<Candidate> candidates = CandidatesFor(candidateType, voter, electionID);
            return PoliticalParties.Where(p => candidates.Any(c => c.partyID == p.id)).OrderBy(p => p.rowNo);
        }

        public IQueryable<CandidateResult> GetCandidatesOfParty(int candidateType, Voter voter, int electionID, int partyID)
        {
            return CandidatesFor(candidateType, voter, electionID).Where(c => c.partyID == partyID).OrderBy(c => c.partyCandidateRowNo)
                .Select(c => new CandidateResult { id = c.id, name = c.Voter.name, surname = c.Voter.surname });
        }

        public IQueryable<CandidateResult> GetPartylessCandidates(int candidateType, Voter voter, int electionID)
        {
            return CandidatesFor(candidateType, voter, electionID).Where(c => c.partyID == null).OrderBy(c => c.id)
                .Select(c => new CandidateResult { id = c.id, name = c.Voter.name, surname = c.Voter.surname });
        }

        /// <summary>
        /// Queues the log of one vote; the caller's next SubmitChanges saves it.
        /// </summary>
        public void AddVoteLog(string tck, int candidateType, int electionID)
        {
            VoteLogs.InsertOnSubmit(new VoteLog { TCK = tck, candidateType = candidateType, electionID = electionID });
        }
    }

    /// <summary>
    /// A candidate of the ballot, named by the candidate's voter record.
    /// </summary>
    public class CandidateResult
    {
        public int id { get; set; }
        public string name { get; set; }
        public string surname { get; set; }
    }
}
