/*
 * xUnit tests of the shop's public pages, run against the shared site started by SiteFixture. Each
 * test opens its own Browser, so carts and sessions don't leak between tests. The tests cover list
 * paging, search, product pages, help content, the cart with its totals, and favourites for guests
 * and for registered members.
 */
using System;
using System.Linq;
using Xunit;

namespace Bag.Web.Tests
{
    [Collection("site")]
    public class StorefrontTests
    {
        private readonly SiteFixture site;

        public StorefrontTests(SiteFixture site)
        {
            this.site = site;
        }

        // 商品列表中各商品的名称（每格第二个链接）
        private static string[] Names(Browser b)
        {
            // Each centred cell of the list is one product, and its second link carries the
            // product name.
            return b.Doc.QuerySelectorAll("td[align=center]").Select(td => td.QuerySelectorAll("a")[1].TextContent).ToArray();
        }

        private static string Between(string html, string from, string to)
        {
            int i = html.IndexOf(from);
            // The result starts at from and stops just before the first to after it. It throws if
            // from is missing.
            return html.Substring(i, html.IndexOf(to, i) - i);
        }

        [Fact]
        public void ProductListPagesBuysAndAsksStrangerToLogIn()
        {
            Browser b = site.NewBrowser().Get("/Default1.aspx");
            string[] first = Names(b);
            Assert.Equal(4, first.Length);
            Assert.Contains("ProductFrame.aspx", Between(b.Html, "热销推荐", "</form>"));

            // 分页链接带页码参数回发
            string[] second = Names(b.PostBack("ctl00$CphContent$AspNetPager1", "2"));
            Assert.NotEmpty(second);
            Assert.Empty(second.Intersect(first));

            // Buys the first product on page 2. The cart check below then expects second[0], the
            // name of that product.
            b.Click("rp1$ctl00$ImageButton1");
            Assert.Contains("window.top.location.href='/Cart.aspx'", b.Html);
            Assert.Contains(second[0], b.Get("/Cart.aspx").Html);

            // Favourites need a login, so a fresh guest session gets the alert instead of an added
            // item.
            Assert.Equal("请先登录！", b.Get("/Default1.aspx").Click("rp1$ctl00$IBsc").Alert);
        }

        [Fact]
        public void SearchListsMatchingBagsAndEmptyBoxAlerts()
        {
            Browser b = site.NewBrowser().Get("/Default1.aspx");
            foreach (string type in new[] { "商务公文包", "旅行拉杆箱", "时尚女包", "休闲双肩包" })
                Assert.Contains(">" + type + "</a>", b.Html);
            Assert.Equal(2, b.Doc.QuerySelectorAll("a[href^='/ProductFrame.aspx']").Length);

            // A keyword that is only a space counts as empty and gives the alert.
            Assert.Equal("请输入要搜索关键字！", b.Click("ImageButton1", ("TxtSeacher", " ")).Alert);

            b.Click("ImageButton1", ("TxtSeacher", "拉杆"));
            Assert.Contains("pro_list.aspx?Searcher=", b.Url);
            string found = Between(b.Html, "搜索结果</h3>", "热销推荐");
            Assert.Contains("万向轮拉杆箱", found);
            Assert.DoesNotContain("公文包", found);
            Assert.Contains("ProductFrame.aspx", Between(b.Html, "热销推荐", "</form>"));
        }

        [Fact]
        public void ProductPagesShowTheBagMoveBetweenThemAndBuy()
        {
            Browser b = site.NewBrowser().Get("/ProductFrame.aspx?id=3");
            Assert.Equal("Product.aspx?id=3", b.Doc.QuerySelector("iframe").GetAttribute("src"));

            b.Get("/Product.aspx?id=3");
            foreach (string s in new[] { "万向轮拉杆箱", "2001", "￥599.00", "蓝色", "pImg/bag3.png" })
                Assert.Contains(s, b.Html);

            b.ClickLink("查看详细");
            Assert.EndsWith("/ProductDetail.aspx?id=3", b.Url);
            foreach (string s in new[] { "万向轮拉杆箱", "静音万向轮", "结实耐用", "旅行拉杆箱", "蓝色", "pImg/bag3.png" })
                Assert.Contains(s, b.Html);
            Assert.Equal("请先登录！", b.ClickLink("收藏").Alert);

            b.ClickLink("返回");
            Assert.EndsWith("/Product.aspx?id=3", b.Url);
            Assert.Equal("请先登录！", b.ClickLink("收藏").Alert);
            b.ClickLink("购买");
            Assert.Contains("window.top.location.href='/Cart.aspx'", b.Html);
            Assert.Contains("万向轮拉杆箱", b.Get("/Cart.aspx").Html);
        }

