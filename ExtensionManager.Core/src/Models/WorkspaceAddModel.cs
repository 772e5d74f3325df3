/*
 * Declares WorkspaceAddModel, a type with no members.
 */
namespace ExtensionManager.Models
{
    public class WorkspaceAddModel
    {
    }
}
