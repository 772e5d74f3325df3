/*
 * Declares the Workspace entity type, which has no members.
 */
namespace ExtensionManager.Entities
{
    public class Workspace
    {
    }
}
