// Stand-in for GALREVAN's framework packages (GALREVAN.Framework.MvcModules and .Constants), which are not served.
using Microsoft.AspNetCore.Mvc;

namespace GALREVAN.Framework.MvcModules
{
    public class TenantSettings
    {
        public Guid ApplicationId { get; set; }
    }

    public abstract class BaseMvcComponent : ViewComponent
    {
        private readonly TenantSettings _tenantSettings;

        protected BaseMvcComponent(TenantSettings tenantSettings)
        {
            _tenantSettings = tenantSettings;
        }

        protected Guid GetApplicationId()
        {
            return _tenantSettings.ApplicationId;
        }
    }
}

namespace GALREVAN.Framework.Constants
{
    public static class Constants
    {
        public static class AppConstants
        {
            public static readonly Guid RootAppId = Guid.Parse("10000000-0000-0000-0000-000000000000");
        }
    }
}
