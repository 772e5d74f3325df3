/*
 * Declares WorkflowEditModel, a type with no members.
 */
namespace ExtensionManager.Models
{
    public class WorkflowEditModel
    {
    }
}
