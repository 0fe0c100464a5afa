/*
 * Steps a logged-in voter through the ballot, one step per candidate type that Cache stores. Index
 * resets the session step to 0. The GET VoteProcess advances the step only when
 * TempData["isIncrease"] is set, then builds that step's candidate list and keeps it in session.
 * The POST VoteProcess turns the chosen value into an approval page. VoteApprove either goes back
 * to the same step or adds one to the ballot box's tally row, logs the vote and moves on.
 * Session["votedStep"] keeps a step from being counted twice, and after the last step VoteEnd
 * marks the voter as having voted and logs them out.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using OBNENO.Controllers;
using OBNENO.Extensions;
using OBNENO.Models;
using OBNENO.eMode;



namespace OBNENO.Areas.eMode.Controllers
{
    public class ElectionController : BaseController
    {
        /// <summary>
        /// One data context per controller instance, so the rows that VoteApprove and VoteEnd
        /// change are tracked here until SubmitChanges writes them.
        /// </summary>
        DBDataContext db = new DBDataContext();

        [SessionControlFilter]
        public ActionResult Index()
        {
            //Kullanıcının ardı ardına hangi url'e girerse girsin yeniden döngüsüye girmesini önlemek için önlem...
            if (TempData["isLegal"] == null)
                return RedirectToAction("VoteProcess");

            // UserController.Logon reads blockBack on a later request and, when it is present,
            // sends the voter back here instead of abandoning the session.
            TempData["blockBack"] = true;
            // With step 0 and isIncrease set, the next VoteProcess advances to step 1, which is
            // the first stepID that Cache.Init assigns.
            Session["currentStep"] = 0;
            TempData["isIncrease"] = true;
            return View();
        }

        [SessionControlFilter]
        public ActionResult VoteProcess()
        {
            // Cache stores a step count of 0 when it found no candidate types, which leaves
            // nothing to vote on.
            if (Cache.GetMaxStep() <= 0)
                return RedirectToAction("VoteFail");

            int currentStep = (int)Session["currentStep"];

            // TempData is consumed on read, so a plain refresh or the "Hayır" redirect from
            // VoteApprove arrives without the flag and shows the same step again.
            Boolean isIncrease = (bool) (TempData["isIncrease"] ?? false);

            // Step 0 means the voter came from Index, so no earlier vote exists to confirm.
            if (currentStep!=0 && isIncrease)
            {
                ShowStatus.AddSuccessMessage(ViewData, "Önce Kullandığınız Oyunuz Başarıyla Kaydedildi.");
            }
            

            if (isIncrease)
                currentStep++;

            Voter user = OBNENO.eMode.User.getUser() as Voter;

            // currentStep is matched against StepWrapper.stepID, which counts from 1 up to the
            // step count.
            StepWrapper step = Cache.GetStep(currentStep);

            ElectionWrapper candidates = new ElectionWrapper();
            candidates.candidates = Utilities.CreateCandidates(step.candidateTypeID, user,Cache.GetElectionID());

            // Both values are kept so the POST actions resolve choiceID against the same list the
            // voter saw.
            Session["currentStep"] = currentStep;
            Session["Candidates"] = candidates;
            return View();
        }

        [HttpPost]
        [SessionControlFilter]
        public ActionResult VoteProcess(int? choiceID)
        {
            if (choiceID == null)
            {
                ShowStatus.AddErrorMessage(ViewData, "Seçiminizi Kullanmanız Gerekmektedir. <br /> Hiç Bir Adaya Oy Vermeyi Düşünmüyorsanız, Kararsız Oyunu Kullanınız.");
                return View();
            }
            
            // The step is only read here; the approval page confirms the choice without advancing.
            int currentStep = (int)Session["currentStep"];
            StepWrapper step = Cache.GetStep(currentStep);
            ViewData["CandidateType"] = step.name;
            ViewData["isApprove"] = true;

           
            // Value 0 is the undecided choice and has no candidate row behind it.
            if(choiceID==0)
                ViewData["CandidateName"] = "Kararsız";

            else
            {
               ElectionWrapper candidates = Session["Candidates"] as ElectionWrapper;
                
               CandidatePartyW chosenC = candidates.candidates.First(d => d.valueID == choiceID);

               // For example, a party named X gives "X Partisi", and a candidate named X gives "X
               // Adayı".
               ViewData["CandidateName"] = chosenC.name + (chosenC.isParty ? " Partisi" : " Adayı");
            }
            // choiceID is the model, so the approval form can post it back to VoteApprove.
            return View("VoteApprove", choiceID);
        }

        [SessionControlFilter]
        [HttpPost]
        public ActionResult VoteApprove(int choiceID, string approveType)
        {
            
            // Only this exact value cancels; any other approveType proceeds to record the vote.
            if (approveType == "Hayır") 
                return RedirectToAction("VoteProcess");

            int currentStep = (int)Session["currentStep"];
            // votedStep equals the current step when this step's vote is already stored, for
            // example after a resubmitted approval, so the action only moves on without counting
            // again. While votedStep is unset, the cast gives null and never matches.
            if (Session["votedStep"] as int? == currentStep)
            {
                TempData["isIncrease"] = true;
                // For example, with a step count of 3 and currentStep 3, 4 > 3 leads to VoteEnd.
                if ((currentStep + 1) > Cache.GetMaxStep())
                    return RedirectToAction("VoteEnd");
                return RedirectToAction("VoteProcess");
            }
            StepWrapper step = Cache.GetStep(currentStep);
            ElectionWrapper candidates = Session["Candidates"] as ElectionWrapper;
            
            Voter user = OBNENO.eMode.User.getUser() as Voter;
            if(choiceID != 0)
            {

                // The lookup runs against the session list, so only values offered at this step
                // are accepted.
                CandidatePartyW chosenC = candidates.GetCandidateByValue(choiceID);

                if (chosenC == null)
                {
                    ShowStatus.AddErrorMessage(ViewData, "Seçiminizi Kullanmanız Gerekmektedir. <br /> Hiç Bir Adaya Oy Vermeyi Düşünmüyorsanız, Kararsız Oyunu Kullanınız.");
                    return View();
                }
                
                CollectedVote vote = null;
                // Party votes and candidate votes are separate rows per ballot box and candidate
                // type; the null on the other id column keeps them apart, and the supervisor's
                // offline rows stay apart from the online ones.
                if (chosenC.isParty)
                {
                    vote = db.CollectedVotes.FirstOrDefault(d => d.boxID == user.boxID && d.candidateID == null && d.partyID == chosenC.ID && d.candidateType == step.candidateTypeID && !d.isOffline);
                    
                }               
                else
                {
                    vote = db.CollectedVotes.FirstOrDefault(d => d.boxID == user.boxID && d.candidateID ==chosenC.ID && d.partyID == null && d.candidateType==step.candidateTypeID && !d.isOffline);
                }  
                // With no online row yet for this box, choice and candidate type, a new row starts
                // the tally at 1.
                if (vote == null)
                {
                    if (chosenC.isParty==false)
                        vote = new CollectedVote { boxID = user.boxID, candidateID = chosenC.ID, voteCount = 1, candidateType = step.candidateTypeID };
                    else
                        if (chosenC.isParty == true)
                            vote = new CollectedVote { boxID = user.boxID, partyID = chosenC.ID, voteCount = 1, candidateType = step.candidateTypeID };

                    db.CollectedVotes.InsertOnSubmit(vote);
                }
                else
                {
                    // An existing row is incremented in place and saved by the SubmitChanges
                    // below.
                    vote.voteCount += 1;
                }
                
              
            }

            // This lies outside the choiceID check, so an undecided vote is logged even though it
            // adds no tally.
            db.AddVoteLog(user.TCK,step.candidateTypeID,Cache.GetElectionID());
            db.SubmitChanges();
            // This is set only after SubmitChanges returns, so a save that throws leaves the step
            // unmarked.
            Session["votedStep"] = currentStep;
           
            TempData["isIncrease"] = true;

            // Every successful approval sets isIncrease, so VoteProcess moves to the next step.
            if ((currentStep + 1) > Cache.GetMaxStep())
            { 
                return RedirectToAction("VoteEnd");
            }
            else
            { 
                return RedirectToAction("VoteProcess");
            }
        }

        [SessionControlFilter]        
        public ActionResult VoteFail()
        {
            // No steps exist, so the session is ended rather than left open.
            Extensions.User.logout();
            return View();
        }

        [SessionControlFilter]             
        public ActionResult VoteEnd()
        {
            
             //Kullanıcının oy hakkını bitiriyoruz.
             Voter user = OBNENO.eMode.User.getUser() as Voter;
             // The voter row is loaded from this controller's context so the status change is
             // tracked and saved.
             Voter voter = db.Voters.First(d => d.TCK == user.TCK);
             voter.voteStatus = (int)(VoterVoteStatus.OYVERDI);
             db.SubmitChanges();
             Extensions.User.logout();
             return View();
        }

        public FileResult ShowCandidateImage(int id)
        {
            // The stored bytes are returned with the content type saved beside them.
            Candidate candidate =  db.Candidates.FirstOrDefault(d => d.id == id);
            if(candidate!=null && candidate.image!=null)
                return File(candidate.image.ToArray(), candidate.imageContentType);

            // With no candidate or image found, an empty file result is returned.
            return File(new System.IO.MemoryStream(),"image/jpeg","image.jpeg");
        }

        public FileResult ShowPartyImage(int id)
        {
            PoliticalParty party = db.PoliticalParties.FirstOrDefault(d => d.id == id);
            if (party != null && party.emblem != null)
                return File(party.emblem.ToArray(), party.emblemContentType);

            // When a party exists but has no emblem, its emblemName names the empty file; for
            // example, emblemName X gives "X.jpeg".
            return File(new System.IO.MemoryStream(), "image/jpeg", (party == null ? "image" : party.emblemName) + ".jpeg");
        }
       
    } //Controller
} //NameSpace
