/*
 * Input for adding a project type: key, name and description.
 */
namespace ExtensionManager.Models
{
    public class ProjectTypeAddModel
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
