/*
 * Declares workspace storage: an awaitable add, a synchronous edit, entity and DTO reads, paged
 * listing, select-list lookup, status toggle, existence checks and delete.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Entities;
using ExtensionManager.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Repositories
{
    public interface IWorkspaceRepository
    {
        Task AddAsync(Workspace workspace);

        void Edit(Workspace workspace);

        Task<Workspace> GetByIdAsync(int id);

        Task<WorkspaceDetailDto> GetDetailAsync(int id);

        Task<TableDto<WorkspaceListDto>> GetListAsync(FilterModel model);

        Task<IEnumerable<SelectListItemDto>> GetSelectListItemsAsync();

        Task<bool> ToggleStatusAsync(int id);

        /// <summary>
        /// Existence can be checked by id alone, by name alone, or by an id together with a name.
        /// </summary>
        Task<bool> IsExistAsync(int id);

        Task<bool> IsExistAsync(string name);

        Task<bool> IsExistAsync(int id, string name);

        Task DeleteAsync(int id);

    }
}
