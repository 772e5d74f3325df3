/*
 * Declares the WorkspaceMember entity type, which has no members.
 */
namespace ExtensionManager.Entities
{
    public class WorkspaceMember
    {
    }
}
