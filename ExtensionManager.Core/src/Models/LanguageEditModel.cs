/*
 * Language add-model fields plus the Id of the language to edit.
 */
namespace ExtensionManager.Models
{
    public class LanguageEditModel : LanguageAddModel
    {
        public int Id { get; set; }
    }
}
