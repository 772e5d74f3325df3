/*
 * Declares WorkflowTestListDto, a type with no members.
 */
namespace ExtensionManager.Dtos
{
    public class WorkflowTestListDto
    {
    }
}
