/*
 * Runs one copy of the web site for the test collection and gives tests a Browser that acts as a
 * Web Forms client. SiteFixture copies web/ to a temporary folder without App_Data, starts
 * start.sh on a free local port, waits until index.aspx answers, and runs SQL on the site's SQLite
 * file through the sqlite3 tool. Disposal kills the server and deletes the copy. Browser keeps
 * cookies, follows redirects, and records the final path and HTML of each response. It posts the
 * current page back with that page's hidden fields, which is why tests restore Html to repost an
 * earlier form. CheckCode recovers the admin check code by redrawing every candidate.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Xunit;

namespace ZenmeNo.Tests
{
    /// <summary>Starts the site through start.sh on a free port, in a copy of web/ with a fresh database.</summary>
    public class SiteFixture : IDisposable
    {
        public readonly string Root, Db, Site;
        readonly Process server;

        public SiteFixture()
        {
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(repo, "ZenmeNo.csproj"))) repo = Path.GetDirectoryName(repo);
            string site = Site = Path.Combine(Path.GetTempPath(), "zenmeno-" + Guid.NewGuid().ToString("N"));
            Run("cp", "-r " + Path.Combine(repo, "web") + " " + site);
            // The copy starts without App_Data, so the site gets a fresh database. Db points to
            // the file inside that folder.
            Run("rm", "-rf " + Path.Combine(site, "App_Data"));
            Db = Path.Combine(site, "App_Data", "ZenmeNo.db");
            // Binding to port 0 lets the OS choose a free port, which is read and then released
            // for the server to use.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            server = Process.Start(new ProcessStartInfo("bash", Path.Combine(repo, "start.sh") + " " + site + " " + port) { UseShellExecute = false });
            Root = "http://127.0.0.1:" + port + "/";
            // Polls every 500 ms. The filter catches failures while i < 120, so after 120 failed
            // tries, about a minute, the 121st failure propagates and the fixture fails.
            for (int i = 0; ; i++)
            {
                try { new Browser(Root).Get("index.aspx"); break; }
                catch (Exception) when (i < 120) { Thread.Sleep(500); }
            }
        }

        public static string Run(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true });
            // Output is read to the end before WaitForExit, so a child writing more than the pipe
            // buffer cannot block forever.
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output.Trim();
        }

        /// <summary>Runs SQL on the site's database, as the bank's systems load it.</summary>
        public string Sql(string sql)
        {
            // The SQL goes through a file and sqlite3's .read command, so multi-statement scripts
            // with quotes and line breaks never pass through the argument string. The result is
            // whatever sqlite3 prints, trimmed, such as a single selected value.
            File.WriteAllText(Db + ".sql", sql);
            return Run("sqlite3", Db + " \".read " + Db + ".sql\"");
        }

        public void Dispose()
        {
            Run("kill", server.Id.ToString());
            server.WaitForExit(10000);
            Run("rm", "-rf " + Site);
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture> { }

    /// <summary>A browser: keeps its cookies, follows redirects, posts a Web Forms page back.</summary>
    public class Browser
    {
        readonly HttpClient http;
        readonly string root;
        public string Path, Html;

        public Browser(string root)
        {
            this.root = root;
            // The handler's own cookie container carries the session across requests, and
            // HttpClient follows redirects by default.
            http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
        }

        string Read(HttpResponseMessage response)
        {
            // Html is set before the status check. After an error, the body stays in Html and in
            // the exception message, while Path keeps its previous value.
            Html = response.Content.ReadAsStringAsync().Result;
            if (!response.IsSuccessStatusCode) throw new Exception((int)response.StatusCode + " " + Html);
            // After redirects, RequestMessage holds the final URI, so Path is where the redirects
            // ended, without the leading slash.
            Path = response.RequestMessage.RequestUri.PathAndQuery.TrimStart('/');
            return Html;
        }

        public string Get(string path)
        {
            return Read(http.GetAsync(root + path).Result);
        }

        public byte[] Bytes(string path)
        {
            return http.GetByteArrayAsync(root + path).Result;
        }

        /// <summary>Posts the page shown back to itself: its hidden fields, then the given names and values.</summary>
        public string Post(params string[] namesAndValues)
        {
            // Collects only hidden inputs rendered with type, name, id and value in that order,
            // and HTML-decodes their values. The given pairs then add or override fields, and the
            // form is sent to the current Path.
            var fields = Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
                .Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => HttpUtility.HtmlDecode(m.Groups[2].Value));
            for (int i = 0; i < namesAndValues.Length; i += 2) fields[namesAndValues[i]] = namesAndValues[i + 1];
            return Read(http.PostAsync(root + Path, new FormUrlEncodedContent(fields)).Result);
        }

        /// <summary>Follows a grid's page link: the __doPostBack target whose text is the page number.</summary>
        public string PostBackLink(string text)
        {
            // The link renders its __doPostBack call HTML-escaped, with quotes as &#39; and '$' as
            // &#36;, so the target is decoded before it is posted as __EVENTTARGET.
            string target = Regex.Match(Html, "__doPostBack\\(&#39;([^&]+)&#39;,&#39;&#39;\\)\">" + text + "<").Groups[1].Value;
            return Post("__EVENTTARGET", target.Replace("&#36;", "$"), "__EVENTARGUMENT", "");
        }

        /// <summary>Reads the admin check code: draws every four-digit code as imagecome.aspx does and finds the served image.</summary>
        public string CheckCode()
        {
            byte[] served = Bytes("AboutAdmin/imagecome.aspx");
            // Tries codes 0000 to 9999, rendering each as a GIF and comparing its bytes with the
            // served image. A match needs Draw's output to be byte-identical to the page's image.
            for (int n = 0; n < 10000; n++)
            {
                string code = n.ToString("0000");
                if (Draw(code).SequenceEqual(served)) return code;
            }
            throw new Exception("no check code matches the image");
        }

        static byte[] Draw(string CheckCode)
        {
            Font font = new Font("宋体", 11, FontStyle.Bold);
            // Each character gets 10 pixels of width and the image is 15 pixels high, with dark
            // red text drawn at 2,2 on white.
            Bitmap image = new Bitmap(10 * CheckCode.Length, 15, PixelFormat.Format32bppArgb);
            Graphics graphics = Graphics.FromImage(image);
            graphics.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, 10 * CheckCode.Length, 15));
            graphics.DrawString(CheckCode, font, new SolidBrush(Color.DarkRed), new PointF(2, 2));
            MemoryStream stream = new MemoryStream();
            image.Save(stream, ImageFormat.Gif);
            graphics.Dispose();
            image.Dispose();
            return stream.ToArray();
        }
    }
}
