/*
 * Declares project storage: entity add, synchronous edit, lookup by id, DTO reads, filtered
 * paging, select lists, status toggle and delete.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Entities;
using ExtensionManager.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Repositories
{
    public interface IProjectRepository
    {
        Task AddAsync(Project entity);

        void Edit(Project entity);

        /// <summary>
        /// Returns the Project entity, while GetDetailAsync and GetForEdit return a detail DTO.
        /// </summary>
        Task<Project> GetByIdAsync(int id);

        Task<ProjectDetailDto> GetDetailAsync(int id);

        Task<ProjectDetailDto> GetForEdit(int id);

        Task<TableDto<ProjectListDto>> GetListAsync(FilterModel model);

        Task<List<SelectListItemDto>> GetSelectedItemsAsync(int frameworkId);

        Task<List<SelectListItemDto>> GetSelectedPlatformItemsAsync();

        Task<bool> ToggleStatus(int id);

        /// <summary>
        /// Delete returns a bare task, with no count or flag.
        /// </summary>
        Task DeleteAsync(int id);
    }
}
