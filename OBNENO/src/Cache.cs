/*
 * Builds the ballot steps of the active election into application state and reads them back. Init
 * holds the application lock and works only in election mode. It loads the first active election
 * or a placeholder with id -1, turns each candidate type of that election type into a StepWrapper
 * numbered from 1, and stores the election id, election type, steps and step count. The getters
 * cast these values back, so they depend on Init having run.
 */
using System.Collections.Generic;
using System.Linq;
using OBNENO.Models;
using OBNENO.eMode;
using System.Web;

namespace OBNENO
{
    public class Cache
    {
        public static void Init()
        {
            // The lock keeps other requests from reading the four values while they are only
            // partly written.
            Extensions.Current.Application.Lock();
            if (Utilities.getAppMode() == Constants.APPL_MODE_ELECTION)
            {
                DBDataContext dbContext = new DBDataContext();
                Election election = dbContext.Elections.FirstOrDefault(d => d.isActive);
                // The placeholder has id -1 and the election type left at its default.
                if (election == null) election = new Election { id = -1 };
                IQueryable<CandidateType> candidateTypes = dbContext.CandidateTypes.Where(d => d.electionType == election.electionType);

                List<StepWrapper> steps = new List<StepWrapper>();

                int i = 0;
                foreach (CandidateType candidateType in candidateTypes)
                {
                    // The pre-increment numbers steps from 1; for example, three candidate types
                    // give stepIDs 1, 2 and 3 and a step count of 3.
                    StepWrapper currentStep = new StepWrapper { stepID = ++i, candidateTypeID = candidateType.id };
                    currentStep.name = candidateType.Name + " Adayı Seçimi";
                    steps.Add(currentStep);
                }
                Extensions.Current.Application["ElectionID"] = election.id;
                Extensions.Current.Application["ElectionType"] = election.electionType;
                Extensions.Current.Application["Steps"] = steps;
                // The count is 0 when no candidate types match, which VoteProcess treats as a
                // failed vote.
                Extensions.Current.Application["MaxStep"] = i;
            }
            Extensions.Current.Application.UnLock();
        }

        public static List<StepWrapper> GetStepList()
        {
            return Extensions.Current.Application["Steps"] as List<StepWrapper>;
        }

        public static StepWrapper GetStep(int stepID)
        {
            return (Extensions.Current.Application["Steps"] as List<StepWrapper>).FirstOrDefault(d => d.stepID == stepID);
        }

        public static int GetMaxStep()
        {
            return (int)Extensions.Current.Application["MaxStep"];
        }

        public static int GetElectionID()
        {
            return (int)Extensions.Current.Application["ElectionID"];
        }

        /// <summary>
        /// The election type id that Init stores under this key.
        /// </summary>
        public static int GetElectionType()
        {
            return (int)Extensions.Current.Application["ElectionType"];
        }
    }
}
