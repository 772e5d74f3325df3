/*
 * Project add-model fields plus the Id of the project to edit.
 */
namespace ExtensionManager.Models
{
    public class ProjectEditModel : ProjectAddModel
    {
        public int Id { get; set; }
    }
}
