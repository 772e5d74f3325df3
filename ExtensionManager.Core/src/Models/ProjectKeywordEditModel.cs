/*
 * Project type keyword add-model fields plus the Id to edit.
 */
namespace ExtensionManager.Models
{
    public class ProjectKeywordEditModel : ProjectTypeKeywordAddModel
    {
        public int Id { get; set; }
    }
}
