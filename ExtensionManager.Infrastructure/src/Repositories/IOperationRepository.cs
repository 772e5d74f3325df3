/*
 * Data-access contract for operations. Besides id-based reads, GetByKeyAsync and AnyAsync work
 * from the string key. Detail and list queries return DTOs; DeleteAsync returns a bare Task.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Entities;
using ExtensionManager.Models;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Repositories
{
    /// <summary>
    /// Operation data access; looked up by id or by key.
    /// </summary>
    public interface IOperationRepository
    {
        Task AddAsync(Operation entity);

        Task<Operation> GetByIdAsync(int id);

        Task<Operation> GetByKeyAsync(string key);

        Task<bool> AnyAsync(string key);

        void Edit(Operation entity);

        Task<OperationDetailDto> GetDetailAsync(int id);

        Task<TableDto<OperationListDto>> GetListAsync(FilterModel model);

        Task DeleteAsync(int id);
    }
}
