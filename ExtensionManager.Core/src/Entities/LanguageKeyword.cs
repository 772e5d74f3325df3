/*
 * Keyword entity owned by one language through LanguageId.
 */
namespace ExtensionManager.Entities
{
    public class LanguageKeyword : EntityBase
    {
        public int LanguageId { get; set; }
        public string Keyword { get; set; }
    }
}
