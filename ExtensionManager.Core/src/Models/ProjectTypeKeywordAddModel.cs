/*
 * Input for adding a keyword with value and description to a project type by id.
 */
namespace ExtensionManager.Models
{
    public class ProjectTypeKeywordAddModel
    {
        public int ProjectTypeId { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
    }
}
