/*
 * Renders the main navigation view component: reads the application id from configuration, loads
 * portal settings and the "mainNav" entries, keeps published ones, splits them into ordered
 * top-level and child lists, and hands them with logo and login URLs to a Razor view.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using GALREVAN.MvcModules.Navigation.Helper;
using GALREVAN.MvcModules.Navigation.Models;
using GALREVAN.PortalMng.Business;
using GALREVAN.WidgetMng.Entities;

namespace GALREVAN.MvcModules.Navigation
{
    public class NavigationComponent : ViewComponent
    {
        private readonly IConfiguration _configuration;
        private readonly INavigationPortalService _navigationService;
        private readonly IPortalSettingService _portalService;
        public NavigationComponent(IConfiguration configuration,
            INavigationPortalService navigationService,
            IPortalSettingService portalService)
        {
            _configuration = configuration;
            _navigationService = navigationService;
            _portalService = portalService;
        }
        public async Task<IViewComponentResult> InvokeAsync(NavViewModel Model)
        {
            var viewPath = Model?.ViewPath;
            // A null model or empty path falls back to the default view, and a non-null model gets
            // that path written back.
            if (string.IsNullOrEmpty(viewPath))
            {
                viewPath = "~/Views/PortalModules/Navigation/Navigation.cshtml";
                if (Model != null)
                {
                    Model.ViewPath = viewPath;
                }
            }

            // Guid.Parse throws if the setting is missing or not a GUID.
            var appId = Guid.Parse(_configuration["ApiSettings:ApplicationId"]);
            var portalSetting = await _portalService.GetPortalSetting(appId);

            // Result blocks this request until the navigation query finishes.
            var navigations = _navigationService.GetNavigationsAsync(appId, "mainNav").Result;
            navigations = navigations.Where(m => m.IsPublish == true);
            NavigationResultViewModel navgiationResult = new NavigationResultViewModel();

            if (navigations.Any())
            {
                // Entries without ParentId are top level; the rest are children, both sorted by
                // Order.
                var parentNavs = navigations.Where(m => !m.ParentId.HasValue).OrderBy(m => m.Order);

                var childNavs = navigations.Where(m => m.ParentId.HasValue).OrderBy(m => m.Order);

                // HasChild is true when any published child points here, e.g. parent Id 5 with a
                // child whose ParentId is 5.
                var parentNavigation = parentNavs.Select(item => new ParentNav()
                {
                    HasChild = childNavs.Any(m => m.ParentId == item.Id),
                    Navigation = item
                }).ToList();

                navgiationResult.ParentNavigations = parentNavigation;
                navgiationResult.ChildNavigations = childNavs;
            }
            // Without published entries the navigation lists keep their defaults, but these URLs
            // are still set.
            navgiationResult.AdminUrl = portalSetting.LoginPageUrl;
            navgiationResult.HeaderLogoUrl = HelperService.ImgUrl(portalSetting.LogoUrl);
            // The footer logo is taken from the favicon URL.
            navgiationResult.FooterLogoUrl = HelperService.ImgUrl(portalSetting.FaviconUrl);
            return View(viewPath, navgiationResult);
        }

    }
}
