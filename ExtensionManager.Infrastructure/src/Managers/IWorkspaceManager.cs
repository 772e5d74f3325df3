/*
 * Declares workspace create, edit, detail, filtered listing, select-list lookup, status toggle,
 * name existence checks and delete.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Managers
{
    public interface IWorkspaceManager
    {
        Task<int> AddAsync(WorkspaceAddModel model);

        Task<int> EditAsync(WorkspaceEditModel model);

        Task<WorkspaceDetailDto> GetDetailAsync(int id);

        Task<TableDto<WorkspaceListDto>> GetListAsync(FilterModel model);

        /// <summary>
        /// Takes no filter and returns an enumerable of select-list items, unlike the paged table
        /// from GetListAsync.
        /// </summary>
        Task<IEnumerable<SelectListItemDto>> GetSelectListItemsAsync();

        Task<bool> ToggleStatusAsync(int id);

        /// <summary>
        /// Existence is checked by name alone, or by an id together with a name.
        /// </summary>
        Task<bool> IsExistAsync(string name);

        Task<bool> IsExistAsync(int id, string name);

        Task<int> DeleteAsync(int id);

    }
}
