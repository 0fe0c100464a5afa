/*
 * Walks a voter through online voting. Logon posts the VIN, password and security code; Choice
 * finds a ballot entry by its image; Vote posts that entry, confirms it with Evet and returns the
 * next step. Results are read straight from CollectedVote and VoteLog through WebApp.Scalar,
 * mostly as differences from counts read at the start, since the voting tests of the class share
 * one database. One test starts a second server with no active election, and the last checks that
 * Security.Encryption round-trips text, also under parallel calls.
 */
using System;
using System.Text.RegularExpressions;
using OBNENO.Extensions;
using Xunit;

namespace OBNENO.Tests
{
    public class VotingTests : IClassFixture<WebApp>
    {
        private readonly WebApp app;

        public VotingTests(WebApp app)
        {
            this.app = app;
        }

        /// <summary>The security code that the station prints for a voter (password 123qwe).</summary>
        private static string Code(string vin, string tck)
        {
            // A code built from another password's MD5 is refused at Logon, so the password is
            // part of the code.
            return ESecurity.HashCode.generateCode(vin, tck, Security.ConvertToMD5("123qwe"));
        }

        private Page Logon(Browser browser, string vin, string password, string code)
        {
            // Opens the form before posting, within the same cookie session.
            browser.Get("/eMode/User/Logon");
            return browser.Post("/eMode/User/Logon", "vin", vin, "password", password, "encryptCode", code);
        }

        /// <summary>The valueID of the ballot entry shown with that image, or "0" for the undecided choice.</summary>
        private static string Choice(Page page, string image)
        {
            if (image == null)
                return Regex.IsMatch(page.Body, "name=\"choiceID\" value=\"0\"") ? "0" : null;
            // The radio button must sit directly before the cell with that image, which ties each
            // valueID to its party or candidate image.
            Match m = Regex.Match(page.Body, "name=\"choiceID\" value=\"(\\d+)\" /></td>\\s*<td><img src=\"" + image + "\"");
            Assert.True(m.Success, image + " is not offered");
            return m.Groups[1].Value;
        }

        /// <summary>Chooses the entry of that image (null: undecided) and confirms it with "Evet".</summary>
        private static Page Vote(Browser browser, Page step, string image)
        {
            string choice = Choice(step, image);
            Page approve = browser.Post("/eMode/Election/VoteProcess", "choiceID", choice);
            // The approve page must carry the chosen value back, since VoteApprove is posted with
            // choiceID again.
            Assert.Contains("value=\"" + choice + "\"", approve.Body);
            return browser.Post("/eMode/Election/VoteApprove", "choiceID", choice, "approveType", "Evet");
        }

        private long OnlineCount(string column, int id, int candidateType)
        {
            // column goes into the SQL text itself, so only fixed column names are passed here;
            // COALESCE makes an empty set sum to 0, which the long cast needs.
            return (long)app.Scalar("SELECT COALESCE(SUM(voteCount), 0) FROM CollectedVote WHERE boxID = 1 AND isOffline = 0 AND candidateType = @p1 AND "
                + column + " = @p0", id, candidateType);
        }

