/*
 * Has the same fields as the version detail DTO, filled by the shared projection.
 */
namespace ExtensionManager.Dtos
{
    public class LanguageVersionListDto : LanguageVersionDetailDto
    {
    }
}
