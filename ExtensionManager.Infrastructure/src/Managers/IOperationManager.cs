/*
 * Contract for the operation catalogue: add and edit return an int, detail and paged list return
 * DTOs, and delete takes an id. Listing uses the plain FilterModel with no language field.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Models;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Managers
{
    /// <summary>
    /// Operation catalogue operations.
    /// </summary>
    public interface IOperationManager
    {
        Task<int> AddAsync(OperationAddModel model);

        Task<int> EditAsync(OperationEditModel model);

        Task<OperationDetailDto> GetDetailAsync(int id);

        Task<TableDto<OperationListDto>> GetListAsync(FilterModel model);

        Task<int> DeleteAsync(int id);
    }
}
