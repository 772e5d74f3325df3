/*
 * Declares WorkspaceMemberDetailDto, a type with no members.
 */
namespace ExtensionManager.Dtos
{
    public class WorkspaceMemberDetailDto
    {
    }
}
