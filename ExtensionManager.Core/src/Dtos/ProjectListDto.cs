/*
 * Has the same fields as the project detail DTO, filled by the shared projection.
 */
namespace ExtensionManager.Dtos
{
    public class ProjectListDto : ProjectDetailDto
    {
    }
}
