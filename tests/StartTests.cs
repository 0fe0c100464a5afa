/*
 * Checks where the entry pages lead on the class's election-mode server: the home page and a
 * signed-out admin page redirect to their sign-in pages, and the main index opens and links to the
 * admin sign-in.
 */
using System.Net;
using Xunit;

namespace OBNENO.Tests
{
    public class StartTests : IClassFixture<WebApp>
    {
        private readonly WebApp app;

        public StartTests(WebApp app)
        {
            this.app = app;
        }

        [Fact]
        public void HomeSendsElectionModeToSupervisorLogin()
        {
            Page page = app.NewBrowser().Get("/");
            // Redirects lists every Location followed, in order, so index 0 is where the home page
            // itself points.
            Assert.Equal("/eMode/Supervis/Login", page.Redirects[0]);
        }

        [Fact]
        public void AdminPageRedirectsToLoginWhenSignedOut()
        {
            Page page = app.NewBrowser().Get("/nMode/Admin/Election");
            Assert.Equal("/nMode/Admin/Login", page.Redirects[0]);
        }

        [Fact]
        public void MainIndexOpens()
        {
            Page page = app.NewBrowser().Get("/nMode/Main/Index");
            Assert.Equal(HttpStatusCode.OK, page.Status);
            Assert.Contains("/nMode/Admin/Login", page.Body);
        }
    }
}
