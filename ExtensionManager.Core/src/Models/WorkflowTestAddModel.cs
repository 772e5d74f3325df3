/*
 * Declares WorkflowTestAddModel, a type with no members.
 */
namespace ExtensionManager.Models
{
    public class WorkflowTestAddModel
    {
    }
}
