/*
 * Input for recording an operation on a project; names the operation by key and carries key-value
 * details.
 */
namespace ExtensionManager.Models
{
    public class ProjectOperationAddModel
    {
        public int ProjectId { get; set; }
        public string OperationKey { get; set; }
        public string OperationMessage { get; set; }
        public List<ProjectOperationDetailModel> ProjectOperationDetails { get; set; }
    }
}
