/*
 * Search text with page number and page size for list queries.
 */
namespace ExtensionManager.Models
{
    public class FilterModel
    {
        public string Search { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
    }
}
