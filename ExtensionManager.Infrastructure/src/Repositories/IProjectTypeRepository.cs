/*
 * Data-access contract for project types. Besides id-based reads, GetByKeyAsync and AnyAsync work
 * from the string key. Detail and list queries return DTOs; DeleteAsync returns a bare Task.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Entities;
using ExtensionManager.Models;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Repositories
{
    /// <summary>
    /// Project type data access; looked up by id or by key.
    /// </summary>
    public interface IProjectTypeRepository
    {
        Task AddAsync(ProjectType entity);

        Task<ProjectType> GetByIdAsync(int id);

        Task<ProjectType> GetByKeyAsync(string key);

        Task<bool> AnyAsync(string key);

        void Edit(ProjectType entity);

        Task<ProjectTypeDetailDto> GetDetailAsync(int id);

        Task<TableDto<ProjectTypeListDto>> GetListAsync(FilterModel model);

        Task DeleteAsync(int id);
    }
}
