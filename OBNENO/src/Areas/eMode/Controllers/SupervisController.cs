/*
 * Runs the polling-station supervisor's side of an election. Login has two steps: a T.C. number
 * and MD5-hashed password, then a five-character code that stays valid for 120 seconds. After
 * that, a menu lets the supervisor register a voter for online or ballot-box voting, approve box
 * votes, enter and confirm the box's counted totals, and view offline and online totals.
 * Session["user"] holds the StationSupervisor, and every guarded action first asks PageFlowControl
 * whether its own name was allowed by the previous step. It then sets the names that may follow,
 * so the order runs Authenticate, Mobilehash, ElectOptions, then a menu action.
 * Session["Candidates"] carries the entered counts from EnterOfflineResult to OfflineVoteConfirm.
 */
using System;
using System.Collections;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using System.Web.Mvc;
using OBNENO.Extensions;
using OBNENO.eMode;
using OBNENO.Models;

namespace OBNENO.Areas.eMode.Controllers
{
    /// <summary>
    /// Controller for the supervisor area; each request gets its own instance, and with it its own
    /// db field.
    /// </summary>
    public class SupervisController : Controller
    {
        public ActionResult Index()
        {
            // There is no landing page of its own; the area entry always goes to the login form.
            return RedirectToAction("Login");
        }

        public ActionResult Login()
        {
            // Resets the page flow with null before showing the form, so the next allowed step
            // comes only from Authenticate.
            PageFlowControl.setNextPages(null);

            return View();
        }

        [HttpPost]
        public ActionResult Authenticate(string tcknumber, string pwd)
        {
            var datacontext = new DBDataContext();
            // The typed password is run through ConvertToMD5 before comparing, so the password
            // column holds that form. FirstOrDefault gives null unless both TCK and hash match one
            // row.
            var result = datacontext.StationSupervisors.FirstOrDefault(d => d.TCK==tcknumber && d.password==(pwd.ConvertToMD5()));

            if (result!=null)
            {
                // The StationSupervisor entity itself is stored and later cast back in every
                // guarded action. Its boxid and supervisorID drive all box and code queries.
                Session.Add("user", result);
                // The session expires after five idle minutes, after which every guarded action
                // sends the user back to Login.
                Session.Timeout=5;

                // A correct password only unlocks Mobilehash; ElectOptions is reachable only after
                // the one-time code is accepted.
                PageFlowControl.setNextPages(new ArrayList { "Mobilehash" });
                ShowStatus.AddSuccessMessage(TempData, "Telefonunuza gelen şifre aşağıdaki boşluğa yazınız");
                return RedirectToAction("Mobilehash");
            }

            // A wrong T.C. number and a wrong password produce the same message.
            ShowStatus.AddErrorMessage(TempData, "Hatalı T.C. Kimlik No / Şifre");

            return RedirectToAction("Login");
        }

        /// <summary>
        /// Main menu; it opens only if the previous step listed ElectOptions among the allowed
        /// pages.
        /// </summary>
        public ActionResult ElectOptions()
        {
            if (Session["user"]!=null && PageFlowControl.isPossibleNextPage("ElectOptions"))
            {
                // Allows the four menu actions plus ElectOptions itself, so the menu can be
                // reloaded.
                ArrayList list = new ArrayList();
                list.Add("ElectOptions");
                list.Add("EnterOfflineResult");
                list.Add("ShowVoteResult");
                list.Add("RegCheckIn");
                list.Add("Offvoteapproval");
                PageFlowControl.setNextPages(list);
                return View("ElectOptions");
            }
            else
            {
                // The session-closed note is shown only when the user is missing; a page-flow
                // refusal with a live session redirects without a message.
                if (Session["user"]==null)
                    ShowStatus.AddInfoMessage(TempData, "Oturum kapanmış.");

                ArrayList list = new ArrayList();
                list.Add("Login");
                PageFlowControl.setNextPages(list);

                return RedirectToAction("Login");
            }
        }

