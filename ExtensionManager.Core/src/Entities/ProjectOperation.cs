/*
 * An operation run on a project: project id, project-type-operation link id, integer status,
 * message and a list of key-value details.
 */
namespace ExtensionManager.Entities
{
    public class ProjectOperation : EntityBase
    {
        public int ProjectId { get; set; }
        public int ProjectTypOperationId { get; set; }
        public int OperationStatus { get; set; }
        public string OperationMessage { get; set; }
        public List<ProjectOperationDetail> ProjectOperationDetails { get; set; }
    }
}
