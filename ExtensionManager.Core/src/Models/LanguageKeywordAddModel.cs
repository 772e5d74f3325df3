/*
 * Input for adding a keyword to the language given by LanguageId.
 */
namespace ExtensionManager.Models
{
    public class LanguageKeywordAddModel
    {
        public int LanguageId { get; set; }
        public string Keyword { get; set; }
    }
}