        [HttpPost]
        public ActionResult RegCheckIn(string tckno, string radio)
        {
            ArrayList list;

            if (Session["user"]!=null && PageFlowControl.isPossibleNextPage("RegCheckIn"))
            {
                if (radio==null)
                {
                    ShowStatus.AddErrorMessage(TempData, "Oy Kullanma Türü seçilmemiştir.");
                    list = new ArrayList();
                    list.Add("Login");
                    list.Add("ElectOptions");

                    PageFlowControl.setNextPages(list);
                    return RedirectToAction("ElectOptions");
                }
                else if (String.IsNullOrEmpty(tckno) || tckno.Length<11)
                {
                    ShowStatus.AddErrorMessage(TempData, "T.C. Kimlik Numarası girilmedi");

                    list = new ArrayList();
                    list.Add("Login");
                    list.Add("ElectOptions");

                    PageFlowControl.setNextPages(list);
                    return RedirectToAction("ElectOptions");
                }
                else
                {
                    // Both tables are queried by the same TCK; the Users row is consulted only on
                    // the online path.
                    var datacontext = new DBDataContext();
                    var resultUser = datacontext.Users.FirstOrDefault(d => d.TCK==tckno);
                    var resultVoter = datacontext.Voters.FirstOrDefault(d => d.TCK==tckno);

                    // The absence of a Voters row means no right to vote in either mode, so this
                    // is checked before the mode.
                    if (resultVoter==null)
                    {
                        ShowStatus.AddErrorMessage(TempData, "Seçmenin Oy Kullanma HAKKI Yoktur. Hiç Bir şekilde Oy Kullanamaz.");

                        list = new ArrayList();
                        list.Add("Login");
                        list.Add("ElectOptions");

                        PageFlowControl.setNextPages(list);
                        return RedirectToAction("ElectOptions");
                    }

                    // The radio value is compared exactly. Any value other than "online" or
                    // "offline" skips both branches and reaches the default redirect at the end.
                    if (radio.Equals("online"))
                    {

                        // Online voting needs a Users row whose Status equals USER_STATUS_ACTIVE;
                        // otherwise the voter may vote only at the box.
                        if (resultUser==null || resultUser.Status!=Constants.USER_STATUS_ACTIVE)
                        {
                            ShowStatus.AddErrorMessage(TempData, "Kullanıcı Çevrimiçi Oy Kullanamaz. Sadece Sandıklarda Oy Kullanabilir.");

                            list = new ArrayList();
                            list.Add("Login");
                            list.Add("ElectOptions");

                            PageFlowControl.setNextPages(list);
                            return RedirectToAction("ElectOptions");
                        }
                        // A security code is issued only when voteStatus is still null. It is
                        // built from the user's voterIdentityNumber, the voter's TCK and the
                        // user's password, and is sent to the printer.
                        if (resultVoter.voteStatus==null)
                        {
                            var printer = new HashPrinter();
                            string code = ESecurity.HashCode.generateCode(resultUser.voterIdentityNumber, resultVoter.TCK, resultUser.password);
                            printer.print(code, resultVoter.TCK);

                            // The tracked Voters row is changed and saved through the same
                            // datacontext that loaded it, so SubmitChanges persists the new
                            // ONLINE_READY state.
                            resultVoter.voteStatus=Constants.VOTE_STATUS_ONLINE_READY;
                            datacontext.SubmitChanges();

                            ShowStatus.AddSuccessMessage(TempData, "Kullanıcı Oyunu Çevrimiçi olarak kullanacak. Kullanılacak Güvenlik Kodu Yazıcıya Gonderildi.");

                            list = new ArrayList();
                            list.Add("Login");
                            list.Add("ElectOptions");

                            PageFlowControl.setNextPages(list);
                            return RedirectToAction("ElectOptions");
                        }
                        else if (resultVoter.voteStatus==Constants.VOTE_STATUS_OFFLINE_READY || resultVoter.voteStatus==Constants.VOTE_STATUS_ONLINE_READY)
                        {
                            ShowStatus.AddInfoMessage(TempData, "Kullanıcı Oy Kullanma Talebinde Bulunmuştur ve Oy Kullanmak Üzeredir.");
                            list = new ArrayList();
                            list.Add("Login");
                            list.Add("ElectOptions");

                            PageFlowControl.setNextPages(list);
                            return RedirectToAction("ElectOptions");
                        }
                        else if (resultVoter.voteStatus==Constants.VOTE_STATUS_ONLINE_SUCCESS || resultVoter.voteStatus==Constants.VOTE_STATUS_OFFLINE_SUCCESS || resultVoter.voteStatus==Constants.VOTE_STATUS_ONLINE_PARTIAL)
                        {
                            ShowStatus.AddErrorMessage(TempData, "Kullanıcı Oyunu Kullanmıştır. Tekrar Kullanamaz.");
                            list = new ArrayList();
                            list.Add("Login");
                            list.Add("ElectOptions");

                            PageFlowControl.setNextPages(list);
                            return RedirectToAction("ElectOptions");
                        }
                    }
                    else if (radio.Equals("offline"))
                    {
                        // Box voting is allowed only at the voter's own box: the Voters boxID must
                        // equal the logged-in supervisor's boxid.
                        if (resultVoter.boxID!=((StationSupervisor)Session["user"]).boxid)
                        {
                            ShowStatus.AddErrorMessage(TempData, "Belirtilen Seçmen Bu Sandıkta Kayıtlı Değil. Kendi Sandığında Oy Kullanması Gerekiyor.");
                            list = new ArrayList();
                            list.Add("Login");
                            list.Add("ElectOptions");

                            PageFlowControl.setNextPages(list);
                            return RedirectToAction("ElectOptions");
                        }
                        if (resultVoter.voteStatus==null)
                        {
                            // Box registration writes OFFLINE_SUCCESS straight away, and
                            // EnterOfflineResult POST counts exactly these voters as votes cast in
                            // the box.
                            resultVoter.voteStatus=Constants.VOTE_STATUS_OFFLINE_SUCCESS;
                            datacontext.SubmitChanges();
                            ShowStatus.AddSuccessMessage(TempData, "Seçmen Oyunu Sandıklarda kullanacak. Sandık Sırasına Geçmesi Gerekir.");

                            list = new ArrayList();
                            list.Add("Login");
                            list.Add("ElectOptions");

                            PageFlowControl.setNextPages(list);
                            return RedirectToAction("ElectOptions");
                        }
                        else if (resultVoter.voteStatus==Constants.VOTE_STATUS_OFFLINE_READY || resultVoter.voteStatus==Constants.VOTE_STATUS_ONLINE_READY)
                        {
                            ShowStatus.AddInfoMessage(TempData, "Seçmen Oy Kullanma Talebinde Bulunmuştur ve Oy Kullanmak Üzeredir.");

                            list = new ArrayList();
                            list.Add("Login");
                            list.Add("ElectOptions");

                            PageFlowControl.setNextPages(list);
                            return RedirectToAction("ElectOptions");
                        }
                        else if (resultVoter.voteStatus==Constants.VOTE_STATUS_ONLINE_SUCCESS || resultVoter.voteStatus==Constants.VOTE_STATUS_OFFLINE_SUCCESS || resultVoter.voteStatus==Constants.VOTE_STATUS_ONLINE_PARTIAL)
                        {
                            ShowStatus.AddErrorMessage(TempData, "Seçmen Oyunu Kullanmıştır. Tekrar Kullanamaz.");

                            list = new ArrayList();
                            list.Add("Login");
                            list.Add("ElectOptions");

                            PageFlowControl.setNextPages(list);
                            return RedirectToAction("ElectOptions");
                        }
                    }



                    // Reached when the radio value is unknown or voteStatus matched none of the
                    // branches above.
                    PageFlowControl.setNextPages(new ArrayList { "Login", "ElectOptions" });
                    return RedirectToAction("ElectOptions");
                }
            }
            else
            {
                // This branch does not reset the page flow, unlike the same branch in
                // ElectOptions.
                if (Session["user"]==null)
                    ShowStatus.AddInfoMessage(TempData, "Oturum kapanmış.");

                return RedirectToAction("Login");
            }
        }

