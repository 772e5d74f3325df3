/*
 * Project type fields, filled by ProjectTypeRepository's shared detail and list projection.
 */
namespace ExtensionManager.Dtos
{
    public class ProjectTypeDetailDto
    {
        public int Id { get; set; }
        public string Key { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int RecordStatus { get; set; }
    }
}
