/*
 * Starts a private copy of the web site for the tests and drives it over HTTP with a
 * cookie-keeping client that reads pages with AngleSharp. SiteFixture copies the src tree into a
 * temp folder and adds a page that echoes a Session entry. It puts test keys into web.config, runs
 * start.sh on a free port, and waits until the site answers. Browser keeps the current Url, Html
 * and Doc after every request. Form, Click, ClickLink and PostBack rebuild the current page's form
 * the way a browser would, so each step works on whatever page the previous step left.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using AngleSharp.Dom;
using AngleSharp.Html.Parser;
using Xunit;

namespace Bag.Web.Tests
{
    /// <summary>
    /// 把编译好的 src/ 复制到临时目录，用 start.sh 在空闲端口启动（新数据库、独立的邮件目录），测试结束后停止。
    /// </summary>
    public sealed class SiteFixture : IDisposable
    {
        public string Root { get; }
        public string BaseUrl { get; }
        public string MailDir { get; }
        private readonly Process process;

        public SiteFixture()
        {
            // Walks up from the test binary's folder until it reaches the folder that holds
            // start.sh; that folder is then used as the repository root for src and the script.
            string repo = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(repo, "start.sh")))
                repo = Path.GetDirectoryName(repo);
            Root = Path.Combine(Path.GetTempPath(), "bagsite-" + Guid.NewGuid().ToString("N"));
            Copy(Path.Combine(repo, "src"), Root);
            // 仅供测试：读出验证码在 Session 中的值
            File.WriteAllText(Path.Combine(Root, "SessionValue.aspx"), "<%@ Page Language=\"C#\" EnableSessionState=\"True\" %><%= Session[Request[\"key\"]] %>");
            // 网银通知的密钥取自 web.config：换成测试的值
            string config = Path.Combine(Root, "web.config");
            // The gateway key is replaced first, so the shorter placeholder name still matches its
            // own text when the second replacement runs.
            File.WriteAllText(config, File.ReadAllText(config).Replace("YOUR_GATEWAY_MD5_KEY", "return-key").Replace("YOUR_MD5_KEY", "notice-key"));
            MailDir = Path.Combine(Root, "mail");
            // Two separate ports are taken: one for the site's HTTP URL and one handed to start.sh
            // through FCGI_PORT.
            int port = FreePort(), fcgiPort = FreePort();
            BaseUrl = "http://127.0.0.1:" + port + "/";
            ProcessStartInfo psi = new ProcessStartInfo("bash", $"\"{Path.Combine(repo, "start.sh")}\" \"{Root}\" {port}")
            { RedirectStandardOutput = true, RedirectStandardError = true };
            psi.Environment["FCGI_PORT"] = fcgiPort.ToString();
            psi.Environment["MAIL_DIR"] = MailDir;
            process = Process.Start(psi);
            using HttpClient client = new HttpClient();
            // Polls robots.txt every 500 ms for up to three minutes. A connection that is refused
            // raises an AggregateException from .Result and is ignored; a BadGateway reply means
            // the front server is up but the application behind it is not, so polling goes on. Any
            // other status counts as started.
            for (DateTime end = DateTime.Now.AddMinutes(3); ; System.Threading.Thread.Sleep(500))
            {
                try
                {
                    if (client.GetAsync(BaseUrl + "robots.txt").Result.StatusCode != HttpStatusCode.BadGateway)
                        break;
                }
                catch (AggregateException) { }
                if (DateTime.Now > end)
                    throw new TimeoutException("site did not start");
            }
        }

        /// <summary>
        /// Recursive copy that leaves out .db files and the obj and Mail folders, so each run
        /// starts without the database files found in src.
        /// </summary>
        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                if (!file.EndsWith(".db"))
                    File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from))
                if (Path.GetFileName(dir) != "obj" && Path.GetFileName(dir) != "Mail")
                    Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }

        /// <summary>
        /// Binding to port 0 lets the OS pick a free loopback port, which is read back and released
        /// again for the site to use.
        /// </summary>
        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// 邮件替身收到的、发往 email 的邮件正文（base64 已解码）
        /// </summary>
        public List<string> Mails(string email)
        {
            // Reads every file in the mail folder's new subfolder and keeps those whose text has
            // an "X-RcptTo: " line for this address. The body is the text after the first blank
            // line, up to any second one. It is decoded with UTF-8 when the headers declare base64
            // transfer encoding. Returns an empty list when the folder doesn't exist yet.
            string dir = Path.Combine(MailDir, "new");
            return (Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0]).Select(File.ReadAllText).Where(m => m.Contains("X-RcptTo: " + email)).Select(m =>
            {
                string body = Regex.Split(m, @"\r?\n\r?\n")[1];
                return m.Contains("Transfer-Encoding: base64") ? Encoding.UTF8.GetString(Convert.FromBase64String(body)) : body;
            }).ToList();
        }

        public Browser NewBrowser()
        {
            return new Browser(BaseUrl, this);
        }

        public void Dispose()
        {
            // Kill(true) ends the whole process tree that bash started, not just the shell. The
            // wait makes sure no server still holds files in Root before the folder is deleted.
            process.Kill(true);
            process.WaitForExit();
            Directory.Delete(Root, true);
        }
    }

    /// <summary>
    /// Every test class marked [Collection("site")] shares one SiteFixture, so the site is started
    /// once for all of them, and xUnit runs those classes one after another.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture> { }

    /// <summary>
    /// 一个带 Cookie 的浏览器：打开页面，回发当前页面的表单，读出页面注册的 alert。
    /// </summary>
    public class Browser
    {
        private readonly string baseUrl;
        private readonly SiteFixture site;
        /// <summary>
        /// The handler sends and keeps cookies here, which carries the ASP.NET session across
        /// requests. ExpireSession also works on this container.
        /// </summary>
        private readonly CookieContainer cookies = new CookieContainer();
        private readonly HttpClient client;
        /// <summary>
        /// Null until the first request. It then holds the address the last response came from,
        /// after any redirects the handler followed.
        /// </summary>
        public string Url { get; private set; }
        public string Html { get; private set; }
        public IDocument Doc { get; private set; }

        public Browser(string baseUrl, SiteFixture site)
        {
            this.baseUrl = baseUrl;
            this.site = site;
            client = new HttpClient(new HttpClientHandler { CookieContainer = cookies });
        }

        /// <summary>
        /// 页面注册的第一个 alert 的文字，没有时为 null
        /// </summary>
        public string Alert
        {
            get
            {
                // Finds the first alert('...') in the page, allowing escaped characters inside the
                // quotes, and unescapes the text. For example alert('a\'b') gives a'b.
                Match m = Regex.Match(Html, @"alert\('((?:[^'\\]|\\.)*)'\)");
                return m.Success ? Regex.Unescape(m.Groups[1].Value) : null;
            }
        }

        public Browser Get(string url)
        {
            // Relative URLs are resolved against the current page, or against the site root before
            // the first request. A path starting with "/" always goes from the site root.
            return Send(new HttpRequestMessage(HttpMethod.Get, new Uri(new Uri(Url ?? baseUrl), url)));
        }

        private Browser Send(HttpRequestMessage request)
        {
            // Sends the current page as Referer, as a browser would when following a link or
            // posting a form.
            if (Url != null)
                request.Headers.Referrer = new Uri(Url);
            HttpResponseMessage response = client.SendAsync(request).Result;
            Url = response.RequestMessage.RequestUri.ToString();
            Html = response.Content.ReadAsStringAsync().Result;
            Doc = new HtmlParser().ParseDocument(Html);
            return this;
        }

        /// <summary>
        /// 会话过期：丢掉 Cookie，当前页面不变
        /// </summary>
        public void ExpireSession()
        {
            // Marking the cookies expired makes the container stop sending them, so the next
            // request starts a new session. Url, Html and Doc still show the old page for the next
            // Click or ClickLink.
            foreach (Cookie cookie in cookies.GetCookies(new Uri(baseUrl)))
                cookie.Expired = true;
        }

        /// <summary>
        /// 读出验证码：取验证码图片，再从测试页读出它存入 Session 的字符
        /// </summary>
        public string Captcha(string key)
        {
            // The image is requested first on the same cookies. SessionValue.aspx then returns
            // Session[key] for this session, trimmed of surrounding whitespace.
            HttpResponseMessage image = client.GetAsync(baseUrl + "ValidateCode.ashx?key=" + key).Result;
            Assert.Equal("image/png", image.Content.Headers.ContentType.MediaType);
            return client.GetAsync(baseUrl + "SessionValue.aspx?key=" + key).Result.Content.ReadAsStringAsync().Result.Trim();
        }

        /// <summary>
        /// 在登录页注册一个新会员，打开邮件中的验证链接后即已登录，返回其邮箱
        /// </summary>
        public string RegisterMember(string password = "123456")
        {
            // A random 10-hex-character local part makes each member unique across tests sharing
            // the site. The display name then takes the first four of those characters.
            string email = "m" + Guid.NewGuid().ToString("N").Substring(0, 10) + "@test.example";
            Get("/User/Login.aspx");
            Click("btnReg", ("TxtUserId", email), ("TxtUserName", "会员" + email.Substring(1, 4)), ("TxtPassword", password),
                ("TxtPassword2", password), ("txtVal", Captcha("regvc")));
            // 转到的页面不带验证码
            Assert.EndsWith("/User/RegisterEmail.aspx?email=" + email, Url);
            // Single() asserts that exactly one mail reached this address. The validation link is
            // cut out of the body by the regex and opened relative to /User/.
            Get("/User/" + Regex.Match(site.Mails(email).Single(), @"RegisterValidate\.aspx\?email=[^'<]+&validate=\w+").Value);
            Assert.Contains("注册成功", Html);
            return email;
        }

        /// <summary>
        /// 新会员下单：商品放入购物车，填新收货地址（广东省 广州市 天河区），货到付款提交，返回订单 id
        /// </summary>
        public string PlaceOrder(params int[] bagIds)
        {
            // Each AddCart request adds one item to the session cart, so a repeated id ends up in
            // one line with a higher quantity.
            foreach (int id in bagIds)
                Get("/AddCart.aspx?id=" + id);
            Get("/Consignee.aspx");
            // Province is posted back before city, and each postback picks value "1" and reloads
            // the page. ddlVilliage can then be set in the next Click, once the city postback has
            // filled it.
            foreach (string list in new[] { "ddlProvince", "ddlCity" })
                PostBack(Field(list).GetAttribute("name"), "", (list, "1"));
            // The first ImageButton1 submits the address. The second one is on the page that
            // follows, where RadioButton2 of the ship group picks the payment choice.
            Click("ImageButton1", ("TextBox1", "收货人"), ("ddlVilliage", "1"), ("TextBox2", "1号"), ("TextBox3", "510000"), ("TextBox4", "13800000000"));
            Click("ImageButton1", ("ship", "RadioButton2"));
            // Takes the orderID query value from the final URL, or an empty string if the URL has
            // none.
            return Regex.Match(Url, @"orderID=(\d+)").Groups[1].Value;
        }

        /// <summary>
        /// 以初始管理员 admin 登录后台
        /// </summary>
        public Browser LoginAdmin()
        {
            Get("/Admin/Login.aspx");
            return Click("btnLogin", ("txtUserId", "admin"), ("txtPassword", "admin"), ("txtValidateCode", Captcha("ValidateCode")));
        }

        /// <summary>
        /// 名字为 id 或以 $id 结尾的表单项
        /// </summary>
        public IElement Field(string id)
        {
            // ASP.NET prefixes control names with their naming containers. "TextBox1" therefore
            // matches "ctl00$CphContent$TextBox1", and where several rows repeat a control, the
            // first one in the page wins. Returns null when nothing matches.
            return Doc.QuerySelectorAll("input,select,textarea").FirstOrDefault(e => e.GetAttribute("name") == id || (e.GetAttribute("name") ?? "").EndsWith("$" + id));
        }

        /// <summary>
        /// 下拉框选中项的文字
        /// </summary>
        public string Selected(string list)
        {
            return Field(list).QuerySelector("option[selected]")?.TextContent;
        }

        /// <summary>
        /// 点击按钮（submit 或 image，名字以 $button 结尾）回发表单，values 按名字结尾填写
        /// </summary>
        public Browser Click(string button, params (string, string)[] values)
        {
            IElement b = Field(button);
            Assert.True(b != null, "no button " + button + " in " + Url);
            var form = Form(values);
            string name = b.GetAttribute("name");
            // An image button sends its click as name.x and name.y coordinates instead of a
            // name=value pair. Form leaves out every button, so only the clicked one is posted.
            if (b.GetAttribute("type") == "image")
            {
                form.Add((name + ".x", "1"));
                form.Add((name + ".y", "1"));
            }
            else
                form.Add((name, b.GetAttribute("value") ?? ""));
            return Post(form, null);
        }

        /// <summary>
        /// 点击一个以 __doPostBack 回发的链接（链接文字或目标名字的结尾）
        /// </summary>
        public Browser ClickLink(string textOrTarget, int index = 0, params (string, string)[] values)
        {
            // 链接的前两个引号内的值：回发目标和参数
            var links = Doc.QuerySelectorAll("a[href*='PostBack']").Select(a => (a.TextContent.Trim(),
                Regex.Matches(a.GetAttribute("href"), "\"([^\"]*)\"|'([^']*)'").Select(m => m.Groups[1].Value + m.Groups[2].Value).ToList()))
                .Where(l => l.Item1 == textOrTarget || l.Item2[0].EndsWith(textOrTarget)).ToList();
            Assert.True(links.Count > index, "no link " + textOrTarget + " in " + Url);
            return PostBack(links[index].Item2[0], links[index].Item2.Count > 1 ? links[index].Item2[1] : "", values);
        }

        /// <summary>
        /// 以 __EVENTTARGET / __EVENTARGUMENT 回发（LinkButton、AutoPostBack 下拉框、分页）
        /// </summary>
        public Browser PostBack(string target, string argument, params (string, string)[] values)
        {
            // The event fields go in through the same override path as user values, so they
            // replace the page's hidden __EVENTTARGET and __EVENTARGUMENT instead of being posted
            // twice.
            var form = Form(values.Concat(new[] { ("__EVENTTARGET", target), ("__EVENTARGUMENT", argument) }).ToArray());
            return Post(form, null);
        }

        private List<(string, string)> Form((string, string)[] values)
        {
            var form = new List<(string, string)>();
            // Posts named fields the way a browser would. Buttons and file inputs are left out,
            // and so are checkboxes and radios without a checked attribute. A select posts its
            // selected option, or else its first option. A checked checkbox without a value posts
            // "on".
            foreach (IElement e in Doc.QuerySelectorAll("form input,form select,form textarea"))
            {
                string name = e.GetAttribute("name"), type = e.GetAttribute("type") ?? "";
                if (name == null || type == "submit" || type == "image" || type == "file" || type == "button"
                    || ((type == "checkbox" || type == "radio") && !e.HasAttribute("checked")))
                    continue;
                string value = e.TagName == "SELECT" ? (e.QuerySelector("option[selected]") ?? e.QuerySelector("option"))?.GetAttribute("value") ?? ""
                    : e.TagName == "TEXTAREA" ? e.TextContent : e.GetAttribute("value") ?? (type == "checkbox" ? "on" : "");
                form.Add((name, value));
            }
            // Each override key is resolved to a full field name through Field, or used as given
            // when no field matches. Earlier entries with that name are removed, so a value posted
            // by the page is replaced rather than sent twice.
            foreach (var (key, value) in values)
            {
                IElement e = Field(key);
                string name = e == null ? key : e.GetAttribute("name");
                form.RemoveAll(f => f.Item1 == name);
                form.Add((name, value));
            }
            return form;
        }

        /// <summary>
        /// 回发表单，files 为上传的文件（表单项名字结尾、文件名、内容类型、内容）
        /// </summary>
        public Browser Post(List<(string, string)> form, (string field, string fileName, string type, byte[] data)[] files)
        {
            // The form's action is resolved against the current URL. With no action attribute the
            // page posts back to itself.
            Uri action = new Uri(new Uri(Url), Doc.QuerySelector("form").GetAttribute("action") ?? Url);
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, action);
            if (files == null)
                request.Content = new FormUrlEncodedContent(form.Select(f => new KeyValuePair<string, string>(f.Item1, f.Item2)));
            else
            {
                MultipartFormDataContent content = new MultipartFormDataContent();
                foreach (var (name, value) in form)
                    content.Add(new StringContent(value), name);
                foreach (var f in files)
                {
                    ByteArrayContent file = new ByteArrayContent(f.data);
                    file.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(f.type);
                    // The multipart part name is the full name of the page field whose name ends
                    // with f.field, so the server binds the file to that upload control.
                    content.Add(file, Field(f.field).GetAttribute("name"), f.fileName);
                }
                request.Content = content;
            }
            return Send(request);
        }

        /// <summary>
        /// 点击按钮并上传文件
        /// </summary>
        public Browser Upload(string button, (string field, string fileName, string type, byte[] data) file, params (string, string)[] values)
        {
            var form = Form(values);
            // The clicked button is posted as name=value, which matches a submit button rather
            // than an image button.
            form.Add((Field(button).GetAttribute("name"), Field(button).GetAttribute("value") ?? ""));
            return Post(form, new[] { file });
        }
    }
}
