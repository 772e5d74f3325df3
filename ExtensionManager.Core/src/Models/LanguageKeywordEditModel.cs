/*
 * Keyword add-model fields plus the Id of the keyword to edit.
 */
namespace ExtensionManager.Models
{
    public class LanguageKeywordEditModel : LanguageKeywordAddModel
    {
        public int Id { get; set; }
    }
}