        [Fact]
        public void ContentShowsArticleAndHelpMenu()
        {
            Browser b = site.NewBrowser().Get("/Content.aspx?id=2");
            Assert.Contains("城市快递三日内送达", b.Html);
            string menu = Between(b.Html, "帮助中心</h3>", "</td>");
            Assert.Contains("Content.aspx?id=1\">购物流程", menu);
            Assert.Contains("配送说明", menu);
            Assert.DoesNotContain("会员介绍", menu);

            // An unknown article id still renders the help menu but none of article 2's text.
            b.Get("/Content.aspx?id=99999");
            Assert.Contains("购物流程", b.Html);
            Assert.DoesNotContain("城市快递三日内送达", b.Html);
        }

        [Fact]
        public void AddCartTwiceMakesQuantityTwoAndAddFavAsksStrangerToLogIn()
        {
            Browser b = site.NewBrowser().Get("/AddCart.aspx?id=5");
            b.Get("/AddCart.aspx?id=5");
            Assert.EndsWith("/Cart.aspx", b.Url);
            Assert.Single(b.Doc.QuerySelectorAll("input[name$='TextBox1']"));
            // Two adds of the same id make one cart line with quantity 2; 2 × ￥259.00 gives
            // ￥518.00.
            Assert.Equal("2", b.Field("TextBox1").GetAttribute("value"));
            Assert.Contains("￥518.00 元", b.Html);

            Assert.Equal("请先登录！", b.Get("/AddFav.aspx?id=5").Alert);
            // 还没有图片的商品
            Browser a = site.NewBrowser().LoginAdmin().Get("/Admin/AddBag.aspx").Click("Button1", AdminTests.Fields("无图包"));
            Assert.Contains("无图包", b.Get("/AddCart.aspx?id=" + a.Url.Split('=').Last()).Html);
        }

        [Fact]
        public void CartRecomputesDeletesAndMovesOn()
        {
            Browser b = site.NewBrowser().Get("/AddCart.aspx?id=1");
            b.Get("/AddCart.aspx?id=5");
            // With one each of bag 1 (￥399.00) and bag 5 (￥259.00) the total is ￥658.00.
            foreach (string s in new[] { "sImg/bag1.png", "经典牛皮公文包", "链条斜挎小包", "黑色", "￥399.00", "￥259.00", "￥658.00 元" })
                Assert.Contains(s, b.Html);

            // 只改第一行的数量
            b.PostBack(b.Field("TextBox1").GetAttribute("name"), "", ("TextBox1", "3"));
            Assert.Contains("￥1456.00 元", b.Html);
            // 不是正整数的数量不改
            foreach (string bad in new[] { "abc", "-2" })
                Assert.Contains("￥1456.00 元", b.PostBack(b.Field("TextBox1").GetAttribute("name"), "", ("TextBox1", bad)).Html);

            // Deletes the second row (index 1), leaving 3 × 399 = ￥1197.00.
            b.ClickLink("删除", 1);
            Assert.DoesNotContain("链条斜挎小包", b.Html);
            Assert.Contains("￥1197.00 元", b.Html);

            // Checkout goes to consignee.aspx, whatever its letter case; the other button leads
            // back to the shop's home page.
            Assert.EndsWith("/consignee.aspx", b.Click("ImageButton2").Url, StringComparison.OrdinalIgnoreCase);
            Assert.EndsWith("/Default.aspx", b.Get("/Cart.aspx").Click("ImageButton1").Url);
        }

        [Fact]
        public void CheckoutIsDisabledWithEmptyCartAndAfterLastLineIsDeleted()
        {
            Browser b = site.NewBrowser().Get("/Cart.aspx");
            // With an empty cart the checkout button stays on Cart.aspx, and it does the same once
            // the last line is deleted.
            Assert.EndsWith("/Cart.aspx", b.Click("ImageButton2").Url);

            b.Get("/AddCart.aspx?id=2").ClickLink("删除");
            Assert.Contains("￥0.00 元", b.Html);
            Assert.EndsWith("/Cart.aspx", b.Click("ImageButton2").Url);
            // 会话过期后点删除
            b.Get("/AddCart.aspx?id=2").ExpireSession();
            // After the cookies are dropped, the delete postback must still render the cart with
            // its checkout button.
            Assert.NotNull(b.ClickLink("删除").Field("ImageButton2"));
        }

        [Fact]
        public void MemberAddsFavouritesFromListProductPagesAndAddFav()
        {
            Browser b = site.NewBrowser();
            // Registration leaves the browser logged in as the new member, so each of the four
            // favourite routes below reports success.
            b.RegisterMember();
            Assert.Equal("成功添加到收藏。", b.Get("/Default1.aspx").Click("rp1$ctl00$IBsc").Alert);
            Assert.Equal("成功添加到收藏。", b.Get("/Product.aspx?id=2").ClickLink("收藏").Alert);
            Assert.Equal("成功添加到收藏。", b.Get("/ProductDetail.aspx?id=2").ClickLink("收藏").Alert);
            Assert.Equal("成功添加到收藏。", b.Get("/AddFav.aspx?id=2").Alert);
        }
    }
}
