/*
 * Links one project type to one operation by their ids.
 */
namespace ExtensionManager.Entities
{
    public class ProjectTypeOperation : EntityBase
    {
        public int ProjectTypeId { get; set; }
        public int OperationId { get; set; }
    }
}