        /// <summary>
        /// Creates and stores a one-time code for the logged-in supervisor and hands it to the view
        /// through TempData["code"].
        /// </summary>
        public ActionResult Mobilehash()
        {
            if (Session["user"]!=null && PageFlowControl.isPossibleNextPage("Mobilehash"))
            {
                DBDataContext datacontext = new DBDataContext();
                SupervisorHash supervisorHash = new SupervisorHash();

                supervisorHash.supervisorID = ((StationSupervisor)Session["user"]).supervisorID;

                // SecureNext(64, 91) returns 64 to 90, since the upper bound is excluded.
                // Convert.ToChar therefore gives '@' through 'Z', and d and e reduced mod 10 give
                // single digits.
                int a = SecureNext(64, 91);
                int b = SecureNext(64, 91);
                int c = SecureNext(64, 91);
                int d = SecureNext(64, 91);
                int e = SecureNext(64, 91);

                // The pattern is letter, digit, letter, digit, letter. For example, a=72, d=83,
                // b=65, e=90, c=90 gives "H3A0Z".
                string code = Convert.ToChar(a)
                    + ""+d%10+""+Convert.ToChar(b)
                    +""+e%10+""+Convert.ToChar(c)+"";

                supervisorHash.hashcode = code;
                supervisorHash.starttime=DateTime.Now;
                // The code expires 120 seconds after creation; the POST compares endtime with the
                // current time.
                supervisorHash.endtime=DateTime.Now.AddSeconds(120);

                TempData["code"] = code;
                // Every GET inserts a new row; earlier rows for the same supervisor are not
                // removed.
                datacontext.SupervisorHashes.InsertOnSubmit(supervisorHash);
                datacontext.SubmitChanges();

                return View("Mobilehash");

            }
            else
            {
                if (Session["user"]==null)
                    ShowStatus.AddInfoMessage(TempData, "Oturum kapanmış.");

                return RedirectToAction("Login");
            }
        }

