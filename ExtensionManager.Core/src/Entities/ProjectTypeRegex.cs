/*
 * Keyed regex pattern with a description, owned by one project type by id.
 */
namespace ExtensionManager.Entities
{
    public class ProjectTypeRegex : EntityBase
    {
        public int ProjectTypeId { get; set; }
        public string Key { get; set; }
        public string Regex { get; set; }
        public string Description { get; set; }
    }
}
