/*
 * Drives the admin back office end to end against a live site. Each test signs in through the
 * check-code login, submits Web Forms pages with Browser, and checks both the rendered HTML and,
 * through site.Sql, the rows the pages wrote. All tests share one running site and database
 * through the "site" collection, so rows made by one test remain for the next. Each test therefore
 * uses names of its own, and seeding uses "insert or ignore". Helpers read the generated names of
 * channel check boxes from the page so a post can tick a single channel by its code.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace ZenmeNo.Tests
{
    /// <summary>
    /// The collection gives these tests the same SiteFixture instance as the other classes marked
    /// "site", and xUnit runs the tests of one collection one at a time.
    /// </summary>
    [Collection("site")]
    public class AdminTests
    {
        readonly SiteFixture site;
        public AdminTests(SiteFixture site)
        {
            this.site = site;
            // xUnit builds a new instance for every test, so this seed runs before each one;
            // "insert or ignore" stops the repeats from failing on existing bank codes.
            site.Sql("insert or ignore into tBank values('0000','全省'),('0101','城东支行'),('0102','城西支行');");
        }

        Browser SignIn(string name, string password)
        {
            var browser = new Browser(site.Root);
            // The login page is loaded first so Post has its hidden fields and a Path to post to.
            // CheckCode is evaluated as an argument before the post is sent, using this client's
            // cookies.
            browser.Get("AboutAdmin/login.aspx");
            browser.Post("count", name, "word", password, "checknum", browser.CheckCode(), "Button1", "登录");
            return browser;
        }

        // the channel box whose value is code
        static string Tag(string html, string code)
        {
            // The closing quote after the code stops a shorter code from matching a longer one, so
            // "A0" does not find the "A01" box. With no matching box the result is an empty
            // string.
            return Regex.Match(html, "<input [^>]*value=\"" + code + "\"[^>]*>").Value;
        }

        static string Box(string html, string code)
        {
            // The page generates the check-box names, so the test reads the name of the box that
            // carries the code and posts that name with the code as its value.
            return Regex.Match(Tag(html, code), "name=\"([^\"]+)\"").Groups[1].Value;
        }

        Browser AddAdmin(Browser browser, string name, string power, string code)
        {
            browser.Get("AboutAdmin/Admin/admin_admin_add.aspx");
            // Box(browser.Html, code) is evaluated before Post runs, so it still reads the add
            // form just loaded, not the response.
            browser.Post("count", name, "word", "pw1", "email", "a@b.cn", "power", power, Box(browser.Html, code), code, "Button1", "添加");
            return browser;
        }

        [Fact]
        public void SuperAdminSignsInWithCheckCodeAndSeesEveryChannel()
        {
            var browser = SignIn("示例超管", "zenmeno123");
            Assert.Equal("AboutAdmin/mainboard.aspx", browser.Path);
            Assert.Contains("href='Admin/admin_admin.aspx'", browser.Html);
            Assert.Contains("href='AdminUser/admin_User_add.aspx'", browser.Html);
        }

        [Fact]
        public void WrongCheckCodeOrPasswordIsAnsweredWithAlert()
        {
            var browser = new Browser(site.Root);
            browser.Get("AboutAdmin/login.aspx");
            // Adding one modulo 10000 always gives a different four-digit code; for example, 9999
            // becomes 0000.
            string wrong = ((int.Parse(browser.CheckCode()) + 1) % 10000).ToString("0000");
            browser.Post("count", "示例超管", "word", "zenmeno123", "checknum", wrong, "Button1", "登录");
            Assert.Contains("alert('验证码", browser.Html);

            string form = browser.Get("AboutAdmin/login.aspx"), code = browser.CheckCode();
            // The fresh code is first sent with a wrong password. Restoring the saved form and
            // posting the same code again with the right password must then fail on the check
            // code, so a code serves one attempt only.
            Assert.Contains("alert('用户名或密码错误", browser.Post("count", "示例超管", "word", "nope", "checknum", code, "Button1", "登录"));
            browser.Html = form;
            Assert.Contains("alert('验证码", browser.Post("count", "示例超管", "word", "zenmeno123", "checknum", code, "Button1", "登录"));
        }

        [Fact]
        public void AddedAdminSeesOnlyItsChannelsAndTakenNameIsRefused()
        {
            var super = SignIn("示例超管", "zenmeno123");
            // Power 0 with only channel U01; the identical second add must be refused because the
            // name now exists.
            Assert.Contains("管理员添加成功", AddAdmin(super, "普通甲", "0", "U01").Html);
            Assert.Contains("alert('此用户名已经存在", AddAdmin(super, "普通甲", "0", "U01").Html);
            AddAdmin(super, "高级乙", "2", "U01");

            // The power-0 admin sees the U01 channel's list link but neither the add page nor the
            // admin list. The power-2 admin, with the same single channel, does see the admin
            // list.
            string menu = SignIn("普通甲", "pw1").Html;
            Assert.Contains("href='AdminUser/admin_User.aspx'", menu);
            Assert.DoesNotContain("href='AdminUser/admin_User_add.aspx'", menu);
            Assert.DoesNotContain("href='Admin/admin_admin.aspx'", menu);
            Assert.Contains("href='Admin/admin_admin.aspx'", SignIn("高级乙", "pw1").Html);
        }

        [Fact]
        public void AdminListShowsPowerNamesAndEditLinks()
        {
            var browser = SignIn("示例超管", "zenmeno123");
            AddAdmin(browser, "列表丙", "0", "A01");
            browser.Get("AboutAdmin/Admin/admin_admin.aspx");
            Assert.Matches("示例超管</td><td>高级操作员", browser.Html);
            // Assert.Matches takes a regex, so the query mark is escaped and \d+ accepts whatever
            // id the new row received.
            Assert.Matches("列表丙</td><td>普通操作员</td><td>a@b.cn</td><td><a href=\"admin_admin_edit.aspx\\?id=\\d+\"", browser.Html);
        }

        [Fact]
        public void EditAdminShowsStoredValuesAndSavesThem()
        {
            // Channel code A0 is a prefix of A01. Seeding it checks that the edit page ticks
            // channels by whole code: A01 must be ticked and A0 must not.
            site.Sql("insert or ignore into Admin_Channel values(9,'频道九','A0',1,'Admin/admin_admin.aspx');");
            var browser = SignIn("示例超管", "zenmeno123");
            AddAdmin(browser, "编辑丁", "0", "A01");
            string id = site.Sql("select AdminId from Admin_Infor where AdminName='编辑丁'");
            browser.Get("AboutAdmin/Admin/admin_admin_edit.aspx?id=" + id);
            Assert.Contains("<span id=\"count\">编辑丁</span>", browser.Html);
            Assert.Contains("value=\"a@b.cn\"", browser.Html);
            Assert.Contains("checked", Tag(browser.Html, "A01"));
            Assert.DoesNotContain("checked", Tag(browser.Html, "U01"));
            Assert.DoesNotContain("checked", Tag(browser.Html, "A0"));

            // This posts an empty password, a new email and only the U01 box. The row must then
            // read email|power|channel as shown, and the old password must still sign in, so an
            // empty field keeps the stored hash.
            browser.Post("word", "", "email", "d@e.cn", "power", "0", Box(browser.Html, "U01"), "U01", "Button1", "保存");
            Assert.Contains("管理员编辑成功", browser.Html);
            Assert.Equal("d@e.cn|0|U01", site.Sql("select AdminEmail||'|'||AdminPower||'|'||AdminChannel from Admin_Infor where AdminId=" + id));
            Assert.Contains("mainboard", SignIn("编辑丁", "pw1").Path);

            browser.Get("AboutAdmin/Admin/admin_admin_edit.aspx?id=" + id);
            // The second edit sets a new password and power 2. Signing in with pw2 proves the new
            // hash was saved.
            browser.Post("word", "pw2", "email", "d@e.cn", "power", "2", "Button1", "保存");
            Assert.Equal("AboutAdmin/mainboard.aspx", SignIn("编辑丁", "pw2").Path);
        }

        [Theory]
        [InlineData("Admin/admin_admin_passedit.aspx")]
        [InlineData("AdminUser/admin_User_passedit.aspx")]
        public void AdminChangesOwnPasswordAndKeepsTheWholeHash(string page)
        {
            // The two page paths are 31 and 34 characters long, so the theory cases get distinct
            // names and never collide in the shared database.
            string name = "改密" + page.Length;
            AddAdmin(SignIn("示例超管", "zenmeno123"), name, "0", "A03");
            var browser = SignIn(name, "pw1");
            browser.Get("AboutAdmin/" + page);
            string form = browser.Html;
            // Each attempt is posted from the saved form, so every try starts from the same page
            // state: first a mismatched confirmation, then a wrong old password, then a valid
            // change.
            Assert.Contains("alert('确认密码与新密码不同", browser.Post("wordo", "pw1", "wordn", "n1", "wordnr", "n2", "Button1", "修改"));
            browser.Html = form;
            Assert.Contains("alert('旧密码输入错误", browser.Post("wordo", "bad", "wordn", "n1", "wordnr", "n1", "Button1", "修改"));
            browser.Html = form;
            Assert.Contains("密码修改成功", browser.Post("wordo", "pw1", "wordn", "n1", "wordnr", "n1", "Button1", "修改"));
            // Admin hashes must be stored at their full 32 characters, while the operator tests
            // check operator passwords at 16.
            Assert.Equal(32, site.Sql("select AdminPass from Admin_Infor where AdminName='" + name + "'").Length);
            Assert.Equal("AboutAdmin/mainboard.aspx", SignIn(name, "n1").Path);
            Assert.Contains("alert('用户名或密码错误", SignIn(name, "pw1").Html);
        }

        Browser AddUser(Browser browser, string name, string bank, string power)
        {
            browser.Get("AboutAdmin/AdminUser/admin_User_add.aspx");
            // The bank is chosen by its displayed name; the stored row must carry the matching
            // code.
            browser.Post("tUserName", name, "tPassword", "op1", "tUserEmail", "u@b.cn", "tMobile", "139", "ddlBank", bank, "nUserPower", power, "rblIsValid", "1", "Button1", "添加");
            return browser;
        }

        bool OperatorSignsIn(string name, string password)
        {
            var browser = new Browser(site.Root);
            browser.Get("login.aspx");
            browser.Post("UserLogin1$username", name, "UserLogin1$password", password, "UserLogin1$CookieDate", "0", "UserLogin1$LoginHavier", "登录");
            // A front-end sign-in counts as successful only when the redirects end on the
            // statement query page.
            return browser.Path == "CoBill_Query.aspx";
        }

        [Fact]
        public void AddedOperatorSignsInAndTakenNameIsRefused()
        {
            var browser = SignIn("示例超管", "zenmeno123");
            browser.Get("AboutAdmin/AdminUser/admin_User_add.aspx");
            Assert.Contains("<option value=\"城西支行\">城西支行</option>", browser.Html);
            Assert.Contains("操作员添加成功", AddUser(browser, "操作戊", "城西支行", "0").Html);
            Assert.Contains("alert('此操作员姓名已经存在", AddUser(browser, "操作戊", "城西支行", "0").Html);
            // The bank picked by name must be stored as code 0102, and the password as 16
            // characters.
            Assert.Equal("0102|16", site.Sql("select tBankCode||'|'||length(tPassword) from tUser where tUserName='操作戊'"));
            Assert.True(OperatorSignsIn("操作戊", "op1"));
        }

        [Fact]
        public void OperatorListShowsPowerNamesAndEditLinks()
        {
            var browser = SignIn("示例超管", "zenmeno123");
            AddUser(browser, "列表己", "城东支行", "1");
            browser.Get("AboutAdmin/AdminUser/admin_User.aspx");
            // Power 1 must appear as its name, followed by the bank name and the valid flag 1.
            Assert.Matches("列表己</td><td>高级操作员</td><td>城东支行</td><td>1</td><td><a href=\"admin_User_edit.aspx\\?id=\\d+\"", browser.Html);
        }

        [Fact]
        public void EditOperatorKeepsPasswordWhenLeftEmptyAndValidFlagOffRefusesSignIn()
        {
            var browser = SignIn("示例超管", "zenmeno123");
            AddUser(browser, "编辑庚", "城东支行", "0");
            string id = site.Sql("select tId from tUser where tUserName='编辑庚'");
            browser.Get("AboutAdmin/AdminUser/admin_User_edit.aspx?id=" + id);
            Assert.Contains("<span id=\"tUserName\">编辑庚</span>", browser.Html);
            Assert.Contains("<option selected=\"selected\" value=\"城东支行\">", browser.Html);
            string form = browser.Html;

            // The edit form posts the bank as tBank, while the add form uses ddlBank. The empty
            // password must leave op1 working.
            browser.Post("tPassword", "", "tUserEmail", "g@h.cn", "tMobile", "138", "tBank", "城西支行", "nUserPower", "1", "rblIsValid", "1", "Button1", "保存");
            Assert.Contains("操作员编辑成功", browser.Html);
            Assert.Equal("g@h.cn|0102|1", site.Sql("select tUserEmail||'|'||tBankCode||'|'||nUserPower from tUser where tId=" + id));
            Assert.True(OperatorSignsIn("编辑庚", "op1"));

            // Restoring the saved form reposts the original edit page. Setting the valid flag to 0
            // must then stop sign-in, even though the password is unchanged.
            browser.Html = form;
            browser.Post("tPassword", "", "tUserEmail", "g@h.cn", "tMobile", "138", "tBank", "城西支行", "nUserPower", "1", "rblIsValid", "0", "Button1", "保存");
            Assert.False(OperatorSignsIn("编辑庚", "op1"));
        }

        [Fact]
        public void SignOutSendsToLoginAndAdminPagesThenToo()
        {
            var browser = SignIn("示例超管", "zenmeno123");
            browser.Get("AboutAdmin/logout.aspx");
            Assert.Equal("AboutAdmin/login.aspx", browser.Path);
            // After sign-out, every admin page, both password pages included, must redirect to the
            // admin login page.
            foreach (string page in new[] { "Admin/admin_admin.aspx", "AdminUser/admin_User.aspx", "mainboard.aspx", "Admin/admin_admin_passedit.aspx", "AdminUser/admin_User_passedit.aspx" })
            {
                browser.Get("AboutAdmin/" + page);
                Assert.Equal("AboutAdmin/login.aspx", browser.Path);
            }
        }
    }
}
