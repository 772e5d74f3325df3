/*
 * Has the same fields as the project type detail DTO, filled by the shared projection.
 */
namespace ExtensionManager.Dtos
{
    public class ProjectTypeListDto : ProjectTypeDetailDto
    {
    }
}
