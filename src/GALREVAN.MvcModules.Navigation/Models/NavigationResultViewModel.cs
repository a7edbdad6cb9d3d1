/*
 * Data for the navigation view: the top-level entries, each flagged if any child points to it, the
 * child entries, and the admin and logo URLs.
 */
using System.Collections.Generic;
using GALREVAN.WidgetMng.Entities;

namespace GALREVAN.MvcModules.Navigation.Models
{
    public class NavigationResultViewModel
    {
        public string AdminUrl { get; set; }
        public string HeaderLogoUrl { get; set; }
        public string FooterLogoUrl { get; set; }
        public List<ParentNav> ParentNavigations;
        public IEnumerable<PortalNavigationEntity> ChildNavigations;
    }
    public class ParentNav
    { 
        public PortalNavigationEntity Navigation;
        public bool HasChild { get; set; }
    }
    
}
