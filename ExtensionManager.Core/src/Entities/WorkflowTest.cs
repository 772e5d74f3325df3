/*
 * Declares the WorkflowTest entity type, which has no members.
 */
namespace ExtensionManager.Entities
{
    public class WorkflowTest
    {
    }
}
