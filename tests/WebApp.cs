/*
 * Runs the application for the tests and gives them a way in. WebApp copies the web root to a
 * temporary folder and sets the application mode in Web.config. It then launches start.sh in a
 * process session of its own and waits until the main index answers. Browser is a cookie-keeping
 * HTTP client that follows redirects itself, so Page can record every Location and the final path.
 * Scalar opens the copied database directly, letting tests set up rows and read back what the
 * pages wrote. Dispose stops the whole process group through the pid file written at start.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using Mono.Data.Sqlite;

namespace OBNENO.Tests
{
    /// <summary>
    /// OBNENO started the README's way (start.sh) on a copy of its web root, with a fresh seeded database,
    /// on a port of its own; stopped with the tests.
    /// </summary>
    public class WebApp : IDisposable
    {
        public static readonly string Root = FindRoot();
        public readonly string WebRoot;
        public readonly int Port;

        /// <summary>
        /// Shared by all instances; every NextPort call increments it, so test classes running at
        /// once never pick the same port.
        /// </summary>
        private static int instances;

        /// <summary>Each test class's own instance, in election mode, from port OBNENO_TEST_PORT (18080) on.</summary>
        public WebApp() : this(NextPort(), Constants.APPL_MODE_ELECTION)
        {
        }

        public static int NextPort()
        {
            // Interlocked.Increment returns the new count, so with OBNENO_TEST_PORT unset the
            // first call gives 18081 and the second 18082.
            return int.Parse(Environment.GetEnvironmentVariable("OBNENO_TEST_PORT") ?? "18080") + Interlocked.Increment(ref instances);
        }

        /// <summary>Another instance, in that ApplicationMode; the SQL, if any, runs on the seeded database before the start.</summary>
        public static WebApp Start(int applicationMode, string sql = null)
        {
            return new WebApp(NextPort(), applicationMode, sql);
        }

        private WebApp(int port, int applicationMode, string sql = null)
        {
            Port = port;
            WebRoot = Path.Combine(Path.GetTempPath(), "obneno-test-" + port);
            // A folder left from an earlier run on this port is removed, since Dispose deletes
            // nothing and File.Copy in CopyTree would fail on existing files.
            if (Directory.Exists(WebRoot))
                Directory.Delete(WebRoot, true);
            CopyTree(Path.Combine(Root, "OBNENO", "src"), WebRoot);
            // The copied database file is deleted, so each instance begins without the source
            // folder's data.
            File.Delete(Path.Combine(WebRoot, "App_Data", "OBNENO.db"));
            if (sql != null)
            {
                string data = Path.Combine(WebRoot, "App_Data");
                // Only when SQL is given is the database built here from the schema and seed
                // scripts, so the SQL has tables to change before the server starts.
                Process.Start("mono", string.Format("\"{0}/bin/SqlServerStandIn.exe\" \"{1}/OBNENO.db\" \"{1}/OBNENO.schema.sql\" \"{1}/OBNENO.seed.sql\"", WebRoot, data)).WaitForExit();
                Scalar(sql);
            }
            string config = Path.Combine(WebRoot, "Web.config");
            // Replaces the literal value 1 of the ApplicationMode setting; the file stays
            // unchanged if that exact text is absent.
            File.WriteAllText(config, File.ReadAllText(config).Replace("\"ApplicationMode\" value=\"1\"", "\"ApplicationMode\" value=\"" + applicationMode + "\""));

            // setsid gives the shell a session and process group of its own; the shell writes its
            // pid to start.pid, and exec keeps that pid for start.sh, so Dispose can signal the
            // whole group.
            var start = new ProcessStartInfo("setsid", string.Format("bash -c 'echo $$ > \"{1}/start.pid\"; exec bash \"{0}/start.sh\" > \"{1}/start.log\" 2>&1'", Root, WebRoot)) { UseShellExecute = false };
            start.EnvironmentVariables["PORT"] = port.ToString();
            start.EnvironmentVariables["WEBROOT"] = WebRoot;
            start.EnvironmentVariables["NO_BUILD"] = "1";
            Process.Start(start);
            // Polls every 500 ms for up to 240 tries, about two minutes; connection errors while
            // the server is still starting are swallowed.
            for (int i = 0; i < 240; i++)
            {
                try
                {
                    if (NewBrowser().Get("/nMode/Main/Index").Status == HttpStatusCode.OK)
                        return;
                }
                catch (Exception)
                {
                }
                Thread.Sleep(500);
            }
            // On timeout the server group is stopped and the start log goes into the exception
            // message.
            Dispose();
            throw new InvalidOperationException("OBNENO did not start: " + File.ReadAllText(Path.Combine(WebRoot, "start.log")));
        }

        public Browser NewBrowser()
        {
            return new Browser("http://127.0.0.1:" + Port);
        }

        /// <summary>The first column of the first row that the SQL gives on the application's database.</summary>
        public object Scalar(string sql, params object[] args)
        {
            // A fresh connection per call, so the tests never hold the database open between
            // statements.
            using (var connection = new SqliteConnection("Data Source=" + Path.Combine(WebRoot, "App_Data", "OBNENO.db")))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = sql;
                // Arguments bind to @p0, @p1 and so on in order, matching how the tests' SQL names
                // them.
                for (int i = 0; i < args.Length; i++)
                    command.Parameters.Add(new SqliteParameter("@p" + i, args[i]));
                object value = command.ExecuteScalar();
                // DBNull becomes null, so a NULL column and a missing row read the same;
                // statements with no result, such as UPDATE, also give null.
                return value is DBNull ? null : value;
            }
        }

        public void Dispose()
        {
            // The minus before the pid makes kill signal the process group created by setsid,
            // taking the server down along with start.sh.
            Process.Start("kill", "-TERM -- -" + File.ReadAllText(Path.Combine(WebRoot, "start.pid")).Trim()).WaitForExit();
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up one parent at a time until a folder holding start.sh appears; TrimEnd lets
            // GetDirectoryName step up from a path that ends in a separator.
            while (!File.Exists(Path.Combine(dir, "start.sh")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }

        private static void CopyTree(string from, string to)
        {
            Directory.CreateDirectory(to);
            // Recursive copy; File.Copy throws if a target file already exists.
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from))
                CopyTree(dir, Path.Combine(to, Path.GetFileName(dir)));
        }
    }

    /// <summary>A browser's session: cookies kept, redirects followed and recorded.</summary>
    public class Browser
    {
        private readonly HttpClient client;

        public Browser(string baseUrl)
        {
            // The handler does not follow redirects, so Send can record each one; the
            // CookieContainer keeps the session across requests.
            var handler = new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() };
            client = new HttpClient(handler) { BaseAddress = new Uri(baseUrl), Timeout = TimeSpan.FromMinutes(3) };
        }

        public Page Get(string path)
        {
            return Send(new HttpRequestMessage(HttpMethod.Get, path));
        }

        /// <summary>Posts the form fields given as name, value, name, value...</summary>
        public Page Post(string path, params string[] fields)
        {
            return Send(new HttpRequestMessage(HttpMethod.Post, path) { Content = new FormUrlEncodedContent(Pairs(fields)) });
        }

        /// <summary>Posts a multipart form with one file.</summary>
        public Page PostFile(string path, string fileField, string fileName, string contentType, byte[] file, params string[] fields)
        {
            var content = new MultipartFormDataContent();
            foreach (var pair in Pairs(fields))
                content.Add(new StringContent(pair.Value), "\"" + pair.Key + "\"");
            var fileContent = new ByteArrayContent(file);
            fileContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentType);
            content.Add(fileContent, "\"" + fileField + "\"", "\"" + fileName + "\"");
            return Send(new HttpRequestMessage(HttpMethod.Post, path) { Content = content });
        }

        private static IEnumerable<KeyValuePair<string, string>> Pairs(string[] fields)
        {
            // Reads fields two at a time; an odd count throws when the last name has no value.
            for (int i = 0; i < fields.Length; i += 2)
                yield return new KeyValuePair<string, string>(fields[i], fields[i + 1]);
        }

        private Page Send(HttpRequestMessage request)
        {
            var redirects = new List<string>();
            // Blocking on Result keeps the tests synchronous; Timeout allows three minutes per
            // request.
            HttpResponseMessage response = client.SendAsync(request).Result;
            // Only 301 and 302 are followed, always with GET; any other status, 303 included, is
            // returned as is.
            while (response.StatusCode == HttpStatusCode.Found || response.StatusCode == HttpStatusCode.MovedPermanently)
            {
                // OriginalString keeps a relative Location as it was sent, and it then resolves
                // against BaseAddress.
                string location = response.Headers.Location.OriginalString;
                redirects.Add(location);
                response = client.GetAsync(location).Result;
            }
            // Path comes from the last request sent, so it names the page finally reached after
            // all redirects.
            return new Page
            {
                Status = response.StatusCode,
                Redirects = redirects,
                Path = response.RequestMessage.RequestUri.AbsolutePath,
                ContentType = response.Content.Headers.ContentType == null ? null : response.Content.Headers.ContentType.MediaType,
                Bytes = response.Content.ReadAsByteArrayAsync().Result
            };
        }
    }

    public class Page
    {
        public HttpStatusCode Status;
        public List<string> Redirects;
        public string Path;
        public string ContentType;
        public byte[] Bytes;

        /// <summary>The page's HTML as sent, entities not decoded.</summary>
        public string Html
        {
            get { return System.Text.Encoding.UTF8.GetString(Bytes); }
        }

        public string Body
        {
            // Decoded, so tests compare plain text with entities such as &lt; turned back into <;
            // Html shows the escaping itself.
            get { return WebUtility.HtmlDecode(System.Text.Encoding.UTF8.GetString(Bytes)); }
        }
    }
}
