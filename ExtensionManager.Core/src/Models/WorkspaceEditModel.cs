/*
 * Declares WorkspaceEditModel, a type with no members.
 */
namespace ExtensionManager.Models
{
    public class WorkspaceEditModel
    {
    }
}
