/*
 * Declares WorkspaceListDto, a type with no members.
 */
namespace ExtensionManager.Dtos
{
    public class WorkspaceListDto
    {
    }
}
