// Stand-in for GALREVAN's portal packages (GALREVAN.WidgetMng.Entities and GALREVAN.PortalMng.Business), which are not served:
// the services read the host's configuration arrays Portal:Navigations and Portal:Settings in place of the portal's data layer.
using Microsoft.Extensions.Configuration;
using GALREVAN.WidgetMng.Entities;

namespace GALREVAN.WidgetMng.Entities
{
    public class PortalNavigationEntity
    {
        public int Id { get; set; }
        public int? ParentId { get; set; }
        public int Order { get; set; }
        public bool? IsPublish { get; set; }
        public string Title { get; set; }
        public string Url { get; set; }
        public Guid ApplicationId { get; set; }
        public string NavigationType { get; set; }
    }

    public class PortalSettingEntity
    {
        public Guid ApplicationId { get; set; }
        public string UserLoginPageUrl { get; set; }
        public string LogoUrl { get; set; }
        public string FaviconUrl { get; set; }
    }
}

namespace GALREVAN.PortalMng.Business
{
    public interface INavigationPortalService
    {
        Task<IEnumerable<PortalNavigationEntity>> GetNavigationsAsync(Guid applicationId, string navigationType);
    }

    public interface IPortalSettingService
    {
        Task<PortalSettingEntity> GetPortalSetting(Guid applicationId);
    }

    public class NavigationPortalService : INavigationPortalService
    {
        private readonly IConfiguration _configuration;

        public NavigationPortalService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public Task<IEnumerable<PortalNavigationEntity>> GetNavigationsAsync(Guid applicationId, string navigationType)
        {
            var navigations = _configuration.GetSection("Portal:Navigations").Get<List<PortalNavigationEntity>>() ?? new List<PortalNavigationEntity>();
            return Task.FromResult(navigations.Where(m => m.ApplicationId == applicationId && m.NavigationType == navigationType));
        }
    }

    public class PortalSettingService : IPortalSettingService
    {
        private readonly IConfiguration _configuration;

        public PortalSettingService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public Task<PortalSettingEntity> GetPortalSetting(Guid applicationId)
        {
            var settings = _configuration.GetSection("Portal:Settings").Get<List<PortalSettingEntity>>();
            return Task.FromResult(settings?.FirstOrDefault(m => m.ApplicationId == applicationId));
        }
    }
}
