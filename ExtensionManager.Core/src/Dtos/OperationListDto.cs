/*
 * Has the same fields as the operation detail DTO, filled by the shared projection.
 */
namespace ExtensionManager.Dtos
{
    public class OperationListDto : OperationDetailDto
    {
    }
}
