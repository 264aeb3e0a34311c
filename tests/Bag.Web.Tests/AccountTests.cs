/*
 * xUnit tests that drive the account pages through Browser objects from the shared SiteFixture,
 * covering registration and its validation mail, login, password recovery, logout and the captcha
 * on every form. Each check that must not see an earlier session uses a new browser from
 * site.NewBrowser, and NewEmail gives each account a fresh address. Captcha answers come from
 * Browser.Captcha for the image's session key, the logged-in member is read back through
 * SessionValue.aspx, and site.Mails lists the mails sent to one address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Bag.Web.Tests
{
    [Collection("site")]
    public class AccountTests
    {
        private readonly SiteFixture site;

        public AccountTests(SiteFixture site)
        {
            this.site = site;
        }

        private static string NewEmail() => "a" + Guid.NewGuid().ToString("N").Substring(0, 10) + "@test.example";

        /// <summary>
        /// Empty text means no member in the session; the tests treat any non-empty text as logged
        /// in.
        /// </summary>
        private static string SessionUser(Browser b) => b.Get("/SessionValue.aspx?key=user").Html.Trim();

        // 验证码：图片存下的字符，wrong 时故意输错
        private static string Code(Browser b, string key, bool wrong) => b.Captcha(key) + (wrong ? "X" : "");

        /// <summary>
        /// Fetches a new form before each post so the captcha is read for that form. A wrong code
        /// fails even though X is in the image alphabet: the stored code has four characters and
        /// the input then has five.
        /// </summary>
        private static Browser Login(Browser b, string email, string pwd, bool wrong = false) =>
            b.Get("/User/Login.aspx").Click("btnLogin", ("TxtLoginUserId", email), ("TxtLoginPassword", pwd), ("TxtValCode", Code(b, "loginvc", wrong)));

        private static Browser Register(Browser b, string email, bool wrong = false) =>
            b.Get("/User/Register.aspx").Click("ImageButton1", ("txtEmail", email), ("txtName", "新会员"), ("txtPassWord", "abc123"),
                ("txtPassWordSecond", "abc123"), ("txtCode", Code(b, "RegVc", wrong)));

        [Fact]
        public void RegisterMailsLinkThatValidatesAndLogsIn()
        {
            string email = NewEmail();
            Browser b = Register(site.NewBrowser(), email);
            // Registration ends on RegisterEmail.aspx with the address in the query string, and
            // LblEmail shows it.
            Assert.EndsWith("/User/RegisterEmail.aspx?email=" + email, b.Url);
            Assert.Contains(email, b.Doc.QuerySelector("[id$=LblEmail]").TextContent);
            // The mail holds a link relative to /User/, so it is later opened as "/User/" plus the
            // match.
            string link = Regex.Match(site.Mails(email).Single(), @"RegisterValidate\.aspx\?email=[^'<]+&validate=\w+").Value;
            Assert.NotEmpty(link);
            // 未验证的账号不能登录，错误的链接不验证它
            Assert.Equal("验证失败。", site.NewBrowser().Get("/User/RegisterValidate.aspx?email=" + email + "&validate=x").Alert);
            Assert.Contains("用户名或密码错误", Login(site.NewBrowser(), email, "abc123").Alert);
            // Following the right link validates the account, lands on RegisterSucceed.aspx and
            // leaves the member in that browser's session.
            Browser v = site.NewBrowser().Get("/User/" + link);
            Assert.Contains("RegisterSucceed.aspx", v.Url);
            Assert.NotEmpty(SessionUser(v));
            // Once validated, the same password that failed before now logs in and reaches
            // default.aspx.
            Assert.Contains("default.aspx", Login(site.NewBrowser(), email, "abc123").Url, StringComparison.OrdinalIgnoreCase);
            // 已验证的账号：不带验证码的链接不登录
            Assert.Equal("验证失败。", site.NewBrowser().Get("/User/RegisterValidate.aspx?email=" + email).Alert);
        }

        [Fact]
        public void RegisterRejectsWrongCaptchaAndTakenEmail()
        {
            string email = NewEmail();
            Browser b = Register(site.NewBrowser(), email, true);
            // The wrong code stops registration before any mail goes out.
            Assert.Contains("验证码输入有误", b.Alert);
            Assert.Empty(site.Mails(email));
            // 验证码错时没有存下账号：同一邮箱仍可注册，再注册一次则被拒
            Assert.Contains("RegisterEmail.aspx", Register(b, email).Url);
            // A new browser with a right code is turned away for the taken email, and the address
            // still has just the one mail.
            b = Register(site.NewBrowser(), email);
            Assert.Contains("该邮箱已经注册", b.Alert);
            Assert.Single(site.Mails(email));
            // 验证邮件发不出（这里的邮件客户端不收非 ASCII 的用户名）时不说已发出
            Assert.Equal("注册失败。", Register(site.NewBrowser(), "测" + email).Alert);
        }

        [Fact]
        public void LoginNeedsRightPasswordAndCaptcha()
        {
            string email = site.NewBrowser().RegisterMember("pw7788");
            Browser b = site.NewBrowser().Get("/User/Login.aspx");
            string code = b.Captcha("loginvc");
            // This attempt fails on the password but still uses up the code, so the retry below
            // with the right password is refused for the captcha.
            Assert.Contains("用户名或密码错误", b.Click("btnLogin", ("TxtLoginUserId", email), ("TxtLoginPassword", "pw7789"), ("TxtValCode", code)).Alert);
            // 验证码只能用一次
            Assert.Contains("验证码输入有误", b.Click("btnLogin", ("TxtLoginUserId", email), ("TxtLoginPassword", "pw7788"), ("TxtValCode", code)).Alert);
            Assert.Empty(SessionUser(b));
            b = Login(b, email, "pw7788", true);
            Assert.Contains("验证码输入有误", b.Alert);
            Assert.Empty(SessionUser(b));
            b = Login(b, email, "pw7788");
            // Only the right password with a fresh, right code logs in.
            Assert.EndsWith("/default.aspx", b.Url, StringComparison.OrdinalIgnoreCase);
            Assert.NotEmpty(SessionUser(b));
        }

        [Fact]
        public void LoginRegisterHalfMailsAndValidatesAccount()
        {
            Browser b = site.NewBrowser();
            // RegisterMember leaves b logged in and mails a link whose validate part is 32 word
            // characters.
            string email = b.RegisterMember();
            Assert.NotEmpty(SessionUser(b));
            Assert.Matches(@"RegisterValidate\.aspx\?email=" + Regex.Escape(email) + @"&validate=\w{32}", site.Mails(email).Single());
            // 已经验证：另一个浏览器可登录
            Assert.NotEmpty(SessionUser(Login(site.NewBrowser(), email, "123456")));
            b = site.NewBrowser().Get("/User/Login.aspx");
            // The second form on Login.aspx, posted with btnReg and checked against the regvc key.
            var reg = new[] { ("TxtUserId", email), ("TxtUserName", "又一个"), ("TxtPassword", "654321"), ("TxtPassword2", "654321") };
            // The wrong code is refused first; with the right one the form reaches the
            // duplicate-email check, and no second mail is sent.
            Assert.Contains("验证码输入有误", b.Click("btnReg", reg.Append(("txtVal", Code(b, "regvc", true))).ToArray()).Alert);
            Assert.Contains("该邮箱已经注册", b.Click("btnReg", reg.Append(("txtVal", Code(b, "regvc", false))).ToArray()).Alert);
            Assert.Single(site.Mails(email));
        }

        [Fact]
        public void FormsWithNoCaptchaInTheSessionSayTheCodeIsWrong()
        {
            // 没有打开验证码图片，或会话已过期
            string Post(Browser b, string page, string button, params (string, string)[] values) => b.Get(page).Click(button, values).Alert;
            // No captcha image has been fetched in these browsers, so an empty code is refused on
            // every form; the pages word the message as 验证码输入有误 or 验证码错误.
            Assert.Contains("验证码输入有误", Post(site.NewBrowser(), "/User/Login.aspx", "btnLogin", ("TxtLoginUserId", NewEmail()), ("TxtValCode", "")));
            Assert.Contains("验证码输入有误", Post(site.NewBrowser(), "/User/Login.aspx", "btnReg", ("TxtUserId", NewEmail()), ("txtVal", "")));
            Assert.Contains("验证码输入有误", Post(site.NewBrowser(), "/User/Register.aspx", "ImageButton1", ("txtEmail", NewEmail()), ("txtCode", "")));
            Assert.Contains("验证码错误", Post(site.NewBrowser(), "/User/GetPassword.aspx", "ImageButton1", ("txtEmail", NewEmail()), ("txtValdate", "")));
            Assert.Contains("验证码错误", Post(site.NewBrowser(), "/Admin/Login.aspx", "btnLogin", ("txtUserId", "admin"), ("txtPassword", "admin"), ("txtValidateCode", "")));
            // The feedback form is posted by a member, so m registers first.
            Browser m = site.NewBrowser();
            m.RegisterMember();
            Assert.Contains("验证码输入有误", Post(m, "/User/FeedBack.aspx", "ImageButton1", ("txtTitle", "问"), ("txtValidate", "")));
        }

        [Fact]
        public void GetPasswordMailsPasswordOfKnownEmail()
        {
            // A random six-digit password, 100000 to 999999, lets the check below find this
            // account's own mail.
            string pwd = "pw" + new Random().Next(100000, 999999);
            string email = site.NewBrowser().RegisterMember(pwd);
            Browser b = site.NewBrowser().Get("/User/GetPassword.aspx");
            Assert.Contains("验证码错误", b.Click("ImageButton1", ("txtEmail", email), ("txtValdate", Code(b, "ValidateCodeWeb", true))).Alert);
            // Each post uses up the code, so a new one is read before every click.
            Assert.Contains("您注册时没有使用此邮箱地址", b.Click("ImageButton1", ("txtEmail", NewEmail()), ("txtValdate", b.Captcha("ValidateCodeWeb"))).Alert);
            Assert.Equal("邮件已经发送，请查收！", b.Click("ImageButton1", ("txtEmail", email), ("txtValdate", b.Captcha("ValidateCodeWeb"))).Alert);
            // 只有验证邮件和这封密码邮件
            List<string> mails = site.Mails(email);
            Assert.Equal(2, mails.Count);
            Assert.Contains(mails, m => m.Contains(pwd));
        }

        [Fact]
        public void LoginOutEndsSessionAndReturnsToReferrerOrHome()
        {
            Browser b = site.NewBrowser();
            b.RegisterMember();
            // Login.aspx is opened first so LoginOut.aspx returns to it; a new browser opening
            // LoginOut.aspx directly ends at default.aspx.
            b.Get("/User/Login.aspx").Get("/User/LoginOut.aspx");
            Assert.EndsWith("/User/Login.aspx", b.Url);
            Assert.Empty(SessionUser(b));
            Assert.EndsWith("/default.aspx", site.NewBrowser().Get("/User/LoginOut.aspx").Url, StringComparison.OrdinalIgnoreCase);
        }
    }
}
