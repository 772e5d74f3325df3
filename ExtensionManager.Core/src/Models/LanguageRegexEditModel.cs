/*
 * Regex add-model fields plus the Id of the regex to edit.
 */
namespace ExtensionManager.Models
{
    public class LanguageRegexEditModel : LanguageRegexAddModel
    {
        public int Id { get; set; }
    }
}
