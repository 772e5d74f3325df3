/*
 * Declares WorkspaceMemberInviteModel, a type with no members.
 */
namespace ExtensionManager.Models
{
    public class WorkspaceMemberInviteModel
    {
    }
}
