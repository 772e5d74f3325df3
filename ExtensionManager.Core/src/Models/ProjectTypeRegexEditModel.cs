/*
 * Project type regex add-model fields plus the Id to edit.
 */
namespace ExtensionManager.Models
{
    public class ProjectTypeRegexEditModel : ProjectTypeRegexAddModel
    {
        public int Id { get; set; }
    }
}
