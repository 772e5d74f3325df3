/*
 * Declares the Workflow entity type, which has no members.
 */
namespace ExtensionManager.Entities
{
    public class Workflow
    {
    }
}
