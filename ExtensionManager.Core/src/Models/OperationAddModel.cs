/*
 * Input for adding an operation: key, name and description.
 */
namespace ExtensionManager.Models
{
    public class OperationAddModel
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
