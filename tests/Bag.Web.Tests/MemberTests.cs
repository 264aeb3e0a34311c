/*
 * Covers the member area: login redirects, the member article menu, the address book, favourites,
 * feedback with a captcha, and the member's order list and order page. Each test registers a fresh
 * member through a new browser. Most then register a second member to check it can't see or open
 * the first member's addresses, favourites or orders. Address forms are filled by posting the
 * province and city dropdowns in turn, then saving with the form's only submit button found by
 * type.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Bag.Web.Tests
{
    [Collection("site")]
    public class MemberTests
    {
        private readonly SiteFixture site;

        public MemberTests(SiteFixture site)
        {
            this.site = site;
        }

        // 在地址簿中添加 广东省 广州市 天河区 的地址
        private static Browser AddAddress(Browser b, string name)
        {
            b.Get("/User/ConsigneeDetails.aspx");
            // Province 1, city 1 is 广州市, and district 1 below is 天河区.
            b.PostBack(b.Field("ddlProvince").GetAttribute("name"), "", ("ddlProvince", "1"));
            b.PostBack(b.Field("ddlCity").GetAttribute("name"), "", ("ddlCity", "1"));
            return Save(b, ("ddlVilliage", "1"), ("TextBox1", name), ("TextBox2", "体育路1号"), ("TextBox3", "510000"), ("TextBox4", "13800000000"));
        }

        // 地址表单的按钮没有 ID
        private static Browser Save(Browser b, params (string, string)[] values)
        {
            // Posts the name of the first submit input as the clicked button.
            return b.Click(b.Doc.QuerySelector("input[type=submit]").GetAttribute("name"), values);
        }

        [Fact]
        public void MenuListsMemberArticlesAndStrangersAreSentToLogin()
        {
            // Each member page sends a stranger to User/Login.aspx; the URL is compared ignoring
            // case.
            foreach (string page in new[] { "Favorites.aspx", "Consignee.aspx", "ConsigneeDetails.aspx", "FeedBack.aspx", "orderinfo.aspx", "order.aspx?id=1", "MemberIntroduction.aspx?id=3", "SubmitBag.aspx" })
                Assert.EndsWith("/User/Login.aspx", site.NewBrowser().Get("/User/" + page).Url, StringComparison.OrdinalIgnoreCase);

            Browser b = site.NewBrowser();
            b.RegisterMember();
            b.Get("/User/FeedBack.aspx");
            var menu = b.Doc.QuerySelectorAll("a[href*='MemberIntroduction.aspx?id=']").ToList();
            // The member menu lists exactly these two articles and leaves out the shopping-flow
            // article.
            Assert.Equal(new[] { "会员介绍", "积分规则" }, menu.Select(a => a.TextContent));
            Assert.DoesNotContain("购物流程", b.Html);
            b.Get(menu[1].GetAttribute("href"));
            Assert.Contains("积分规则", b.Html);
            Assert.Contains("每消费一元积一分。", b.Html);
        }

        [Fact]
        public void AddressBookAddsEditsListsAndDeletesOwnAddresses()
        {
            Browser b = site.NewBrowser();
            b.RegisterMember();
            string name = "张" + Guid.NewGuid().ToString("N").Substring(0, 6);
            AddAddress(b, name);
            // Adding alerts and scripts a redirect back to Consignee.aspx.
            Assert.Equal("添加成功！", b.Alert);
            Assert.Contains("window.location='Consignee.aspx'", b.Html);

            b.Get("/User/Consignee.aspx");
            Assert.Contains("广东省 广州市 天河区 体育路1号", b.Html);
            // Opens the first edit link in the address book.
            b.Get(b.Doc.QuerySelector("a[href^='ConsigneeDetails.aspx?id=']").GetAttribute("href"));
            Assert.Equal(name, b.Field("TextBox1").GetAttribute("value"));
            Assert.Equal(new[] { "广东省", "广州市", "天河区" }, new[] { b.Selected("ddlProvince"), b.Selected("ddlCity"), b.Selected("ddlVilliage") });
            Assert.Equal("13800000000", b.Field("TextBox4").GetAttribute("value"));

            // 两个电话都空时提示，不保存
            Save(b, ("TextBox4", ""), ("TextBox5", ""));
            Assert.Equal("注意：固定电话和手机中必填一项！", b.Alert);
            // Switching to a landline only and district 2 (越秀区) is accepted as an update.
            Save(b, ("ddlVilliage", "2"), ("TextBox2", "环市路8号"), ("TextBox4", ""), ("TextBox5", "020-1234567"));
            Assert.Equal("更新成功！", b.Alert);
            b.Get("/User/Consignee.aspx");
            Assert.Contains("广东省 广州市 越秀区 环市路8号", b.Html);
            Assert.Contains("020-1234567", b.Html);
            // The address is replaced, not added.
            Assert.DoesNotContain("体育路1号", b.Html);

            // 别的会员看不到这个地址，打开它的修改页时转回自己的地址簿
            string details = b.Doc.QuerySelector("a[href^='ConsigneeDetails.aspx?id=']").GetAttribute("href");
            Browser other = site.NewBrowser();
            other.RegisterMember();
            Assert.DoesNotContain(name, other.Get("/User/Consignee.aspx").Html);
            // Another member's request for this edit page is sent back to its own address book.
            Assert.EndsWith("/User/Consignee.aspx", other.Get("/User/" + details).Url);
            Assert.DoesNotContain(name, other.Html);

            // Deletes from the list page the browser is already on.
            b.ClickLink("删除");
            Assert.DoesNotContain(name, b.Html);
            Assert.DoesNotContain(name, b.Get("/User/Consignee.aspx").Html);
        }

        [Fact]
        public void FavoritesArePagedBoughtAndDeleted()
        {
            Browser b = site.NewBrowser();
            b.RegisterMember();
            for (int id = 1; id <= 6; id++)
                Assert.Equal("成功添加到收藏。", b.Get("/AddFav.aspx?id=" + id).Alert);

            // 最新的在前，每页 5 条
            b.Get("/User/Favorites.aspx");
            // The list shows newest first, so page 1 starts with bag 6's image and price. Bag 1,
            // the oldest, is left for page 2.
            Assert.Contains("sImg/bag6.png", b.Html);
            Assert.Contains("户外休闲双肩包", b.Html);
            Assert.Contains("￥199.00", b.Html);
            Assert.DoesNotContain("经典牛皮公文包", b.Html);
            b.ClickLink("2");
            Assert.Contains("经典牛皮公文包", b.Html);
            Assert.Contains("sImg/bag1.png", b.Html);
            Assert.DoesNotContain("户外休闲双肩包", b.Html);

            // Bag 1 is the only favourite on page 2, so gmImg adds it to the cart.
            b.Click("gmImg");
            Assert.Equal("商品已成功添加到购物车!", b.Alert);
            Assert.Contains("经典牛皮公文包", b.Get("/Cart.aspx").Html);

            // Deleting from page 1 removes 户外休闲双肩包, while 链条斜挎小包 stays.
            b.Get("/User/Favorites.aspx").ClickLink("删除");
            Assert.DoesNotContain("户外休闲双肩包", b.Html);
            Assert.Contains("链条斜挎小包", b.Html);
            Assert.DoesNotContain("户外休闲双肩包", b.Get("/User/Favorites.aspx").Html);

            // 收藏只属于收藏的会员
            Browser other = site.NewBrowser();
            other.RegisterMember();
            Assert.DoesNotContain("链条斜挎小包", other.Get("/User/Favorites.aspx").Html);
        }

        [Fact]
        public void FeedBackNeedsTheRightCaptchaAndClearsTheForm()
        {
            Browser b = site.NewBrowser();
            b.RegisterMember();
            b.Get("/User/FeedBack.aspx");
            string code = b.Captcha("validate"), title = "咨询" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // "!!!!" can't match a captcha made of letters and digits.
            b.Click("ImageButton1", ("txtTitle", title), ("txtContent", "何时发货？"), ("txtValidate", "!!!!"));
            Assert.Equal("错误信息：验证码输入有误", b.Alert);
            // The title survives the failed submit.
            Assert.Equal(title, b.Field("txtTitle").GetAttribute("value"));
            Browser admin = site.NewBrowser().LoginAdmin();
            // Nothing has been saved yet.
            Assert.DoesNotContain(title, admin.Get("/Admin/FeedBack.aspx").Html);

            // Only the captcha is posted, since title and content are still in the form. The
            // lower-case code is accepted.
            b.Click("ImageButton1", ("txtValidate", code.ToLower()));
            Assert.Equal("提交成功！", b.Alert);
            Assert.Contains(title, admin.Get("/Admin/FeedBack.aspx").Html);
            // The ?? "" treats a missing value attribute as empty.
            Assert.Equal("", b.Field("txtTitle").GetAttribute("value") ?? "");
            Assert.Equal("", b.Field("txtContent").TextContent.Trim());
            Assert.Equal("", b.Field("txtValidate").GetAttribute("value") ?? "");
        }

        [Fact]
        public void OrdersListOnlyTheMembersOwnWithLinesAndAmounts()
        {
            Browser b = site.NewBrowser();
            b.RegisterMember();
            AddAddress(b, "李四");
            // Product 3 plus two of product 5 come to 1117.00.
            b.Get("/AddCart.aspx?id=3");
            b.Get("/AddCart.aspx?id=5");
            b.Get("/AddCart.aspx?id=5");
            // Uses the saved address, then cash on delivery.
            b.Get("/Consignee.aspx").ClickLink("选择");
            b.Click("ImageButton1", ("ship", "RadioButton2"));
            string id = Regex.Match(b.Url, @"orderID=(\d+)").Groups[1].Value;
            Assert.NotEqual("", id);

            b.Get("/User/orderinfo.aspx");
            var link = b.Doc.QuerySelector("a[href='order.aspx?id=" + id + "']");
            Assert.NotNull(link);
            // The order list shows the order total.
            Assert.Contains("￥1117.00", b.Html);

            b.Get(link.GetAttribute("href"));
            Assert.Contains(link.TextContent, b.Html);
            Assert.Contains("货到付款", b.Html);
            Assert.Contains("广东省 广州市 天河区 体育路1号", b.Html);
            Assert.Contains("万向轮拉杆箱", b.Html);
            Assert.Contains("链条斜挎小包", b.Html);
            Assert.Equal("5.5", b.Doc.QuerySelector("[id$=Label1]").TextContent);
            // Labels 2 to 4 read 1117.00, 0.00 and 1117.00 for this cart.
            Assert.Equal(new[] { "1117.00", "0.00", "1117.00" }, new[] { "Label2", "Label3", "Label4" }.Select(l => b.Doc.QuerySelector("[id$=" + l + "]").TextContent));

            // 别的会员既看不到列表中的订单，也打不开它
            Browser other = site.NewBrowser();
            other.RegisterMember();
            // The other member's list has no link to this order.
            Assert.Null(other.Get("/User/orderinfo.aspx").Doc.QuerySelector("a[href='order.aspx?id=" + id + "']"));
            other.Get("/User/order.aspx?id=" + id);
            Assert.DoesNotContain(link.TextContent, other.Html);
            Assert.DoesNotContain("万向轮拉杆箱", other.Html);
            // Label4 is empty, so no order was filled into the page.
            Assert.Equal("", other.Doc.QuerySelector("[id$=Label4]").TextContent);

            // order.aspx without an id redirects to orderinfo.aspx; compared ignoring case.
            Assert.EndsWith("/User/orderinfo.aspx", b.Get("/User/order.aspx").Url, StringComparison.OrdinalIgnoreCase);
        }
    }
}
