/*
 * Project type entity holding a key, a name and a description.
 */
namespace ExtensionManager.Entities
{
    public class ProjectType : EntityBase
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
