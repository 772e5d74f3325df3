/*
 * Project type add-model fields plus the Id to edit.
 */
namespace ExtensionManager.Models
{
    public class ProjectTypeEditModel : ProjectTypeAddModel
    {
        public int Id { get; set; }
    }
}
