/*
 * Keyed regex pattern of one language, with a description, a version-check flag and nullable
 * implemented and obsoleted version ids.
 */
namespace ExtensionManager.Entities
{
    public class LanguageRegex : EntityBase
    {
        public int LanguageId { get; set; }
        public string Key { get; set; }
        public string Regex { get; set; }
        public string Description { get; set; }
        public bool CheckVersion { get; set; }
        public int? ImplementedVersionId { get; set; }
        public int? ObsoletedVersionId { get; set; }
    }
}
