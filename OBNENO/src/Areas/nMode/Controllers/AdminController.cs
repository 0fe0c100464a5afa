/*
 * Serves the admin area of a voting system, where administrators manage elections, political
 * parties, candidates and user approvals. Every screen follows the same pattern: a GET list
 * action, and a POST list action that reads an operation name and the selected ids and redirects
 * to the create, edit or details actions or deletes in place. Create and edit actions validate
 * input into ModelState and redisplay the form with errors. If the input is valid they commit
 * through the shared data context. Candidate creation takes two steps: a voter's TCK is checked
 * first and handed to the next request through TempData. User approval gives each user a random
 * 11-digit voter identity number.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using OBNENO.Models;
using OBNENO;
using System.IO;
using System.Security.Cryptography;

namespace OBNENO.Areas.nMode.Controllers
{
    /// <summary>
    /// Every action except the two Login actions carries AuthenticationFilter with the Admin role,
    /// so unauthenticated users can reach only the login form.
    /// </summary>
    public class AdminController : Controller
    {
        /// <summary>
        /// One data context is shared by every action on this controller instance. Entities loaded
        /// through it are change-tracked, so edits made to them (including through TryUpdateModel)
        /// are written only when SubmitChanges runs.
        /// </summary>
        DBDataContext db = new DBDataContext();

        [AuthenticationFilter(CheckRole = "Admin")]
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Login()
        {
            return View();
        }

        [HttpPost]
        public ActionResult Login(string vin, string password)
        {
            // Login fills this through its out parameter; it is shown only when Login returns
            // false.
            var errorMessage = "";
            if (OBNENO.nMode.User.Login(vin, password, out errorMessage))
            {
                return RedirectToAction("Index");
            }
            else
            {
                // ViewData is used here because the view is rendered directly in the same request.
                // The actions below use TempData when a redirect follows.
                ShowStatus.AddErrorMessage(ViewData, errorMessage);
                return View();
            }
        }

        #region Seçim
        #region Liste

        [HttpGet]
        [AuthenticationFilter(CheckRole = "Admin")]
        public ActionResult Election()
        {
            // The query is passed to the view unordered and unmaterialised, so it runs when the
            // view enumerates it.
            var p = db.Elections;
            return View(p);
        }


        [AuthenticationFilter(CheckRole = "Admin")]
        [HttpPost]
        public ActionResult Election(string operation, int[] contentId, int? pageSize)
        {
            if (operation == "Create")
            {
                return RedirectToAction("ElectionCreate");
            }
            else if (operation == "Edit" && contentId != null && contentId.Length > 0)
            {
                return RedirectToAction("ElectionEdit", new { id = contentId[0] });
            }
            else if (operation == "Delete")
            {
                try
                {
                    // All deletions are queued first and committed together. If any id is missing,
                    // First throws before SubmitChanges, so nothing from this batch is removed and
                    // only the error message is shown.
                    foreach (int x in contentId)
                    {
                        var rdel = db.Elections.First(d => d.id == x);
                        db.Elections.DeleteOnSubmit(rdel);
                    }
                    db.SubmitChanges();
                    ShowStatus.AddSuccessMessage(TempData, "Silme işlemi başarıyla gerçekleşti");
                }
                catch
                {
                    ShowStatus.AddErrorMessage(TempData, "Silerken hata oluştu");
                }
            }
            else
            {
                // The page size is kept in the session so it persists across later list requests.
                Session["pageSize"] = pageSize;
            }
            // Every non-redirecting branch ends here, so the list is reloaded after a delete or
            // page-size change. This is post-redirect-get, which is why messages above go to
            // TempData.
            return RedirectToAction("Election");
        }

        #endregion

        #region Ekle

        [HttpGet]
        [AuthenticationFilter(CheckRole = "Admin")]
        public ActionResult ElectionCreate()
        {
            // The form is prefilled with a date one year ahead and isActive set, so the defaults
            // pass both checks in the POST action unless another election is already active.
            var e = new Election() { date = DateTime.Now.AddYears(1), isActive = true, id = 0 };
            return View(e);
        }

        [AuthenticationFilter(CheckRole = "Admin")]
        [HttpPost]
        public ActionResult ElectionCreate(Election e)
        {
            try
            {
                // The new id is the current maximum plus one. For example, ids 1, 2 and 5 give 6.
                // The cast to int? makes Max yield null on an empty table, so the first election
                // gets id 1 instead of throwing.
                var maxID = db.Elections.Max(d => (int?)d.id) ?? 0;
                e.id = maxID + 1;
                // The date must lie in the future, compared against the server's local clock.
                if (e.date < DateTime.Now)
                {
                    ShowStatus.AddErrorMessage(ViewData, "Girilen Tarih şimdiki zamandan büyük olmalıdır");
                    return View(e);
                }
                // Only one election may be active at a time. An inactive election can always be
                // added, but an active one is refused while any active row exists.
                if (e.isActive && db.Elections.Any(d => d.isActive))
                {
                    ShowStatus.AddErrorMessage(ViewData, "Sistemde birden fazla aktif seçim olamaz");
                    return View(e);
                }
                db.Elections.InsertOnSubmit(e);
                db.SubmitChanges();
                ShowStatus.AddSuccessMessage(TempData, "Seçim Ekleme Başarıyla Gerçekleşti");
                return RedirectToAction("Election");
            }
            catch (Exception ex)
            {
                // Any exception, including one from SubmitChanges, redisplays the form with the
                // exception message instead of leaving the page.
                ShowStatus.AddErrorMessage(ViewData, "Eklerken hata Oluştu: " + ex.Message);
                return View(e);
            }
        }

        #endregion

        #region Güncelle

        [HttpGet]
        [AuthenticationFilter(CheckRole = "Admin")]
        public ActionResult ElectionEdit(int id)
        {
            var dbE = db.Elections.FirstOrDefault(d => d.id == id);
            if (dbE == null)
            {
                ShowStatus.AddErrorMessage(TempData, "Seçim bulunamadı");
                return RedirectToAction("Election");
            }
            return View(dbE);
        }

        [AuthenticationFilter(CheckRole = "Admin")]
        [HttpPost]
        public ActionResult ElectionEdit(int id, Election e)
        {
            // The tracked row is loaded first, so TryUpdateModel below writes the posted values
            // straight onto it.
            var dbE = db.Elections.FirstOrDefault(d => d.id == id);
            if (dbE == null)
            {
                ShowStatus.AddErrorMessage(TempData, "Seçim bulunamadı");
                return RedirectToAction("Election");
            }
            try
            {
                // TryUpdateModel copies the posted form fields onto the tracked entity and records
                // binding errors in ModelState. The checks that follow run against the updated
                // values.
                TryUpdateModel(dbE);
                if (dbE.date < DateTime.Now)
                    ModelState.AddModelError("date", "Girilen Tarih şimdiki zamandan büyük olmalıdır");

                // This reads the separately bound e, not dbE. A row counts as another active
                // election only when its id differs from e.id, so the election being edited may
                // stay active.
                if (e.isActive && db.Elections.Any(d => d.id != e.id && d.isActive))
                {
                    ModelState.AddModelError("isActive", "Sistemde birden fazla aktif seçim olamaz");
                }



                if (!ModelState.IsValid)
                {
                    // The posted model is redisplayed. The tracked dbE may already hold the new
                    // values, but they are not saved because SubmitChanges is skipped.
                    return View(e);
                }
                db.SubmitChanges();
                ShowStatus.AddSuccessMessage(TempData, "Düzenleme işlemi başarıyla gerçekleşti");
            }
            catch (Exception ex)
            {
                ShowStatus.AddErrorMessage(ViewData, "Hata Oluştu: " + ex.Message);
                return View(e);
            }
            return RedirectToAction("Election");
        }

        #endregion
        #endregion

        #region Siyasi Parti

        #region Liste
        [AuthenticationFilter(CheckRole = "Admin")]
        [HttpGet]
        public ActionResult PoliticalParty()
        {
            // Parties are listed by their display order rowNo, not by id.
            var p = db.PoliticalParties.OrderBy(d => d.rowNo);
            return View(p);
        }

        /// <summary>
        /// Same dispatch as Election, with an extra Details operation that opens the first selected
        /// party.
        /// </summary>
        [AuthenticationFilter(CheckRole = "Admin")]
        [HttpPost]
        public ActionResult PoliticalParty(string operation, int[] contentId, int? pageSize)
        {
            if (operation == "Create")
            {
                return RedirectToAction("PoliticalPartyCreate");
            }
            else if (operation == "Edit" && contentId != null && contentId.Length > 0)
            {
                return RedirectToAction("PoliticalPartyEdit", new { id = contentId[0] });
            }
            else if (operation == "Details" && contentId != null && contentId.Length > 0)
            {
                return RedirectToAction("PoliticalPartyDetails", new { id = contentId[0] });
            }
            else if (operation == "Delete")
            {
                try
                {
                    foreach (int x in contentId)
                    {
                        var rdel = db.PoliticalParties.First(d => d.id == x);
                        db.PoliticalParties.DeleteOnSubmit(rdel);
                    }
                    db.SubmitChanges();
                    ShowStatus.AddSuccessMessage(TempData, "Silme işlemi başarıyla gerçekleşti");
                }
                catch
                {
                    ShowStatus.AddErrorMessage(TempData, "Silerken hata oluştu");
                }
            }
            else
            {
                Session["pageSize"] = pageSize;
            }
            return RedirectToAction("PoliticalParty");
        }
        #endregion

        #region Ekle

        [AuthenticationFilter(CheckRole = "Admin")]
        [HttpGet]
        public ActionResult PoliticalPartyCreate()
        {
            // rowNo starts at 0, which the POST action rejects, so the user must always choose a
            // positive order.
            var p = new PoliticalParty() { id = 0, name = "", rowNo = 0 };
            return View(p);
        }

        [AuthenticationFilter(CheckRole = "Admin")]
        [HttpPost]
        public ActionResult PoliticalPartyCreate(PoliticalParty p)
        {
            try
            {
                // Uses the same max-plus-one id scheme as ElectionCreate. An empty table gives id
                // 1.
                var maxID = db.PoliticalParties.Max(d => (int?)d.id) ?? 0;
                p.id = maxID + 1;
                // rowNo must be positive and unused by any party. Both failures share one message.
                if (p.rowNo <= 0 || db.PoliticalParties.Any(d => d.rowNo == p.rowNo))
                {
                    ModelState.AddModelError("rowNo", "Belirlenen Parti sırası başka partide mevcuttur.");
                }

                // Names are compared after ToLower on both sides, so names that differ only in
                // case count as duplicates.
                if (db.PoliticalParties.Any(d => d.name.ToLower() == p.name.ToLower()))
                {
                    ModelState.AddModelError("name", "Belirlenen Parti isminde başka parti mevcuttur.");
                }

                // Request.Files is enumerated by form field name. The first non-empty upload whose
                // content type contains "image" becomes the emblem, and the loop stops. A
                // non-image upload met before it still leaves an error in ModelState.
                foreach (string requestFile in Request.Files)
                {
                    var file = Request.Files[requestFile];
                    if (file.ContentLength > 0)
                    {
                        if (file.ContentType.Contains("image"))
                        {
                            p.emblemContentType = file.ContentType;
                            p.emblemName = file.FileName;
                            var fileLenght = file.ContentLength;
                            var bytes = new byte[fileLenght];
                            // The buffer is sized from ContentLength, and the whole file is stored
                            // in the entity as a byte array.
                            file.InputStream.Read(bytes, 0, fileLenght);
                            p.emblem = bytes;
                            break;
                        }
                        else
                        {
                            ModelState.AddModelError("emblem", "Yüklediğinız dosya resim değildir");
                        }
                    }
                }

                // All validation errors are collected before this single check, so the user sees
                // every problem at once.
                if (!ModelState.IsValid)
                {
                    return View(p);
                }

                db.PoliticalParties.InsertOnSubmit(p);
                db.SubmitChanges();
                ShowStatus.AddSuccessMessage(TempData, "Siyasi Parti Ekleme Başarıyla Gerçekleşti");
                return RedirectToAction("PoliticalParty");
            }
            catch (Exception ex)
            {
                ShowStatus.AddErrorMessage(ViewData, "Eklerken hata Oluştu: " + ex.Message);
                return View(p);
            }
        }

        #endregion

        #region Düzenle
        [AuthenticationFilter(CheckRole = "Admin")]
        [HttpGet]
        public ActionResult PoliticalPartyEdit(int id)
        {
            var p = db.PoliticalParties.FirstOrDefault(d => d.id == id);
            if (p == null)
            {
                ShowStatus.AddErrorMessage(TempData, "Parti bulunamadı");
                return RedirectToAction("PoliticalParty");
            }
            return View(p);
        }

        [AuthenticationFilter(CheckRole = "Admin")]
        [HttpPost]
        public ActionResult PoliticalPartyEdit(int id, PoliticalParty p)
        {
            // The edit path mirrors ElectionEdit: load the tracked row, apply posted values,
            // validate, then either redisplay or commit.
            var dbP = db.PoliticalParties.FirstOrDefault(d => d.id == id);
            if (dbP == null)
            {
                ShowStatus.AddErrorMessage(TempData, "Parti bulunamadı");
                return RedirectToAction("PoliticalParty");
            }
            try
            {
                TryUpdateModel(dbP);
                // Same uniqueness rules as create. The party's own row is excluded by id, so
                // keeping its current rowNo or name passes.
                if (dbP.rowNo <= 0 || db.PoliticalParties.Any(d => d.rowNo == dbP.rowNo && d.id != dbP.id))
                {
                    ModelState.AddModelError("rowNo", "Belirlenen Parti sırası başka partide mevcuttur.");
                }
                if (db.PoliticalParties.Any(d => d.name.ToLower() == dbP.name.ToLower() && d.id != dbP.id))
                {
                    ModelState.AddModelError("name", "Belirlenen Parti isminde başka parti mevcuttur.");
                }

                // Unlike create, non-image uploads are ignored here without an error. When no file
                // is sent, the existing emblem is kept.
                foreach (string requestFile in Request.Files)
                {
                    var file = Request.Files[requestFile];
                    if (file.ContentLength > 0)
                    {
                        if (file.ContentType.Contains("image"))
                        {
                            dbP.emblemContentType = file.ContentType;
                            dbP.emblemName = file.FileName;
                            var fileLenght = file.ContentLength;
                            var bytes = new byte[fileLenght];
                            file.InputStream.Read(bytes, 0, fileLenght);
                            dbP.emblem = bytes;
                            break;
                        }
                    }
                }

                if (!ModelState.IsValid)
                {
                    // The posted p is redisplayed, not the tracked dbP.
                    return View(p);
                }

                db.SubmitChanges();
                ShowStatus.AddSuccessMessage(TempData, "Düzenleme işlemi başarıyla gerçekleşti");
            }
            catch (Exception ex)
            {
                ShowStatus.AddErrorMessage(ViewData, "Hata Oluştu: " + ex.Message);
                return View(p);
            }
            return RedirectToAction("PoliticalParty");
        }

        #endregion

        #region Details

        [HttpGet]
        [AuthenticationFilter(CheckRole = "Admin")]
        public ActionResult PoliticalPartyDetails(int id)
        {
            var p = db.PoliticalParties.FirstOrDefault(d => d.id == id);
            if (p == null)
            {
                ShowStatus.AddErrorMessage(TempData, "Parti bulunamadı");
                return RedirectToAction("PoliticalParty");
            }
            return View(p);
        }

        [AuthenticationFilter(CheckRole = "Admin")]
        public FileResult ShowPartyImage(int id)
        {
            var p = db.PoliticalParties.FirstOrDefault(d => d.id == id);
            // The stored bytes are returned with their stored content type only when the party
            // exists and has an emblem.
            if (p != null && p.emblem != null)
            {
                return File(p.emblem.ToArray(), p.emblemContentType);
            }
            else
                return File(new MemoryStream(), "image/jpeg", (p == null ? "image" : p.emblemName) + ".jpeg");
        }
        #endregion

        #endregion

        #region Aday

        #region Liste
        [HttpGet]
        [AuthenticationFilter(CheckRole = "Admin")]
        public ActionResult Candidate()
        {
            // Candidates are grouped by election in the list.
            var p = db.Candidates.OrderBy(d => d.electionID);
            return View(p);
        }

        [AuthenticationFilter(CheckRole = "Admin")]
        [HttpPost]
        public ActionResult Candidate(string operation, int[] contentId, int? pageSize)
        {
            if (operation == "Create")
            {
                // Creation goes through CheckCreate first, which must confirm the TCK belongs to a
                // known voter before the candidate form is shown.
                return RedirectToAction("CheckCreate");
            }
            else if (operation == "Edit" && contentId != null && contentId.Length > 0)
            {
                return RedirectToAction("CandidateEdit", new { id = contentId[0] });
            }
            else if (operation == "Details" && contentId != null && contentId.Length > 0)
            {
                return RedirectToAction("CandidateDetails", new { id = contentId[0] });
            }
            else if (operation == "Delete")
            {
                try
                {
                    foreach (int x in contentId)
                    {
                        var rdel = db.Candidates.First(d => d.id == x);
                        db.Candidates.DeleteOnSubmit(rdel);
                    }
                    db.SubmitChanges();
                    ShowStatus.AddSuccessMessage(TempData, "Silme işlemi başarıyla gerçekleşti");
                }
                catch
                {
                    ShowStatus.AddErrorMessage(TempData, "Silerken hata oluştu");
                }
            }
            else
            {
                Session["pageSize"] = pageSize;
            }
            return RedirectToAction("Candidate");
        }
        #endregion

        #region Ekle

        [AuthenticationFilter(CheckRole = "Admin")]
        [HttpGet]
        public ActionResult CheckCreate()
        {
            return View();
        }

        [AuthenticationFilter(CheckRole = "Admin")]
        [HttpPost]
        public ActionResult CheckCreate(string TCK)
        {
            // Only a TCK found among Voters may become a candidate.
            var q = db.Voters.FirstOrDefault(d => d.TCK == TCK);
            if (q == null)
            {
                ShowStatus.AddErrorMessage(TempData, "Belirtilen aday olamaz");
                return View();
            }
            else
            {
                // TempData carries the TCK across the redirect to the next request only, so
                // CandidateCreate sees it once.
                TempData["TCK"] = TCK;
                return RedirectToAction("CandidateCreate");
            }

        }

        [AuthenticationFilter(CheckRole = "Admin")]
        [HttpGet]
        public ActionResult CandidateCreate()
        {
            // Without a TCK from CheckCreate, for example after direct navigation or a reload, the
            // user is sent back to CheckCreate.
            if (TempData["TCK"] != null)
            {
                var q = new Candidate() { TCK = TempData["TCK"] as string };
                // The matching voter is put in ViewData for the form to display alongside the
                // candidate.
                ViewData["Voter"] = db.Voters.FirstOrDefault(d => d.TCK == TempData["TCK"] as string);
                return View(q);
            }
            else return RedirectToAction("CheckCreate");
        }

        [HttpPost]
        [AuthenticationFilter(CheckRole = "Admin")]
        public ActionResult CandidateCreate(Candidate c)
        {
            // ViewData does not survive requests, so the voter is looked up again for any
            // redisplay of the form.
            ViewData["Voter"] = db.Voters.FirstOrDefault(d => d.TCK == c.TCK);
            try
            {
                // A TCK may be a candidate only once per election, though the same TCK can appear
                // in different elections.
                if (string.IsNullOrEmpty(c.TCK) || db.Candidates.Any(d => d.TCK == c.TCK && d.electionID == c.electionID))
                {
                    ModelState.AddModelError("TCK", "Aday belirtilen seçimde mevcuttur.");
                }

                // The chosen candidate type decides which region level the candidate must be tied
                // to.
                var cType = db.CandidateTypes.FirstOrDefault(d => d.id == c.candidateType);
                if (cType == null)
                    ModelState.AddModelError("candidateType", "Aday Türünü Seçmeniz Gerekmektedir.");
                else
                {
                    // Each case requires the id at its own level and zeroes the finer levels below
                    // it, while coarser ids are left as posted. For example, a district-level type
                    // needs a non-zero districtID, and townID and mahalleID become 0. A
                    // regionTypeID matching no case skips region checks.
                    switch (cType.regionTypeID)
                    {
                        case Constants.REGIONTYPE_CITY: //ili
                            {
                                if (c.cityID == 0)
                                    ModelState.AddModelError("cityID", "Belirtilen Aday Türü için İl seçmeniz gerekmektedir");

                                c.districtID = 0;
                                c.townID = 0;
                                c.mahalleID = 0;
                                break;
                            }
                        case Constants.REGIONTYPE_DISTRICT: //ilçe
                            {
                                if (c.districtID == 0)
                                    ModelState.AddModelError("districtID", "Belirtilen Aday Türü için İlçe seçmeniz gerekmektedir");

                                c.townID = 0;
                                c.mahalleID = 0;
                                break;
                            }
                        case Constants.REGIONTYPE_TOWN: //belde
                            {
                                if (c.townID == 0)
                                    ModelState.AddModelError("townID", "Belirtilen Aday Türü için Belde seçmeniz gerekmektedir");

                                c.mahalleID = 0;
                                break;
                            }
                        case Constants.REGIONTYPE_MAHALLE:
                            {
                                if (c.mahalleID == 0)
                                    ModelState.AddModelError("mahalleID", "Belirtilen Aday Türü için Mahalle seçmeniz gerekmektedir");
                                break;
                            }
                    }
                }



                // A partyID of 0 is turned into null, and the party row number is cleared with it.
                if (c.partyID == 0)
                {
                    c.partyID = null;
                    c.partyCandidateRowNo = null;
                }

                // Same upload rule as PoliticalPartyCreate: the first non-empty image becomes the
                // candidate's image, and non-image files add an error.
                foreach (string requestFile in Request.Files)
                {
                    var file = Request.Files[requestFile];
                    if (file.ContentLength > 0)
                    {
                        if (file.ContentType.Contains("image"))
                        {
                            c.imageContentType = file.ContentType;
                            c.imageName = file.FileName;
                            var fileLenght = file.ContentLength;
                            var bytes = new byte[fileLenght];
                            file.InputStream.Read(bytes, 0, fileLenght);
                            c.image = bytes;
                            break;
                        }
                        else
                        {
                            ModelState.AddModelError("image", "Yüklediğinız dosya resim değildir");
                        }
                    }
                }

                if (!ModelState.IsValid)
                {
                    return View(c);
                }

                // No id is assigned here, unlike Election and PoliticalParty creation.
                db.Candidates.InsertOnSubmit(c);
                db.SubmitChanges();
                ShowStatus.AddSuccessMessage(TempData, "Aday Ekleme Başarıyla Gerçekleşti");
                return RedirectToAction("Candidate");
            }
            catch (Exception ex)
            {
                ShowStatus.AddErrorMessage(ViewData, "Eklerken hata Oluştu: " + ex.Message);
                return View(c);
            }
        }
        #endregion

        #region Düzenle
        [AuthenticationFilter(CheckRole = "Admin")]
        [HttpGet]
        public ActionResult CandidateEdit(int id)
        {
            var c = db.Candidates.FirstOrDefault(d => d.id == id);
            if (c == null)
            {
                ShowStatus.AddErrorMessage(TempData, "Aday bulunamadı");
                return RedirectToAction("Candidate");
            }
            ViewData["Voter"] = db.Voters.FirstOrDefault(d => d.TCK == c.TCK);
            return View(c);
        }

        [AuthenticationFilter(CheckRole = "Admin")]
        [HttpPost]
        public ActionResult CandidateEdit(int id, Candidate c)
        {
            // The voter is looked up by the posted TCK so the form can show it if redisplayed.
            ViewData["Voter"] = db.Voters.FirstOrDefault(d => d.TCK == c.TCK);
            var dbC = db.Candidates.FirstOrDefault(d => d.id == id);
            if (dbC == null)
            {
                ShowStatus.AddErrorMessage(TempData, "Aday bulunamadı");
                return RedirectToAction("Candidate");
            }
            try
            {
                // Posted values are applied to the tracked candidate first. The party and
                // uniqueness checks below use those updated values.
                TryUpdateModel(dbC);

                // A partyID of 0 is turned into null here too, and the party row number is cleared
                // with it.
                if (dbC.partyID == 0)
                {
                    dbC.partyID = null;
                    dbC.partyCandidateRowNo = null;
                }


                // The emptiness check uses the posted c.TCK, while the duplicate check uses the
                // updated dbC and excludes its own id.
                if (string.IsNullOrEmpty(c.TCK) || db.Candidates.Any(d => d.TCK == dbC.TCK && d.electionID == dbC.electionID && d.id != dbC.id))
                {
                    ModelState.AddModelError("TCK", "Aday belirtilen seçimde mevcuttur.");
                }

                // The candidate type comes from the posted c, but the region ids checked and
                // zeroed below are those on dbC.
                var cType = db.CandidateTypes.FirstOrDefault(d => d.id == c.candidateType);
                if (cType == null)
                    ModelState.AddModelError("candidateType", "Aday Türünü Seçmeniz Gerekmektedir.");
                else
                {
                    switch (cType.regionTypeID)
                    {
                        case Constants.REGIONTYPE_CITY: //ili
                            {
                                if (dbC.cityID == 0)
                                    ModelState.AddModelError("cityID", "Belirtilen Aday Türü için İl seçmeniz gerekmektedir");

                                dbC.districtID = 0;
                                dbC.townID = 0;
                                dbC.mahalleID = 0;
                                break;
                            }
                        case Constants.REGIONTYPE_DISTRICT: //ilçe
                            {
                                if (dbC.districtID == 0)
                                    ModelState.AddModelError("districtID", "Belirtilen Aday Türü için İlçe seçmeniz gerekmektedir");

                                dbC.townID = 0;
                                dbC.mahalleID = 0;
                                break;
                            }
                        case Constants.REGIONTYPE_TOWN: //belde
                            {
                                if (dbC.townID == 0)
                                    ModelState.AddModelError("townID", "Belirtilen Aday Türü için Belde seçmeniz gerekmektedir");

                                dbC.mahalleID = 0;
                                break;
                            }
                        case Constants.REGIONTYPE_MAHALLE:
                            {
                                if (dbC.mahalleID == 0)
                                    ModelState.AddModelError("mahalleID", "Belirtilen Aday Türü için Mahalle seçmeniz gerekmektedir");
                                break;
                            }
                    }
                }

                // Same upload rule as PoliticalPartyEdit: a non-image upload is ignored, and with
                // no upload the old image stays.
                foreach (string requestFile in Request.Files)
                {
                    var file = Request.Files[requestFile];
                    if (file.ContentLength > 0)
                    {
                        if (file.ContentType.Contains("image"))
                        {
                            dbC.imageContentType = file.ContentType;
                            dbC.imageName = file.FileName;
                            var fileLenght = file.ContentLength;
                            var bytes = new byte[fileLenght];
                            file.InputStream.Read(bytes, 0, fileLenght);
                            dbC.image = bytes;
                            break;
                        }
                    }
                }


                if (!ModelState.IsValid)
                {
                    // Unlike the party edit, the tracked entity is redisplayed, so the form shows
                    // the values already applied to it.
                    return View(dbC);
                }
                db.SubmitChanges();
                ShowStatus.AddSuccessMessage(TempData, "Aday Düzenleme Başarıyla Gerçekleşti");
                return RedirectToAction("Candidate");
            }
            catch (Exception ex)
            {
                ShowStatus.AddErrorMessage(ViewData, "Düzenlerken hata Oluştu: " + ex.Message);
                return View(dbC);
            }
        }
        #endregion

        #region Details

        [HttpGet]
        [AuthenticationFilter(CheckRole = "Admin")]
        public ActionResult CandidateDetails(int id)
        {
            var p = db.Candidates.FirstOrDefault(d => d.id == id);
            if (p == null)
            {
                ShowStatus.AddErrorMessage(TempData, "Aday bulunamadı");
                return RedirectToAction("Candidate");
            }
            return View(p);
        }


        [AuthenticationFilter(CheckRole = "Admin")]
        public FileResult ShowCandidateImage(int id)
        {
            // Same fallback as ShowPartyImage, except the empty response is always named
            // "image.jpeg".
            var q = db.Candidates.FirstOrDefault(d => d.id == id);
            if (q != null && q.image != null)
            {
                return File(q.image.ToArray(), q.imageContentType);
            }
            else
                return File(new MemoryStream(), "image/jpeg", "image.jpeg");
        }
        #endregion

        #endregion

        #region Kullanıcılar
        #region Liste


        [HttpGet]
        [AuthenticationFilter(CheckRole = "Admin")]
        public ActionResult Users()
        {
            // Users are ordered by Status, so users with the same status are listed together.
            var p = db.Users.OrderBy(d => d.Status);
            return View(p);
        }

        /// <summary>
        /// Users are keyed by TCK strings rather than integer ids, so contentId is a string array
        /// here.
        /// </summary>
        [AuthenticationFilter(CheckRole = "Admin")]
        [HttpPost]
        public ActionResult Users(string operation, string[] contentId, int? pageSize)
        {
            if (operation == "Approve")
            {
                // Only the first selected user is considered, and only a passive one is sent to
                // approval. Otherwise the branch falls through to the list redirect without any
                // message.
                if (contentId != null && db.Users.First(d => d.TCK == contentId[0]).Status == Constants.USER_STATUS_PASSIVE)
                    return RedirectToAction("UserApprove", new { id = contentId[0] });
            }
            else if (operation == "Deny" && contentId != null && contentId.Length > 0)
            {
                try
                {
                    // Each selected user that is still passive is marked Rejected, and users in
                    // other states are left unchanged. A TCK with no user makes First throw before
                    // SubmitChanges, so none of the changes are saved.
                    for (int i = 0; i < contentId.Length; i++)
                    {
                        var q = db.Users.First(d => d.TCK == contentId[i]);
                        if (q.Status == Constants.USER_STATUS_PASSIVE)
                            q.Status = UserStatus.Rejected;
                    }
                    db.SubmitChanges();
                    ShowStatus.AddSuccessMessage(TempData, "Reddetme İşlemi Başarıyla Gerçekleşti");
                }
                catch
                {
                    ShowStatus.AddErrorMessage(TempData, "İşlem Sırasında Hata Oluştu");
                }
            }
            else if (operation == "Details" && contentId != null && contentId.Length > 0)
            {
                return RedirectToAction("UserDetails", new { id = contentId[0] });
            }
            else
            {
                Session["pageSize"] = pageSize;
            }
            return RedirectToAction("Users");
        }

        #endregion

        #region Onayla

        [HttpGet]
        [AuthenticationFilter(CheckRole = "Admin")]
        public ActionResult UserApprove(string id)
        {
            var q = db.Users.FirstOrDefault(d => d.TCK == id);
            if (q == null)
            {
                ShowStatus.AddErrorMessage(TempData, "Kullanıcı Bulunamadı");
                return RedirectToAction("Users");
            }
            return View(q);
        }

        [AuthenticationFilter(CheckRole = "Admin")]
        [HttpPost]
        public ActionResult UserApprove(string id, FormCollection collection)
        {

            // The voter identity number is generated before the user lookup.
            var q = db.Users.FirstOrDefault(d => d.TCK == id);
            var vin = "";
            using (var r = RandomNumberGenerator.Create())
            {
                // This builds 11 digits. The first comes from SecureNext(1, 10), giving 1 to 9, so
                // the number never starts with 0. Each later digit comes from SecureNext(1, 11)
                // minus 1, giving 0 to 9.
                for (int i = 0; i < 11; i++)
                {
                    if (i == 0)
                    {
                        vin += SecureNext(r, 1, 10);
                    }
                    else vin += SecureNext(r, 1, 11) - 1;
                }
            }
            if (q == null)
            {
                ShowStatus.AddErrorMessage(TempData, "Seçmen Bulunamadı");
                return RedirectToAction("Users");
            }
            // A generated number that already belongs to another user is not retried. The approval
            // page is shown again with an error, so a new number is drawn on the next submit.
            if (db.Users.Any(d => d.voterIdentityNumber != null && d.voterIdentityNumber == vin))
            {
                ShowStatus.AddErrorMessage(TempData, "Seçmen Kimlik Numarası Tanımlıdır");
                return View(q);
            }

            try
            {
                // Approval sets the identity number, marks the user Approved, and sets the
                // password to the ConvertToMD5 hash of a fixed initial value, all in one
                // SubmitChanges.
                q.voterIdentityNumber = vin;
                q.Status = UserStatus.Approved;
                q.password = OBNENO.Extensions.Security.ConvertToMD5("123qwe");
                db.SubmitChanges();
                ShowStatus.AddSuccessMessage(TempData, "Onaylama İşlemi Başarıyla Gerçekleşti");
                return RedirectToAction("Users");
            }
            catch (Exception ex)
            {
                ShowStatus.AddErrorMessage(TempData, "Hata oluştu: " + ex.Message);
                return View(q);
            }
        }

        /// <summary>
        /// Returns a uniformly distributed integer in [minValue, maxValue) from a cryptographic
        /// generator. maxValue must be greater than minValue, since a range of 0 would divide by
        /// zero.
        /// </summary>
        private static int SecureNext(RandomNumberGenerator rng, int minValue, int maxValue)
        {
            var range = (uint)(maxValue - minValue);
            // limit is the largest multiple of range that fits in a uint. Values at or above it
            // are drawn again, so every remainder is equally likely. For example, with range 9,
            // uint.MaxValue % 9 is 3, so limit is 4294967292 and only the top four values are
            // rejected.
            var limit = uint.MaxValue - uint.MaxValue % range;
            var buffer = new byte[4];
            uint value;
            do
            {
                // Four random bytes are read as one unsigned 32-bit value. The loop repeats only
                // in the rare case the value lands in the rejected tail.
                rng.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            // With range 9 and minValue 1, a value of 20 gives 20 % 9 = 2, so the result is 3.
            return (int)(minValue + value % range);
        }


        #endregion

        #region Details

        [HttpGet]
        [AuthenticationFilter(CheckRole = "Admin")]
        public ActionResult UserDetails(string id)
        {
            // Users are found by TCK, matching the string ids passed from the Users list.
            var p = db.Users.FirstOrDefault(d => d.TCK == id);
            if (p == null)
            {
                ShowStatus.AddErrorMessage(TempData, "Kullanıcı bulunamadı");
                return RedirectToAction("Users");
            }
            return View(p);
        }

        #endregion

        #endregion
    }
}
