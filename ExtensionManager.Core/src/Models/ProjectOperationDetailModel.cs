/*
 * One key-value pair sent with a project operation.
 */
namespace ExtensionManager.Models
{
    public class ProjectOperationDetailModel
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