        [Fact]
        public void VoterVotesEveryStepAndIsSignedOut()
        {
            // Baseline counts, so the checks below hold whatever other tests of the class have
            // added.
            long party = OnlineCount("partyID", 1, 2), candidate = OnlineCount("candidateID", 5, 3);
            // An offline row of 5 for party 1 must stay at 5, which shows that the online vote
            // updates only the online row.
            app.Scalar("INSERT INTO CollectedVote (boxID, partyID, candidateType, voteCount, isOffline) VALUES (1, 1, 2, 5, 1)");
            // The angle brackets test escaping: Html must show them as entities, while Body
            // decodes them.
            app.Scalar("UPDATE PoliticalParty SET name = 'Birlik <Yeni>' WHERE id = 2");
            Browser browser = app.NewBrowser();
            Page index = Logon(browser, "30000000001", "123qwe", Code("30000000001", "20000000001"));
            Assert.Equal("/eMode/Election", index.Path);

            Page step = browser.Get("/eMode/Election/VoteProcess");
            Assert.Contains("Belediye Başkanı Adayı Seçimi", step.Body);
            Assert.Contains("Ali Yılmaz", step.Body);
            Assert.Contains("Ayşe Demir", step.Body);
            Assert.Contains("Fatma Çelik", step.Body);
            Assert.Contains("Birlik &lt;Yeni&gt; Aday Listesi", step.Html);
            // A seeded candidate who must not appear on this voter's first ballot.
            Assert.DoesNotContain("Mehmet Kaya", step.Body);
            Assert.Equal("image/png", browser.Get("/eMode/Election/ShowPartyImage/1").ContentType);
            Assert.Equal("image/png", browser.Get("/eMode/Election/ShowCandidateImage/4").ContentType);

            // Posting with no choiceID is refused with a message.
            Page missing = browser.Post("/eMode/Election/VoteProcess");
            Assert.Contains("Seçiminizi Kullanmanız Gerekmektedir.", missing.Body);

            string adalet = Choice(step, "/eMode/Election/ShowPartyImage/1");
            Page approve = browser.Post("/eMode/Election/VoteProcess", "choiceID", adalet);
            Assert.Contains("Adalet Partisi", approve.Body);
            // Hayır leads back to the first step, and nothing is logged for the voter yet.
            Page back = browser.Post("/eMode/Election/VoteApprove", "choiceID", adalet, "approveType", "Hayır");
            Assert.Contains("Belediye Başkanı Adayı Seçimi", back.Body);
            Assert.Equal(0L, app.Scalar("SELECT COUNT(*) FROM VoteLog WHERE TCK = '20000000001'"));

            // Confirming with Evet saves the vote and moves to the second step, whose list differs
            // from the first.
            Page step2 = Vote(browser, back, "/eMode/Election/ShowPartyImage/1");
            Assert.Contains("Muhtar Adayı Seçimi", step2.Body);
            Assert.Contains("Önce Kullandığınız Oyunuz Başarıyla Kaydedildi.", step2.Body);
            Assert.Contains("Hasan Öztürk", step2.Body);
            Assert.DoesNotContain("Zeynep Aydın", step2.Body);

            Page end = Vote(browser, step2, "/eMode/Election/ShowCandidateImage/5");
            Assert.Equal("/eMode/Election/VoteEnd", end.Path);
            Assert.Contains("Oylarınız Başarıyla Kaydedildi.", end.Body);

            // Each vote adds 1 to exactly one online row of box 1: the party vote has no
            // candidateID, and the candidate vote has no partyID.
            Assert.Equal(party + 1, OnlineCount("partyID", 1, 2));
            Assert.Equal(5L, Convert.ToInt64(app.Scalar("SELECT voteCount FROM CollectedVote WHERE partyID = 1 AND isOffline = 1")));
            Assert.Equal(1L, app.Scalar("SELECT COUNT(*) FROM CollectedVote WHERE boxID = 1 AND partyID = 1 AND candidateID IS NULL AND candidateType = 2 AND isOffline = 0"));
            Assert.Equal(candidate + 1, OnlineCount("candidateID", 5, 3));
            Assert.Equal(1L, app.Scalar("SELECT COUNT(*) FROM CollectedVote WHERE boxID = 1 AND candidateID = 5 AND partyID IS NULL AND candidateType = 3 AND isOffline = 0"));
            Assert.Equal(1L, app.Scalar("SELECT COUNT(*) FROM VoteLog WHERE TCK = '20000000001' AND candidateType = 2 AND electionID = 1"));
            Assert.Equal(1L, app.Scalar("SELECT COUNT(*) FROM VoteLog WHERE TCK = '20000000001' AND candidateType = 3 AND electionID = 1"));
            // voteStatus 6 follows the finished online vote, and the session is ended: VoteProcess
            // sends the voter back to Logon, and a new logon is refused.
            Assert.Equal(6L, Convert.ToInt64(app.Scalar("SELECT voteStatus FROM Voter WHERE TCK = '20000000001'")));

            Assert.Equal("/eMode/User/Logon", browser.Get("/eMode/Election/VoteProcess").Path);
            Page again = Logon(app.NewBrowser(), "30000000001", "123qwe", Code("30000000001", "20000000001"));
            Assert.Contains("İnternet Üzerinden Oyunuzu Daha Önce Kullandınız!", again.Body);
        }

