// Stands in for the maker's AbCommons library: opens links in the default browser.
using System.Diagnostics;

namespace AbCommons.Helper
{
    public static class InternetHelper
    {
        public static void OpenUrl(string url)
        {
            Process.Start(url);
        }
    }
}
