// Stands in for the maker's AbCommons library: the information about an application.
namespace AbCommons.Models
{
    public class AppInformation
    {
        /// <summary>
        /// The application's id; 0 means missing.
        /// </summary>
        public int AppId { get; set; }

        public string PromoTag { get; set; }
    }
}
