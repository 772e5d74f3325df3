/*
 * Input for adding a project; it names the project type by key, while the Project entity stores an
 * id.
 */
namespace ExtensionManager.Models
{
    public class ProjectAddModel
    {
        public string Key { get; set; }
        public string ProjectTypeKey { get; set; }
        public string Name { get; set; }
        public string Language { get; set; }
    }
}
