/*
 * Runs the example app in memory through WebApplicationFactory and checks the navigation HTML it
 * returns: item nesting, the logo, login and favicon URLs, filtering by navigation type and
 * tenant, plus the static ImgUrl helper.
 */
using Microsoft.AspNetCore.Mvc.Testing;
using GALREVAN.MvcModules.Navigation.Helper;
using Xunit;

namespace GALREVAN.MvcModules.Navigation.Tests
{
    public class NavigationComponentTests : IClassFixture<WebApplicationFactory<Program>>
    {
        private readonly WebApplicationFactory<Program> _factory;

        public NavigationComponentTests(WebApplicationFactory<Program> factory)
        {
            _factory = factory;
        }

        [Fact]
        public async Task RendersPublishedMainMenuOfTheRootTenantsApplication()
        {
            var html = await _factory.CreateClient().GetStringAsync("/");

            // The pattern needs the Team link as the first item of a list right after About's
            // link, so children nest under their parent; (?s) lets the dot cross line breaks.
            Assert.Matches("(?s)>Home<.*>About</a>\\s*<ul>\\s*<li><a href=\"/about/team\">Team<", html);
            Assert.Contains("src=\"https://dev.erp-host.example:9066/logo.png\"", html);
            Assert.Contains("href=\"/login\"", html);
            Assert.Contains("src=\"/favicon.png\"", html);
            // These titles are expected only under other conditions, so their absence shows that
            // the default request filters them out.
            Assert.DoesNotContain("Draft", html);
            Assert.DoesNotContain("Privacy", html);
            Assert.DoesNotContain("Shop", html);
        }

        [Fact]
        public async Task RendersTheAskedNavigationType()
        {
            var html = await _factory.CreateClient().GetStringAsync("/?type=footerNav");

            Assert.Contains(">Privacy<", html);
            Assert.DoesNotContain("Home", html);
        }

        [Fact]
        public async Task TenantThatIsNotTheRootApplicationGetsItsOwnMenu()
        {
            // WithWebHostBuilder builds a separate host with this id overriding the configured
            // one, leaving the shared fixture's host unchanged.
            var client = _factory.WithWebHostBuilder(b => b.UseSetting("TenantSettings:ApplicationId", "30000000-0000-0000-0000-000000000000")).CreateClient();

            var html = await client.GetStringAsync("/");

            Assert.Contains(">Shop<", html);
            Assert.Contains("href=\"/shop/login\"", html);
            Assert.DoesNotContain("Home", html);
        }

        [Fact]
        public void ImgUrlRewritesTheOtherDevHostAndKeepsNull()
        {
            // Pins the rewrite of the http host on port 9064 to https on 9066 with the path kept,
            // and that null passes through as null.
            Assert.Equal("https://dev.erp-host.example:9066/a.png", HelperService.ImgUrl("http://dev.erp-host.example:9064/a.png"));
            Assert.Null(HelperService.ImgUrl(null));
        }
    }
}
