/*
 * Declares WorkspaceFilterModel, a type with no members.
 */
namespace ExtensionManager.Models
{
    public class WorkspaceFilterModel
    {
    }
}
