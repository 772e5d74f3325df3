/*
 * Project fields plus ProjectTypeKey, which ProjectRepository fills through a subquery and leaves
 * null when no project type matches.
 */
namespace ExtensionManager.Dtos
{
    public class ProjectDetailDto
    {
        public int Id { get; set; }
        public string Key { get; set; }
        public int ProjectTypeId { get; set; }
        public string ProjectTypeKey { get; set; }
        public string Name { get; set; }
        public string Language { get; set; }
        public int RecordStatus { get; set; }
    }
}