        /// <summary>
        /// Reads four random bytes as a uint and takes it modulo the range width. The result lies
        /// in minValue up to maxValue minus one, so maxValue must exceed minValue; equal bounds
        /// would divide by zero.
        /// </summary>
        private static int SecureNext(int minValue, int maxValue)
        {
            byte[] buffer = new byte[4];
            using (var rng = new RNGCryptoServiceProvider())
                rng.GetBytes(buffer);
            return minValue + (int)(BitConverter.ToUInt32(buffer, 0) % (uint)(maxValue - minValue));
        }

        [HttpPost]
        public ActionResult Mobilehash(string pswd)
        {
            // A null code skips the check entirely and lands on Login without a message.
            if (pswd!=null && Session["user"]!=null && PageFlowControl.isPossibleNextPage("Mobilehash"))
            {

                var user = (StationSupervisor)Session["user"];

                //Bitirme Tarihi Hash Li cekip bakılacak alacağı hash le kullanıcıdan gelen hash kıyaslanacak şifre eşleşiyorsa ve tarih geçmediyse
                pswd = pswd.Trim();
                DBDataContext datacontext = new DBDataContext();
                // The trimmed input must equal a stored hashcode that belongs to this supervisor.
                var result = datacontext.SupervisorHashes.FirstOrDefault(d => d.hashcode==pswd && d.supervisorID==user.supervisorID);

                DateTime now = DateTime.Now;

                // Only endtime is checked, so any stored row for this supervisor whose expiry has
                // not passed is accepted. Success allows only ElectOptions next.
                if (result!=null && result.endtime>=now)
                {
                    PageFlowControl.setNextPages(new ArrayList { "ElectOptions" });
                    return RedirectToAction("ElectOptions");
                }
                else
                {
                    ShowStatus.AddErrorMessage(TempData, "Yanlış şıfte ya da zaman geçtmiştir");
                }
            }
            return RedirectToAction("Login");
        }

        /// <summary>
        /// Renders the menu view directly when ElectOptions is allowed, and narrows the next pages
        /// to ElectOptions alone.
        /// </summary>
        public ActionResult Success(FormCollection fs)
        {
            if (Session["user"]==null || !PageFlowControl.isPossibleNextPage("ElectOptions"))
                return RedirectToAction("Login");

            PageFlowControl.setNextPages(new ArrayList { "ElectOptions" });
            return View("ElectOptions");
        }

        public ActionResult Offvoteapproval()
        {
            if (Session["user"]!=null && PageFlowControl.isPossibleNextPage("Offvoteapproval"))
            {
                var datacontext = new DBDataContext();
                var userobj = (StationSupervisor)Session["user"];
                int box = userobj.boxid;
                // Lists voters in the supervisor's box whose status is OFFLINE_READY. The query is
                // passed unexecuted and runs when the view enumerates it.
                var query = datacontext.Voters.Where(d => d.boxID==box && d.voteStatus==Constants.VOTE_STATUS_OFFLINE_READY);

                ArrayList arr = new ArrayList();
                arr.Add("ElectOptions");
                arr.Add("Offvoteapproval");
                PageFlowControl.setNextPages(arr);
                return View(query);
            }
            else
            {
                PageFlowControl.setNextPages(new ArrayList { "Login" });
                return RedirectToAction("Login");
            }
        }

