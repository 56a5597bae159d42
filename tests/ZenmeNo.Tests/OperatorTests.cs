using Xunit;

namespace ZenmeNo.Tests
{
    [Collection("site")]
    public class OperatorTests
    {
        readonly SiteFixture site;
        public OperatorTests(SiteFixture site) { this.site = site; }

        [Fact]
        public void HomePageShowsSignInBoxAndMenu()
        {
            string html = new Browser(site.Root).Get("index.aspx");
            Assert.Contains("name=\"indexhead1$username\"", html);
            Assert.Contains("name=\"indexhead1$LoginHavier\"", html);
            Assert.Contains("href=\"CoBill_Query.aspx\"", html);
            Assert.Contains("href=\"logout.aspx\"", html);
        }
    }
}
