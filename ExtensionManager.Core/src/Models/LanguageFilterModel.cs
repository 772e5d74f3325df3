/*
 * Adds a LanguageId to the shared search and paging filter.
 */
namespace ExtensionManager.Models
{
    public class LanguageFilterModel : FilterModel
    {
        public int LanguageId { get; set; }
    }
}
