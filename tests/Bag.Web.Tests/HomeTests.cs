/*
 * Checks that the public home page lists the seeded product types with their bags. Also checks
 * that the captcha handler keeps each code in the session under the key it was given.
 */
using Xunit;

namespace Bag.Web.Tests
{
    [Collection("site")]
    public class HomeTests
    {
        private readonly SiteFixture site;

        public HomeTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void HomePageListsSeededTypesWithTheirBags()
        {
            Browser b = site.NewBrowser().Get("/");
            foreach (string type in new[] { "商务公文包", "旅行拉杆箱", "时尚女包", "休闲双肩包" })
                Assert.Contains(type, b.Html);
            // 每个类型下列出它的商品及缩略图
            string html = b.Html;
            // The bag must come after its own type heading and before the next heading.
            Assert.True(html.IndexOf("旅行拉杆箱</h3>") < html.IndexOf("万向轮拉杆箱") && html.IndexOf("万向轮拉杆箱") < html.IndexOf("商务公文包</h3>"));
            Assert.Contains("sImg/bag6.png", html);
            Assert.Contains("户外休闲双肩包", html);
        }

        [Fact]
        public void CaptchaHandlerStoresItsCodeUnderTheGivenKey()
        {
            Browser b = site.NewBrowser();
            string code = b.Captcha("loginvc");
            Assert.Matches("^[A-Z0-9]{4}$", code);
            // 另一个键存自己的验证码，不动已有的
            string reg = b.Captcha("regvc");
            Assert.Matches("^[A-Z0-9]{4}$", reg);
            // SessionValue.aspx reads back the first key after the second was set.
            Assert.Equal(code, b.Get("/SessionValue.aspx?key=loginvc").Html.Trim());
        }
    }
}
