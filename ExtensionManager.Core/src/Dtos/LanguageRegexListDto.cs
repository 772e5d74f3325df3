/*
 * Has the same fields as the regex detail DTO, filled by the shared projection.
 */
namespace ExtensionManager.Dtos
{
    public class LanguageRegexListDto : LanguageRegexDetailDto
    {
    }
}