        [Fact]
        public void LogonRefusesWrongCodeWrongPasswordAndVotedVoter()
        {
            // A leading X spoils the code; the wrong password differs only in its last letter.
            Page wrongCode = Logon(app.NewBrowser(), "30000000009", "123qwe", "X" + Code("30000000009", "20000000009"));
            Assert.Contains("Girilen Güvenlik Şifresi Hatalı!", wrongCode.Body);
            Page wrongPassword = Logon(app.NewBrowser(), "30000000009", "123qwx", Code("30000000009", "20000000009"));
            Assert.Contains("Hatalı Seçmen Kimlik Numarası / Şifre!", wrongPassword.Body);
            // 30000000006 has already voted, so it is refused even with correct credentials and
            // code.
            Page voted = Logon(app.NewBrowser(), "30000000006", "123qwe", Code("30000000006", "20000000006"));
            Assert.Contains("İnternet Üzerinden Oyunuzu Daha Önce Kullandınız!", voted.Body);
            // The code of another password does not sign in.
            Page otherCode = Logon(app.NewBrowser(), "30000000009", "123qwe",
                ESecurity.HashCode.generateCode("30000000009", "20000000009", Security.ConvertToMD5("123qwx")));
            Assert.Contains("Girilen Güvenlik Şifresi Hatalı!", otherCode.Body);
            foreach (Page page in new[] { wrongCode, wrongPassword, voted, otherCode })
                Assert.Equal("/eMode/User/Logon", page.Path);
            Assert.Equal("/eMode/User/Logon", app.NewBrowser().Get("/eMode/Election/VoteProcess").Path);
        }

        [Fact]
        public void UndecidedVoteIsLoggedButAddsToNoCount()
        {
            // Summed over all boxes and both modes, so any count added for this voter's undecided
            // choice would show.
            object before = app.Scalar("SELECT COALESCE(SUM(voteCount), 0) FROM CollectedVote WHERE candidateType = 2");
            long candidate = OnlineCount("candidateID", 5, 3);
            Browser browser = app.NewBrowser();
            Logon(browser, "30000000009", "123qwe", Code("30000000009", "20000000009"));
            // A null image picks value 0, the undecided choice.
            Page step2 = Vote(browser, browser.Get("/eMode/Election/VoteProcess"), null);
            Assert.Contains("Muhtar Adayı Seçimi", step2.Body);
            Assert.Equal(before, app.Scalar("SELECT COALESCE(SUM(voteCount), 0) FROM CollectedVote WHERE candidateType = 2"));
            Assert.Equal(1L, app.Scalar("SELECT COUNT(*) FROM VoteLog WHERE TCK = '20000000009' AND candidateType = 2"));

            // The second vote for a choice in the box adds to its row (whichever voter came first).
            Assert.Equal("/eMode/Election/VoteEnd", Vote(browser, step2, "/eMode/Election/ShowCandidateImage/5").Path);
            Assert.Equal(candidate + 1, OnlineCount("candidateID", 5, 3));
            // Still exactly one row for candidate 5 online in box 1, however many voters chose it.
            Assert.Equal(1L, app.Scalar("SELECT COUNT(*) FROM CollectedVote WHERE boxID = 1 AND candidateID = 5 AND candidateType = 3 AND isOffline = 0"));
        }

        [Fact]
        public void VotingFailsWhileNoElectionIsActive()
        {
            // A separate server whose database has every election deactivated before it starts;
            // the using block stops that server at the end.
            using (WebApp none = WebApp.Start(Constants.APPL_MODE_ELECTION, "UPDATE Election SET isActive = 0"))
            {
                Browser browser = none.NewBrowser();
                // Logon itself still succeeds; only the voting page turns to VoteFail.
                Assert.Equal("/eMode/Election", Logon(browser, "30000000001", "123qwe", Code("30000000001", "20000000001")).Path);
                Assert.Equal("/eMode/Election/VoteFail", browser.Get("/eMode/Election/VoteProcess").Path);
            }
        }

        [Fact]
        public void DecryptReversesEncrypt()
        {
            string text = "Oy güvenliği: 30000000001 / ÇĞİÖŞÜ";
            // Turkish letters check that the text survives as Unicode, not only ASCII.
            string encrypted = Security.Encryption.Encrypt(text);
            Assert.NotEqual(text, encrypted);
            Assert.Equal(text, Security.Encryption.Decrypt(encrypted));

            // Requests encrypt and decrypt at the same time.
            int wrong = 0;
            // 2000 round trips on parallel threads, each with its own text; Interlocked counts
            // mismatches without losing increments.
            System.Threading.Tasks.Parallel.For(0, 2000, i =>
            {
                string t = text + i;
                if (Security.Encryption.Decrypt(Security.Encryption.Encrypt(t)) != t)
                    System.Threading.Interlocked.Increment(ref wrong);
            });
            Assert.Equal(0, wrong);
        }
    }
}
