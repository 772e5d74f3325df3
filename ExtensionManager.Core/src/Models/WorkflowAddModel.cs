/*
 * Declares WorkflowAddModel, a type with no members.
 */
namespace ExtensionManager.Models
{
    public class WorkflowAddModel
    {
    }
}
