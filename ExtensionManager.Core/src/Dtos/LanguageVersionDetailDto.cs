/*
 * A version row as projected by LanguageVersionRepository: the Major, Minor and Patch numbers, the
 * release date, and the status stored as an int.
 */
namespace ExtensionManager.Dtos
{
    public class LanguageVersionDetailDto
    {
        public int Id { get; set; }
        public int LanguageId { get; set; }
        public int Major { get; set; }
        public int Minor { get; set; }
        public int Patch { get; set; }
        public DateTime ReleaseDate { get; set; }
        public int RecordStatus { get; set; }
    }
}
