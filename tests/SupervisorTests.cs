/*
 * Drives the supervisor's pages through Browser and checks two things: where each request lands,
 * and what it leaves in the database, read with WebApp.Scalar. Sign-in takes two posts: first the
 * T.C. number and password, then the code read from the page behind the Mobilehash page's Sendhash
 * link; SignIn does both. Tests of one class share a server and database, so several compare a
 * count or voteStatus read before the action with the one read after. Printed and Run read the
 * printed security code back by running lpstat and pdftotext as child processes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace OBNENO.Tests
{
    /// <summary>The election-day station supervisor (jobs 8 to 12), signed in as the seed's supervisor of box 1.</summary>
    public class SupervisorTests : IClassFixture<WebApp>
    {
        /// <summary>
        /// Every supervisor page lives under this path, and the Path assertions compare against
        /// Base plus the page name.
        /// </summary>
        private const string Base = "/eMode/Supervis/";
        private readonly WebApp app;

        public SupervisorTests(WebApp app)
        {
            this.app = app;
        }

        /// <summary>Signs in up to the code page and returns the code that the phone's stand-in (Sendhash) shows.</summary>
        private static string CodeFromPhone(Browser browser)
        {
            // The password step: a correct pair redirects to Mobilehash, which the next assertion
            // requires before the code is read.
            Page hash = browser.Post(Base + "Authenticate", "tcknumber", "80000000001", "pwd", "sandik1");
            Assert.Equal(Base + "Mobilehash", hash.Path);
            // The link carries the code in its query string; fetching it renders the code in
            // span#code, which the second regex reads.
            string link = Regex.Match(hash.Body, "href=\"(" + Base + "Sendhash\\?code=[^\"]+)\"").Groups[1].Value;
            Page phone = browser.Get(link);
            return Regex.Match(phone.Body, "<span id=\"code\">([^<]+)</span>").Groups[1].Value;
        }

        private Browser SignIn()
        {
            Browser browser = app.NewBrowser();
            string code = CodeFromPhone(browser);
            // Posting the code ends the sign-in; a browser that reaches ElectOptions here stays
            // signed in for the calling test.
            Assert.Equal(Base + "ElectOptions", browser.Post(Base + "Mobilehash", "pswd", code).Path);
            return browser;
        }

        private long? Status(string tck)
        {
            // Gives null both when no voter has that TCK and when voteStatus is NULL, so a refusal
            // of an unknown number compares null with null.
            object status = app.Scalar("SELECT voteStatus FROM Voter WHERE TCK = @p0", tck);
            return status == null ? (long?)null : Convert.ToInt64(status);
        }

        [Fact]
        public void SignInRefusesAWrongPassword()
        {
            // Any password other than sandik1 for 80000000001 falls back to Login with the error
            // text.
            Page page = app.NewBrowser().Post(Base + "Authenticate", "tcknumber", "80000000001", "pwd", "yanlis");
            Assert.Equal(Base + "Login", page.Path);
            Assert.Contains("Hatalı T.C. Kimlik No / Şifre", page.Body);
        }

        [Fact]
        public void SignInTakesTheCodeSentToThePhoneAndRefusesAWrongOrLateOne()
        {
            Browser browser = app.NewBrowser();
            string code = CodeFromPhone(browser);
            // Each password step stores its code in SupervisorHash for supervisor 1; exactly one
            // row with this code shows that a new code was made.
            Assert.Equal(1L, app.Scalar("SELECT COUNT(*) FROM SupervisorHash WHERE hashcode = @p0 AND supervisorID = 1", code));
            // Appending X gives a code that was never issued.
            Page wrong = browser.Post(Base + "Mobilehash", "pswd", code + "X");
            Assert.Equal(Base + "Login", wrong.Path);
            Assert.Contains("Yanlış şıfte ya da zaman geçtmiştir", wrong.Body);

            code = CodeFromPhone(browser);
            // Moving endtime into the past expires this code without waiting; the post that
            // follows must then be refused.
            app.Scalar("UPDATE SupervisorHash SET endtime = '2000-01-01 00:00:00' WHERE hashcode = @p0", code);
            Assert.Equal(Base + "Login", browser.Post(Base + "Mobilehash", "pswd", code).Path);

            // A fresh password step issues a new code, which is accepted and opens the options
            // page with the check-in form.
            code = CodeFromPhone(browser);
            Page options = browser.Post(Base + "Mobilehash", "pswd", code);
            Assert.Equal(Base + "ElectOptions", options.Path);
            Assert.Contains("action=\"" + Base + "RegCheckIn\"", options.Body);
        }

        [Fact]
        public void PasswordStepAloneOpensNoPageAndSavesNoResults()
        {
            Browser half = app.NewBrowser();
            // half stops after the password step, while full completes both steps; both sessions
            // sign in as the same supervisor.
            CodeFromPhone(half);
            Browser full = SignIn();
            // Each session keeps its own next pages: another supervisor's sign-in opens nothing here.
            Assert.Equal(Base + "Login", half.Get(Base + "ElectOptions").Path);
            // The password step is repeated before each page, so every page is tried straight
            // after it rather than after a refusal.
            CodeFromPhone(half);
            Assert.Equal(Base + "Login", half.Get(Base + "Success").Path);
            CodeFromPhone(half);
            Assert.Equal(Base + "Login", half.Post(Base + "Offvoteapproval", "tck", "", "clickedbutton", "Geri").Path);
            Assert.Equal(Base + "ElectOptions", full.Get(Base + "ElectOptions").Path);

            // Offline results saved so far, counted so the final check shows that the refused
            // confirm added none.
            object saved = app.Scalar("SELECT COUNT(*) FROM CollectedVote WHERE isOffline = 1");
            full.Get(Base + "EnterOfflineResult");
            // Starting the password step again inside a signed-in session takes its access away:
            // both result posts below go to Login.
            CodeFromPhone(full);
            Assert.Equal(Base + "Login", full.Post(Base + "EnterOfflineResult").Path);
            CodeFromPhone(full);
            Assert.Equal(Base + "Login", full.Post(Base + "OfflineVoteConfirm", "approveType", "Evet").Path);
            Assert.Equal(saved, app.Scalar("SELECT COUNT(*) FROM CollectedVote WHERE isOffline = 1"));
        }

        [Fact]
        public void RegCheckInOnlinePrintsTheVotersSecurityCode()
        {
            Browser browser = SignIn();
            // Set a second back so that the PDF printed by the next request is not missed by the
            // LastWriteTime >= start filter in Printed.
            DateTime start = DateTime.Now.AddSeconds(-1);
            Page page = browser.Post(Base + "RegCheckIn", "tckno", "20000000003", "radio", "online");
            Assert.Contains("Kullanılacak Güvenlik Kodu Yazıcıya Gonderildi.", page.Body);
            // An online check-in leaves voteStatus 4; the offline path below leaves 3.
            Assert.Equal(4L, Status("20000000003"));

            // Built from the voter's VIN 30000000003, the TCK and the MD5 of the seed password
            // 123qwe, as VotingTests.Code does, so it must match the code the station printed.
            string code = ESecurity.HashCode.generateCode("30000000003", "20000000003", OBNENO.Extensions.Security.ConvertToMD5("123qwe"));
            string text = Printed(start);
            Assert.Contains("20000000003", text);
            Assert.Contains(code, text);
        }

        /// <summary>The text of the newest PDF that the printer stand-in wrote since start, once CUPS has no jobs left.</summary>
        private static string Printed(DateTime start)
        {
            // Waits while lpstat -o still lists jobs, polling every 500 ms for at most 120 rounds
            // (60 seconds); after that it reads whatever file is there.
            for (int i = 0; i < 120 && Run("lpstat", "-o").Trim().Length > 0; i++)
                Thread.Sleep(500);
            // PDFs are looked for in the cups-pdf spool folder of the user running the tests.
            var dir = new DirectoryInfo("/var/spool/cups-pdf/" + Environment.UserName);
            // Only files named Untitled* written since start count, and of those the newest is
            // taken, so earlier print-outs in the folder are ignored.
            FileInfo pdf = dir.GetFiles("Untitled*").Where(f => f.LastWriteTime >= start).OrderByDescending(f => f.LastWriteTime).FirstOrDefault();
            Assert.NotNull(pdf);
            // The path is quoted because the argument string is split on spaces; the trailing -
            // makes pdftotext write the text to standard output.
            return Run("pdftotext", "\"" + pdf.FullName + "\" -");
        }

        private static string Run(string file, string args)
        {
            // UseShellExecute must be false for standard output to be redirected.
            using (Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Output is read to the end before WaitForExit, since a child blocked on a full
                // pipe would never exit.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void RegCheckInOfflineSendsAVoterOfTheBoxToTheBallot()
        {
            // An offline check-in is accepted for 20000000004 and sets voteStatus to 3.
            Page page = SignIn().Post(Base + "RegCheckIn", "tckno", "20000000004", "radio", "offline");
            Assert.Equal(Base + "ElectOptions", page.Path);
            Assert.Contains("Seçmen Oyunu Sandıklarda kullanacak.", page.Body);
            Assert.Equal(3L, Status("20000000004"));
        }

        /// <summary>
        /// Each case pairs a T.C. number and voting type with the message its refusal must show; a
        /// null radio leaves the field out of the post, and 2000000000 has only ten digits.
        /// </summary>
        [Theory]
        [InlineData("20000000005", null, "Oy Kullanma Türü seçilmemiştir.")]
        [InlineData("2000000000", "offline", "T.C. Kimlik Numarası girilmedi")]
        [InlineData("99999999999", "online", "Seçmenin Oy Kullanma HAKKI Yoktur.")]
        [InlineData("20000000005", "online", "Kullanıcı Çevrimiçi Oy Kullanamaz.")]
        [InlineData("20000000007", "online", "Kullanıcı Çevrimiçi Oy Kullanamaz.")]
        [InlineData("20000000005", "offline", "Belirtilen Seçmen Bu Sandıkta Kayıtlı Değil.")]
        [InlineData("20000000006", "offline", "Seçmen Oyunu Kullanmıştır. Tekrar Kullanamaz.")]
        [InlineData("20000000006", "online", "Kullanıcı Oyunu Kullanmıştır. Tekrar Kullanamaz.")]
        [InlineData("20000000001", "online", "Kullanıcı Oy Kullanma Talebinde Bulunmuştur")]
        public void RegCheckInRefusesAndLeavesTheVoterAsHeIs(string tck, string radio, string message)
        {
            // Read before signing in and compared afterwards, so a refusal must leave voteStatus
            // exactly as it was; a null stays null.
            long? before = Status(tck);
            Browser browser = SignIn();
            Page page = radio == null ? browser.Post(Base + "RegCheckIn", "tckno", tck) : browser.Post(Base + "RegCheckIn", "tckno", tck, "radio", radio);
            Assert.Equal(Base + "ElectOptions", page.Path);
            Assert.Contains(message, page.Body);
            Assert.Equal(before, Status(tck));
        }

        [Fact]
        public void OffvoteapprovalApprovesAVoterOfTheBoxWhoAskedForIt()
        {
            Browser browser = SignIn();
            Page list = browser.Get(Base + "Offvoteapproval");
            // The list offers an approve button and names the seeded voter who is waiting for
            // approval.
            Assert.Contains("name=\"clickedbutton\" value=\"Onayla\"", list.Body);
            Assert.Contains("Elif Arslan", list.Body);
            // Approving 20000000002 removes the voter from the list and sets voteStatus to 3, the
            // same value an offline check-in leaves.
            Page page = browser.Post(Base + "Offvoteapproval", "tck", "20000000002", "clickedbutton", "Onayla");
            Assert.Contains("Secmen sandik oylama islemi tamamlandi!", page.Body);
            Assert.DoesNotContain("Elif Arslan", page.Body);
            Assert.Equal(3L, Status("20000000002"));

            // A second approval of the same voter is refused, and Geri with an empty tck returns
            // to the options page.
            page = browser.Post(Base + "Offvoteapproval", "tck", "20000000002", "clickedbutton", "Onayla");
            Assert.Contains("Secmen Sandik onaylama durumunda bulunmamistir!", page.Body);
            Assert.Equal(Base + "ElectOptions", browser.Post(Base + "Offvoteapproval", "tck", "", "clickedbutton", "Geri").Path);
        }

        [Fact]
        public void OfflineResultsAreCheckedConfirmedSavedAndShown()
        {
            Browser browser = SignIn();
            Page form = browser.Get(Base + "EnterOfflineResult");
            // Maps each row's label to its input name (candidateN), so counts can be posted
            // without knowing the numbers the form assigns.
            var fields = Regex.Matches(form.Body, "<td>([^<]+)</td>\\s*<td><input id=\"(candidate\\d+)\"").Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
            Assert.Equal(new[] { "Adalet", "Birlik", "Fatma Çelik" }, fields.Keys.ToArray());
            // counts(a, b, c) builds the name, value, name, value array that Browser.Post expects,
            // one pair for each of the three entries in form order.
            Func<int, int, int, string[]> counts = (a, b, c) => new[] {
                fields["Adalet"], a.ToString(), fields["Birlik"], b.ToString(), fields["Fatma Çelik"], c.ToString() };

            // 50 + 0 + 50 = 100 votes is more than the box has used, so the form is shown again
            // with the limit message.
            Page tooMany = browser.Post(Base + "EnterOfflineResult", counts(50, 0, 50));
            Assert.Equal(Base + "EnterOfflineResult", tooMany.Path);
            Assert.Contains("Girilen Oyların Sayısı Kullanılan Oyların Sayısından fazla olamaz.", tooMany.Body);
            // Blanking the first value gives an empty count; like the -1 below, it is refused with
            // the same message.
            string[] empty = counts(0, 0, 0);
            empty[1] = "";
            Assert.Contains("Her aday için sıfır ya da daha büyük bir oy sayısı girilmelidir.", browser.Post(Base + "EnterOfflineResult", empty).Body);
            Assert.Contains("Her aday için sıfır ya da daha büyük bir oy sayısı girilmelidir.", browser.Post(Base + "EnterOfflineResult", counts(-1, 1, 0)).Body);

            // 1, 0, 0 passes and leads to the confirm page; answering Hayır returns to the form
            // and writes no CollectedVote row.
            Page confirm = browser.Post(Base + "EnterOfflineResult", counts(1, 0, 0));
            Assert.Equal(Base + "OfflineVoteConfirm", confirm.Path);
            Assert.Equal(Base + "EnterOfflineResult", browser.Post(Base + "OfflineVoteConfirm", "approveType", "Hayır").Path);
            Assert.Equal(0L, app.Scalar("SELECT COUNT(*) FROM CollectedVote"));

            browser.Post(Base + "EnterOfflineResult", counts(1, 0, 0));
            // Evet saves one offline row per entry for box 1, three in all, with 1 vote on party
            // 1.
            Page saved = browser.Post(Base + "OfflineVoteConfirm", "approveType", "Evet");
            Assert.Contains("Sandık Sonuçları Başarıyla Kaydedildi", saved.Body);
            Assert.Equal(3L, app.Scalar("SELECT COUNT(*) FROM CollectedVote WHERE boxID = 1 AND isOffline = 1 AND candidateType = 2"));
            Assert.Equal(1, Convert.ToInt32(app.Scalar("SELECT voteCount FROM CollectedVote WHERE partyID = 1 AND isOffline = 1")));

            // An online row of 7 for candidate 4 lets the result page show offline and online
            // counts side by side: party 1's row reads 1 then 0, and candidate 4's reads 0 then 7.
            app.Scalar("INSERT INTO CollectedVote (boxID, candidateID, candidateType, voteCount, isOffline) VALUES (1, 4, 2, 7, 0)");
            Page result = browser.Get(Base + "ShowVoteResult");
            Assert.Matches("Adalet Aday Listesi</b>.*?</td>\\s*<td>1</td>\\s*<td>0</td>", result.Body);
            Assert.Matches("Fatma Çelik</td>\\s*<td>0</td>\\s*<td>7</td>", result.Body);

            // A second entry replaces the box's first one.
            browser.Get(Base + "ElectOptions");
            browser.Get(Base + "EnterOfflineResult");
            // Entering 0, 1, 0 replaces the earlier rows rather than adding to them: there are
            // still three rows, party 2 now has 1 and party 1's offline count reads 0.
            browser.Post(Base + "EnterOfflineResult", counts(0, 1, 0));
            browser.Post(Base + "OfflineVoteConfirm", "approveType", "Evet");
            Assert.Equal(3L, app.Scalar("SELECT COUNT(*) FROM CollectedVote WHERE boxID = 1 AND isOffline = 1 AND candidateType = 2"));
            Assert.Equal(1, Convert.ToInt32(app.Scalar("SELECT voteCount FROM CollectedVote WHERE partyID = 2 AND isOffline = 1")));
            Assert.Matches("Adalet Aday Listesi</b>.*?</td>\\s*<td>0</td>", browser.Get(Base + "ShowVoteResult").Body);
        }
    }
}
