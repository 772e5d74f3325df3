/*
 * Project entity with a key, a project type id, a name and language text.
 */
namespace ExtensionManager.Entities
{
    public class Project : EntityBase
    {
        public string Key { get; set; }
        public int ProjectTypeId { get; set; }
        public string Name { get; set; }
        public string Language { get; set; }
    }
}