        [HttpPost]
        public ActionResult Offvoteapproval(string tck, string clickedbutton)
        {
            ArrayList list;

            if (clickedbutton!=null && clickedbutton.Equals("Geri") && Session["user"]!=null && PageFlowControl.isPossibleNextPage("Offvoteapproval"))
            {
                list=new ArrayList();
                list.Add("ElectOptions");
                PageFlowControl.setNextPages(list);
                return RedirectToAction("ElectOptions");
            }
            else if (clickedbutton!=null && clickedbutton.Equals("Onayla"))
            {
                if (Session["user"]!=null && PageFlowControl.isPossibleNextPage("Offvoteapproval"))
                {
                    var datacontext = new DBDataContext();
                    var userobj = (StationSupervisor)Session["user"];
                    int box = userobj.boxid;
                    // Approval succeeds only for a voter with this TCK, in this box and still
                    // OFFLINE_READY, so a repeated or foreign approval fails.
                    var result = datacontext.Voters.FirstOrDefault(d => d.TCK==tck && d.boxID==box
                        && d.voteStatus==Constants.VOTE_STATUS_OFFLINE_READY);

                    if (result!=null)
                    {
                        // Moves the voter to OFFLINE_SUCCESS, which also adds them to the
                        // used-vote count in EnterOfflineResult.
                        result.voteStatus=Constants.VOTE_STATUS_OFFLINE_SUCCESS;
                        datacontext.SubmitChanges();

                        list=new ArrayList();
                        list.Add("ElectOptions");
                        list.Add("Offvoteapproval");
                        PageFlowControl.setNextPages(list);
                        // Messages go to ViewData here because the view is rendered in this
                        // request rather than after a redirect.
                        ShowStatus.AddSuccessMessage(ViewData, "Secmen sandik oylama islemi tamamlandi!");

                        // The list is queried again after SubmitChanges, so an approved voter no
                        // longer appears.
                        var query = datacontext.Voters.Where(d => d.boxID==box && d.voteStatus==Constants.VOTE_STATUS_OFFLINE_READY);
                        return View(query);
                    }
                    else
                    {
                        ShowStatus.AddErrorMessage(ViewData, "Secmen Sandik onaylama durumunda bulunmamistir!");
                        PageFlowControl.setNextPages(new ArrayList { "ElectOptions", "Offvoteapproval" });

                        var query = datacontext.Voters.Where(d => d.boxID==box && d.voteStatus==Constants.VOTE_STATUS_OFFLINE_READY);
                        return View(query);
                    }

                }
                else
                {
                    PageFlowControl.setNextPages(new ArrayList { "Login" });
                    return RedirectToAction("Login");
                }
            }
            else
            {
                PageFlowControl.setNextPages(new ArrayList { "Login" });
                return RedirectToAction("Login");
            }
        }

        /// <summary>
        /// Shows a given code to the view and is gated on the Mobilehash step; without that, it
        /// returns null instead of a view or a redirect.
        /// </summary>
        public ActionResult Sendhash(string code)
        {
            if (Session["user"]!=null && PageFlowControl.isPossibleNextPage("Mobilehash"))
            {
                ViewData["code"] = code;
                return View();
            }
            else
            {
                return null;
            }
        }

        [HttpGet]
        public ActionResult EnterOfflineResult()
        {
            if (Session["user"]!=null && PageFlowControl.isPossibleNextPage("EnterOfflineResult"))
            {
                ArrayList list = new ArrayList();
                list.Add("ElectOptions");
                list.Add("OfflineVoteConfirm");
                list.Add("EnterOfflineResult");

                int steportder = 1;
                // The candidate list for step 1 is built only once per session. Returning from
                // OfflineVoteConfirm with "Hayır" keeps the counts already typed.
                if (Session["Candidates"]==null)
                {
                    Voter now_voter = OBNENO.eMode.User.getUser() as Voter;

                    StepWrapper step = Cache.GetStep(steportder);
                    ElectionWrapper newCandidates = new ElectionWrapper();
                    // Candidates come from the step's candidateTypeID, the current User cast to
                    // Voter, and the cached election ID.
                    newCandidates.candidates = Utilities.CreateCandidates(step.candidateTypeID, now_voter, Cache.GetElectionID());

                    Session["currentStep"] = steportder;
                    Session["Candidates"] = newCandidates;
                }
                return View();
            }
            else
            {
                ShowStatus.AddInfoMessage(TempData, "Oturum kapanmıştır.");
                return RedirectToAction("Login");
            }
        }

