/*
 * A keyword row as projected by the keyword repository; RecordStatus holds the enum value as an
 * int.
 */
namespace ExtensionManager.Dtos
{
    public class LanguageKeywordDetailDto
    {
        public int Id { get; set; }
        public int LanguageId { get; set; }
        public string Keyword { get; set; }
        public int RecordStatus { get; set; }
    }
}
