/*
 * Exercises the operator pages against the shared live site. It seeds banks, operators,
 * statements, bills and phone records so that each page's bank, month, flag and reply filtering
 * can be checked by exact counts. It signs in through either the login page or the header box,
 * then reads query, detail, pending, summary and password pages. The seed gives 17 statements: 14
 * replied and 3 pending (1, 202 and 203). The assertions below trace their counts from these rows.
 */
using Xunit;

namespace ZenmeNo.Tests
{
    [Collection("site")]
    public class OperatorTests
    {
        /// <summary>
        /// Operator passwords are seeded as characters 9 to 24 of this hex string, 16 characters in
        /// all, and the tests sign in with "123456".
        /// </summary>
        const string Md5Of123456 = "E10ADC3949BA59ABBE56E057F20F883E";
        readonly SiteFixture site;

        public OperatorTests(SiteFixture site)
        {
            this.site = site;
            // Banks 9001 to 9021 add 21 rows after 0000, 0101 and 0102, 24 in all, so the bank
            // summary grid pages, and 9021, which sorts last, appears only after following the
            // next-page link. tCoBill and tCoPhoneRec are cleared before their plain inserts
            // because this seed runs before every test and would otherwise duplicate rows.
            site.Sql(@"insert or ignore into tBank values('0000','全省'),('0101','城东支行'),('0102','城西支行');
with recursive n(i) as (select 9001 union all select i+1 from n where i<9021) insert or ignore into tBank select i,'银行'||i from n;
insert or ignore into tUser(tUserName,tPassword,tBankName,nUserPower,tBankCode,nIsValid) values
 ('张三',substr('" + Md5Of123456 + @"',9,16),'城东支行',0,'0101',1),
 ('李四',substr('" + Md5Of123456 + @"',9,16),'全省',1,'0000',1),
 ('改密员',substr('" + Md5Of123456 + @"',9,16),'城东支行',0,'0101',1),
 ('停用员',substr('" + Md5Of123456 + @"',9,16),'城东支行',0,'0101',0);
insert or ignore into tCoList values(1,'0101','202611','甲公司','首次',2,'邮寄','2026-11-05 10:00:00','请核对','S1',null,null,null,null,'B001');
insert or ignore into tCoList values(2,'0102','202611','乙公司','补发',1,'自取','2026-11-06 10:00:00','加急','S2','柜面','城西支行','2026-11-20 09:00:00','王五','B002');
insert or ignore into tCoList(tId,tBankCode,tMonth,tName,tCoFlag,dReplyDate) values
 (201,'9021','202611','丁公司','首次','2026-11-21 09:00:00'),(202,'9021','202611','戊公司','补发',null),(203,'9021','202610','己公司','首次',null);
with recursive n(i) as (select 101 union all select i+1 from n where i<112)
 insert or ignore into tCoList(tId,tBankCode,tMonth,tName,dReplyDate) select i,'0101','202610','丙'||i,'2026-10-20 00:00:00' from n;
delete from tCoBill; delete from tCoPhoneRec;
insert into tCoBill select tId,'7000001','X'||tId from tCoList where tId between 101 and 112;
insert into tCoBill values(1,'6222001','BC001'),(1,'6222002','BC002'),(2,'6222001','BC003');
insert into tCoPhoneRec(tCoId,dCallDate,tPhoneNo,tContent,tRecordFile) values(1,'2026-11-07 09:00:00','13800000000','已通知','r1.wav'),(1,'2026-11-08 09:00:00','13900000000','未接','');");
        }

        Browser SignIn(string name, string password = "123456")
        {
            var browser = new Browser(site.Root);
            browser.Get("login.aspx");
            browser.Post("UserLogin1$username", name, "UserLogin1$password", password, "UserLogin1$CookieDate", "0", "UserLogin1$LoginHavier", "登录");
            return browser;
        }

        string Query(Browser browser, string account, string month)
        {
            browser.Get("CoBill_Query.aspx");
            // An empty month posts no month filter.
            return browser.Post("txtUserNo", account, "txtMonth", month, "btnOK", "查询");
        }

        [Fact]
        public void HomePageShowsSignInBoxAndMenu()
        {
            string html = new Browser(site.Root).Get("index.aspx");
            Assert.Contains("name=\"indexhead1$username\"", html);
            Assert.Contains("name=\"indexhead1$LoginHavier\"", html);
            Assert.Contains("href=\"CoBill_Query.aspx\"", html);
            Assert.Contains("href=\"logout.aspx\"", html);
        }

        [Fact]
        public void HeaderBoxSignsInAndHeaderThenShowsNameAndBank()
        {
            var browser = new Browser(site.Root);
            browser.Get("index.aspx");
            browser.Post("indexhead1$username", "张三", "indexhead1$password", "123456", "indexhead1$CookieDate", "0", "indexhead1$LoginHavier", "登录");
            Assert.Equal("CoBill_Query.aspx", browser.Path);
            browser.Get("index.aspx");
            Assert.Contains("<span id=\"indexhead1_lusername\">张三</span>", browser.Html);
            Assert.Contains("<span id=\"indexhead1_lblBankName\">城东支行</span>", browser.Html);
            Assert.DoesNotContain("indexhead1$username", browser.Html);
        }

        [Fact]
        public void LoginPageSignsInAndRefusesWrongPasswordOrDisabledOperator()
        {
            var browser = SignIn("张三");
            Assert.Equal("CoBill_Query.aspx", browser.Path);
            Assert.Contains("城东支行", browser.Html);

            browser = SignIn("张三", "wrong");
            Assert.Equal("logine.aspx", browser.Path);
            Assert.Contains("href=\"login.aspx\"", browser.Html);
            Assert.Equal("logine.aspx", SignIn("停用员").Path);
        }

        [Fact]
        public void QueryShowsOwnBankOnlyUnlessProvinceLevelAndFiltersByMonth()
        {
            // The account is on statements of two banks. The 0101 operator sees only statement 1,
            // while the 0000 operator sees both, and the older-month filter then drops statement
            // 1.
            string own = Query(SignIn("张三"), "6222001", "");
            Assert.Contains("甲公司", own);
            Assert.DoesNotContain("乙公司", own);
            Assert.Contains("href=\"CoBill_Detail.aspx?id=1\"", own);

            var province = SignIn("李四");
            string all = Query(province, "6222001", "");
            Assert.Contains("甲公司", all);
            Assert.Contains("乙公司", all);
            Assert.DoesNotContain("甲公司", Query(province, "6222001", "202610"));
        }

        [Fact]
        public void QueryPagesThroughManyStatements()
        {
            var browser = SignIn("张三");
            Query(browser, "7000001", "202610");
            // Twelve statements of the older month share account 7000001. Ordered by id, the first
            // appears on page 1 and the last only on page 2. The trailing "<" requires a cell
            // whose text is exactly that name.
            Assert.Contains("总记录数：<b>12</b>", browser.Html);
            Assert.Contains("丙101", browser.Html);
            // The next-page link text is ">" in its HTML-encoded form.
            browser.PostBackLink("&gt;");
            Assert.Contains("当前页：<font color=\"red\"><b>2</b>", browser.Html);
            Assert.Contains("丙112", browser.Html);
            Assert.DoesNotContain("丙101<", browser.Html);
        }

        [Fact]
        public void DetailShowsStatementAccountsBarcodesAndPhoneRecords()
        {
            var browser = SignIn("张三");
            Assert.Contains(">丙101<", browser.Get("CoBill_Detail.aspx?id=101"));
            // Another bank's statement may be refused with an error status, which Browser throws
            // as an exception carrying the body, or it may be served without the statement. Either
            // way, the statement's name must not appear.
            var error = Record.Exception(() => browser.Get("CoBill_Detail.aspx?id=2"));
            Assert.DoesNotContain(">乙公司<", error == null ? browser.Html : error.Message);
            Assert.Contains(">乙公司<", SignIn("李四").Get("CoBill_Detail.aspx?id=2"));

            string html = browser.Get("CoBill_Detail.aspx?id=1");
            // Accounts and barcodes each appear comma-joined in one cell.
            foreach (string value in new[] { "202611", "甲公司", "6222001,6222002", "首次", "BC001,BC002", "邮寄", "2026-11-05 ", "请核对", "S1", "B001", "13900000000" })
                Assert.Contains(">" + value + "<", html);
            Assert.Contains("Select('/Record/r1.wav')", html);
            Assert.Contains("Select('/Record/STOP.wav')", html);
            // Splitting on the button text and subtracting one counts its occurrences: two phone
            // records yield exactly one play button.
            Assert.Equal(1, html.Split(new[] { "value='播放'" }, System.StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void UnfinishShowsOwnBankStatementsWithoutReply()
        {
            string html = SignIn("张三").Get("CoBill_Unfinish.aspx");
            // Only statement 1 shows. Statement 101 has a reply, and 202 belongs to bank 9021.
            Assert.Contains("<td>甲公司</td><td>请核对</td><td>城东支行</td>", html);
            Assert.DoesNotContain("丙101", html);
            Assert.DoesNotContain("戊公司", html);
        }

        [Fact]
        public void UnfinishSumCountsEachBanksStatementsWithoutReply()
        {
            string html = SignIn("张三").Get("CoBill_UnfinishSum.aspx");
            // The pending statements are 1 (bank 0101) and 202 and 203 (bank 9021). Bank 0102's
            // only statement is replied, and the 0000 row counts all three.
            Assert.Contains("<td>0101</td><td>城东支行</td><td>1</td>", html);
            Assert.Contains("<td>0102</td><td>城西支行</td><td>0</td>", html);
            Assert.Contains("<td>0000</td><td>全省</td><td>3</td>", html);
        }

        [Fact]
        public void BankSumGivesReplyRatesForFlagAndMonthAndKeepsThemOnLaterPages()
        {
            var browser = SignIn("张三");
            browser.Get("CoBill_BankSum.aspx");
            browser.Post("rblCoFlag", "", "txtMonth", "", "btnOK", "统计");
            // With no filters, 0102 has 1 statement with 1 reply. The province row has 17
            // statements and 14 replies: 1400/17 = 82.35%.
            Assert.Contains("<td>城西支行</td><td>1</td><td>1</td><td>100.00%</td>", browser.Html);
            Assert.Contains("<td>全省</td><td>17</td><td>14</td><td>82.35%</td>", browser.Html);

            browser.Post("rblCoFlag", "首次", "txtMonth", "202611", "btnOK", "统计");
            // With this flag and the later month, 0101 keeps only the unreplied statement 1. Bank
            // 0102's only statement has the other flag, so zero statements show as 0.00%.
            Assert.Contains("<td>城东支行</td><td>1</td><td>0</td><td>0.00%</td>", browser.Html);
            Assert.Contains("<td>城西支行</td><td>0</td><td>0</td><td>0.00%</td>", browser.Html);
            browser.PostBackLink("&gt;");
            // Page 2 must still apply both filters: for 9021 only statement 201 matches. Without
            // the kept filters, 9021 would show 3 statements.
            Assert.Contains("<td>银行9021</td><td>1</td><td>1</td><td>100.00%</td>", browser.Html);
        }

        [Fact]
        public void OperatorChangesOwnPassword()
        {
            var browser = SignIn("改密员");
            browser.Get("PassUpdt.aspx");
            string form = browser.Html;
            Assert.Contains("alert('旧密码输入错误", browser.Post("userboard_PassUpdt1$oldpass", "bad", "userboard_PassUpdt1$newpass", "n1", "userboard_PassUpdt1$newpass1", "n1", "userboard_PassUpdt1$ButtonPass", "修改"));
            browser.Html = form;
            Assert.Contains("密码修改成功", browser.Post("userboard_PassUpdt1$oldpass", "123456", "userboard_PassUpdt1$newpass", "n1", "userboard_PassUpdt1$newpass1", "n1", "userboard_PassUpdt1$ButtonPass", "修改"));
            Assert.Equal("CoBill_Query.aspx", SignIn("改密员", "n1").Path);
            // Once the password is changed, the seeded password must be refused.
            Assert.Equal("logine.aspx", SignIn("改密员").Path);
        }

        [Fact]
        public void SignOutSendsToIndexAndCoBillPagesThenToLogin()
        {
            var browser = SignIn("张三");
            browser.Get("logout.aspx");
            Assert.Equal("index.aspx", browser.Path);
            // After sign-out, the statement pages send to login.aspx rather than to index.aspx.
            foreach (string page in new[] { "CoBill_Query.aspx", "CoBill_Unfinish.aspx", "CoBill_UnfinishSum.aspx", "CoBill_BankSum.aspx", "CoBill_Detail.aspx?id=1" })
            {
                browser.Get(page);
                Assert.Equal("login.aspx", browser.Path);
            }
        }
    }
}
