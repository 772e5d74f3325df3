/*
 * One version of a language, stored as major, minor and patch numbers plus a release date.
 */
namespace ExtensionManager.Entities
{
    public class LanguageVersion : EntityBase
    {
        public int LanguageId { get; set; }
        public int Major { get; set; }
        public int Minor { get; set; }
        public int Patch { get; set; }
        public DateTime ReleaseDate { get; set; }
    }
}
