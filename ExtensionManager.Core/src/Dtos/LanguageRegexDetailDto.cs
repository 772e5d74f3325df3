/*
 * A regex row as projected by LanguageRegexRepository. Both version ids are nullable, so a pattern
 * may have neither an implemented nor an obsoleted version set.
 */
namespace ExtensionManager.Dtos
{
    public class LanguageRegexDetailDto
    {
        public int Id { get; set; }
        public int LanguageId { get; set; }
        public string Key { get; set; }
        public string Regex { get; set; }
        public string Description { get; set; }
        public bool CheckVersion { get; set; }
        public int? ImplementedVersionId { get; set; }
        public int? ObsoletedVersionId { get; set; }
        public int RecordStatus { get; set; }
    }
}
