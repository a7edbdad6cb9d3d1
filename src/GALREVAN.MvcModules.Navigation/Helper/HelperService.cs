/*
 * Rewrites image URLs so that either of two fixed plain-HTTP host prefixes becomes one HTTPS host
 * prefix; any other URL, and null, comes back unchanged.
 */
using System;
using System.Linq;

namespace GALREVAN.MvcModules.Navigation.Helper
{
    public static class HelperService
    {
        public static string ImgUrl(string imageUrl)
        {
            // Null skips both checks, and Replace swaps every occurrence of a prefix, not only a
            // leading one.
            if(imageUrl != null)
            {
                if( imageUrl.Contains("http://dev.erp-host.example:9036/"))
                {
                    imageUrl = imageUrl.Replace("http://dev.erp-host.example:9036/", "https://dev.erp-host.example:9066/");
                }
                if (imageUrl.Contains("http://dev.erp-host.example:9064/"))
                {
                    imageUrl = imageUrl.Replace("http://dev.erp-host.example:9064/", "https://dev.erp-host.example:9066/");
                }
            }
            return imageUrl;
        }
    }
}
