/*
 * Hosts a minimal MVC app that binds TenantSettings from configuration, registers the portal
 * services as singletons and maps controllers. Its one action passes the query's navigation type
 * to NavigationComponent, which renders the page.
 */
using Microsoft.AspNetCore.Mvc;
using GALREVAN.Framework.MvcModules;
using GALREVAN.MvcModules.Navigation.Models;
using GALREVAN.PortalMng.Business;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllersWithViews();
// The section is bound once, on first resolution, so a different application id needs a separately
// built host, as the tests do.
builder.Services.AddSingleton(sp => sp.GetRequiredService<IConfiguration>().GetSection("TenantSettings").Get<TenantSettings>());
builder.Services.AddSingleton<INavigationPortalService, NavigationPortalService>();
builder.Services.AddSingleton<IPortalSettingService, PortalSettingService>();

var app = builder.Build();
app.MapControllers();
app.Run();

public class HomeController : Controller
{
    [HttpGet("/")]
    public IActionResult Index(string type)
    {
        // View component arguments are matched by name, so navViewModel must match the component's
        // parameter; type is null without a query value.
        return ViewComponent("NavigationComponent", new { navViewModel = new NavViewModel { NavigationType = type } });
    }
}