        [HttpPost]
        public ActionResult EnterOfflineResult(FormCollection collection)
        {
            if (Session["user"]!=null && PageFlowControl.isPossibleNextPage("EnterOfflineResult"))
            {
                // The next pages are set before validation, so the view returned on an error can
                // still be posted again.
                PageFlowControl.setNextPages(new ArrayList { "ElectOptions", "OfflineVoteConfirm", "EnterOfflineResult" });
                ElectionWrapper wrapper = Session["Candidates"] as ElectionWrapper;
                if (wrapper==null)
                {
                    return RedirectToAction("EnterOfflineResult");
                }
                else
                {
                    // Counts the voters of this box marked OFFLINE_SUCCESS; this number caps the
                    // total that may be entered.
                    var usedVoteCount = db.Voters.Count(d => d.boxID==(Session["user"] as StationSupervisor).boxid
                        && d.voteStatus==Constants.VOTE_STATUS_OFFLINE_SUCCESS);

                    int enteredVoteCount = 0;
                    foreach (CandidatePartyW item in wrapper.candidates)
                    {
                        // Each count is read from the form field "candidate" plus the item's
                        // valueID and written straight into the session objects. The first
                        // missing, non-numeric or negative value stops the loop with an error.
                        if (!int.TryParse(collection["candidate"+item.valueID], out item.voteCount) || item.voteCount<0)
                        {
                            ShowStatus.AddErrorMessage(TempData, "Her aday için sıfır ya da daha büyük bir oy sayısı girilmelidir.");
                            return View();
                        }
                        enteredVoteCount+=item.voteCount;
                    }
                    Session["Candidates"] = wrapper;
                    // The sum may equal or fall below the used count but not exceed it. For
                    // example, with 40 used votes, 25+10+6=41 is rejected while 25+10+5=40 goes on
                    // to confirmation.
                    if (usedVoteCount<enteredVoteCount)
                    {
                        ShowStatus.AddErrorMessage(TempData, "Girilen Oyların Sayısı Kullanılan Oyların Sayısından fazla olamaz.");
                        return View();
                    }
                    else
                        return RedirectToAction("OfflineVoteConfirm");
                }
            }
            else
            {
                ShowStatus.AddInfoMessage(TempData, "Oturum kapanmıştır.");
                return RedirectToAction("Login");
            }
        }

        [HttpGet]
        public ActionResult OfflineVoteConfirm()
        {
            // This view checks only the session, not the page flow; the POST checks both.
            if (Session["user"]!=null)
            {
                return View();
            }
            else
            {
                ShowStatus.AddInfoMessage(TempData, "Oturum kapanmıştır.");
                return RedirectToAction("Login");
            }
        }

        [HttpPost]
        public ActionResult OfflineVoteConfirm(string approveType)
        {
            if (Session["user"]!=null && PageFlowControl.isPossibleNextPage("OfflineVoteConfirm"))
            {
                // "Hayır" goes back to entry with the counts kept in Session["Candidates"].
                if (approveType=="Hayır")
                    return RedirectToAction("EnterOfflineResult");

                int currentstep = 1;
                ElectionWrapper newCandidates = Session["Candidates"] as ElectionWrapper;

                #region write DB
                try
                {
                    // A second entry of the box's results replaces the first one.
                    int box = (Session["user"] as StationSupervisor).boxid, type = Cache.GetStep(currentstep).candidateTypeID;
                    // Old offline rows for this box and candidate type are queued for deletion and
                    // the new rows for insertion. A single SubmitChanges applies both together.
                    db.CollectedVotes.DeleteAllOnSubmit(db.CollectedVotes.Where(d => d.boxID==box && d.isOffline && d.candidateType==type));
                    // A missing Session["Candidates"] makes newCandidates null; the resulting
                    // exception is caught below and shown as a save error.
                    foreach (CandidatePartyW item in newCandidates.candidates)
                    {
                        CollectedVote vote = new CollectedVote()
                        {
                            boxID=box,
                            isOffline=true,
                            candidateType=type
                        };
                        // A row carries either partyID or candidateID, depending on whether the
                        // item is a party.
                        if (item.isParty)
                            vote.partyID=item.ID;
                        else
                            vote.candidateID=item.ID;

                        vote.voteCount=item.voteCount;

                        db.CollectedVotes.InsertOnSubmit(vote);
                    }
                    db.SubmitChanges();
                }
                catch (Exception)
                {
                    // The error is put in ViewData because the confirmation view is rendered
                    // directly.
                    ShowStatus.AddErrorMessage(ViewData, "Oyları kaydederken hata oluştu.");
                    return View();
                }
                #endregion

                ShowStatus.AddSuccessMessage(TempData, "Sandık Sonuçları Başarıyla Kaydedildi");
                PageFlowControl.setNextPages(new ArrayList { "ElectOptions" });
                return RedirectToAction("ElectOptions");
            }
            else
            {
                ShowStatus.AddInfoMessage(TempData, "Oturum kapanmıştır.");
                return RedirectToAction("Login");
            }
        }


