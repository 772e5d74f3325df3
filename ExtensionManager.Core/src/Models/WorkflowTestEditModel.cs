/*
 * Declares WorkflowTestEditModel, a type with no members.
 */
namespace ExtensionManager.Models
{
    public class WorkflowTestEditModel
    {
    }
}
