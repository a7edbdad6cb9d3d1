/*
 * Input to the navigation component, where empty values fall back to defaults.
 */
namespace GALREVAN.MvcModules.Navigation.Models
{
    public class NavViewModel
    {
        public string ViewPath { get; set; }
        public string NavigationType { get; set; }
    }
}
