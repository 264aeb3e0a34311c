/*
 * Drives the admin order pages of the shared site from start to finish. A helper registers a fresh
 * member and checks out several orders. Each test then logs in as admin and works on those orders
 * through search, state tabs, paging, deletion, the order detail page and remarks, and also covers
 * the feedback, password and member pages. Order rows are found by their Remarks.aspx link, and
 * row buttons are posted by the name attribute the grid gave them. The password test restores the
 * original password in a finally block, so the shared site keeps the password it started with.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using AngleSharp.Dom;
using Xunit;

namespace Bag.Web.Tests
{
    [Collection("site")]
    public class AdminOrderTests
    {
        private readonly SiteFixture site;

        public AdminOrderTests(SiteFixture site)
        {
            this.site = site;
        }

        // 新会员下 n 张订单（第一张转账支付），返回会员名、收货人和订单 id
        private (string, string, string[]) Orders(int n, int qty = 1)
        {
            Browser m = site.NewBrowser();
            // The member name is four characters of the string RegisterMember returns. The
            // consignee gets eight random hex digits, so searching by it matches only the orders
            // from this call.
            string name = "会员" + m.RegisterMember().Substring(1, 4), con = "收" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var ids = new string[n];
            // Order i holds product i+1, so with n = 6 the orders cover products 1 to 6, each
            // added qty times to the cart.
            for (int i = 0; i < n; i++)
            {
                for (int q = 0; q < qty; q++)
                    m.Get("/AddCart.aspx?id=" + (i + 1));
                m.Get("/Consignee.aspx");
                // Only the first order enters a new address. Each dropdown postback refills the
                // next list, the first click saves the address and lands on delivery, and the next
                // two clicks take the default shipping and submit on the payment page, giving a
                // transfer order.
                if (i == 0)
                {
                    foreach (string d in new[] { "ddlProvince", "ddlCity" })
                        m.PostBack(m.Field(d).GetAttribute("name"), "", (d, "1"));
                    m.Click("ImageButton1", ("TextBox1", con), ("ddlVilliage", "1"), ("TextBox2", "1号"), ("TextBox3", "510"), ("TextBox4", "138"));
                    m.Click("ImageButton1").Click("ImageButton1");
                }
                else
                    m.ClickLink("选择").Click("ImageButton1", ("ship", "RadioButton2"));
                // Both checkout paths end on a page whose URL carries orderID, and the id is read
                // from there.
                ids[i] = Regex.Match(m.Url, @"orderID=(\d+)").Groups[1].Value;
            }
            return (name, con, ids);
        }

        /// <summary>
        /// Ids come back in grid order, which on SelOrder.aspx puts the newest order first.
        /// </summary>
        private static string[] Ids(Browser b) => Regex.Matches(b.Html, @"Remarks\.aspx\?id=(\d+)").Select(x => x.Groups[1].Value).ToArray();

        private static IElement Row(Browser b, string id) => b.Doc.QuerySelector($"a[href='Remarks.aspx?id={id}']").Closest("tr");

        /// <summary>
        /// Control names end with the control ID, so a suffix match on bt finds that row's button
        /// or checkbox and returns the full name to post.
        /// </summary>
        private static string Btn(Browser b, string id, string bt) => Row(b, id).QuerySelector($"input[name$='{bt}']").GetAttribute("name");

        private Browser Login(string pwd)
        {
            Browser b = site.NewBrowser().Get("/Admin/Login.aspx");
            return b.Click("btnLogin", ("txtUserId", "admin"), ("txtPassword", pwd), ("txtValidateCode", b.Captcha("ValidateCode")));
        }

        [Fact]
        public void SelOrderFiltersTabsStatesDeletesAndPages()
        {
            var (name, con, ids) = Orders(6);
            Browser a = site.NewBrowser().LoginAdmin().Get("/Admin/SelOrder.aspx");
            // The unfiltered list also holds other members' orders, so only the first two rows are
            // compared.
            Assert.Equal(new[] { ids[5], ids[4] }, Ids(a).Take(2));
            // Reads the number in parentheses after each State tab, in page order.
            Func<int[]> counts = () => Regex.Matches(a.Html, @"State\d""[^>]*>\((\d+)\)").Select(x => int.Parse(x.Groups[1].Value)).ToArray();
            int[] before = counts();
            string num = Row(a, ids[0]).Children[1].TextContent;
            // Fields keep their posted values between searches, so each call blanks the fields the
            // previous call set.
            string[] F(params (string, string)[] v) => Ids(a.Click("Button1", v));
            // Intersect drops other members' orders that also match the name and keeps the grid's
            // newest-first order.
            Assert.Equal(ids.AsEnumerable().Reverse(), F(("tbUserName", name)).Intersect(ids));
            Assert.Equal(new[] { ids[0] }, F(("tbUserName", ""), ("tbOrderNum", num)));
            Assert.Equal(new[] { ids[0] }, F(("tbOrderNum", ""), ("tbUserName", ""), ("tbConName", con), ("ddlPayment", "转账支付")));
            string day = DateTime.Now.ToString("yyyy-MM-dd"), next = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
            // The consignee filter is still set, so this counts this member's six orders placed
            // today, all of them in state 1.
            Assert.Equal(6, F(("ddlPayment", "未选择"), ("ddlOrderState", "1"), ("tbStartTime", day), ("tbEndTime", next)).Length);
            Assert.Empty(F(("tbStartTime", next), ("tbEndTime", "")));
            // With 5 rows per page and the six filtered orders, page 1 holds five orders and page
            // 2 only the oldest, ids[0].
            Assert.Equal(5, F(("tbStartTime", ""), ("ddlOrderState", "0"), ("ddlPager", "5")).Length);
            string grid = "ctl00$content$GridView1";
            Assert.Equal(new[] { ids[0] }, Ids(a.PostBack(grid, "Page$2")));
            a.PostBack(grid, "Page$1");
            // ids[1] is moved twice (配货中, then 已支付), and ids[2] and ids[3] are moved once each.
            foreach (var (i, bt, st) in new[] { (1, "btph", "配货中"), (1, "btqr", "已支付"), (2, "btfh", "已发货"), (3, "btjy", "已完成") })
                Assert.Equal($"已更改订单状态为{st}！", a.Click(Btn(a, ids[i], bt)).Alert);
            // Per-tab differences against the snapshot: tab 0 is unchanged, tab 1 drops by one,
            // and tabs 2 to 5 each rise by one.
            Assert.Equal(new[] { 0, -1, 1, 1, 1, 1, 0, 0 }, counts().Zip(before, (x, y) => x - y));
            // Tab 4 now lists ids[1] alone.
            Assert.Equal(new[] { ids[1] }, Ids(a.Click("btOrderState4")));
            a.Click("btOrderState0");
            // The order number is read before the deletion so the new order below can be compared
            // with it.
            string fifth = Row(a, ids[4]).Children[1].TextContent;
            // Both rows' checkboxes are posted as "on" together with the delete link, which
            // removes the two newest orders.
            Assert.Equal("删除成功！", a.ClickLink("删除所选", 0, (Btn(a, ids[4], "CheckBox1"), "on"), (Btn(a, ids[5], "CheckBox1"), "on")).Alert);
            Assert.Equal(ids.Take(4).Reverse(), Ids(a));
            // 删掉最新的两张订单后，新订单不得用第五张的号码（否则会带上它的明细）
            Browser m = site.NewBrowser();
            m.RegisterMember();
            m.PlaceOrder(1);
            Assert.NotEqual(fifth, m.Doc.QuerySelector("span[id$=Label1]").TextContent);
        }

        [Fact]
        public void OrderInfoShowsTheOrderAndRemarksAreSaved()
        {
            // One order holding two units of product 1, paid by transfer.
            var (_, con, ids) = Orders(1, 2);
            Browser a = site.NewBrowser().LoginAdmin().Get("/Admin/SelOrder.aspx");
            a.Click(Btn(a, ids[0], "btck"));
            Assert.EndsWith("/Admin/OrderInfo.aspx?id=" + ids[0], a.Url);
            Assert.Contains(con, a.Html);
            Assert.Contains("经典牛皮公文包", a.Html);
            // 798.00 is two of product 1 at 399.00, the same unit price behind the 997.00 checkout
            // total in CheckoutTests. Label3 shows 0.00 for this order.
            Assert.Equal(new[] { "2.4", "798.00", "0.00", "798.00" }, new[] { 1, 2, 3, 4 }.Select(i => a.Doc.QuerySelector("[id$=Label" + i + "]").TextContent));
            a.Get("/Admin/Remarks.aspx?id=" + ids[0]);
            Assert.Equal("修改备注成功！", a.ClickLink("lbRemarks", 0, ("TextArea1", "加急")).Alert);
            Assert.Contains("加急", a.Get("/Admin/OrderInfo.aspx?id=" + ids[0]).Html);
        }

        [Fact]
        public void FeedBackListCutsLongTextAndInfoShowsOne()
        {
            // The 34-character title and the 40-character content are both longer than the cut-off
            // lengths the list uses.
            string title = "留言" + Guid.NewGuid().ToString("N"), content = new string('长', 40);
            Browser m = site.NewBrowser();
            m.RegisterMember();
            m.Get("/User/FeedBack.aspx");
            m.Click("ImageButton1", ("txtTitle", title), ("txtContent", content), ("txtValidate", m.Captcha("validate")));
            Browser a = site.NewBrowser().LoginAdmin().Get("/Admin/FeedBack.aspx");
            // The list shows the first 15 title characters followed by "...", and the content cut
            // to 30 characters the same way.
            IElement row = a.Doc.QuerySelectorAll("tr").First(r => r.TextContent.Contains(title.Substring(0, 15) + "..."));
            Assert.Contains(content.Substring(0, 30) + "...", row.TextContent);
            a.Get(row.QuerySelector("a[href^='FeedBackInfo.aspx?id=']").GetAttribute("href"));
            Assert.Equal(title, a.Field("txtTitle").GetAttribute("value"));
            Assert.Equal(content, a.Field("txtContent").TextContent.Trim());
            // An id with no feedback sends the admin back to the list.
            Assert.EndsWith("/Admin/FeedBack.aspx", a.Get("/Admin/FeedBackInfo.aspx?id=999999").Url);
        }

        [Fact]
        public void AdminPasswordChangesOnlyWithTheOldOne()
        {
            Browser a = site.NewBrowser().LoginAdmin().Get("/Admin/AdminDetails.aspx");
            (string, string)[] pw(string old, string pwd) => new[] { ("TxtOldPassword", old), ("TxtPassword", pwd), ("TxtPassword2", pwd) };
            // A wrong old password only raises an alert and leaves the password as it was.
            Assert.Equal("您输入的原始密码不正确。", a.Click("btnSave", pw("bad", "pw2")).Alert);
            try
            {
                Assert.Equal("修改成功！", a.Click("btnSave", pw("admin", "pw2")).Alert);
                // A fresh browser logging in with the new password lands on the admin frameset
                // URL.
                Assert.EndsWith("/admin/", Login("pw2").Url);
            }
            finally
            {
                // Runs even after a failed assertion, so the password goes back to admin for the
                // other tests on the same site.
                a.Get("/Admin/AdminDetails.aspx").Click("btnSave", pw("pw2", "admin"));
            }
        }

        [Fact]
        public void UserDetailsShowsAndSavesAMember()
        {
            string email = site.NewBrowser().RegisterMember();
            Browser a = site.NewBrowser().LoginAdmin();
            int id = 1;
            // Member ids are not known, so detail pages are scanned from 1 until the email
            // matches. The ?. operator turns a page without TxtEmail into a null that never
            // matches, and the assert stops the scan at 1000.
            while (a.Get("/Admin/UserDetails.aspx?id=" + id).Field("TxtEmail")?.GetAttribute("value") != email)
                Assert.True(++id < 1000);
            Assert.Equal("修改成功！", a.Click("btnSave", ("TxtTrueName", "王明"), ("sex", "RdoMale")).Alert);
            a.Get("/Admin/UserDetails.aspx?id=" + id);
            Assert.Equal("王明", a.Field("TxtTrueName").GetAttribute("value"));
            // A checked attribute on RdoMale shows the saved sex was read back.
            Assert.True(a.Doc.QuerySelector("[id$=RdoMale]").HasAttribute("checked"));
        }
    }
}
