/*
 * Declares WorkspaceMemberListDto, a type with no members.
 */
namespace ExtensionManager.Dtos
{
    public class WorkspaceMemberListDto
    {
    }
}
