/*
 * Key-value pair with its own Id; it does not inherit EntityBase.
 */
namespace ExtensionManager.Entities
{
    public class ProjectOperationDetail
    {
        public int Id { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
