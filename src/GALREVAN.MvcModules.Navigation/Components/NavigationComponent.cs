/*
 * Renders a site navigation view. It resolves the application id, loads that application's portal
 * settings and its published navigation entries of the requested type, splits the entries into
 * top-level items and children, and passes them to a Razor view with the admin and logo URLs.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using GALREVAN.Framework.MvcModules;
using GALREVAN.MvcModules.Navigation.Helper;
using GALREVAN.MvcModules.Navigation.Models;
using GALREVAN.PortalMng.Business;

namespace GALREVAN.MvcModules.Navigation.Components
{
    public class NavigationComponent : BaseMvcComponent
    {
        private readonly IConfiguration _configuration;

        private readonly INavigationPortalService _navigationService;
        private readonly IPortalSettingService _portalService;

        public NavigationComponent(IConfiguration configuration, INavigationPortalService navigationService, IPortalSettingService portalService, TenantSettings tenantSettings) : base(tenantSettings)
        {
            _configuration = configuration;
            _navigationService = navigationService;
            _portalService = portalService;
        }

        public async Task<IViewComponentResult> InvokeAsync(NavViewModel navViewModel)
        {
            // A null model is replaced, so the component can be invoked without arguments and
            // still get the defaults below.
            if (navViewModel == null)
            {
                navViewModel = new NavViewModel();
            }

            if (string.IsNullOrEmpty(navViewModel.ViewPath))
            {
                navViewModel.ViewPath = "~/Views/PortalModules/Navigation/Navigation.cshtml";
            }

            var appId = GetApplicationId();

            // The root application id is swapped for the AppSettings:ApplicationId setting, and
            // Guid.Parse throws if that setting is missing or malformed.
            if (appId == Framework.Constants.Constants.AppConstants.RootAppId)
            {
                appId = System.Guid.Parse(_configuration["AppSettings:ApplicationId"]);
            }

            var portalSetting = await _portalService.GetPortalSetting(appId);
            var navigationType = !string.IsNullOrEmpty(navViewModel.NavigationType)
                ? navViewModel.NavigationType
                : "mainNav";

            // Entries whose IsPublish is null or false are dropped.
            var navList = (await _navigationService.GetNavigationsAsync(appId, navigationType))
                .Where(m => m.IsPublish.GetValueOrDefault()).ToList();
            
            var model = new NavigationResultViewModel();

            // With no published entries, both navigation collections stay null, so the view must
            // handle that.
            if (navList.Any())
            {
                var parentNavs = navList.Where(m => !m.ParentId.HasValue).OrderBy(m => m.Order);
                // This query is deferred and runs again for each parent's check and whenever the
                // view reads ChildNavigations.
                var childNavs = navList.Where(m => m.ParentId.HasValue).OrderBy(m => m.Order);
                // Example: A (no parent, Order 2), B (no parent, Order 1) and C (ParentId = A.Id)
                // give [B with HasChild false, A with HasChild true].
                model.ParentNavigations = parentNavs
                    .Select(item => new ParentNav { HasChild = childNavs.Any(m => m.ParentId == item.Id), Navigation = item })
                    .ToList();
                model.ChildNavigations = childNavs;
            }

            model.AdminUrl = portalSetting.UserLoginPageUrl;
            model.HeaderLogoUrl = HelperService.ImgUrl(portalSetting.LogoUrl);
            model.FooterLogoUrl = HelperService.ImgUrl(portalSetting.FaviconUrl);

            return View(navViewModel.ViewPath, model);
        }
    }
}
