/*
 * Walks a member through checkout on the shared site. The cart holds two product-1 bags and one
 * product-6 bag, and the tests cover the cascading province, city and district address form, the
 * delivery and payment pages, the order pages they create, and the payment return pages. Address
 * lists are driven by a postback on each dropdown, and the PCA web service is also called directly
 * over HTTP. Return-page tests send query strings with MD5 signatures. The constructor writes a
 * helper page into the site root that fills the session value PaySuecss.aspx reads.
 */
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Bag.Web.Tests
{
    [Collection("site")]
    public class CheckoutTests
    {
        private readonly SiteFixture site;

        public CheckoutTests(SiteFixture site)
        {
            // xUnit builds a new instance for each test, so the helper page below is rewritten
            // before every one. ok=1 sets IsTrue; any other value leaves it false.
            this.site = site;
            // 仅供测试：把支付结果放进 Session
            File.WriteAllText(Path.Combine(site.Root, "SetPram.aspx"), "<%@ Page Language=\"C#\" %><% Session[\"OrderPram\"] = new Bag.Modle.OrderParam { IsTrue = Request[\"ok\"] == \"1\", OrderNum = \"778899\", Price = \"12.50\", TrxId = \"TX1\" }; %>");
        }

        // 会员的订单页上的订单（含配送、支付、地址、状态）及其明细“商品编号x数量”
        private static (string, string[]) MyOrder(Browser b, string id)
        {
            b.Get("/User/order.aspx?id=" + id);
            // Detail rows come from the bordered table after its header row. Cells 0 and 3 are
            // joined as number x quantity, for example 1001x2.
            return (b.Doc.Body.TextContent, b.Doc.QuerySelectorAll("table[border] tr").Skip(1).Select(r => r.Children[0].TextContent + "x" + r.Children[3].TextContent).ToArray());
        }
        /// <summary>
        /// Option texts in page order, including the placeholder.
        /// </summary>
        private static string[] Options(Browser b, string list) => b.Field(list).QuerySelectorAll("option").Select(o => o.TextContent).ToArray();
        /// <summary>
        /// Posts the list back with its own name as the event target, which refills the list below
        /// it.
        /// </summary>
        private static Browser Drop(Browser b, string list, string value) => b.PostBack(b.Field(list).GetAttribute("name"), "", (list, value));

        // 新会员，购物车：1 号包两只、6 号包一只
        private Browser Shopper()
        {
            Browser b = site.NewBrowser();
            b.RegisterMember();
            // 2 × 399.00 + 199.00 = 997.00, the total the checkout tests expect.
            b.Get("/AddCart.aspx?id=1").Get("/AddCart.aspx?id=1").Get("/AddCart.aspx?id=6");
            return b;
        }

        // 填写并保存 广东省 深圳市 南山区 的地址
        private static Browser SaveAddress(Browser b, string mobile = "13800000000", string phone = "")
        {
            b.Get("/consignee.aspx");
            // The city can only be picked after the province postback fills its list. Values are
            // ids, so city 2 is 深圳市.
            Drop(Drop(b, "ddlProvince", "1"), "ddlCity", "2");
            // The default mobile fills one phone; passing both phones empty triggers the phone
            // rule instead.
            return b.Click("ImageButton1", ("TextBox1", "张三"), ("ddlVilliage", "3"), ("TextBox2", "科技园1号"), ("TextBox3", "518000"), ("TextBox4", mobile), ("TextBox5", phone));
        }

        [Fact]
        public void NewAddressFillsListsByParentAndGoesToDelivery()
        {
            Browser b = Shopper().Get("/consignee.aspx");
            // A new member has no saved address, so there is no 选择 link yet.
            Assert.DoesNotContain("选择</a>", b.Html);
            Assert.Equal(new[] { "请选择省份", "广东省", "浙江省" }, Options(b, "ddlProvince"));
            Drop(b, "ddlProvince", "1");
            Assert.Equal(new[] { "请选择城市", "广州市", "深圳市" }, Options(b, "ddlCity"));
            Drop(b, "ddlCity", "2");
            Assert.Equal(new[] { "请选择区县", "南山区", "福田区" }, Options(b, "ddlVilliage"));

            SaveAddress(b);
            // Saving a new address moves on to delivery.
            Assert.EndsWith("delivery.aspx", b.Url);
            Assert.Contains("广东省 深圳市 南山区", b.Html);
            Assert.Contains("科技园1号", b.Html);
        }

        [Fact]
        public void SavedAddressCanBeChosenOrEdited()
        {
            Browser b = SaveAddress(Shopper()).Get("/consignee.aspx");
            // 选择 uses the saved address and moves on to delivery.
            b.ClickLink("选择");
            Assert.EndsWith("delivery.aspx", b.Url);
            Assert.Contains("科技园1号", b.Html);

            b.Get("/consignee.aspx").ClickLink("编辑");
            Assert.Equal("张三", b.Field("TextBox1").GetAttribute("value"));
            // Editing restores all three dropdowns to the saved address.
            Assert.Equal(new[] { "广东省", "深圳市", "南山区" }, new[] { b.Selected("ddlProvince"), b.Selected("ddlCity"), b.Selected("ddlVilliage") });
            // Changing the city refills the district list, where 2 is 越秀区.
            Drop(b, "ddlCity", "1");
            b.Click("ImageButton1", ("ddlVilliage", "2"), ("TextBox2", "新街道8号"));
            Assert.EndsWith("delivery.aspx", b.Url);
            Assert.Contains("广东省 广州市 越秀区", b.Html);
            Assert.Contains("新街道8号", b.Html);
            // 更新原地址，不另加一条
            b.Get("/consignee.aspx");
            Assert.Single(b.Doc.QuerySelectorAll("a"), a => a.TextContent == "选择");
            Assert.Contains("广东省 广州市 越秀区 新街道8号", b.Html);
        }

        [Fact]
        public void AddressNeedsOnePhoneAndALogin()
        {
            Browser b = SaveAddress(Shopper(), "", "");
            // With both phones empty the page alerts and stays on the address form.
            Assert.Equal("注意：固定电话和手机中必填一项！", b.Alert);
            Assert.DoesNotContain("delivery", b.Url);
            // 只填固定电话即可
            Assert.EndsWith("delivery.aspx", SaveAddress(b, "", "020-1234567").Url);
            // A visitor who isn't logged in gets an alert instead of the form.
            Assert.Equal("请先登录！", site.NewBrowser().Get("/consignee.aspx").Alert);
        }

        [Fact]
        public void PcaServiceAnswersSeededNamesAndIds()
        {
            using HttpClient c = new HttpClient();
            // Posts form-encoded knownCategoryValues naming the chosen parents, and blocks on
            // .Result for the reply.
            string Call(string method, string known) => c.PostAsync(site.BaseUrl + "BRARETEC/UI/PCAService.asmx/" + method,
                new StringContent("knownCategoryValues=" + known + "&category=x", Encoding.UTF8, "application/x-www-form-urlencoded")).Result.Content.ReadAsStringAsync().Result;
            // Pairs each <name> with the <value> that follows it.
            string Pairs(string xml) => string.Join(",", Regex.Matches(xml, @"<name>(.*?)</name>\s*<value>(.*?)</value>").Select(m => m.Groups[1].Value + "=" + m.Groups[2].Value));
            Assert.Equal("广东省=1,浙江省=2", Pairs(Call("GetProvinceContents", "")));
            // Province 2 gives cities 3 and 4; the ids run across all parents, continuing after
            // 广州市=1 and 深圳市=2.
            Assert.Equal("杭州市=3,宁波市=4", Pairs(Call("GetCityContents", "Province:2;")));
            Assert.Equal("西湖区=5,上城区=6", Pairs(Call("GetViliageContents", "Province:2;City:3;")));
        }

        [Fact]
        public void CashOnDeliverySubmitsOrderAndEmptiesCart()
        {
            // RadioButton2 submits as cash on delivery and goes straight to PayGet.aspx.
            Browser b = SaveAddress(Shopper()).Click("ImageButton1", ("ship", "RadioButton2"));
            Assert.Contains("PayGet.aspx?orderID=", b.Url);
            // The id is the text after the URL's only '='.
            string id = b.Url.Split('=').Last();
            string num = b.Doc.QuerySelector("span[id$=Label1]").TextContent;
            Assert.Contains("997.00", b.Html);
            Assert.Contains("货到付款", b.Html);
            var (order, lines) = MyOrder(b, id);
            foreach (string text in new[] { num, "货到付款", "广东省 深圳市 南山区 科技园1号", "未支付", "997.00" })
                Assert.Contains(text, order);
            // Sorted lines: product numbers 1001 and 4001 with quantities 2 and 1.
            Assert.Equal(new[] { "1001x2", "4001x1" }, lines.OrderBy(l => l));
            // Placing the order emptied the cart.
            Assert.Equal("请选择产品！", b.Get("/delivery.aspx").Alert);
            // 别的会员打不开这张订单
            Browser other = site.NewBrowser();
            other.RegisterMember();
            // Another member gets the page without this order's number.
            Assert.DoesNotContain(num, other.Get("/PayGet.aspx?orderID=" + id).Html);
        }

        [Fact]
        public void CheckoutPagesSendBackWhatIsMissing()
        {
            Browser b = Shopper();
            Assert.Equal("请选择收货地址！", b.Get("/delivery.aspx").Alert);
            Assert.Equal("请选择收货地址！", b.Get("/Payment.aspx").Alert);
            SaveAddress(b);
            Assert.Equal("请选择配送方式！", b.Get("/Payment.aspx").Alert);
            Assert.Equal("请先登录！", site.NewBrowser().Get("/delivery.aspx").Alert);
        }

        [Fact]
        public void CityExpressPaysByTransferThroughPayhk()
        {
            // The default shipping choice moves on to Payment.aspx.
            Browser b = SaveAddress(Shopper()).Click("ImageButton1");
            Assert.EndsWith("Payment.aspx", b.Url);
            Assert.Contains("城市快递", b.Html);
            // The second click submits a transfer order and lands on Payhk.aspx.
            b.Click("ImageButton1");
            Assert.Contains("Payhk.aspx?orderID=", b.Url);
            string id = b.Url.Split('=').Last();
            string num = b.Doc.QuerySelector("span[id$=Label1]").TextContent;
            Assert.Contains("997.00", b.Html);
            Assert.Equal("请选择产品！", b.Get("/Payment.aspx").Alert);
            var (order, _) = MyOrder(b, id);
            foreach (string text in new[] { num, "城市快递", "转账支付", "997.00" })
                Assert.Contains(text, order);
            // The cart is still empty after visiting the order page.
            Assert.Equal("请选择产品！", b.Get("/Payment.aspx").Alert);
            // A browser that isn't logged in doesn't see the order number.
            Assert.DoesNotContain(num, site.NewBrowser().Get("/Payhk.aspx?orderID=" + id).Html);
        }

        [Fact]
        public void AlipayReturnIsRefusedEvenWhenSigned()
        {
            string query = "out_trade_no=123456&trade_no=TN2024&trade_status=TRADE_FINISHED";
            // Lowercase hex MD5 of the query followed by the key string.
            string sign = string.Concat(MD5.HashData(Encoding.UTF8.GetBytes(query + "alipay-test-key")).Select(x => x.ToString("x2")));
            string html = site.NewBrowser().Get("/return_url.aspx?" + query + "&sign=" + sign + "&sign_type=MD5").Html;
            // Neither the success text nor the trade number may appear.
            Assert.DoesNotContain("成功", html);
            Assert.DoesNotContain("TN2024", html);
        }

        [Fact]
        public void BankNoticesCheckTheirSignature()
        {
            // Uppercase hex, unlike the lowercase form above.
            string Md5(string s) => string.Concat(MD5.HashData(Encoding.UTF8.GetBytes(s)).Select(x => x.ToString("X2")));
            // Without an explicit md5, the signature covers v_oid, v_pstatus, v_amount and
            // v_moneytype joined in order, then the key: MD5("123" + "20" + "99.00" + "CNY" +
            // key).
            string Notice(string page, string key, string md5) => site.NewBrowser().Get($"/User/{page}.aspx?v_oid=123&v_pstatus=20&v_amount=99.00&v_moneytype=CNY&v_md5str={md5 ?? Md5("12320" + "99.00CNY" + key)}").Html;
            // An explicit ABC signature fails the check.
            Assert.Contains("校验失败，数据可疑", Notice("Receive", "", "ABC"));
            Assert.Contains("<h2>支付成功</h2>", Notice("Receive", "return-key", null));
            // AutoReceive answers error for a bad signature and ok for one made with notice-key.
            Assert.Contains("error", Notice("AutoReceive", "", "ABC"));
            Assert.Matches(@"\bok\b", Notice("AutoReceive", "notice-key", null));
        }

        [Fact]
        public void PaySuecssShowsTheSessionResult()
        {
            Browser b = site.NewBrowser().Get("/PaySuecss.aspx");
            Assert.Contains("支付结果", b.Html);
            // Without the session value, the page shows its heading but no order number.
            Assert.DoesNotContain("778899", b.Html);
            // Both requests go through one browser, so the value SetPram.aspx stores is the one
            // PaySuecss.aspx shows, including 778899 and TX1.
            b.Get("/SetPram.aspx?ok=1").Get("/PaySuecss.aspx");
            Assert.Contains("成功！", b.Html);
            Assert.Contains("Images/sucess.gif", b.Html);
            Assert.Contains("778899", b.Html);
            Assert.Contains("TX1", b.Html);
            // ok=0 sets IsTrue to false.
            b.Get("/SetPram.aspx?ok=0").Get("/PaySuecss.aspx");
            Assert.Contains("失败！", b.Html);
        }
    }
}
