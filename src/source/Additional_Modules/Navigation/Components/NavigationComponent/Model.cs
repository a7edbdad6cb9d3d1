using GALREVAN.WidgetMng.Entities;
namespace GALREVAN.MvcModules.Navigation.Models
{
    public class NavgiationResultViewModel
    {
        public List<ParentNav> ParentNavigation;
        public IEnumerable<WidgetMng.Entities.PortalNavigationEntity> ChildNavigation;
        public string AdminUrl { get; set; }
        public string HeaderLogoUrl { get; set; }
        public string FooterLogoUrl { get; set; }
    }

}
