/*
 * Declares WorkflowTestDetailDto, a type with no members.
 */
namespace ExtensionManager.Dtos
{
    public class WorkflowTestDetailDto
    {
    }
}