        [HttpGet]
        public ActionResult ShowVoteResult()
        {
            if (Session["user"]!=null && PageFlowControl.isPossibleNextPage("ShowVoteResult"))
            {
                // Builds a fresh candidate list for step 1 instead of reading
                // Session["Candidates"], so it shows what is stored, not what was typed.
                int steportder = 1;
                Voter now_voter = OBNENO.eMode.User.getUser() as Voter;

                StepWrapper step = Cache.GetStep(steportder);
                ElectionWrapper newCandidates = new ElectionWrapper();
                newCandidates.candidates = Utilities.CreateCandidates(step.candidateTypeID, now_voter, Cache.GetElectionID());

                foreach (CandidatePartyW item in newCandidates.candidates)
                {
                    if (item.isParty)
                    {
                        // For each item, the offline row is looked up and then the row whose
                        // isOffline is not true, within this box and candidate type. A missing row
                        // shows as zero.
                        CollectedVote vote = db.CollectedVotes.FirstOrDefault(d => d.partyID==item.ID
                            && d.candidateType==step.candidateTypeID && d.isOffline==true
                            && d.boxID==(Session["user"] as StationSupervisor).boxid);
                        if (vote==null)
                            item.offVoteCount=0;
                        else
                            item.offVoteCount=vote.voteCount;

                        vote = db.CollectedVotes.FirstOrDefault(d => d.partyID==item.ID
                            && d.candidateType==step.candidateTypeID && d.isOffline!=true
                            && d.boxID==(Session["user"] as StationSupervisor).boxid);
                        if (vote==null)
                            item.onVoteCount=0;
                        else
                            item.onVoteCount= vote.voteCount;
                    }
                    else
                    {
                        // Same two lookups as for parties, but keyed by candidateID.
                        CollectedVote vote = db.CollectedVotes.FirstOrDefault(d => d.candidateID==item.ID
                            && d.candidateType==step.candidateTypeID && d.isOffline==true
                            && d.boxID==(Session["user"] as StationSupervisor).boxid);
                        if (vote==null)
                            item.offVoteCount=0;
                        else
                            item.offVoteCount= vote.voteCount;

                        vote = db.CollectedVotes.FirstOrDefault(d => d.candidateID==item.ID
                            && d.candidateType==step.candidateTypeID && d.isOffline!=true
                            && d.boxID==(Session["user"] as StationSupervisor).boxid);
                        if (vote==null)
                            item.onVoteCount=0;
                        else
                            item.onVoteCount=vote.voteCount;
                    }
                }

                // The result view may be reloaded or left for the menu.
                PageFlowControl.setNextPages(new ArrayList { "ElectOptions", "ShowVoteResult" });
                return View(newCandidates);
            }
            else
            {
                ShowStatus.AddInfoMessage(TempData, "Oturum kapanmıştır.");
                return RedirectToAction("Login");
            }
        }

        [HttpPost]
        public ActionResult ShowVoteResult(FormCollection c)
        {
            // Has no session or page-flow check; it only allows ElectOptions and returns to the
            // menu.
            PageFlowControl.setNextPages(new ArrayList { "ElectOptions" });
            return RedirectToAction("ElectOptions");
        }

        /// <summary>
        /// Shared context used by EnterOfflineResult POST, OfflineVoteConfirm POST and
        /// ShowVoteResult; the other actions create their own DBDataContext.
        /// </summary>
        private DBDataContext db = new DBDataContext();

    }
}
