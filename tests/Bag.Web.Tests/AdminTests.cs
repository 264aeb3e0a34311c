/*
 * Exercises the admin back office of the shared site: login and its captcha, the frame menu, the
 * product list, product creation and copying, product images on disk, article editing and the
 * EmcLove rows. Helpers find a grid row by its text and post the LinkButton in it by pulling the
 * postback target out of the row's HTML. Save and AddBag create a product and at once upload the
 * embedded image bytes to it. Files checks the pImg and sImg folders under the site root, so tests
 * can assert that image files appear and disappear together with their rows.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using AngleSharp.Dom;
using Xunit;

namespace Bag.Web.Tests
{
    [Collection("site")]
    public class AdminTests
    {
        /// <summary>
        /// Bytes posted as a.png with type image/png in every valid upload.
        /// </summary>
        private static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");
        private readonly SiteFixture site;

        public AdminTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Eight hex digits appended to names so that rows from other tests or earlier runs don't
        /// match.
        /// </summary>
        private static string Uid() => Guid.NewGuid().ToString("N").Substring(0, 8);

        // 表格中含 text 的最里层的行
        private static IElement Row(Browser b, string text) => b.Doc.QuerySelectorAll("tr").Last(r => r.InnerHtml.Contains(text));

        // 点击含 text 的行里 ID 为 link 的 LinkButton
        private static Browser Act(Browser b, string text, string link) =>
            b.PostBack(Regex.Match(Row(b, text).InnerHtml, @"'([^']+\$" + link + ")'").Groups[1].Value, "");

        // 上传图片后提示里的新文件名
        private static string Upload(Browser b)
        {
            // Posts Button1 with the file field filled, on whichever image page the browser is on.
            b.Upload("Button1", ("FileUpload1", "a.png", "image/png", Png));
            // The message quotes the new file name between Chinese quotation marks. Only a run of
            // digits plus .png is taken, and an empty string comes back when no such message
            // appears.
            return Regex.Match(b.Html, @"“(\d+\.png)”").Groups[1].Value;
        }

        // 提交 AddBag.aspx，在转到的 AddBagImg.aspx 上传一张图片（首页等处要求商品有图片），返回商品 id
        private static int Save(Browser b, params (string, string)[] values)
        {
            // The post saves the product and redirects to AddBagImg.aspx with pID set to the new
            // product's id.
            b.Click("Button1", values);
            // If the redirect didn't happen, the match is empty and int.Parse throws, so the test
            // fails at this point.
            int id = int.Parse(Regex.Match(b.Url, @"AddBagImg\.aspx\?pID=(\d+)").Groups[1].Value);
            // The returned name is unused here, but the page this leaves behind shows the sImg
            // path that tests read file names from.
            Upload(b);
            return id;
        }

        // AddBag.aspx 上一个新商品的各项
        internal static (string, string)[] Fields(string name) => new[] { ("txtNum", ""), ("txtName", name),
            ("txtmPrice", "300"), ("txtPrice", "200"), ("txtBrand", "测牌"), ("txtSpecs", "30cm"), ("txtFabrics", "帆布"),
            ("txtLiner", "棉"), ("txtBagWeight", "1.5"), ("DropDownList3", "4"), ("DropDownList1", "2"), ("DropDownList2", "女") };

        /// <summary>
        /// Starts from a blank AddBag form each time.
        /// </summary>
        private static int AddBag(Browser b, string name) => Save(b.Get("/Admin/AddBag.aspx"), Fields(name));

        /// <summary>
        /// Returns 0, 1 or 2: the number of the two image folders that still hold the file.
        /// </summary>
        private int Files(string file) => new[] { "pImg", "sImg" }.Count(d => File.Exists(Path.Combine(site.Root, d, file)));

        [Fact]
        public void LoginOpensFramesWithMenuAndExitEndsSession()
        {
            Browser b = site.NewBrowser().LoginAdmin();
            foreach (string frame in new[] { "Top.aspx", "Left.aspx", "welcome.aspx" })
                Assert.Contains("src=\"" + frame + "\"", b.Html);
            // Relative paths resolve against the admin folder the browser is already in.
            b.Get("Left.aspx");
            foreach (string page in new[] { "BagMana", "AddBag", "SelOrder", "FeedBack", "EmcLoveMa", "AddEmcLove", "Welcome", "AdminDetails", "UpdAdminPwd" })
                Assert.Contains("href=\"" + page + ".aspx\"", b.Html);
            // 文章按类型 1–6 分组：每组标题后是该类型的第一篇
            string[] groups = { "帮助中心", "会员中心", "购物指南", "付款方式", "退换货", "配送方式" };
            // Each value is the id of the first article of that type. For 配送方式 it is 8, the
            // article InfoDetailsSavesTitleAndContent edits.
            int[] first = { 1, 3, 5, 6, 7, 8 };
            for (int i = 0; i < 6; i++)
                Assert.Matches(groups[i] + @"</b><br />\s*<a href=""InfoDetails.aspx\?id=" + first[i] + "\"", b.Html);
            Assert.Contains(">购物流程</a>", b.Html);

            b.Get("Top.aspx").ClickLink("退出");
            // Exit lands on the login page; the URL is compared ignoring case.
            Assert.Contains("/admin/login.aspx", b.Url, StringComparison.OrdinalIgnoreCase);
            // Afterwards an admin page redirects to login with a url parameter, which shows the
            // session ended.
            Assert.Contains("login.aspx?url=", b.Get("/Admin/Welcome.aspx").Url);
        }

        [Fact]
        public void StrangerLogsInAfterWrongCaptchaAndPasswordAndFramesOpenTheAskedPage()
        {
            Browser b = site.NewBrowser().Get("/Admin/EmcLoveMa.aspx");
            // The page first asked for is passed along url-encoded in the url parameter.
            Assert.Contains("login.aspx?url=%2fAdmin%2fEmcLoveMa.aspx", b.Url);
            string code = b.Captcha("ValidateCode");
            // Appending X makes the code wrong whatever it was.
            b.Click("btnLogin", ("txtUserId", "admin"), ("txtPassword", "admin"), ("txtValidateCode", code + "X"));
            Assert.Contains("验证码错误", b.Alert);
            b.Click("btnLogin", ("txtUserId", "admin"), ("txtPassword", "nimda"), ("txtValidateCode", code));
            Assert.Contains("用户名或密码错误", b.Alert);
            // 验证码只能用一次
            b.Click("btnLogin", ("txtUserId", "admin"), ("txtPassword", "admin"), ("txtValidateCode", code));
            Assert.Contains("验证码错误", b.Alert);
            // A freshly read captcha with the right password gets in.
            b.Click("btnLogin", ("txtUserId", "admin"), ("txtPassword", "admin"), ("txtValidateCode", b.Captcha("ValidateCode")));
            // After login, the frameset loads the page that was first asked for.
            Assert.Contains("src=\"/Admin/EmcLoveMa.aspx\"", b.Html);
            // 后台以外的地址不放进框架
            b = site.NewBrowser().Get("/Admin/Login.aspx?url=http%3a%2f%2fexample.com%2f");
            b.Click("btnLogin", ("txtUserId", "admin"), ("txtPassword", "admin"), ("txtValidateCode", b.Captcha("ValidateCode")));
            // With an outside address, the frameset falls back to welcome.aspx.
            Assert.Contains("src=\"welcome.aspx\"", b.Html);
        }

        [Fact]
        public void BagManaPagesFiltersFromPageOneAndListsAType()
        {
            Browser b = site.NewBrowser().LoginAdmin().Get("BagMana.aspx");
            // Skip(1) drops the header row; on page 1 the first column reads 1 to 5.
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, b.Doc.QuerySelectorAll("tr").Skip(1).Select(r => r.Children[0].TextContent));
            // Pages forward until the seeded briefcase shows up, wherever it sits in the list.
            while (!b.Html.Contains("经典牛皮公文包"))
                b.ClickLink("下一页");
            string row = Row(b, "经典牛皮公文包").TextContent;
            // The row text is passed as the failure message.
            Assert.True(row.Contains("商务公文包") && row.Contains("黑色") && row.Contains("是"), row);

            // Type 1, 男 and the name fragment 公文包 keep the briefcase and leave out 商务电脑手提包.
            b.Click("Button1", ("DropDownList1", "1"), ("DropDownList2", "男"), ("TextBox3", "公文包"));
            Assert.Contains("经典牛皮公文包", b.Html);
            Assert.DoesNotContain("商务电脑手提包", b.Html);

            // Changing only the type dropdown posts back and relists the products of type 2.
            b.PostBack(b.Field("DropDownList1").GetAttribute("name"), "", ("DropDownList1", "2"));
            Assert.Contains("万向轮拉杆箱", b.Html);
            Assert.DoesNotContain("经典牛皮公文包", b.Html);
        }

        [Fact]
        public void BagManaTogglesHotAndDeletesOnlyBagsNoOrderHolds()
        {
            Browser b = site.NewBrowser().LoginAdmin();
            string held = "订单包" + Uid(), free = "删除包" + Uid();
            int heldId = AddBag(b, held);
            AddBag(b, free);
            // Takes the image file name of free, the most recent AddBag, from the page its upload
            // left behind.
            string file = Regex.Match(b.Html, @"sImg/(\d+\.png)").Groups[1].Value;
            // 有会员订购了 held
            Browser member = site.NewBrowser();
            member.RegisterMember();
            // The order must go through for the refused delete below to mean anything.
            Assert.NotEqual("", member.PlaceOrder(heldId));

            b.Get("BagMana.aspx");
            // LinkButton6 flips the hot flag, giving 是 after the first click and 否 after the
            // second. The row is read again from the page each postback returns.
            Assert.Equal("是", Row(Act(b, free, "LinkButton6"), free).QuerySelector("a").TextContent);
            Assert.Equal("否", Row(Act(b, free, "LinkButton6"), free).QuerySelector("a").TextContent);

            // held has been ordered, so its delete is refused with an alert and the row stays.
            Assert.Contains("不能删除此产品", Act(b, held, "LinkButton2").Alert);
            Assert.Contains(held, b.Html);
            // 删除后列表重新绑定：其余商品仍在
            Act(b, free, "LinkButton2");
            Assert.DoesNotContain(free, b.Html);
            Assert.Contains(held, b.Html);
            // Deleting the product also removes its image from both folders.
            Assert.Equal(0, Files(file));
        }

        [Fact]
        public void AddBagGeneratesNumberUpdatesCopiesAndShowsDetail()
        {
            Browser b = site.NewBrowser().LoginAdmin();
            string name = "新包" + Uid();
            int id = AddBag(b, name);
            b.Get("AddBag.aspx?id=" + id);
            // txtNum was left blank, so the page generated a number made only of digits.
            Assert.Matches(@"^\d+$", b.Field("txtNum").GetAttribute("value"));
            Assert.Equal(name, b.Field("txtName").GetAttribute("value"));
            // Only price and brand change; the other fields keep the values loaded from the
            // product.
            b.Click("Button1", ("txtPrice", "188"), ("txtBrand", "新牌"));
            Assert.StartsWith("产品更新成功", b.Alert);

            // 添加相似商品：表单取自该商品
            b.Get($"AddBag.aspx?id={id}&add=Add");
            // The copy form is filled from the product, including the brand updated above.
            Assert.Equal("新牌", b.Field("txtBrand").GetAttribute("value"));
            // Posting the copied form with the new number N+id creates a second product.
            int copy = Save(b, ("txtNum", "N" + id));
            Assert.NotEqual(id, copy);
            // Both detail pages must show the original name, type, colour and fabric along with
            // the updated price and brand.
            foreach (int i in new[] { id, copy })
            {
                b.Get("bagDetail.aspx?id=" + i);
                foreach (string s in new[] { name, "188.00", "新牌", "休闲双肩包", "棕色", "帆布" })
                    Assert.Contains(s, b.Html);
            }
            // The last page loaded belongs to the copy, the only product given the number N+id.
            Assert.Contains("N" + id, b.Html);
        }

        [Fact]
        public void BagImagesAreOrderedReplacedAndDeletedWithTheirFiles()
        {
            Browser b = site.NewBrowser().LoginAdmin();
            int id = AddBag(b, "图包" + Uid());
            // The thumbnail path on AddBagImg after the upload gives the first file name.
            string first = Regex.Match(b.Html, @"sImg/(\d+\.png)").Groups[1].Value;
            // A count of 2 means one copy each in pImg and sImg.
            Assert.Equal(2, Files(first));
            // Button1 with no file only raises an alert.
            Assert.Equal("请选择图片！", b.Click("Button1").Alert);
            // LinkButton2 opens the row for editing, and Button2 saves DropDownList1's value 3,
            // which then shows in the row's first cell.
            Act(b, first, "LinkButton2").Click("Button2", ("DropDownList1", "3"));
            Assert.Equal("更新成功！", b.Alert);
            Assert.Equal("3", Row(b, first).Children[0].TextContent);

            // On UpdBagImg a non-image upload is refused and the old files stay. A PNG then
            // switches the row to the new file and deletes the old pair.
            b.Get("UpdBagImg.aspx?pID=" + id);
            Act(b, first, "LinkButton2").Upload("Button1", ("FileUpload1", "a.txt", "text/plain", Encoding.UTF8.GetBytes("text")));
            Assert.Contains("提示：文件类型不符", b.Html);
            Assert.Equal(2, Files(first));
            string second = Upload(b);
            Assert.Contains("sImg/" + second, b.Html);
            Assert.DoesNotContain("sImg/" + first, b.Html);
            Assert.Equal(2, Files(second));
            Assert.Equal(0, Files(first));

            // AddBagImg adds another image. LinkButton1 removes it and both its files, while the
            // second image stays.
            b.Get("AddBagImg.aspx?pID=" + id);
            Assert.Contains("提示：文件类型不符", b.Upload("Button1", ("FileUpload1", "a.txt", "text/plain", Encoding.UTF8.GetBytes("text"))).Html);
            string third = Upload(b);
            Assert.Equal(2, Files(third));
            Act(b, third, "LinkButton1");
            Assert.DoesNotContain("sImg/" + third, b.Html);
            Assert.Equal(0, Files(third));
            Assert.Contains(second, b.Html);
        }

        [Fact]
        public void InfoDetailsSavesTitleAndContent()
        {
            // Article 8, the first of the 配送方式 group in the menu.
            Browser b = site.NewBrowser().LoginAdmin().Get("InfoDetails.aspx?id=8");
            string content = "运费说明" + Uid();
            // The unique content string shows that the page reflects this save and not an earlier
            // run.
            Assert.Equal("修改成功！", b.Click("btnAddInfo", ("txtTitle", "配送与运费"), ("txtContent", content)).Alert);
            b.Get("InfoDetails.aspx?id=8");
            Assert.Contains("<h3>配送与运费</h3>", b.Html);
            Assert.Contains(content, b.Html);
        }

        [Fact]
        public void EmcLoveRowsAreAddedEditedGivenLoverAndDeleted()
        {
            Browser b = site.NewBrowser().LoginAdmin().Get("AddEmcLove.aspx");
            string title = "爱心" + Uid();
            b.Click("Button1", ("txtTitle", title), ("txtContent", "内容"));
            // Adding a row moves on to the EmcLoveMa.aspx list.
            Assert.Contains("EmcLoveMa.aspx", b.Url);
            // LinkButton2 loads the row into the form for editing.
            Act(b, title, "LinkButton2");
            Assert.Equal(title, b.Field("txtTitle").GetAttribute("value"));
            b.Click("Button1", ("txtTitle", title + "改"));
            // Row still finds the renamed row, since title is a prefix of title+改.
            Assert.Contains(title + "改", b.Html);

            // The TextBox1 value posted with Button1 shows in the row's fourth cell; posting it
            // empty shows 1000.
            Assert.Equal("7", Row(b.Click("Button1", ("TextBox1", "7")), title).Children[3].TextContent);
            Assert.Equal("1000", Row(b.Click("Button1", ("TextBox1", "")), title).Children[3].TextContent);
            // LinkButton1 deletes the row.
            Act(b, title, "LinkButton1");
            Assert.DoesNotContain(title, b.Html);
        }
    }
}
