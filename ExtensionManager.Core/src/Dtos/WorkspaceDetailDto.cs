/*
 * Declares WorkspaceDetailDto, a type with no members.
 */
namespace ExtensionManager.Dtos
{
    public class WorkspaceDetailDto
    {
    }
}
