/*
 * Declares WorkspaceMemberEditModel, a type with no members.
 */
namespace ExtensionManager.Models
{
    public class WorkspaceMemberEditModel
    {
    }
}
