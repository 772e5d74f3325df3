/*
 * Has the same fields as the keyword detail DTO, filled by the shared projection.
 */
namespace ExtensionManager.Dtos
{
    public class LanguageKeywordListDto : LanguageKeywordDetailDto
    {
    }
}
