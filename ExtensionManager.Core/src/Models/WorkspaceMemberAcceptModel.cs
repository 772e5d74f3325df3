/*
 * Declares WorkspaceMemberAcceptModel, a type with no members.
 */
namespace ExtensionManager.Models
{
    public class WorkspaceMemberAcceptModel
    {
    }
}
