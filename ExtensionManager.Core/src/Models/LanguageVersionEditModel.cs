/*
 * Version add-model fields plus the Id of the version to edit.
 */
namespace ExtensionManager.Models
{
    public class LanguageVersionEditModel : LanguageVersionAddModel
    {
        public int Id { get; set; }
    }
}
